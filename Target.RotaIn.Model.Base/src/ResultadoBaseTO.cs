namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// OK and MENSAGEM are set apart, so a false OK with a null message is possible.
    /// </summary>
    public class ResultadoBaseTO
    {
        /// <summary>
        /// Propriedade que informa se a validação ocorreu com sucesso.
        /// </summary>
        public bool OK { get; set; }
        
        /// <summary>
        /// Mensagem de acordo com a chave do idioma que está validação
        /// </summary>
        public string MENSAGEM { get; set; }
    }
}
