/*
 * Describes one toll plaza as a DataContract type: its name, direction, address text, operator,
 * phone, state and position. The fields use camelCase names while the DataMember properties use
 * upper-case ones. The serialized names come from the properties, so renaming a property changes
 * the data that is exchanged.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Pedagio
{
    [DataContract()]
    public class PedagioDTO
    {
        /// <summary>
        /// The strings start as null and are stored exactly as given, with no trimming or length
        /// check.
        /// </summary>
        private string _nomePraca;
        private string _direcao;
        private string _enderecoDescricao;
        private string _concessionaria;
        private string _telefone;
        private string _estado;
        /// <summary>
        /// A plain decimal, not nullable, so a plaza with no position reads as 0. That value cannot
        /// be told apart from a real 0 coordinate.
        /// </summary>
        private decimal _latitude;
        private decimal _longitude;

        [DataMember()]
        public string NOME_PRACA 
        {
            get
            {
                return _nomePraca;
            }
            set
            {
                _nomePraca = value;
            }
        }
        
        [DataMember()]
        public string DIRECAO 
        {
            get
            {
                return _direcao;
            }
            set
            {
                _direcao = value;
            }
        }
        
        [DataMember()]
        public string ENDERECO_DESCRICAO 
        {
            get
            {
                return _enderecoDescricao;
            }
            set
            {
                _enderecoDescricao = value;
            }
        }
        
        [DataMember()]
        public string CONCESSIONARIA 
        {
            get
            {
                return _concessionaria;
            }
            set
            {
                _concessionaria = value;
            }
        }
        
        [DataMember()]
        public string TELEFONE 
        {
            get
            {
                return _telefone;
            }
            set
            {
                _telefone = value;
            }
        }

        [DataMember()]
        public string ESTADO 
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        [DataMember()]
        public decimal LATITUDE 
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        [DataMember()]
        public decimal LONGITUDE 
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
    }
}
