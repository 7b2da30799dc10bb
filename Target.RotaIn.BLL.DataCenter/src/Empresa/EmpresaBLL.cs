/*
 * Business-layer access to EmpresaTO records, backed by an EmpresaDAL through BaseBLL.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.DAL.DataCenter.Empresa;

namespace Target.RotaIn.BLL.DataCenter.Empresa
{
    public class EmpresaBLL : BaseBLL<EmpresaTO>
    {
        public EmpresaBLL() : base(new EmpresaDAL()) { }
    }
}
