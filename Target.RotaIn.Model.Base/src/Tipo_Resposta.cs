namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Starts at 1, so zero names no member; values 2 and 3 line up with Tipo_Requisicao's
    /// simulation kinds.
    /// </summary>
    public enum Tipo_Resposta
    {
        /// <summary>
        /// Após o roteiro o integrador é informado que o descarte foi com sucesso
        /// </summary>
        Descarte_Ponto_Parada = 1,

        /// <summary>
        ///  Simular antes de gerar o roteriro
        /// </summary>
        Pre_Roteiro = 2,

        /// <summary>
        /// Simular o roteiro
        /// </summary>
        Simular_Roteiro = 3,

        RECALCULO = 4,

        MAPA_DETALHADO = 5,

        NENHUM = 6,

        SIMPLES = 7,

        MONTAR = 8,

        JSON = 9,
    }
}
