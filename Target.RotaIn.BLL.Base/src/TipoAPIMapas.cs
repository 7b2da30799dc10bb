namespace Target.RotaIn.BLL.Base
{
    /// <summary>
    /// The map service providers supported by the system.
    /// </summary>
    public enum TipoAPIMapas
    {
        MapLink,
        GoogleMaps,
        BingMaps,
        ArcGIS,
        // Served by the MapLink client: the router and the fallback geocoder.
        Roterizador_A = MapLink,
        Cargas = MapLink
    }
}
