 

/*
 * Holds CODIGO_CLIENTE, RAZAO_SOCIAL and NOME_FANTASIA as plain get/set properties with no checks;
 * unlike the other DTOs shown, it has no DataContract or DataMember attributes.
 */
namespace Target.RotaIn.DataTransferObjects.Cliente
{
    public class ClienteDTO
    {
        private int _CODIGO_CLIENTE;

        public int CODIGO_CLIENTE
        {
            get { return _CODIGO_CLIENTE; }
            set { _CODIGO_CLIENTE = value; }
        }

        private string _RAZAO_SOCIAL;

        public string RAZAO_SOCIAL
        {
            get { return _RAZAO_SOCIAL; }
            set { _RAZAO_SOCIAL = value; }
        }

        private string _NOME_FANTASIA;

        public string NOME_FANTASIA
        {
            get { return _NOME_FANTASIA; }
            set { _NOME_FANTASIA = value; }
        }


    }
}
