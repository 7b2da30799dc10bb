/*
 * Reads region data from the DataCenter context. It returns the newest region row version as hex
 * text. It returns the ideal-cost percentage either from a stored procedure, given stop points, or
 * from the region table, given a region code. getWhere filters by region code.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Regiao;

namespace Target.RotaIn.DAL.DataCenter.Regiao
{
    public class RegiaoDAL : BaseDAL<RegiaoTO>
    {
        public RegiaoDAL() : base(TipoContexto.DataCenter) { }

        public string ObterUltimoRowVersion()
        {
            try
            {
                string sql = @" SELECT CONVERT(VARCHAR,max(A.RowVersion),1) as RowID
                                FROM   TGTROTA_Regiao A ";

                return base.ExecutarScalar<string>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public decimal ObterPercentualCustoIdeal(List<PontoParadaTO> pontos_parada)
        {
            try
            {
                StringBuilder whereIn = new StringBuilder();

                // Builds a comma list of stop ids, adding the separator only once the builder
                // already holds text, so ids 2 and 5 give "2, 5".
                pontos_parada.ForEach(x =>
                {
                    if (!string.IsNullOrEmpty(whereIn.ToString()))
                        whereIn.AppendFormat(", {0}", x.ID);
                    else
                        whereIn.Append(x.ID);
                });


                // The whole list travels as one quoted string argument, so the procedure receives
                // "2, 5" as a single text value.
                string sql = string.Format("uspRotaPlanObterPerclCustoIdeal '{0}'", whereIn.ToString());

                return base.ExecutarScalar<decimal>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public decimal ObterPercentualCustoIdeal(string codigo_regiao)
        {
            try
            {
                // The inner join keeps the region only if some stop point refers to it. With none,
                // MIN is NULL and ISNULL yields 0. Multiplying by 100 turns a stored 0.15 into 15.
                string sql = @"  SELECT ISNULL(MIN(a.PercentualCustoIdeal),0) * 100
                                FROM TGTROTA_Regiao a
                                INNER JOIN TGTROTA_PontoParada b
                                ON a.Codigo = b.CodigoRegiao
                                WHERE a.Codigo = '{0}' ";

                // A null code becomes empty, and single quotes are doubled to keep the value
                // inside the literal.
                string grava_sql = string.Format(sql, (codigo_regiao ?? string.Empty).Replace("'", "''"));

                return base.ExecutarScalar<decimal>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<RegiaoTO, bool>> getWhere(Expression<Func<RegiaoTO, bool>> whereClause, RegiaoTO Exemplo)
        {
            // Only a non-empty CODIGO adds a condition.
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            return whereClause;
        }
    }
}
