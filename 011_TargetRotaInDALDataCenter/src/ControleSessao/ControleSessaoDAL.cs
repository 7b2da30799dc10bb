using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.ControleSessao;

namespace Target.RotaIn.DAL.DataCenter.ControleSessao
{
    /// <summary>
    /// Session control records with only the generic base operations.
    /// </summary>
    public class ControleSessaoDAL : BaseDAL<ControleSessaoTO>
    {
        public ControleSessaoDAL() : base(TipoContexto.DataCenter) { }
    }
}
