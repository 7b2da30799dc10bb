namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Explicit numbers let stored consumption records keep their meaning if members are reordered.
    /// </summary>
    public enum Tipo_Consumo
    {
        /// <summary>
        /// Serviço de geocodificação
        /// </summary>
        Geocodificacao = 0,

        /// <summary>
        /// Uma roteirização com dois pontos
        /// </summary>
        Roteirizacao = 1,

        /// <summary>
        /// Navegação com todos os pontos do roteiro
        /// </summary>
        Navegacao = 2,

        /// <summary>
        /// Montar Rota para retirar alguns pontos, compara inicio e fim o rota para ver se pode antecipar ou prorrogar o tempo
        /// </summary>
        Montagem = 3,

        ALTERACAO_COORDENADA = 4
    }
}
