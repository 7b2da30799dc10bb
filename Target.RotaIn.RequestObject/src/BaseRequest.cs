/*
 * Base payload that every request class below extends, carrying TOKEN_ACESSO, CNPJ_DISTRIBUIDORA,
 * HOSTNAME and CHAVE_RETAGUARDA as data members.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.RequestObject
{
    [DataContract]
    public class BaseRequest
    {
        /// <summary>
        /// Has no DataMember, so the data contract serializer skips it and a deserialized instance
        /// keeps false.
        /// </summary>
        public Boolean VALIDAR_HOSTNAME { get; set; }

        [DataMember]
        public String TOKEN_ACESSO { get; set; }

        [DataMember]
        public String CNPJ_DISTRIBUIDORA { get; set; }

        [DataMember]
        public String HOSTNAME { get; set; }

        [DataMember]
        public String CHAVE_RETAGUARDA { get; set; }
    }
}
