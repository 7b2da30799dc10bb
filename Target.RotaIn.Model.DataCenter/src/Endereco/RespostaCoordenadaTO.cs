/*
 * Maps a row of TGTROTA_RespostaCoordenada, a response tied by foreign key to one
 * RequisicaoCoordenadaTO row. Enum values are stored as upper-case text columns and exposed
 * through unmapped typed properties that parse that text on every read. The unmapped COORDENADAS
 * property gathers latitude, longitude and the origin, source and agent values into a new
 * CoordenadasTO, and writes them back to the same stored columns when assigned, so the columns
 * stay the only stored copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.Model.DataCenter.Endereco
{
    [Serializable]
    [Table("TGTROTA_RespostaCoordenada")]
    public class RespostaCoordenadaTO : BaseTO
    {
        [Column("RespostaCoordenadaID")]
        [Key]
        public int ID { get; set; }

        [Column("RowIdRespostaCoordenada")]
        public Guid? ROWID_RESPOSTA_COORDENADA { get; set; }

        /// <summary>
        /// The database computes this value, so Entity Framework never writes it and reads it back
        /// after inserts and updates.
        /// </summary>
        [Column("RowVersion")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public byte[] ROW_VERSION { get; set; }

        [Column("DataHora")]
        public DateTime DATA_HORA { get; set; }

        [Column("Situacao")]
        public string SITUACAO_DESCRICAO { get; set; }

        [NotMapped]
        public Situacao_Resposta SITUACAO
        {
            // The parse ignores case, so stored text in any case still maps to a member; a null
            // column makes Enum.Parse throw, and so does text that names no member.
            get { return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), SITUACAO_DESCRICAO, true); }
            // Stores the member name upper-cased, which the case-insensitive getter reads back
            // unchanged.
            set { SITUACAO_DESCRICAO = value.ToString().ToUpper(); }
        }

        [Column("Mensagem")]
        public string MENSAGEM { get; set; }

        [Column("RowIdRequisicaoCoordenada")]
        public string ROWID_REQUISICAO_COORDENADA { get; set; }

        [Column("RequisicaoCoordenadaID")]
        public int ID_REQUISICAO_COORDENADA { get; set; }

        [ForeignKey("ID_REQUISICAO_COORDENADA")]
        public RequisicaoCoordenadaTO REQUISICAO_COORDENADA { get; set; }

        [Column("Longitude")]
        public decimal? LONGITUDE { get; set; }

        [Column("Latitude")]
        public decimal? LATITUDE { get; set; }

        [Column("OrigemCoordenada")]
        public string ORIGEM_COORDENADAS_DESCRICAO { get; set; }

        [NotMapped]
        public Origem_Coordenadas? ORIGEM_COORDENADAS
        {
            get 
            {
                // A null or empty column reads as null instead of reaching Enum.Parse and
                // throwing.
                if (!string.IsNullOrEmpty(this.ORIGEM_COORDENADAS_DESCRICAO))
                    return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), ORIGEM_COORDENADAS_DESCRICAO, true);
                return null;
            }
            // Assigning null stores an empty string, because ToString on an empty nullable returns
            // "", and the getter reads that back as null.
            set { ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper(); }
        }

        [Column("FonteCoordenada")]
        public string FONTE_COORDENADAS_DESCRICAO { get; set; }

        [NotMapped]
        public Fonte_Coordenadas? FONTE_COORDENADAS
        {
            get 
            {
                if (!string.IsNullOrEmpty(this.FONTE_COORDENADAS_DESCRICAO))
                    return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), FONTE_COORDENADAS_DESCRICAO, true);
                return null;
            }
            set { FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper(); }
        }

        [Column("AgenteCoordenada")]
        public string AGENTE_COORDENADAS_DESCRICAO { get; set; }

        [NotMapped]
        public Agente_Coordenadas? AGENTE_COORDENADAS 
        {
            get 
            {
                if (!string.IsNullOrEmpty(this.AGENTE_COORDENADAS_DESCRICAO))
                {
                    return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), AGENTE_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get
            {
                // A zero in either coordinate counts as missing, just like null: latitude -23.5
                // with longitude 0 returns null.
                if (this.LATITUDE == 0 || this.LONGITUDE == 0 || (this.LATITUDE == null || this.LONGITUDE == null))
                    return null;
                else
                {
                    // A new object is built on each read, so edits to the returned object do not
                    // reach this entity unless it is assigned back through the setter.
                    CoordenadasTO coordenadas = new CoordenadasTO();
                    coordenadas.LATITUDE = this.LATITUDE;
                    coordenadas.LONGITUDE = this.LONGITUDE;
                    coordenadas.ORIGEM_COORDENADAS = this.ORIGEM_COORDENADAS;
                    coordenadas.FONTE_COORDENADAS = this.FONTE_COORDENADAS;
                    coordenadas.AGENTE_COORDENADAS = this.AGENTE_COORDENADAS;

                    return coordenadas;
                }
            }
            set
            {
                // Clearing sets latitude and longitude to null but leaves the three description
                // columns as empty strings, through their setters.
                if (value == null)
                {
                    this.LATITUDE = null;
                    this.LONGITUDE = null;
                    this.ORIGEM_COORDENADAS = null;
                    this.FONTE_COORDENADAS = null;
                    this.AGENTE_COORDENADAS = null;

                }
                else
                {
                    this.LATITUDE = value.LATITUDE;
                    this.LONGITUDE = value.LONGITUDE;
                    this.ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
                    this.FONTE_COORDENADAS = value.FONTE_COORDENADAS;
                    this.AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
                }
            }

        }

    }
}
