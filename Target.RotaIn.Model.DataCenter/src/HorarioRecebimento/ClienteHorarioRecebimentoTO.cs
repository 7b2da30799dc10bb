namespace Target.RotaIn.Model.DataCenter.HorarioRecebimento
{
    using System;

    /// <summary>
    /// Classe de transferência de dados que representa o horário de recebimento do cliente.
    /// </summary>
    public class ClienteHorarioRecebimentoTO
    {
        /// <summary>
        /// Propriedade que representa o código do cliente.
        /// </summary>
        public int CODIGO_CLIENTE { get; set; }
        
        /// <summary>
        /// Propriedade que representa a razão social do cliente.
        /// </summary>
        public string RAZAO_SOCIAL_CLIENTE { get; set; }

        /// <summary>
        /// Propriedade que representa o nome fantasia do cliente.
        /// </summary>
        public string NOME_FANTASIA_CLIENTE { get; set; }

        /// <summary>
        /// Propriedade que representa o dia da semana que o cliente irá receber.
        /// </summary>
        public string DIA_SEMANA { get; set; }

        /// <summary>
        /// Propriedade que representa o horário de inicio do recebimento do cliente.
        /// </summary>
        public DateTime HORARIO_INICIO { get; set; }

        /// <summary>
        /// Propriedade que representa o horário de termino do recebimento do cliente.
        /// </summary>
        public DateTime HORARIO_TERMINO { get; set; }
    }
}
