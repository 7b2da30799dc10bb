/*
 * Queries rows of TGTROTA_HorarioRecebimento in the DataCenter context. ObterUltimoRowVersion
 * reports the table's newest row version as text. ObterHorarioNaoRecebeCliente lists, for the
 * given stop points and weekday, the client time windows flagged as not receiving. getWhere builds
 * the example filter, and both SQL methods log any failure before rethrowing it.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;

namespace Target.RotaIn.DAL.DataCenter.HorarioRecebimento
{
    public class HorarioRecebimentoDAL : BaseDAL<HorarioRecebimentoTO>
    {
        public HorarioRecebimentoDAL() : base(TipoContexto.DataCenter) { }
        

        public string ObterUltimoRowVersion()
        {
            try
            {
                // Style 1 of CONVERT renders the binary row version as a 0x-prefixed hex string.
                // MAX over an empty table gives NULL.
                string sql = @" SELECT CONVERT(VARCHAR,max(A.RowVersion),1) as RowID
                                FROM   TGTROTA_HorarioRecebimento A ";

                return base.ExecutarScalar<string>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }


        public List<ClienteHorarioRecebimentoTO> ObterHorarioNaoRecebeCliente(List<int> list_id_ponto_parada
                                                                             , string dia_semana)
        {
            try
            {
                StringBuilder whereIn = new StringBuilder();

                // Joins the ids into a comma list for the IN clause, so [4, 9, 12] gives "4, 9,
                // 12". The ids are ints, so they go in unquoted.
                for (int x = 0; x < list_id_ponto_parada.Count; x++)
                {
                    int id_ponto_parada = list_id_ponto_parada[x];

                    if (x > 0)
                        whereIn.AppendFormat(", {0}", id_ponto_parada);
                    else
                        whereIn.Append(id_ponto_parada);
                }

                StringBuilder sql = new StringBuilder();

                sql.AppendFormat(@"    select b.CodigoCliente as CODIGO_CLIENTE,
                                              b.NomeFantasiaCliente as NOME_FANTASIA_CLIENTE,
                                              a.HorarioInicio as HORARIO_INICIO,
                                              a.HorarioTermino as HORARIO_TERMINO
                                from TGTROTA_HorarioRecebimento a
                                inner join   TGTROTA_PontoParada b 
                                on a.CodigoCliente = b.CodigoCliente
                                where b.PontoParadaID in ({0})", whereIn.ToString());

                // The weekday is compared upper-cased, and its single quotes are doubled so it
                // stays inside the literal.
                sql.AppendFormat(" and a.DiaSemana = '{0}'", dia_semana.ToUpper().Replace("'", "''"));

                // ISNULL treats a missing Recebimento like 0, so rows holding null or 0 both count
                // as not receiving.
                sql.Append(" and isnull(a.Recebimento,0) = 0 ");
                

                // Grouping on all four selected columns drops repeats. Without it, several listed
                // stop points with one client code would make the join return the same window once
                // per stop.
                sql.Append(" group by b.CodigoCliente, b.NomeFantasiaCliente, a.HorarioInicio, a.HorarioTermino");

                return base.ExecutarSelectSQL<ClienteHorarioRecebimentoTO>(sql.ToString());
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<HorarioRecebimentoTO, bool>> getWhere(Expression<Func<HorarioRecebimentoTO, bool>> whereClause, HorarioRecebimentoTO Exemplo)
        {
            // Zero and empty values mean unset, and each set field adds one AND condition. For
            // example, CODIGO_CLIENTE 5 with an empty DIA_SEMANA filters on the client only.
            if (Exemplo.CODIGO_CLIENTE != 0)
                whereClause = whereClause.And(x => x.CODIGO_CLIENTE == Exemplo.CODIGO_CLIENTE);
            if (Exemplo.SEQ_RECEBIMENTO != 0)
                whereClause = whereClause.And(x => x.SEQ_RECEBIMENTO == Exemplo.SEQ_RECEBIMENTO);
            if (!string.IsNullOrEmpty(Exemplo.DIA_SEMANA))
                whereClause = whereClause.And(x => x.DIA_SEMANA == Exemplo.DIA_SEMANA);
            return whereClause;
        }
    }
}
