namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
    using System;

    /// <summary>
    /// Resumo de consumo de um determinado mês.
    /// </summary>
    [Serializable]
    public class ResumoConsumoMesTO
    {
        /// <summary>
        /// Propriedade que representa a quantidade de consumo definido pelo plano de contratação da empresa.
        /// </summary>
        public int QUANTIDADE_LIMITE { get; set; }

        /// <summary>
        /// Propriedade que representa a quantidade de consumo será utilizado de acordo com o tempo decorrido de uma empresa que utiliza o sistema.
        /// </summary>
        public int QUANTIDADE_PROJETADA { get; set; }

        /// <summary>
        /// Propriedade que representa a quantidade consumo consumida da empresa do sistema.
        /// </summary>
        public decimal QUANTIDADE_CONSUMO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual projetado.
        /// </summary>
        public decimal PERCENTUAL_PROJETADO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual consumo.
        /// </summary>
        public decimal PERCENTUAL_CONSUMO { get; set; }

        /// <summary>
        /// Propriedade que representa a quantidade de roteirização.
        /// </summary>
        public decimal QUANTIDADE_ROTEIRIZACAO { get; set; }

        /// <summary>
        /// Propriedade que representa a quantidade de navegação.
        /// </summary>
        public decimal QUANTIDADE_NAVEGACAO { get; set; }

        /// <summary>
        /// Propriedade que representa a quantidade de geocodificação.
        /// </summary>
        public decimal QUANTIDADE_GEOCODIFICACAO { get; set; }
    }
}
