/*
 * Reads the links between company CNPJs and distributors on the Target context. A query by example
 * starts from an always-true predicate, getWhere narrows it by CNPJ, and at most 1000 rows come
 * back with DISTRIBUIDORA loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.TorneLin.Distribuidora;

using LinqKit;

namespace Target.RotaIn.DAL.TorneLin
{
    public class DistribuidoraEmpresaDAL : BaseDAL<DistribuidoraEmpresaTO>
    {
        public DistribuidoraEmpresaDAL()
            : base(TipoContexto.Target)
        {
        }

        /// <summary>
        /// Filters by the example's fields through getWhere and returns at most 1000 rows, always
        /// loading DISTRIBUIDORA.
        /// </summary>
        public override List<DistribuidoraEmpresaTO> ObterPeloExemplo(DistribuidoraEmpresaTO Exemplo, params string[] Includes)
        {
            Expression<Func<DistribuidoraEmpresaTO, bool>> exps = PredicateBuilder.True<DistribuidoraEmpresaTO>();
            exps = getWhere(exps, Exemplo);

            return base.ExecutarSelectEF(exps, 1000, "DISTRIBUIDORA");
        }

        protected override Expression<Func<DistribuidoraEmpresaTO, bool>> getWhere(Expression<Func<DistribuidoraEmpresaTO, bool>> whereClause, DistribuidoraEmpresaTO Exemplo)
        {
            // A null or empty CNPJ adds no condition, so that example matches every link, still
            // capped at 1000 rows.
            if (!string.IsNullOrEmpty(Exemplo.CNPJ))
                whereClause = whereClause.And(x => x.CNPJ == Exemplo.CNPJ);
            return whereClause;
        }
    }
}
