/*
 * Converts assembly responses between transfer object and DTO. Before copying, each response
 * item's link back to its response is cleared. After copying, each item's stop gets its order
 * count and order value sum, computed from the orders the converted stop already carries. The
 * reverse direction is a direct generic conversion.
 */
using System;
using System.Linq;
using Target.RotaIn.Helpers.Format;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Model.Base;
using Target.RotaIn.MapperObject.Base;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Pedido;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class RespostaMontagemMap : MapperBase
    {
        public static RespostaMontagemDTO Converter(RespostaMontagemTO to)
        {
            RespostaMontagemDTO dto = null;

            if (to.ITENS_RESPOSTA != null)
            {
                foreach (ItemRespostaMontagemTO item_resposta_to in to.ITENS_RESPOSTA)
                {
                    // Changes the input; leaving the item-to-response link in place would make the
                    // graph cyclic for the converter.
                    item_resposta_to.RESPOSTA_MONTAGEM = null;
                }
            }

            dto = ConvertClass.Executar<RespostaMontagemDTO>(to);


            if(dto.ITENS_RESPOSTA != null)
            {
                foreach(var item_resposta in dto.ITENS_RESPOSTA)
                {
                    // Orders are read from the converted stop itself, so no lookup in the source
                    // object is needed. Items with no stop, or stops with no orders, are left
                    // unchanged.
                    if(item_resposta.PONTO_PARADA != null)
                    {
                        var pedidos = item_resposta.PONTO_PARADA.PEDIDOS;
                        if (pedidos!= null && pedidos.Count > 0)
                        {
                            item_resposta.PONTO_PARADA.QTD_PEDIDOS = pedidos.Count;
                            // Example: orders of 4, 6 and 10 give QTD_PEDIDOS 3 and VALOR_PEDIDOS
                            // 20.
                            item_resposta.PONTO_PARADA.VALOR_PEDIDOS = pedidos.Sum(x => x.VALOR_PEDIDO);
                        }
                    }
                }
            }

            return dto;
        }

        public static RespostaMontagemTO Converter(RespostaMontagemDTO dto)
        {
            return ConvertClass.Executar<RespostaMontagemTO>(dto);
        }
    }
}
