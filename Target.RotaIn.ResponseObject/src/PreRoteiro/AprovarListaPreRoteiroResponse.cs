/*
 * Response contract that carries a list of integers, LISTA_ID_RESPOSTA_MONTAGEM, in addition to
 * the inherited result flag and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Target.RotaIn.ResponseObject.PreRoteiro
{
    [DataContract]
    public class AprovarListaPreRoteiroResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Null until assigned, not empty, so readers must check for null before iterating;
        /// duplicate values are not prevented here.
        /// </summary>
        private List<int> _LISTA_ID_RESPOSTA_MONTAGEM;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// Integers are serialized in list order.
        /// </summary>
        [DataMember]
        public List<int> LISTA_ID_RESPOSTA_MONTAGEM {
            get { return _LISTA_ID_RESPOSTA_MONTAGEM; }
            set { _LISTA_ID_RESPOSTA_MONTAGEM = value; }
        }
        #endregion
    }
}
