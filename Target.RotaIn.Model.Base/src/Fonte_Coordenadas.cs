namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Zero is Rede, so an unset field reads as network rather than GPS or typed input.
    /// </summary>
    public enum Fonte_Coordenadas
    {
        /// <summary>
        /// Telefone conectado na rede, celular 5mts ou prédio 10mts
        /// </summary>
        Rede = 0,

        /// <summary>
        /// Telefone conectado ao GPS, celular 2mts restinto ao 3mts ou prédio 5mts
        /// </summary>
        GPS = 1,

        /// <summary>
        /// Digitação, vários casos, casas confundem ruas, rotaIn identifica desvios na rua e zona antes de aceitar a digitação
        /// </summary>
        Manual = 2,

        Endereco = 3,

        SistemaTerceiro = 4,

        MapLink = 5,

        OpenStreetMap = 6,
    }
}
