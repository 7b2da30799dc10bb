/*
 * Serializable search filter for consumption records. Every criterion is nullable, so an unset
 * field can stand for no restriction on that value.
 */
using System;

namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
    [Serializable()]
    public class FiltroBuscaControleConsumoTO
    {
        public int? ID_REQ_MONTAGEM { get; set; }
        public int? ROTEIRO_INICIO { get; set; }
        public int? ROTEIRO_FIM { get; set; }
        public DateTime? DATA_INICIO { get; set; }
        public DateTime? DATA_FIM { get; set; }
        public Base.Tipo_Consumo? TIPO_CONSUMO { get; set; }

        /// <summary>
        /// Nullable ToString gives an empty string when no type is set, and otherwise gives the
        /// enum member's name.
        /// </summary>
        public string TIPO_CONSUMO_DESCRICAO
        {
            get { return TIPO_CONSUMO.ToString(); }
        }
    }
}
