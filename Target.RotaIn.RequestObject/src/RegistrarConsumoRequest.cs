/*
 * Adds an Int32 QUANTIDADE_OPERACOES and a USUARIO string plus three references to earlier
 * requests, one per route, coordinate and montagem kind.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class RegistrarConsumoRequest : BaseRequest
    {
        [DataMember]
        public Int32 QUANTIDADE_OPERACOES { get; set; }

        [DataMember]
        public String USUARIO { get; set; }

        /// <summary>
        /// Int32, unlike the two string row ids below, so when unset it is 0 rather than null.
        /// </summary>
        [DataMember]
        public Int32 ID_REQUISICAO_ROTA { get; set; }

        [DataMember]
        public String ROWID_REQUISICAO_COORD { get; set; }

        [DataMember]
        public String ROWID_REQUISICAO_MONTAGEM { get; set; }
    }
}
