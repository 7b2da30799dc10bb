/*
 * Pairs a DistribuidoraTO with its ResumoConsumoMesTO and exposes the distributor's ID directly.
 */
using Target.RotaIn.Model.TorneLin.Distribuidora;

namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
    public class ConsumoDistribuidoraTO
    {
        /// <summary>
        /// Read-only and derived on every call from DISTRIBUIDORA.ID, so it throws while
        /// DISTRIBUIDORA is null.
        /// </summary>
        public int ID_DISTRIBUIDORA
        {
            get { return DISTRIBUIDORA.ID; }   
        }

        public DistribuidoraTO DISTRIBUIDORA { get; set; }

        public ResumoConsumoMesTO RESUMO_CONSUMO { get; set; }
    }
}
