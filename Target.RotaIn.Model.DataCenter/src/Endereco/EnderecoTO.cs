/*
 * Maps one address row of TGTROTA_Endereco. The address parts are strings, latitude and longitude
 * are nullable decimals, and the origin, source and agent of the coordinates are stored as text.
 * Three NotMapped enum properties act as typed views over those texts. Each parses
 * case-insensitively on read and writes the upper-cased member name on write. COORDENADAS packs
 * latitude, longitude and the three enums into a CoordenadasTO and unpacks one back, reading or
 * writing all five values in one step. Only the Column-mapped properties are persisted; the enum
 * views and COORDENADAS are recomputed from them on every access.
 */
using Target.RotaIn.Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.Endereco
{
    [Serializable]
    [Table("TGTROTA_Endereco")]
    public class EnderecoTO : BaseTO
    {
        /// <summary>
        /// Every field defaults to null (or 0 for _id) until set. Nothing is initialised or
        /// validated here.
        /// </summary>
        private Int32 _id;
        /// <summary>
        /// This external reference is a free string and is separate from the integer key _id.
        /// </summary>
        private String _rowid_endereco;
        private String _descricao_endereco;
        private String _logradouro;
        private String _numero;
        private String _complemento;
        private String _bairro;
        private String _municipio;
        private String _estado;
        private String _distrito;
        /// <summary>
        /// The postal code is kept as text, so any formatting is stored exactly as given.
        /// </summary>
        private String _cep;
        /// <summary>
        /// Null means the coordinate is unknown. The COORDENADAS getter also treats an exact 0 as
        /// unknown.
        /// </summary>
        private Nullable<decimal> _longitude;
        private Nullable<decimal> _latitude;
        /// <summary>
        /// These three strings are the persisted form of the enum properties below. They hold
        /// member names, upper-cased when written through the enum setters.
        /// </summary>
        private String _origem_coordenadas_descricao;
        private String _fonte_coordenadas_descricao;
        private String _agente_coordenadas_descricao;

        /// <summary>
        /// ID do xRef de Endereco
        /// </summary>
        [Key]
        [Column("EnderecoID")]
        public Int32 ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// RowID de referência externa do endereco
        /// </summary>
        [Column("RowIdEndereco")]
        public String ROWID_ENDERECO
        {
            get
            {
                return _rowid_endereco;
            }
            set
            {
                _rowid_endereco = value;
            }
        }

        /// <summary>
        /// Descrição de uso do endereco
        /// </summary>
        [Column("DescricaoEndereco")]
        public String DESCRICAO_ENDERECO
        {
            get
            {
                return _descricao_endereco;
            }
            set
            {
                _descricao_endereco = value;
            }
        }

        /// <summary>
        /// Logradouro do endereco
        /// </summary>
        [Column("Logradouro")]
        public String LOGRADOURO
        {
            get
            {
                return _logradouro;
            }
            set
            {
                _logradouro = value;
            }
        }

        /// <summary>
        /// Número do endereco
        /// </summary>
        [Column("Numero")]
        public String NUMERO
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
            }
        }

        /// <summary>
        /// Complemento do endereco
        /// </summary>
        [Column("Complemento")]
        public String COMPLEMENTO
        {
            get
            {
                return _complemento;
            }
            set
            {
                _complemento = value;
            }
        }
        
        /// <summary>
        /// Bairro do endereco
        /// </summary>
        [Column("Bairro")]
        public String BAIRRO
        {
            get
            {
                return _bairro;
            }
            set
            {
                _bairro = value;
            }
        }

        /// <summary>
        /// Município do endereco
        /// </summary>
        [Column("Municipio")]
        public String MUNICIPIO
        {
            get
            {
                return _municipio;
            }
            set
            {
                _municipio = value;
            }
        }

        /// <summary>
        /// Estado do endereco
        /// </summary>
        [Column("Estado")]
        public String ESTADO
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        /// <summary>
        /// Distrito do endereco
        /// </summary>
        [Column("Distrito")]
        public String DISTRITO
        {
            get
            {
                return _distrito;
            }
            set
            {
                _distrito = value;
            }
        }

        /// <summary>
        /// CEP do endereco
        /// </summary>
        [Column("Cep")]
        public String CEP
        {
            get
            {
                return _cep;
            }
            set
            {
                _cep = value;
            }
        }

        /// <summary>
        /// Longitude do endereco
        /// </summary>
        [Column("Longitude")]
        public Nullable<decimal> LONGITUDE
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }

        /// <summary>
        /// Latitude do endereco
        /// </summary>
        [Column("Latitude")]
        public Nullable<decimal> LATITUDE
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        /// <summary>
        /// Descricao da Origem do calculo das coordenadas do endereco
        /// </summary>
        [Column("OrigemCoordenada")]
        public String ORIGEM_COORDENADAS_DESCRICAO
        {
            get
            {
                return _origem_coordenadas_descricao;
            }
            set
            {
                _origem_coordenadas_descricao = value;
            }
        }

        /// <summary>
        /// Origem do calculo das coordenadas do endereco
        /// </summary>
        [NotMapped]
        public Nullable<Origem_Coordenadas> ORIGEM_COORDENADAS
        {
            get
            {
                // A null or empty description means no origin was recorded, so the getter returns
                // null instead of parsing.
                if (!String.IsNullOrEmpty(ORIGEM_COORDENADAS_DESCRICAO))
                {
                    // Parsing ignores letter case, so any casing of a member name works. A
                    // non-empty text that matches no member makes Enum.Parse throw
                    // ArgumentException on every read.
                    return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), ORIGEM_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                // Assigning null stores an empty string, because ToString of an empty Nullable
                // returns "". The getter then reads that back as null, so null round-trips.
                ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Descricao da Fonte do calculo das coordenadas do endereco
        /// </summary>
        [Column("FonteCoordenada")]
        public String FONTE_COORDENADAS_DESCRICAO
        {
            get
            {
                return _fonte_coordenadas_descricao;
            }
            set
            {
                _fonte_coordenadas_descricao = value;
            }
        }

        /// <summary>
        /// Fonte do calculo das coordenadas do endereco
        /// </summary>
        [NotMapped]
        public Nullable<Fonte_Coordenadas> FONTE_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(FONTE_COORDENADAS_DESCRICAO))
                {
                    // Parsing works as for ORIGEM_COORDENADAS: case is ignored, an unknown
                    // non-empty text throws, and null or empty returns null.
                    return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), FONTE_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                // Assigning null stores an empty string, which the getter reads back as null.
                FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Descricao do Agente do calculo das coordenadas do endereco
        /// </summary>
        [Column("AgenteCoordenada")]
        public String AGENTE_COORDENADAS_DESCRICAO
        {
            get
            {
                return _agente_coordenadas_descricao;
            }
            set
            {
                _agente_coordenadas_descricao = value;
            }
        }

        /// <summary>
        /// Agente do calculo das coordenadas do endereco
        /// </summary>
        [NotMapped]
        public Nullable<Agente_Coordenadas> AGENTE_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(AGENTE_COORDENADAS_DESCRICAO))
                {
                    // Parsing works the same way for the agent: case is ignored, unknown text
                    // throws, and empty returns null.
                    return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), AGENTE_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                // Assigning null stores "" here as well, keeping the round trip to null.
                AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Coordenadas completas do endereco
        /// </summary>
        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get
            {
                // The getter returns null when either coordinate is null or exactly zero. For
                // example, latitude -23.5 with longitude 0 gives null, so a point with a zero axis
                // counts as having no coordinates. If both are present and non-zero, the getter
                // builds a new CoordenadasTO on each call, and the enum reads inside it can throw
                // on unknown stored text.
                if (LATITUDE == 0.0M || LONGITUDE == 0.0M || LATITUDE == null || LONGITUDE == null) return null;
                else return new CoordenadasTO()
                {
                    LATITUDE = this.LATITUDE,
                    LONGITUDE = this.LONGITUDE,
                    ORIGEM_COORDENADAS = this.ORIGEM_COORDENADAS,
                    FONTE_COORDENADAS = this.FONTE_COORDENADAS,
                    AGENTE_COORDENADAS = this.AGENTE_COORDENADAS
                };
            }
            set
            {
                // Assigning null clears all five values together. The three enum setters then
                // store empty strings, not null.
                if (value == null)
                {
                    LATITUDE = null;
                    LONGITUDE = null;
                    ORIGEM_COORDENADAS = null;
                    FONTE_COORDENADAS = null;
                    AGENTE_COORDENADAS = null;
                }
                else
                {
                    // All five values are copied through the property setters, so the provenance
                    // enums are stored as upper-cased names. Zero coordinates are copied as given
                    // even though the getter will later report them as absent.
                    LATITUDE = value.LATITUDE;
                    LONGITUDE = value.LONGITUDE;
                    ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
                    FONTE_COORDENADAS = value.FONTE_COORDENADAS;
                    AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
                }
            }
        }
    }
}
