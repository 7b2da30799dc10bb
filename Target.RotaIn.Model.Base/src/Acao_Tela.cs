namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// The numbers are fixed, so code that stores or sends them as integers keeps its meaning only
    /// if they stay unchanged.
    /// </summary>
    public enum Acao_Tela
    {
        /// <summary>
        /// Apenas exibe a mensagem informada
        /// </summary>
        ExibirMensagem = 0,

        /// <summary>
        /// Redireciona de acordo com a rota informada, os paramatros estão no modelo de ENDERECO_ROTA
        /// </summary>
        RedirectEnderecos = 1,

        /// <summary>
        /// Executar no objeto WINDOW a função - ExecutarRequisicao - ela só roda homologado 
        /// a variavel ROTA_INTEGRACAO está setada não pode ser undefined.
        /// </summary>
        ExecutarRequisicao = 2
    }
}
