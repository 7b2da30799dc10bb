/*
 * Response contract that carries one RequisicaoMontagemDTO and a list of RegiaoDTO objects, next
 * to the inherited result flag and message. The object and the list are separate members, so
 * either can be present without the other.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.DataTransferObjects.Regiao;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class ObterRequisicaoMontagemResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned.
        /// </summary>
        private RequisicaoMontagemDTO _REQUISICAO_MONTAGEM;
        /// <summary>
        /// Starts as null rather than empty, so consumers must test for null before enumerating it.
        /// </summary>
        private List<RegiaoDTO> _REGIOES;

        #endregion

        #region CONSTRUTORES

        #endregion
    
        #region PROPRIEDADES
        [DataMember]
        public RequisicaoMontagemDTO REQUISICAO_MONTAGEM {
            get { return _REQUISICAO_MONTAGEM; }
            set { _REQUISICAO_MONTAGEM = value; }
        }

        /// <summary>
        /// Items are serialized in list order.
        /// </summary>
        [DataMember]
        public List<RegiaoDTO> REGIOES
        {
            get { return _REGIOES; }
            set { _REGIOES = value; }
        }

        #endregion
    }
}
