/*
 * Response contract that carries a RespostaRotaDTO and a ResumoConsumoMesDTO together, alongside
 * the inherited result flag and message. Both objects are serialized as separate members, after
 * the base class members.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.DataTransferObjects.CotroleConsumo;

namespace Target.RotaIn.ResponseObject
{
    [DataContract]
    public class EnviarRespostaRotaResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Both object fields start as null, and nothing in this type fills them.
        /// </summary>
        private RespostaRotaDTO _RESPOSTA_ROTA;
        private ResumoConsumoMesDTO _RESUMO_CONSUMO;

        #endregion

        #region CONSTRUTORES



        #endregion
        #region PROPRIEDADES

        [DataMember]
        public RespostaRotaDTO RESPOSTA_ROTA {
            get { return _RESPOSTA_ROTA; }
            set { _RESPOSTA_ROTA = value; }
        }

        /// <summary>
        /// Serialized independently of RESPOSTA_ROTA, so either one may arrive while the other is
        /// null.
        /// </summary>
        [DataMember]
        public ResumoConsumoMesDTO RESUMO_CONSUMO {
            get { return _RESUMO_CONSUMO; }
            set { _RESUMO_CONSUMO = value; }
        }
        #endregion
    }
}
