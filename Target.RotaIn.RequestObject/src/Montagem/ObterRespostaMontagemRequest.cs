/*
 * Pairs a string ULTIMO_ROW_VERSION with an Int32 ID_TIPO_RESPOSTA; ObterRespostaRotaRequest has
 * the same pair with ID_TIPO_REQUISICAO.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class ObterRespostaMontagemRequest : BaseRequest
    {
        [DataMember]
        public String ULTIMO_ROW_VERSION { get; set; }
        
        [DataMember]
        public Int32 ID_TIPO_RESPOSTA { get; set; }
    }
}
