namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Enum com os tipos de retorno da validação de limite usados na tela.
    /// </summary>
    public enum Tipo_Validacao
    {
        /// <summary>
        /// Informaçação de tipo Erro, nesse caso o usuario deve verificar os dados informados.
        /// </summary>
        Erro = 0,

        /// <summary>
        /// Informação de tipo Aviso, informar ao usuario que ele deve verificar os dados podendo salvar como está.
        /// </summary>
        Aviso = 1,

        /// <summary>
        /// Informação de tipo Info, utilizada as vezes em conjunto com o primeiro salvamento da empresa.
        /// </summary>
        Info = 2
    }
}
