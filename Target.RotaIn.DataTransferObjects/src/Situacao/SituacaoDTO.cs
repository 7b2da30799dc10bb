/*
 * Holds a CODIGO and DESCRICAO pair as a data contract; both are strings marked DataMember,
 * serialized under their property names, and null until set.
 */
using System.Runtime.Serialization;
 

namespace Target.RotaIn.DataTransferObjects.Situacao
{
    [DataContract]
    public class SituacaoDTO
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

    }
}
