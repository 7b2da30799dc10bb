namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Zero is Nenhum, so a new or unset field reads as no provider.
    /// </summary>
    public enum Agente_Coordenadas
    {
        /// <summary>
        /// Nenhum
        /// </summary>
        Nenhum = 0,

        /// <summary>
        /// MapLink
        /// </summary>
        MapLink = 1,

        /// <summary>
        /// Google
        /// </summary>
        Google = 2,

        /// <summary>
        /// Bing
        /// </summary>
        Bing = 3,

        /// <summary>
        /// ArcGIS
        /// </summary>
        ArcGIS = 4,

        RotaIn = 5,
    }
}
