/*
 * Handles route stops in the DataCenter context. getWhere narrows example queries by ID or row ID.
 * One raw SQL update moves a batch of stops to a new status.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Linq;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;

namespace Target.RotaIn.DAL.DataCenter.PontoParada
{
    /// <summary>
    /// Route stops in the DataCenter context.
    /// </summary>
    public class PontoParadaDAL : BaseDAL<PontoParadaTO>
    {
        public PontoParadaDAL() : base(TipoContexto.DataCenter) { }

        /// <summary>
        /// Sets one status on every stop listed in the items of the given assembly response; no
        /// stops means no rows change.
        /// </summary>
        public void AtualizarSituacaoPontosParadaPelaRespostaMontagem(int id_resposta_montagem, int id_situacao)
        {
            try
            {
                // The subquery picks every stop listed in an item of the given assembly response.
                // The join keeps only items of that response, so one statement updates the whole
                // batch.
                string sql = @" update TGTROTA_PontoParada set SituacaoID = {0}
                                where  PontoParadaID in (   select b.PontoParadaID
                                                            from   TGTROTA_RespostaMontagem a
                                                            inner  join TGTROTA_ItemRespostaMontagem b
                                                            on     a.RespostaMontagemID = b.RespostaMontagemID
                                                            where  a.RespostaMontagemID = {1} ) ";

                // Both values are ints and go in as plain digits. For example, status 4 and
                // response 17 give SituacaoID = 4 and RespostaMontagemID = 17.
                string grava_sql = string.Format(sql, id_situacao, id_resposta_montagem);

                base.ExecutarSqlCommand(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<PontoParadaTO, bool>> getWhere(Expression<Func<PontoParadaTO, bool>> whereClause, PontoParadaTO Exemplo)
        {
            // ID and row ID are each tested only when set. Giving both requires both to match.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (!string.IsNullOrEmpty(Exemplo.ROWID_PONTO_PARADA))
                whereClause = whereClause.And(x => x.ROWID_PONTO_PARADA == Exemplo.ROWID_PONTO_PARADA);
            return whereClause;
        }
    }
}
