/*
 * Builds one predicate for consumption searches by AND-ing a condition for each criterion that is
 * set. It starts from an always-true predicate, so a filter with nothing set matches every row.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.Model.DataCenter.ControleConsumo;

namespace Target.RotaIn.DAL.DataCenter.ControleConsumo
{
    public partial class ControleConsumoDAL
    {
        /// <summary>
        /// Builds the consumption filter from the fields the search set; an unset field does not
        /// filter. The dates are whole days, both ends included.
        /// </summary>
        private Expression<Func<ControleConsumoTO, bool>> MontaWherePelosFiltros(FiltroBuscaControleConsumoTO filtro)
        {
            Expression<Func<ControleConsumoTO, bool>> where = PredicateBuilder.True<ControleConsumoTO>();

            if (filtro.ID_REQ_MONTAGEM.HasValue)
                where = where.And(x => x.ID_REQUISICAO_MONTAGEM == filtro.ID_REQ_MONTAGEM);
            // Roteiro bounds are inclusive at both ends, so a start equal to the end selects that
            // one number.
            if (filtro.ROTEIRO_INICIO.HasValue)
                where = where.And(x => x.NUMERO_ROTEIRO >= filtro.ROTEIRO_INICIO);
            if (filtro.ROTEIRO_FIM.HasValue)
                where = where.And(x => x.NUMERO_ROTEIRO <= filtro.ROTEIRO_FIM);
            if (filtro.DATA_INICIO.HasValue)
            {
                // The time of day is dropped, so a start at 15:30 still keeps rows from 00:00 that
                // day.
                DateTime inicio = filtro.DATA_INICIO.Value.Date;
                where = where.And(x => x.DATA_HORA >= inicio);
            }
            if (filtro.DATA_FIM.HasValue)
            {
                // The end becomes the next midnight with a strict <, so every time on the end day
                // is kept and none from the day after.
                DateTime fim = filtro.DATA_FIM.Value.Date.AddDays(1);
                where = where.And(x => x.DATA_HORA < fim);
            }
            if (filtro.TIPO_CONSUMO.HasValue)
            {
                // The test is on TIPO_CONSUMO, but the value compared is TIPO_CONSUMO_DESCRICAO in
                // upper case; ToUpper throws if the description is null while the code is set.
                string tipo = filtro.TIPO_CONSUMO_DESCRICAO.ToUpper();
                where = where.And(x => x.TIPO_CONSUMO_DESCRICAO == tipo);
            }
            return where;
        }
    }
}
