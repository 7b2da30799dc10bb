/*
 * Adds a list of Int32 ID_RESPOSTA_MONTAGEM values, letting one request name several ids at once.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Target.RotaIn.RequestObject.PreRoteiro
{
    [DataContract]
    public class AprovarListaPreRoteiroRequest : BaseRequest
    {
        [DataMember]
        public List<Int32> LISTA_ID_RESPOSTA_MONTAGEM { get; set; }
    }
}
