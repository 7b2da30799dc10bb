using System;
using LinqKit;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Servidor;

namespace Target.RotaIn.DAL.TorneLin.Servidor
{
    /// <summary>
    /// Server records, read and written through the base DAL on the TorneLin master context.
    /// </summary>
    public class ServidorDAL : BaseDAL<ServidorTO>
    {
        public ServidorDAL()
            : base(TipoContexto.Target)
        {
        }

        protected override Expression<Func<ServidorTO, bool>> getWhere(Expression<Func<ServidorTO, bool>> whereClause, ServidorTO Exemplo)
        {
            return whereClause;
        }
    }
}
