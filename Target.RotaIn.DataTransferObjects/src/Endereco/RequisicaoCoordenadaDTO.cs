/*
 * Carries one request for the coordinates of a customer address as a DataContract type. Every
 * property is marked DataMember, so DataContractSerializer reads and writes the properties under
 * their own names, and the private fields only back them. Each property is a plain get/set pair
 * with no checks, so the object holds whatever the caller assigns and no property updates another.
 * Reference-typed and Nullable members start as null, and value types start at their defaults.
 */
using System;
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Endereco
{
    [DataContract()]
    public class RequisicaoCoordenadaDTO
    {
        /// <summary>
        /// Nullable, so null marks a request with no identifier assigned yet. The address
        /// identifier, ROWID_ENDERECO, is held as a string instead.
        /// </summary>
        private Nullable<Guid> _ROWID_REQUISICAO_COORDENADA;
        /// <summary>
        /// The getter hands back the stored array itself, not a copy, so writing into the returned
        /// array changes this object's value too.
        /// </summary>
        private byte[] _ROW_VERSION;
        /// <summary>
        /// Not nullable: when it is never set, or is absent from incoming data, it holds
        /// DateTime.MinValue rather than null, unlike DATA_HORA_REPLICACAO.
        /// </summary>
        private DateTime _DATA_HORA;
        private string _USUARIO;
        private string _ESTACAO_TRABALHO;
        private int _CODIGO_EMPRESA;
        private int _CODIGO_CLIENTE;
        private string _SITUACAO_DESCRICAO;
        private Nullable<DateTime> _DATA_HORA_REPLICACAO;        
        /// <summary>
        /// Kept apart from ENDERECO. Setting one leaves the other unchanged, so the string and the
        /// object can disagree.
        /// </summary>
        private string _ROWID_ENDERECO;
        private EnderecoDTO _ENDERECO;
        /// <summary>
        /// Null means no current position has been given. A null pair differs from 0 and 0, which
        /// is a real point that can be stored.
        /// </summary>
        private Nullable<decimal> _LATITUDE_ATUAL;
        private Nullable<decimal> _LONGITUDE_ATUAL;

        [DataMember()]
        public Nullable<Guid> ROWID_REQUISICAO_COORDENADA 
        { 
            get
            {
                return _ROWID_REQUISICAO_COORDENADA;
            }
            set
            {
                _ROWID_REQUISICAO_COORDENADA = value;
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

        [DataMember()]
        public DateTime DATA_HORA 
        { 
            get
            {
                return _DATA_HORA;
            }
            set
            {
                _DATA_HORA = value;
            } 
        }

        [DataMember()]
        public string USUARIO 
        { 
            get
            {
                return _USUARIO;
            }
            set
            {
                _USUARIO = value;
            } 
        }

        [DataMember()]
        public string ESTACAO_TRABALHO 
        { 
            get
            {
                return _ESTACAO_TRABALHO;
            }
            set
            {
                _ESTACAO_TRABALHO = value;
            } 
        }

        [DataMember()]
        public int CODIGO_EMPRESA 
        { 
            get
            {
                return _CODIGO_EMPRESA;
            }
            set
            {
                _CODIGO_EMPRESA = value;
            } 
        }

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
        public string SITUACAO_DESCRICAO 
        { 
            get
            {
                return _SITUACAO_DESCRICAO;
            }
            set
            {
                _SITUACAO_DESCRICAO = value;
            } 
        }

        [DataMember()]
        public Nullable<DateTime> DATA_HORA_REPLICACAO 
        { 
            get
            {
                return _DATA_HORA_REPLICACAO;
            }
            set
            {
                _DATA_HORA_REPLICACAO = value;
            } 
        }        

        [DataMember()]
        public string ROWID_ENDERECO 
        { 
            get
            {
                return _ROWID_ENDERECO;
            }
            set
            {
                _ROWID_ENDERECO = value;
            } 
        }

        [DataMember()]
        public EnderecoDTO ENDERECO 
        { 
            get
            {
                return _ENDERECO;
            }
            set
            {
                _ENDERECO = value;
            } 
        }

        [DataMember()]
        public Nullable<decimal> LATITUDE_ATUAL
        {
            get { return _LATITUDE_ATUAL; }
            set { _LATITUDE_ATUAL = value; }
        }
        
        [DataMember()]
        public Nullable<decimal> LONGITUDE_ATUAL
        {
            get { return _LONGITUDE_ATUAL; }
            set { _LONGITUDE_ATUAL = value; }
        }
        
    }
}
