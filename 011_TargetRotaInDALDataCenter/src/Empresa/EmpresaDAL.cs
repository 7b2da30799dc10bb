using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Empresa;

namespace Target.RotaIn.DAL.DataCenter.Empresa
{
    /// <summary>
    /// Companies with only the generic base operations.
    /// </summary>
    public class EmpresaDAL : BaseDAL<EmpresaTO>
    {
        public EmpresaDAL() : base(TipoContexto.DataCenter) { }
    }
}
