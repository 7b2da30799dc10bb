/*
 * Response contract that carries a list of PreRoteiroDTO objects in addition to the inherited
 * result flag and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.PreRoteiro;

namespace Target.RotaIn.ResponseObject.Montagem
{
    [DataContract]
    public class ObterPreRoteiroPendenteResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned; an empty list and a null list serialize differently, as an empty
        /// element versus a nil one.
        /// </summary>
        private List<PreRoteiroDTO> _PRE_ROTEIROS;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// Items are written in list order.
        /// </summary>
        [DataMember]
        public List<PreRoteiroDTO> PRE_ROTEIROS {
            get { return _PRE_ROTEIROS; }
            set { _PRE_ROTEIROS = value; }
        }
        #endregion
    }
}
