/*
 * Origins a coordinate can have, explicitly numbered from 0 to 6.
 */
namespace Target.RotaIn.Model.Base
{
    public enum Origem_Coordenadas
    {
        RotaPlan = 0,
        Usuario = 1,
        Mob = 2,

        Geocodificacao = 3,

        CEP = 4,

        API = 5,

        OPENSTREETMAP_CONSULTA = 6,
    }
}
