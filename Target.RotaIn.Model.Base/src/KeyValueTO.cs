/*
 * Generic pair of one key and one value, each of any type.
 */
namespace Target.RotaIn.Model.Base
{
    public class KeyValueTO<Key, Value>
    {
        public Key CHAVE { get; set; }
        public Value VALOR { get; set; }
    }
}
