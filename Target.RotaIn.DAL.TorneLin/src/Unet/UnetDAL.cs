/*
 * Gives UnetTO the base DAL's data access on the Target context, with no filter taken from the
 * example.
 */
using System;
using LinqKit;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Unet;

namespace Target.RotaIn.DAL.TorneLin.Unet
{
    /// <summary>
    /// Plain base DAL for UnetTO on the TorneLin master context.
    /// </summary>
    public class UnetDAL : BaseDAL<UnetTO>
    {
        public UnetDAL()
            : base(TipoContexto.Target)
        {
        }

        protected override Expression<Func<UnetTO, bool>> getWhere(Expression<Func<UnetTO, bool>> whereClause, UnetTO Exemplo)
        {
            // Returning the clause unchanged means a query by example matches every row, whatever
            // fields the example holds.
            return whereClause;
        }
    }
}
