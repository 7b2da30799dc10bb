/*
 * Adds only a USUARIO string to the inherited BaseRequest fields.
 */
using System;
using System.Runtime.Serialization;


namespace Target.RotaIn.RequestObject.TipoVeiculo
{
    [DataContract]
    public class ObterListaTipoVeiculoRequest : BaseRequest
    {
        [DataMember]
        public String USUARIO { get; set; }
    }
}
