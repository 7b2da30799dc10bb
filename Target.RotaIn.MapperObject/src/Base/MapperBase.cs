/*
 * Empty base class that the mapper classes inherit; it holds no state.
 */
namespace Target.RotaIn.MapperObject.Base
{
    public class MapperBase
    {
        public MapperBase()
        {
        }
    }
}
