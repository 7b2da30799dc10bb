/*
 * Holds one stored reply to a coordinate request as a row of table TGTROTA_RespostaCoordenada,
 * with each stored value kept in a private field behind a mapped property. Statuses and coordinate
 * labels are saved as upper-case text columns and exposed again as enums through unmapped
 * properties that parse that text without regard to case. The unmapped COORDENADAS property packs
 * latitude, longitude and the three labels into a new CoordenadasTO on each read and unpacks one
 * on each write, so the five flat columns stay the only storage. The reply links to its request by
 * the integer key in ID_REQUISICAO_COORDENADA.
 */
namespace Target.RotaIn.Model.Retaguarda.Endereco
{
    using System;
    using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
    using Target.RotaIn.Model.Base;

    [Table("TGTROTA_RespostaCoordenada")]
    public class RespostaCoordenadaTO : BaseTO
    {
        #region Propriedade "ID"
        private int respostaCoordenadaId;

        [Key]
        [Column("RespostaCoordenadaID")]
        public int ID
        {
            get { return this.respostaCoordenadaId; }
            set { this.respostaCoordenadaId = value; }
        }
        #endregion Propriedade "ID"

        #region Propriedade "ROWID_RESPOSTA_COORDENADA"
        private string rowIdRespostaCoordenada;

        [Column("RowIdRespostaCoordenada")]
        public string ROWID_RESPOSTA_COORDENADA
        {
            get { return this.rowIdRespostaCoordenada; }
            set { this.rowIdRespostaCoordenada = value; }
        }
        #endregion Propriedade "ROWID_RESPOSTA_COORDENADA"

        #region Propriedade "ROW_VERSION"
        /// <summary>
        /// Byte array stored as given in column RowVersion; nothing in this class fills or compares
        /// it.
        /// </summary>
        private byte[] rowVersion;

        [Column("RowVersion")]
        public byte[] ROW_VERSION
        {
            get { return this.rowVersion; }
            set { this.rowVersion = value; }
        }
        #endregion Propriedade "ROW_VERSION"

        #region Propriedade "DATA_HORA"
        private DateTime dataHora;

        [Column("DataHora")]
        public DateTime DATA_HORA
        {
            get { return this.dataHora; }
            set { this.dataHora = value; }
        }
        #endregion Propriedade "DATA_HORA"

        #region Propriedade "SITUACAO"
        private string situacaoDescricao;

        [Column("Situacao")]
        public string SITUACAO_DESCRICAO
        {
            get { return this.situacaoDescricao; }
            set { this.situacaoDescricao = value; }
        }

        /// <summary>
        /// Reads parse SITUACAO_DESCRICAO ignoring case, so the column must hold a
        /// Situacao_Resposta member name; Enum.Parse throws when it is null or names no member.
        /// Writes store the upper-case name, so a member named Abc is saved as ABC and parses back
        /// to Abc.
        /// </summary>
        [NotMapped]
        public Situacao_Resposta SITUACAO
        {
            get { return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), this.SITUACAO_DESCRICAO, true); }
            set { this.SITUACAO_DESCRICAO = value.ToString().ToUpper(); }
        }

        #endregion Propriedade "SITUACAO"

        #region Propriedade "MENSAGEM"
        private string mensagem;

        [Column("Mensagem")]
        public string MENSAGEM
        {
            get { return this.mensagem; }
            set { this.mensagem = value; }
        }
        #endregion Propriedade "MENSAGEM"

        #region Propriedade "ID_REQUISICAO_COORDENADA"
 
        private string rowIdRequisicaoCoordenada;
        [Column("RowIdRequisicaoCoordenada")]
        public string ROWID_REQUISICAO_COORDENADA
        {
            get { return this.rowIdRequisicaoCoordenada; }
            set { this.rowIdRequisicaoCoordenada = value; }
        }

        /// <summary>
        /// Holds the key of the linked RequisicaoCoordenadaTO; the ForeignKey attribute below ties
        /// REQUISICAO_COORDENADA to this property, not to ROWID_REQUISICAO_COORDENADA.
        /// </summary>
        private int requisicaoCoordenadaId;
        [Column("RequisicaoCoordenadaID")]
        public int ID_REQUISICAO_COORDENADA
        {
            get { return this.requisicaoCoordenadaId; }
            set { this.requisicaoCoordenadaId = value; }
        }

        private RequisicaoCoordenadaTO requisicaoCoordenada;
        [ForeignKey("ID_REQUISICAO_COORDENADA")]
        public RequisicaoCoordenadaTO REQUISICAO_COORDENADA
        {
            get { return this.requisicaoCoordenada; }
            set { this.requisicaoCoordenada = value; }
        }
        #endregion Propriedade "ID_REQUISICAO_COORDENADA"

        #region Propriedades para simplificar definição de Coordenadas
        private decimal? longitude;
        [Column("Longitude")]
        public decimal? LONGITUDE
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }

        private decimal? latitude;
        [Column("Latitude")]
        public decimal? LATITUDE
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }

        private string origemCoordenadaDescricao;
        [Column("OrigemCoordenada")]
        public string ORIGEM_COORDENADAS_DESCRICAO
        {
            get { return this.origemCoordenadaDescricao; }
            set { this.origemCoordenadaDescricao = value; }
        }

        /// <summary>
        /// Returns null when the column text is null or empty, otherwise parses it ignoring case.
        /// Assigning null stores an empty string, because ToString on an empty nullable gives "",
        /// and the getter turns that back into null; FONTE_COORDENADAS and AGENTE_COORDENADAS below
        /// make the same round trip.
        /// </summary>
        [NotMapped]
        public Origem_Coordenadas? ORIGEM_COORDENADAS
        {
            get { return string.IsNullOrEmpty(this.ORIGEM_COORDENADAS_DESCRICAO) ? null : (Origem_Coordenadas?)Enum.Parse(typeof(Origem_Coordenadas), this.ORIGEM_COORDENADAS_DESCRICAO, true); }
            set { this.ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper(); }
        }

        private string fonteCoordenadaDescricao;
        [Column("FonteCoordenada")]
        public string FONTE_COORDENADAS_DESCRICAO
        {
            get { return this.fonteCoordenadaDescricao; }
            set { this.fonteCoordenadaDescricao = value; }
        }

        [NotMapped]
        public Fonte_Coordenadas? FONTE_COORDENADAS
        {
            get { return string.IsNullOrEmpty(this.FONTE_COORDENADAS_DESCRICAO) ? null : (Fonte_Coordenadas?)Enum.Parse(typeof(Fonte_Coordenadas), this.FONTE_COORDENADAS_DESCRICAO, true); }
            set { this.FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper(); }
        }

        private string agenteCoordenadaDescricao;
        [Column("AgenteCoordenada")]
        public string AGENTE_COORDENADAS_DESCRICAO
        {
            get { return this.agenteCoordenadaDescricao; }
            set { this.agenteCoordenadaDescricao = value; }
        }

        [NotMapped]
        public Agente_Coordenadas? AGENTE_COORDENADAS
        {
            get { return string.IsNullOrEmpty(this.AGENTE_COORDENADAS_DESCRICAO) ? null : (Agente_Coordenadas?)Enum.Parse(typeof(Agente_Coordenadas), this.AGENTE_COORDENADAS_DESCRICAO, true); }
            set { this.AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper(); }
        }

        /// <summary>
        /// A view over the five flat coordinate columns, built fresh on each read, so editing the
        /// returned object changes nothing here until it is assigned back.
        /// </summary>
        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get 
            {
                // Latitude or longitude that is null or exactly zero yields no coordinates; for
                // example LATITUDE -23.5 with LONGITUDE 0 returns null. A null compared with 0
                // gives false, so the HasValue checks are what catch the null case.
                if (this.LATITUDE == 0 || this.LONGITUDE == 0 || !this.LATITUDE.HasValue || !this.LONGITUDE.HasValue)
                    return null;

                CoordenadasTO coordenadasTO = new CoordenadasTO();
                coordenadasTO.LATITUDE = this.LATITUDE;
                coordenadasTO.LONGITUDE = this.LONGITUDE;
                coordenadasTO.ORIGEM_COORDENADAS = this.ORIGEM_COORDENADAS;
                coordenadasTO.FONTE_COORDENADAS = this.FONTE_COORDENADAS;
                coordenadasTO.AGENTE_COORDENADAS = this.AGENTE_COORDENADAS;

                return coordenadasTO;
            }
            set 
            {
                // Null clears all five values; the three label columns end up as empty strings
                // through their enum setters, which the getters read back as null.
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
                    // Copies the values, not the object, so later changes to value do not reach
                    // this entity.
                    this.LATITUDE = value.LATITUDE;
                    this.LONGITUDE = value.LONGITUDE;
                    this.ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
                    this.FONTE_COORDENADAS = value.FONTE_COORDENADAS;
                    this.AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
                }
            }
        }

        #endregion Propriedades para simplificar definição de Coordenadas
    }
}
