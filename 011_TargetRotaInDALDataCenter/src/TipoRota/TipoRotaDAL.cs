using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.TipoRota
{
    /// <summary>
    /// Route types with only the generic base operations.
    /// </summary>
    public class TipoRotaDAL : BaseDAL<TipoRotaTO>
    {
        public TipoRotaDAL() : base(TipoContexto.DataCenter) { }
    }
}
