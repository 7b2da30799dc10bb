/*
 * Describes one receiving time window for a customer as a DataContract type, with each DataMember
 * property backed by a private field and no logic between them. Each time is held twice, as a
 * DateTime value and as a separate description string, and nothing here derives one from the
 * other.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.HorarioRecebimento
{
    [DataContract()]
    public class HorarioRecebimentoDTO
    {
        private int _CODIGO_CLIENTE;
        /// <summary>
        /// Held as a short, so a sequence number must stay within -32768 to 32767. Nothing here
        /// checks the value.
        /// </summary>
        private short _SEQ_RECEBIMENTO;
        /// <summary>
        /// Kept as free text. No format or set of allowed values is enforced here.
        /// </summary>
        private string _DIA_SEMANA;
        /// <summary>
        /// Setting HORARIO_INICIO does not refresh HORARIO_INICIO_DESCRICAO, so both must be
        /// assigned for them to match. When unset, this holds DateTime.MinValue.
        /// </summary>
        private DateTime _HORARIO_INICIO;
        private string _HORARIO_INICIO_DESCRICAO;
        private DateTime _HORARIO_TERMINO;
        private string _HORARIO_TERMINO_DESCRICAO;
        /// <summary>
        /// A nullable bool with three states: true, false, or null when no value was given.
        /// </summary>
        private Nullable<Boolean> _RECEBIMENTO;
        /// <summary>
        /// The getter returns this array by reference, so changes made to the array through it
        /// reach this object.
        /// </summary>
        private byte[] _ROW_VERSION;

        [DataMember()]
        public int CODIGO_CLIENTE 
        {
            get
            {
                return _CODIGO_CLIENTE;
            }
            set
            {
                _CODIGO_CLIENTE = value;
            }
        }

        [DataMember()]
        public short SEQ_RECEBIMENTO { 
            get
            {
                return _SEQ_RECEBIMENTO;
            }
            set
            {
                _SEQ_RECEBIMENTO = value;
            }
        }

        [DataMember()]
        public string DIA_SEMANA 
        {
            get
            {
                return _DIA_SEMANA;
            }
            set
            {
                _DIA_SEMANA = value;
            }
        }
        
        [DataMember()]
        public DateTime HORARIO_INICIO 
        {
            get
            {
                return _HORARIO_INICIO;
            }
            set
            {
                _HORARIO_INICIO = value;
            }
        }

        [DataMember()]
        public string HORARIO_INICIO_DESCRICAO 
        {
            get
            {
                return _HORARIO_INICIO_DESCRICAO;
            }
            set
            {
                _HORARIO_INICIO_DESCRICAO = value;
            }
        }

        [DataMember()]
        public DateTime HORARIO_TERMINO { 
            get
            {
                return _HORARIO_TERMINO;
            }
            set
            {
                _HORARIO_TERMINO = value;
            }
        }

        [DataMember()]
        public string HORARIO_TERMINO_DESCRICAO 
        {
            get
            {
                return _HORARIO_TERMINO_DESCRICAO;
            }
            set
            {
                _HORARIO_TERMINO_DESCRICAO = value;
            }
        }

        [DataMember()]
        public Nullable<Boolean> RECEBIMENTO 
        {
            get
            {
                return _RECEBIMENTO;
            }
            set
            {
                _RECEBIMENTO = value;
            }
        }

        [DataMember()]
        public byte[] ROW_VERSION 
        {
            get
            {
                return _ROW_VERSION;
            }
            set
            {
                _ROW_VERSION = value;
            }
        }


    }
}
