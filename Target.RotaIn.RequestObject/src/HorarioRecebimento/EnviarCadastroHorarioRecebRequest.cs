/*
 * Adds a list of HorarioRecebimentoDTO, serialized as CADASTROS_HORARIOS_RECEBIMENTO, to the
 * inherited BaseRequest fields, one request carrying several records.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.HorarioRecebimento;

namespace Target.RotaIn.RequestObject.HorarioRecebimento
{
    [DataContract]
    public class EnviarCadastroHorarioRecebRequest : BaseRequest
    {
        [DataMember]
        public List<HorarioRecebimentoDTO> CADASTROS_HORARIOS_RECEBIMENTO { get; set; }
    }
}
