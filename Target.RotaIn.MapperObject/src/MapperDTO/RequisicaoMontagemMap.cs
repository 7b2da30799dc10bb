/*
 * Converts assembly requests between transfer object and DTO. The forward path strips each stop's
 * route-request link and copies through the generic converter. It then sets per-stop order counts
 * and totals, reading the orders from the source stops matched by row id. The reverse path is a
 * plain conversion.
 */
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.MapperObject.Base;
using System;
using System.Linq;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class RequisicaoMontagemMap : MapperBase
    {
        public static RequisicaoMontagemDTO Converter(RequisicaoMontagemTO to)
        {
            RequisicaoMontagemDTO dto = null;

            foreach (var ponto_parada in to.PONTOS_PARADAS)
            {
                // Changes the input object; removing the stop-to-request link keeps the graph
                // acyclic before copying.
                ponto_parada.REQUISICAO_ROTA = null;
            }

            dto = ConvertClass.Executar<RequisicaoMontagemDTO>(to);
            foreach (var item in dto.PONTOS_PARADAS)
            {
                // Orders come from the source stop with the same ROWID_PONTO_PARADA. For example,
                // orders worth 10 and 15 give QTD_PEDIDOS 2 and VALOR_PEDIDOS 25.
                var pedidos = to.PONTOS_PARADAS.Find(x => x.ROWID_PONTO_PARADA == item.ROWID_PONTO_PARADA).PEDIDOS;
                // Stops with a null or empty order list keep the count and value the converter
                // gave them.
                if (pedidos != null && pedidos.Count > 0)
                {
                    item.QTD_PEDIDOS = pedidos.Count;
                    item.VALOR_PEDIDOS = pedidos.Sum(x => x.VALOR_PEDIDO);
                }
            }
            return dto;
        }

        public static RequisicaoMontagemTO Converter(RequisicaoMontagemDTO dto)
        {
            RequisicaoMontagemTO to = null;
            try
            {
                to = ConvertClass.Executar<RequisicaoMontagemTO>(dto);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return to;
        }
    }
}
