/*
 * Holds one address row of the TGTROTA_Endereco table, mapped column by column through the
 * attributes, including an optional latitude and longitude. Three facts about those coordinates
 * (origin, source and agent) are stored only as text columns. Typed enum properties marked
 * NotMapped parse that text and write it back, so the table holds uppercased member names.
 * COORDENADAS gathers the two coordinates and the three enum values into a CoordenadasTO on read.
 * On write it spreads one back into the same five properties, going through the enum setters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.Endereco
{
    [Table("TGTROTA_Endereco")]
    public class EnderecoTO : BaseTO
    {
        #region Atributos

        int _id;
        /// <summary>
        /// EnderecoID is the key column; the order of the attributes on the property has no effect.
        /// </summary>
        [Column("EnderecoID")]
        [Key]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Nullable, so a row may carry no RowIdEndereco at all; it is separate from the integer
        /// key.
        /// </summary>
        Guid? _rowIdEndereco;
        [Column("RowIdEndereco")]
        public Guid? ROWID_ENDERECO
        {
            get
            {
                return this._rowIdEndereco;
            }
            set
            {
                this._rowIdEndereco = value;
            }
        }

        string _descricaoEndereco;
        [Column("DescricaoEndereco")]
        public string DESCRICAO_ENDERECO
        {
            get
            {
                return this._descricaoEndereco;
            }
            set
            {
                this._descricaoEndereco = value;
            }
        }

        string _logradouro;
        [Column("Logradouro")]
        public string LOGRADOURO
        {
            get
            {
                return this._logradouro;
            }
            set
            {
                this._logradouro = value;
            }
        }

        string _numero;
        [Column("Numero")]
        public string NUMERO
        {
            get
            {
                return this._numero;
            }
            set
            {
                this._numero = value;
            }
        }

        string _complemento;
        [Column("Complemento")]
        public string COMPLEMENTO
        {
            get
            {
                return this._complemento;
            }
            set
            {
                this._complemento = value;
            }
        }

        string _bairro;
        [Column("Bairro")]
        public string BAIRRO
        {
            get
            {
                return this._bairro;
            }
            set
            {
                this._bairro = value;
            }
        }

        string _municipio;
        [Column("Municipio")]
        public string MUNICIPIO
        {
            get
            {
                return this._municipio;
            }
            set
            {
                this._municipio = value;
            }
        }

        string _estado;
        [Column("Estado")]
        public string ESTADO
        {
            get
            {
                return this._estado;
            }
            set
            {
                this._estado = value;
            }
        }

        string _distrito;
        [Column("Distrito")]
        public string DISTRITO
        {
            get
            {
                return this._distrito;
            }
            set
            {
                this._distrito = value;
            }
        }

        string _cep;
        [Column("Cep")]
        public string CEP
        {
            get
            {
                return this._cep;
            }
            set
            {
                this._cep = value;
            }
        }

        /// <summary>
        /// Both coordinates are nullable decimals, and COORDENADAS treats null and zero alike as no
        /// coordinates.
        /// </summary>
        decimal? _longitude;
        [Column("Longitude")]
        public decimal? LONGITUDE
        {
            get
            {
                return this._longitude;
            }
            set
            {
                this._longitude = value;
            }
        }

        decimal? _latitude;
        [Column("Latitude")]
        public decimal? LATITUDE
        {
            get
            {
                return this._latitude;
            }
            set
            {
                this._latitude = value;
            }
        }

        /// <summary>
        /// Text column behind ORIGEM_COORDENADAS. Writing it directly skips the enum, so any string
        /// can be stored, and text that names no Origem_Coordenadas member makes the typed getter
        /// throw.
        /// </summary>
        string _origemCoordenadas;
        [Column("OrigemCoordenada")]
        public string ORIGEM_COORDENADAS_DESCRICAO
        {
            get
            {
                return this._origemCoordenadas;
            }
            set
            {
                this._origemCoordenadas = value;
            }
        }

        /// <summary>
        /// Not mapped: the value lives only in ORIGEM_COORDENADAS_DESCRICAO.
        /// </summary>
        [NotMapped]
        public Origem_Coordenadas? ORIGEM_COORDENADAS
        {
            get
            {
                // Parsing ignores case, so text stored in any casing reads back. Null or empty
                // text yields null rather than a default member.
                if (!String.IsNullOrEmpty(this.ORIGEM_COORDENADAS_DESCRICAO))
                    return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), this.ORIGEM_COORDENADAS_DESCRICAO, true);
                else
                    return null;
            }
            set
            {
                // Stores the uppercased member name. For a null value, Nullable ToString gives an
                // empty string, so clearing stores empty text, which the getter reads back as
                // null.
                this.ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Same pattern as the origin pair: this string is the stored form of FONTE_COORDENADAS.
        /// </summary>
        string _fonteCoordenadas;
        [Column("FonteCoordenada")]
        public string FONTE_COORDENADAS_DESCRICAO
        {
            get
            {
                return this._fonteCoordenadas;
            }
            set
            {
                this._fonteCoordenadas = value;
            }
        }

        [NotMapped]
        public Fonte_Coordenadas? FONTE_COORDENADAS
        {
            get
            {
                // As with the origin, parsing ignores case and empty text means null.
                if (!String.IsNullOrEmpty(this.FONTE_COORDENADAS_DESCRICAO))
                    return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), this.FONTE_COORDENADAS_DESCRICAO, true);
                else
                    return null;
            }
            set
            {
                this.FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Stored form of AGENTE_COORDENADAS, using the same string-backed enum pattern.
        /// </summary>
        string _agenteCoordenadas;
        [Column("AgenteCoordenada")]
        public string AGENTE_COORDENADAS_DESCRICAO
        {
            get
            {
                return this._agenteCoordenadas;
            }
            set
            {
                this._agenteCoordenadas = value;
            }
        }

        [NotMapped]
        public Agente_Coordenadas? AGENTE_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(this.AGENTE_COORDENADAS_DESCRICAO))
                    return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), this.AGENTE_COORDENADAS_DESCRICAO, true);
                else
                    return null;
            }
            set
            {
                // A null agent is written as empty text, not as a database null.
                this.AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Computed from five stored properties. Every read builds a new CoordenadasTO, so changing
        /// the returned object leaves this address unchanged until the object is assigned back.
        /// </summary>
        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get
            {
                // Zero on either axis counts as missing, just like null. With LATITUDE 0 and
                // LONGITUDE -46.6 this returns null even though both columns hold values.
                if (this.LATITUDE == 0 || this.LONGITUDE == 0 || this.LATITUDE == null || this.LONGITUDE == null)
                    return null;
                else
                    return new CoordenadasTO()
                    {
                        LATITUDE = this.LATITUDE,
                        LONGITUDE = this.LONGITUDE,
                        ORIGEM_COORDENADAS = this.ORIGEM_COORDENADAS,
                        FONTE_COORDENADAS = this.FONTE_COORDENADAS,
                        AGENTE_COORDENADAS = this.AGENTE_COORDENADAS,
                    };
            }
            set
            {
                // Assigning null clears both coordinates and all three provenance values together.
                if (value == null)
                {
                    this.LATITUDE = null;
                    this.LONGITUDE = null;
                    // These go through the enum setters, so the description columns end up as
                    // empty strings rather than null.
                    this.ORIGEM_COORDENADAS = null;
                    this.AGENTE_COORDENADAS = null;
                    this.FONTE_COORDENADAS = null;
                }
                else
                {
                    // Values are copied as given, so a zero coordinate is stored, but COORDENADAS
                    // then reads back as null.
                    this.LATITUDE = value.LATITUDE;
                    this.LONGITUDE = value.LONGITUDE;
                    this.ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
                    this.FONTE_COORDENADAS = value.FONTE_COORDENADAS;
                    this.AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
                }
            }
        }

        #endregion
    }
}
