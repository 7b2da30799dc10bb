/*
 * Response contract that returns a list of ValidacaoBaseTO items together with a PreRoteiroDTO, on
 * top of the inherited result flag and message. Both members are serialized independently, so a
 * reply can hold validations, an object, both or neither.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DataTransferObjects.PreRoteiro;

namespace Target.RotaIn.ResponseObject.Montagem
{
    [DataContract]
    public class EnviarRespostaMontagemResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Starts as null rather than as an empty list, and nothing here creates it, so readers
        /// must check for null before iterating.
        /// </summary>
        private List<ValidacaoBaseTO> _LISTA_VALIDACAO;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private PreRoteiroDTO _PRE_ROTEIRO;

        #endregion

        #region CONSTRUTORES
        
        #endregion

        #region PROPRIEDADES


        /// <summary>
        /// The serializer writes each ValidacaoBaseTO element in list order.
        /// </summary>
        [DataMember]
        public List<ValidacaoBaseTO> LISTA_VALIDACAO
        {
            get { return _LISTA_VALIDACAO; }
            set { _LISTA_VALIDACAO = value; }
        }

        /// <summary>
        /// The element name comes from the property name, PRE_ROTEIRO.
        /// </summary>
        [DataMember]
        public PreRoteiroDTO PRE_ROTEIRO
        {
            get { return _PRE_ROTEIRO; }
            set { _PRE_ROTEIRO = value; }
        }
        #endregion
    }
}
