/*
 * Carries one location record as a serializable data contract made of fifteen properties. Each
 * property is a plain pass-through over its own private field, with no validation, defaults or
 * logic between them. The text parts (LOGRADOURO, NUMERO, BAIRRO, CEP and the rest) are strings,
 * while LONGITUDE and LATITUDE are decimals. Three *_DESCRICAO strings sit beside the coordinates.
 */
using System.Runtime.Serialization;
 
namespace Target.RotaIn.DataTransferObjects.Endereco
{
    /// <summary>
    /// DataContract makes serialization opt-in: only members marked DataMember are written, so the
    /// private backing fields are skipped, and each property goes out under its own name because no
    /// Name is given.
    /// </summary>
    [DataContract]
    public class EnderecoDTO
    {
        private string _ROWID_ENDERECO;

        /// <summary>
        /// This is a string, not a numeric or Guid key, so any text is accepted, and it stays null
        /// when unset.
        /// </summary>
        [DataMember]
        public string ROWID_ENDERECO
        {
            get { return _ROWID_ENDERECO; }
            set { _ROWID_ENDERECO = value; }
        }
        private string _DESCRICAO_ENDERECO;

        [DataMember]
        public string DESCRICAO_ENDERECO
        {
            get { return _DESCRICAO_ENDERECO; }
            set { _DESCRICAO_ENDERECO = value; }
        }

        private string _LOGRADOURO;

        [DataMember]
        public string LOGRADOURO
        {
            get { return _LOGRADOURO; }
            set { _LOGRADOURO = value; }
        }

        /// <summary>
        /// NUMERO is text, so whatever is assigned keeps its exact form; nothing here converts it
        /// to a number.
        /// </summary>
        private string _NUMERO;

        [DataMember]
        public string NUMERO
        {
            get { return _NUMERO; }
            set { _NUMERO = value; }
        }

        private string _COMPLEMENTO;

        [DataMember]
        public string COMPLEMENTO
        {
            get { return _COMPLEMENTO; }
            set { _COMPLEMENTO = value; }
        }

        private string _BAIRRO;

        [DataMember]
        public string BAIRRO
        {
            get { return _BAIRRO; }
            set { _BAIRRO = value; }
        }

        private string _MUNICIPIO;

        [DataMember]
        public string MUNICIPIO
        {
            get { return _MUNICIPIO; }
            set { _MUNICIPIO = value; }
        }

        private string _ESTADO;

        [DataMember]
        public string ESTADO
        {
            get { return _ESTADO; }
            set { _ESTADO = value; }
        }

        private string _DISTRITO;

        [DataMember]
        public string DISTRITO
        {
            get { return _DISTRITO; }
            set { _DISTRITO = value; }
        }

        private string _CEP;

        [DataMember]
        public string CEP
        {
            get { return _CEP; }
            set { _CEP = value; }
        }

        /// <summary>
        /// Decimal keeps the digits exactly as given. An unset coordinate reads as 0, which the
        /// class cannot tell apart from a real 0.
        /// </summary>
        private decimal _LONGITUDE;

        [DataMember]
        public decimal LONGITUDE
        {
            get { return _LONGITUDE; }
            set { _LONGITUDE = value; }
        }

        private decimal _LATITUDE;

        [DataMember]
        public decimal LATITUDE
        {
            get { return _LATITUDE; }
            set { _LATITUDE = value; }
        }

        /// <summary>
        /// The three descriptive strings are not tied to LONGITUDE or LATITUDE in code, so setting
        /// a coordinate leaves them unchanged.
        /// </summary>
        private string _ORIGEM_COORDENADAS_DESCRICAO;

        [DataMember]
        public string ORIGEM_COORDENADAS_DESCRICAO
        {
            get { return _ORIGEM_COORDENADAS_DESCRICAO; }
            set { _ORIGEM_COORDENADAS_DESCRICAO = value; }
        }

        private string _FONTE_COORDENADAS_DESCRICAO;

        [DataMember]
        public string FONTE_COORDENADAS_DESCRICAO
        {
            get { return _FONTE_COORDENADAS_DESCRICAO; }
            set { _FONTE_COORDENADAS_DESCRICAO = value; }
        }

        private string _AGENTE_COORDENADAS_DESCRICAO;

        [DataMember]
        public string AGENTE_COORDENADAS_DESCRICAO
        {
            get { return _AGENTE_COORDENADAS_DESCRICAO; }
            set { _AGENTE_COORDENADAS_DESCRICAO = value; }
        }
    }
}
