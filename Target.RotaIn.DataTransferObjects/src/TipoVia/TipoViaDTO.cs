/*
 * Holds a code and description pair for a road type. Unlike the other classes shown, it has no
 * DataContract or DataMember attributes, so no explicit contract marks its members.
 */
namespace Target.RotaIn.DataTransferObjects.TipoVia
{
    public class TipoViaDTO
    {
        private string _codigo;
        private string _descricao;

        public string CODIGO
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
            }
        }

        public string DESCRICAO 
        { 
            get
            {
                return _descricao;
            }
            set
            {
                _descricao = value;
            }
        }
    }
}
