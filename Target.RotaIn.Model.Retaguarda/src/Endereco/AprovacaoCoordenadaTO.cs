/*
 * Maps one row of TGTROTA_AprovacaoCoordenada: a latitude/longitude pair tied to an address and,
 * optionally, to a route-response item and a coordinate response. The origin, source and agent of
 * the coordinates are stored as uppercase text columns and read or written through unmapped
 * nullable enum wrappers. COORDENADAS bundles the pair and the three enums into a CoordenadasTO,
 * or clears all five fields when given null.
 */
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Rota;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.Retaguarda.Endereco
{
    [Table("TGTROTA_AprovacaoCoordenada")]
    public class AprovacaoCoordenadaTO : BaseTO
    {
        [Column("AprovacaoCoordenadaID")]
        [Key]
        public Int32 ID { get; set; }
        [Column("Longitude")]
        public Decimal? LONGITUDE { get; set; }
        [Column("Latitude")]
        public Decimal? LATITUDE { get; set; }
        [Column("EnderecoID")]
        public Int32 ID_EDNERECO { get; set; }
        /// <summary>
        /// Required link: ID_EDNERECO is non-nullable, so every row points to an address, unlike
        /// the two optional links below.
        /// </summary>
        [ForeignKey("ID_EDNERECO")]
        public EnderecoTO ENDERECO { get; set; }
        [Column("ItemRespostaRotaID")]
        public Int32? ID_ITEM_RESPOSTA_ROTA { get; set; }
        [ForeignKey("ID_ITEM_RESPOSTA_ROTA")]
        public ItemRespostaRotaTO ITEM_RESPOSTA_ROTA { get; set; }
        [Column("RespostaCoordenadaID")]
        public Int32? ID_RESPOSTA_COORDENADA { get; set; }
        [ForeignKey("ID_RESPOSTA_COORDENADA")]
        public RespostaCoordenadaTO RESPOSTA_COORDENADA { get; set; }
        #region Origem_Coordenadas
        [Column("OrigemCoordenada")]
        public  String ORIGEM_COORDENADAS_DESCRICAO { get; set; }
        /// <summary>
        /// Unmapped view over ORIGEM_COORDENADAS_DESCRICAO; only the text column is persisted.
        /// </summary>
        [NotMapped]
        public  Origem_Coordenadas? ORIGEM_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(ORIGEM_COORDENADAS_DESCRICAO))
                {
                    // Parsing ignores case, so mixed-case text from the column still resolves;
                    // text that is neither a member name nor a number throws ArgumentException.
                    return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), ORIGEM_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                // Assigning null stores empty text, because a nullable without a value formats as
                // empty, and the getter maps empty text back to null.
                ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }
        #endregion
        #region Fonte_Coordenadas
        [Column("FonteCoordenada")]
        public  String FONTE_COORDENADAS_DESCRICAO { get; set; }
        [NotMapped]
        public  Fonte_Coordenadas? FONTE_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(FONTE_COORDENADAS_DESCRICAO))
                {
                    // Same case-insensitive parse and null handling as the origin wrapper.
                    return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), FONTE_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }
        #endregion
        #region Agente_Coordenadas
        [Column("AgenteCoordenada")]
        public  String AGENTE_COORDENADAS_DESCRICAO { get; set; }
        [NotMapped]
        public  Agente_Coordenadas? AGENTE_COORDENADAS
        {
            get
            {
                if (!String.IsNullOrEmpty(AGENTE_COORDENADAS_DESCRICAO))
                {
                    // Same case-insensitive parse and null handling as the origin wrapper.
                    return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), AGENTE_COORDENADAS_DESCRICAO, true);
                }
                return null;
            }
            set
            {
                AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }
        #endregion
        [NotMapped]
        public  CoordenadasTO COORDENADAS
        {
            get
            {
                // A zero on either axis counts as missing. For example, LATITUDE -23.5 with
                // LONGITUDE 0 yields null, not a point.
                if (LATITUDE == 0 || LONGITUDE == 0 || LATITUDE == null || LONGITUDE == null)
                {
                    return null;
                }

                // A new object is built on each read, so editing the returned CoordenadasTO does
                // not change this entity; assign COORDENADAS to store changes.
                CoordenadasTO coordenadas = new CoordenadasTO();
                coordenadas.LATITUDE = LATITUDE;
                coordenadas.LONGITUDE = LONGITUDE;
                coordenadas.ORIGEM_COORDENADAS = ORIGEM_COORDENADAS;
                coordenadas.FONTE_COORDENADAS = FONTE_COORDENADAS;
                coordenadas.AGENTE_COORDENADAS = AGENTE_COORDENADAS;

                return coordenadas;
            }
            set
            {
                // Null clears the pair and all three enums together, so no origin, source or agent
                // is left without coordinates.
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
                    // Values are copied as given. A zero latitude is stored here, but the getter
                    // then returns null.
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
