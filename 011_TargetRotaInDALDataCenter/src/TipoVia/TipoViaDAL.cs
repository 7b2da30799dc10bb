using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoVia;

namespace Target.RotaIn.DAL.DataCenter.TipoVia
{
    /// <summary>
    /// Road types with only the generic base operations.
    /// </summary>
    public class TipoViaDAL : BaseDAL<TipoViaTO>
    {
        public TipoViaDAL() : base(TipoContexto.DataCenter) { }
    }
}
