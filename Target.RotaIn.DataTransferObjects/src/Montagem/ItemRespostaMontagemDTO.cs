/*
 * Represents one item of an assembly response that points to a stop, as a DataContract type. The
 * stop appears three ways: as an int id, a string row id and a full PontoParadaDTO. The parent
 * response appears as an int id and as an object. Each setter touches only its own field, so none
 * of these values is kept in step with the others.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Situacao;

namespace Target.RotaIn.DataTransferObjects.Montagem
{
    [DataContract()]
    public class ItemRespostaMontagemDTO
    {
        private int _ID_PONTO_PARADA;
        private string _ROWID_PONTO_PARADA;
        private PontoParadaDTO _PONTO_PARADA;

        /// <summary>
        /// Defaults to false, so an item read from data that lacks this member counts as not
        /// excluded.
        /// </summary>
        private bool _EXCLUIDO;

        /// <summary>
        /// Left at 0 when never set, and not updated when RESPOSTA_MONTAGEM is assigned.
        /// </summary>
        private int _ID_RESPOSTA_MONTAGEM;
        private RespostaMontagemDTO _RESPOSTA_MONTAGEM;
        /// <summary>
        /// Null until assigned. The getter returns the same SituacaoDTO instance, so changing that
        /// instance changes this item.
        /// </summary>
        private SituacaoDTO _SITUACAO;


        [DataMember()]
        public int ID_PONTO_PARADA 
        { 
            get
            {
                return _ID_PONTO_PARADA;
            }
            set
            {
                _ID_PONTO_PARADA = value;
            }
        }

        [DataMember()]
        public string ROWID_PONTO_PARADA 
        { 
            get
            {
                return _ROWID_PONTO_PARADA;
            }
            set
            {
                _ROWID_PONTO_PARADA = value;
            }
        }

        [DataMember()]
        public PontoParadaDTO PONTO_PARADA 
        { 
            get
            {
                return _PONTO_PARADA;
            }
            set
            {
                _PONTO_PARADA = value;
            }
        }

        /// <summary>
        /// Informa se o item foi excluído na manutenção de Itens. Utilizado também na consistência de UPDATE quando ocorrem alterações simultâneas.
        /// </summary>
        [DataMember()]
        public bool EXCLUIDO 
        { 
            get
            {
                return _EXCLUIDO;
            }
            set
            {
                _EXCLUIDO = value;
            }
        }

        [DataMember()]
        public int ID_RESPOSTA_MONTAGEM 
        { 
            get
            {
                return _ID_RESPOSTA_MONTAGEM;
            }
            set
            {
                _ID_RESPOSTA_MONTAGEM = value;
            }
        }

        [DataMember()]
        public RespostaMontagemDTO RESPOSTA_MONTAGEM 
        { 
            get
            {
                return _RESPOSTA_MONTAGEM;
            }
            set
            {
                _RESPOSTA_MONTAGEM = value;
            }
        }

        [DataMember()]
        public SituacaoDTO SITUACAO 
        { 
            get
            {
                return _SITUACAO;
            }
            set
            {
                _SITUACAO = value;
            }
        } 

    }
}
