namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Representa o tipo do Cliente/Empresa (Industria / Distribuidora ) 
    /// </summary>
    public enum TipoCliente
    {
        /// <summary>
        /// Tipo: Distribuidora
        /// </summary>
        Distribuidora = 1,

        /// <summary>
        /// Tipo: Indústria
        /// </summary>
        Industria = 2
    }
}
