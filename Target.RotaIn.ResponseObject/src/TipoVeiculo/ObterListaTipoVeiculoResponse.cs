/*
 * Response contract that carries a list of TipoVeiculoDTO objects in addition to the inherited
 * result flag and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;

namespace Target.RotaIn.ResponseObject.TipoVeiculo
{
    [DataContract]
    public class ObterListaTipoVeiculoResponse : BaseResponse
    {
        #region VARIAVEIS GLOBAIS

        /// <summary>
        /// Starts as null rather than empty, so consumers must test for null before enumerating.
        /// </summary>
        private List<TipoVeiculoDTO> _TIPOS_VEICULOS;

        #endregion

        #region CONSTRUTORES



        #endregion
    
        #region PROPRIEDADES

        /// <summary>
        /// Items are written in list order under the element name TIPOS_VEICULOS.
        /// </summary>
        [DataMember]
        public List<TipoVeiculoDTO> TIPOS_VEICULOS {
            get { return _TIPOS_VEICULOS; }
            set { _TIPOS_VEICULOS = value; }
        }

        #endregion
    }
}
