namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Zero is Indefinida, so an unset value reads as undefined; Montagem here is a separate type
    /// from Tipo_Consumo.Montagem.
    /// </summary>
    public enum Tipo_Requisicao_Endereco
    {
        /// <summary>
        /// Endereço que não é rota ou coordenada
        /// </summary>
        Indefinida = 0,
        
        /// <summary>
        /// Endereço que faz parte da rota, seja inicio fim ou parada normal de descarte
        /// </summary>
        Rota = 1,
        
        /// <summary>
        /// Sql indo buscar a coordenada no servidor
        /// </summary>
        Coordenda = 2,

        /// <summary>
        /// Sql  que não são vindas da roteirização
        /// </summary>
        Montagem = 3,
    }
}
