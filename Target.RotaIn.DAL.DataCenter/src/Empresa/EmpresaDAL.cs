/*
 * Filters company queries made through the base class, in the DataCenter context, by company code
 * only.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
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

        protected override Expression<Func<EmpresaTO, bool>> getWhere(Expression<Func<EmpresaTO, bool>> whereClause, EmpresaTO Exemplo)
        {
            // Zero means no code was given, so an example with CODIGO_EMRPESA 0 applies no filter
            // here.
            if (Exemplo.CODIGO_EMRPESA != 0)
                whereClause = whereClause.And(x => x.CODIGO_EMRPESA == Exemplo.CODIGO_EMRPESA);
            return whereClause;
        }
    }
}
