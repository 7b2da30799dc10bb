/*
 * Converts route requests between transfer object and DTO. The forward path detaches stops from
 * the request and orders from their stops, then converts. It recomputes each stop's order count
 * and value sum and formats the planned vehicle departure as text. Any failure is logged and
 * rethrown. The reverse path only runs the generic converter.
 */
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.MapperObject.Base;
using System;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Pedido;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class RequisicaoRotaMap : MapperBase
    {
        public static RequisicaoRotaDTO Converter(RequisicaoRotaTO to)
        {
            RequisicaoRotaDTO dto;
            try
            {
                dto = null;
                // With a null stop list, detaching is skipped but conversion still runs.
                if(to.PONTOS_PARADAS != null)
                { 
                    foreach (var ponto_parada in to.PONTOS_PARADAS)
                    {
                        ponto_parada.REQUISICAO_ROTA = null;
                        // A stop without orders still loses its request link and has nothing more
                        // to detach.
                        if(ponto_parada.PEDIDOS ==null)
                        {
                            continue;
                        }
                        ponto_parada.PEDIDOS.ForEach(x => { x.PONTO_PARADA = null; });
                    }

                }
                dto = ConvertClass.Executar<RequisicaoRotaDTO>(to);
                if (dto.PONTOS_PARADAS != null)
                {
                    foreach (var item in dto.PONTOS_PARADAS)
                    {
                        // Each DTO stop is matched to its source stop by row id to read its
                        // orders. For example, three orders of 5, 7 and 8 give QTD_PEDIDOS 3 and
                        // VALOR_PEDIDOS 20.
                        var pedidos = to.PONTOS_PARADAS.Find(x => x.ROWID_PONTO_PARADA == item.ROWID_PONTO_PARADA).PEDIDOS;
                        if (pedidos != null && pedidos.Count > 0)
                        {
                            item.QTD_PEDIDOS = pedidos.Count;
                            item.VALOR_PEDIDOS = pedidos.Sum(x => x.VALOR_PEDIDO);
                        }
                    }
                }

                // The text uses two-digit day, month and year plus 24-hour hour and minute. It
                // stays unset when no departure is planned.
                if (dto.PREVISAO_SAIDA_VEICULO.HasValue)
                {
                    dto.PREVISAO_SAIDA_VEICULO_DESCRICAO = dto.PREVISAO_SAIDA_VEICULO.Value.ToString("dd/MM/yy HH:mm");
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                // A bare throw rethrows the same exception after logging, keeping its original
                // stack trace for the caller.
                throw;
            }

            return dto;
        }

        public static RequisicaoRotaTO Converter(RequisicaoRotaDTO dto)
        {
            RequisicaoRotaTO to = null;
            try
            {
                to = ConvertClass.Executar<RequisicaoRotaTO>(dto);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return to;
        }

    }
}
