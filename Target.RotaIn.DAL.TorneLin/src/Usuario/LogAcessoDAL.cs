using System;
using LinqKit;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Usuario;

namespace Target.RotaIn.DAL.TorneLin.Usuario
{
    /// <summary>
    /// Access log records, handled entirely by the base DAL on the TorneLin master context.
    /// </summary>
    public class LogAcessoDAL : BaseDAL<LogAcessoTO>
    {
        public LogAcessoDAL()
            : base(TipoContexto.Target)
        {
        }

        protected override Expression<Func<LogAcessoTO, bool>> getWhere(Expression<Func<LogAcessoTO, bool>> whereClause, LogAcessoTO Exemplo)
        {
            return whereClause;
        }
    }
}
