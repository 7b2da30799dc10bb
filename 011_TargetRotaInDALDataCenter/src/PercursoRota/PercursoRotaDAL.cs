using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.PercursoRota;

namespace Target.RotaIn.DAL.DataCenter.PercursoRota
{
    /// <summary>
    /// Legs of a route use only the generic base operations.
    /// </summary>
    public class PercursoRotaDAL : BaseDAL<PercursoRotaTO>
    {
        public PercursoRotaDAL() : base(TipoContexto.DataCenter) { }
    }
}
