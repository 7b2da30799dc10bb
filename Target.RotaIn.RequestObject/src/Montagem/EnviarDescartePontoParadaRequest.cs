/*
 * Adds a ROWID_REQUISICAO string and a list of PontoParadaDTO to the BaseRequest fields, pairing
 * the listed entries with one request row id.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.PontoParada;

namespace Target.RotaIn.RequestObject.Montagem
{
    [DataContract]
    public class EnviarDescartePontoParadaRequest : BaseRequest
    {
        [DataMember]
        public String ROWID_REQUISICAO { get; set; }

        [DataMember]
        public List<PontoParadaDTO> PONTOS_PARADAS { get; set; }
    }
}
