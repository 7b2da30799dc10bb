/*
 * Data access for permission records through the generic base DAL on the Target context, adding no
 * filters of its own.
 */
using System;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Permissao;

namespace Target.RotaIn.DAL.TorneLin.Permissao
{
    public class PermissaoDAL : BaseDAL<PermissaoTO>
    {
        public PermissaoDAL()
            : base(TipoContexto.Target)
        {
        }

        /// <summary>
        /// Returns the incoming clause untouched, so values on Exemplo do not narrow results.
        /// </summary>
        protected override Expression<Func<PermissaoTO, bool>> getWhere(Expression<Func<PermissaoTO, bool>> whereClause, PermissaoTO Exemplo)
        {
            return whereClause;
        }
    }
}
