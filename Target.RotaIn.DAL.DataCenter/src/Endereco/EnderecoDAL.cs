/*
 * Reads route addresses from the DataCenter context. One method walks a route request's stop
 * points to their addresses, and another maps an address row id to its numeric ID. getWhere turns
 * a filled example object into a filter.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.Endereco
{
    public class EnderecoDAL : BaseDAL<EnderecoTO>
    {
        public EnderecoDAL() : base(TipoContexto.DataCenter) { }

        public List<EnderecoTO> ObterEnderecosRequisicaoRota(string rowId_requisicao_rota)
        { 
            List<EnderecoTO> lista_enderecos = null;

            RequisicaoRotaDAL objReqRota = new RequisicaoRotaDAL();

            // Loads the request by its row id and names the PONTOS_PARADAS and
            // PONTOS_PARADAS.ENDERECO paths, so each stop's address is loaded with it.
            RequisicaoRotaTO requisicao = objReqRota.ObterUnicoPeloExemplo(new RequisicaoRotaTO
                                                                           {
                                                                               ROWID_REQUISICAO_ROTA = rowId_requisicao_rota
                                                                           }, "PONTOS_PARADAS", "PONTOS_PARADAS.ENDERECO");

            // Yields one address per stop, in the order the stops came back, so two stops sharing
            // an address yield it twice.
            lista_enderecos = requisicao.PONTOS_PARADAS.Select(x => x.ENDERECO).ToList();
            
            return lista_enderecos;
        }

        public int ObterIDEnderecoPeloRowid(string row_id)
        {
            try
            {
                // MIN collapses any matches to one value and ISNULL turns no match into 0, so 0
                // means not found.
                string sql = @"Select isnull(min(EnderecoID),0)
                           From       TGTROTA_Endereco
                           Where      RowidEndereco = '{0}'";

                // A null row id becomes empty, and each single quote is doubled so the value stays
                // inside the SQL literal: O'X becomes O''X.
                return base.ExecutarScalar<int>(string.Format(sql, (row_id ?? string.Empty).Replace("'", "''")));
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<EnderecoTO, bool>> getWhere(Expression<Func<EnderecoTO, bool>> whereClause, EnderecoTO Exemplo)
        {
            // Only a non-empty ROWID_ENDERECO adds a condition; otherwise the incoming filter is
            // returned unchanged.
            if (!string.IsNullOrEmpty(Exemplo.ROWID_ENDERECO))
                whereClause = whereClause.And(x => x.ROWID_ENDERECO == Exemplo.ROWID_ENDERECO);
            return whereClause;
        }
    }
}
