/*
 * Converts a pre-route transfer object into its DTO. It first detaches each stop from its assembly
 * and route requests, and each order from its stop. It then runs the generic converter and fills
 * text fields with dates formatted as two-digit day, month and year plus 24-hour hour and minute.
 */
using Target.RotaIn.DataTransferObjects.PreRoteiro;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Helpers.Format;
using Target.RotaIn.Model.DataCenter.PreRoteiro;
using Target.RotaIn.MapperObject.Base;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class PreRoteiroMap : MapperBase
    {
        public static PreRoteiroDTO MapearPreRoteiro(PreRoteiroTO pre_roteiroTO)
        {
            if (pre_roteiroTO.REQUISICAO_ROTA != null && pre_roteiroTO.REQUISICAO_ROTA.PONTOS_PARADAS != null)
            {
                pre_roteiroTO.REQUISICAO_ROTA.PONTOS_PARADAS.ForEach(x =>
                {
                    // These assignments change the caller's object. Clearing the parent links
                    // keeps the graph free of stop-to-request and order-to-stop cycles before the
                    // converter copies it.
                    x.REQUISICAO_MONTAGEM = null;
                    x.REQUISICAO_ROTA = null;
                    if (x.PEDIDOS != null)
                    {
                        x.PEDIDOS.ForEach(y =>
                        {
                            y.PONTO_PARADA = null;
                        });
                    }

                });
            }

            PreRoteiroDTO retorno = ConvertClass.Executar<PreRoteiroDTO>(pre_roteiroTO);
            retorno.RESPOSTA_ROTA.DATA_HORA_DESCRICAO = retorno.RESPOSTA_ROTA.DATA_HORA.ToString("dd/MM/yy HH:mm");
            // The departure text is set only when the request exists and carries a planned
            // departure; otherwise it keeps whatever the converter produced.
            if (pre_roteiroTO.REQUISICAO_ROTA != null && pre_roteiroTO.REQUISICAO_ROTA.PREVISAO_SAIDA_VEICULO.HasValue)
            {
                retorno.PREVISAO_SAIDA_VEICULO_DESCRICAO = pre_roteiroTO.REQUISICAO_ROTA.PREVISAO_SAIDA_VEICULO.Value.ToString("dd/MM/yy HH:mm");
            }

            return retorno;
        }
    }
}
