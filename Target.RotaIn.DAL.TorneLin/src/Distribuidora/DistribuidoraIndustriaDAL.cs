/*
 * Data access for distributor-industry records through the generic base DAL on the Target context.
 */
using System;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Distribuidora;

namespace Target.RotaIn.DAL.TorneLin.Distribuidora
{
    public class DistribuidoraIndustriaDAL : BaseDAL<DistribuidoraIndustriaTO>
    {

        public DistribuidoraIndustriaDAL()
            : base(TipoContexto.Target)
        {
        }

        /// <summary>
        /// Adds no condition, so the clause passed in comes back unchanged and fields set on
        /// Exemplo never narrow the query.
        /// </summary>
        protected override Expression<Func<DistribuidoraIndustriaTO, bool>> getWhere(Expression<Func<DistribuidoraIndustriaTO, bool>> whereClause, DistribuidoraIndustriaTO Exemplo)
        {
            return whereClause;
        }
    }
}
