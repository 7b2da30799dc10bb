/*
 * Holds one grouped consumption row: request type, user, roteiro, quantity and consumption type,
 * with read-only text forms derived from DATA and TIPO_CONSUMO.
 */
using System;

namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
    public class ControleConsumoGrupoTO
    {
        public string TIPO_REQUISICAO_DESCRICAO { get; set; }
        public int? ID_TIPO_REQUISICAO_ROTA { get; set; }

        public int? ID_REQUISICAO_MONTAGEM { get; set; }
        public DateTime DATA { get; set; }

        /// <summary>
        /// Gives day/month/year. The '/' in a custom format is replaced by the current culture's
        /// date separator.
        /// </summary>
        public string DATA_DESCRICAO
        {
            get { return DATA.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Adds 24-hour hours and minutes to the same date pattern. ':' follows the culture's time
        /// separator.
        /// </summary>
        public string DATA_HORA_DESCRICAO
        {
            get { return DATA.ToString("dd/MM/yyyy HH:mm"); }
        }

        public string USUARIO { get; set; }
        public int? NUMERO_ROTEIRO { get; set; }
        public decimal QUANTIDADE { get; set; }
        public string TIPO_CONSUMO { get; set; }

        /// <summary>
        /// The ordinal, case-sensitive match turns only exactly "NAVEGACAO" into "VISUALIZAÇÃO",
        /// and other values pass unchanged. A null TIPO_CONSUMO throws here.
        /// </summary>
        public string TIPO_CONSUMO_DESCRICAO
        {
            get { return (TIPO_CONSUMO.Equals("NAVEGACAO") ? "VISUALIZAÇÃO" : TIPO_CONSUMO); }
        }
    }
}
