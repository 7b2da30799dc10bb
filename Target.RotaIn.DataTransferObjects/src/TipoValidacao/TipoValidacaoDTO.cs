/*
 * Holds CODIGO, DESCRICAO and GRUPO as string data members of a data contract, each a plain
 * pass-through over its private field; all three stay null until set and are not validated.
 */
using System.Runtime.Serialization;
 

namespace Target.RotaIn.DataTransferObjects.TipoValidacao
{
    [DataContract]
    public class TipoValidacaoDTO
    {
        private string _CODIGO;

        [DataMember]
        public string CODIGO
        {
            get { return _CODIGO; }
            set { _CODIGO = value; }
        }

        private string _DESCRICAO;

        [DataMember]
        public string DESCRICAO
        {
            get { return _DESCRICAO; }
            set { _DESCRICAO = value; }
        }

        private string _GRUPO;

        [DataMember]
        public string GRUPO
        {
            get { return _GRUPO; }
            set { _GRUPO = value; }
        }
    }
}
