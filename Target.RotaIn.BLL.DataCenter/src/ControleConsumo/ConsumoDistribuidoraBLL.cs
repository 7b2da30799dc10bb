/*
 * Builds the current month's consumption summary for each distributor that the data layer returns
 * for the given filter. The comment there describes them as distributors with an active route
 * plan. For each distributor, the summary comes from ControleConsumoBLL.ObterResumoConsumoMes, and
 * it is paired with that distributor in a ConsumoDistribuidoraTO. A distributor is dropped from
 * the result when no summary comes back: either it has a zero limit or the summary calculation
 * failed. An empty distributor list yields an empty list, not null.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.DAL.DataCenter;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Format;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Model.DataCenter.ControleConsumo;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.DAL.TorneLin;

namespace Target.RotaIn.BLL.DataCenter.ControleConsumo
{
    public class ConsumoDistribuidoraBLL
    {
        public List<ConsumoDistribuidoraTO> ObterConsumoDistribuidora(DistribuidoraTO filtro_distribuidora) {
            
            try
            {
                DistribuidoraDAL distribuidoraDAL = new DistribuidoraDAL();
                // obter distribuidoras que tem rotaplan ativa
                List<DistribuidoraTO> distribuidoraTOList = distribuidoraDAL.ObterDistribuidorasComRotaPlan(filtro_distribuidora);

                ControleConsumoBLL consumoBLL = new ControleConsumoBLL();
                List<ConsumoDistribuidoraTO> retorno = new List<ConsumoDistribuidoraTO>();

                foreach (DistribuidoraTO distribuidoraTO in distribuidoraTOList)
                {
                    ConsumoDistribuidoraTO consumoDisttribuidoraTO = new ConsumoDistribuidoraTO();
                    // Passing the distributor's own ID overrides the logged-in session's
                    // distributor inside ObterQuantidadeLimiteConsumo, so every row reflects its
                    // own quota.
                    ResumoConsumoMesTO resumoConsumoMesTO = consumoBLL.ObterResumoConsumoMes(distribuidoraTO.ID);

                    // A null summary covers both a zero consumption limit and any exception
                    // swallowed by ObterResumoConsumoMes, so such distributors silently vanish
                    // from the report.
                    if (resumoConsumoMesTO != null) {
                        consumoDisttribuidoraTO.RESUMO_CONSUMO = resumoConsumoMesTO;
                        consumoDisttribuidoraTO.DISTRIBUIDORA = distribuidoraTO;
                        retorno.Add(consumoDisttribuidoraTO);
                    }
                }

                return retorno;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }
    }
}
