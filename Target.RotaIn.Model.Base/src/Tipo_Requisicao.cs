namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Starts at 1, so a default zero value matches no member and must be checked before use.
    /// </summary>
    public enum Tipo_Requisicao
    {
        /// <summary>
        /// Criação do roteiro sem simular nada
        /// </summary>
        RoteiroPadrao = 1,

        /// <summary>
        ///  Simular antes de gerar o roteriro
        /// </summary>
        PreRoteiro = 2,

        /// <summary>
        ///  Simular o roteiro
        /// </summary>
        SimularRoteiro = 3,
    }
}
