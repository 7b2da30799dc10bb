/*
 * Maps one step of a route response in TGTROTA_PercursoRota: its sequence number, command and
 * description text, optional path type, distance and accumulated distance, town and state,
 * coordinates, and optional toll data. Each step belongs to a RespostaRotaTO through a required
 * key and may also point to an ItemRespostaRotaTO.
 */
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Pedagio;
using Target.RotaIn.Model.Retaguarda.Rota;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.Retaguarda.PercursoRota
{
    [Table("TGTROTA_PercursoRota")]
    public class PercursoRotaTO : BaseTO
    {
        [Key]
        [Column("PercursoRotaID")]
        public Int32 ID { get; set; }
        [Column("Sequencia")]
        public Int32 SEQUENCIA { get; set; }
        [Column("Comando")]
        public String COMANDO { get; set; }
        [Column("Descricao")]
        public String DESCRICAO { get; set; }
        [Column("TipoCaminhoID")]
        public Int32? ID_TIPO_CAMINHO { get; set; }
        [ForeignKey("ID_TIPO_CAMINHO")]
        public TipoCaminho.TipoCaminhoTO TIPO_CAMINHO { get; set; }
        /// <summary>
        /// Both distances are non-nullable, so a step without a value holds 0.
        /// </summary>
        [Column("Distancia")]
        public Decimal DISTANCIA { get; set; }
        [Column("DistanciaAcumulada")]
        public Decimal DISTANCIA_ACUMULADA { get; set; }
        [Column("Municipio")]
        public String MUNICIPIO { get; set; }
        [Column("Estado")]
        public String ESTADO { get; set; }
        /// <summary>
        /// Unlike AprovacaoCoordenadaTO, the coordinates here are non-nullable, so a missing value
        /// reads as 0.
        /// </summary>
        [Column("Latitude")]
        public Decimal LATITUDE { get; set; }
        [Column("Longitude")]
        public Decimal LONGITUDE { get; set; }
        [Column("PedagioID")]
        public Int32? ID_PEDAGIO { get; set; }
        [ForeignKey("ID_PEDAGIO")]
        public PedagioTO PEDAGIO { get; set; }
        /// <summary>
        /// The toll amounts are nullable and are not tied to ID_PEDAGIO here, so a value can be
        /// stored with or without a linked toll.
        /// </summary>
        [Column("PedagioValor")]
        public Decimal? PEDAGIO_VALOR { get; set; }
        [Column("PedagioPrecoEixo")]
        public Decimal ?PEDAGIO_PRECO_EIXO { get; set; }
        /// <summary>
        /// Required key: every step row carries a route response, while the item link below is
        /// optional.
        /// </summary>
        [Column("RespostaRotaID")]
        public Int32 ID_RESPOSTA_ROTA { get; set; }
        [ForeignKey("ID_RESPOSTA_ROTA")]
        public RespostaRotaTO RESPOSTA_ROTA { get; set; }
        [Column("ItemRespostaRotaID")]
        public Int32? ID_ITEM_RESPOSTA_ROTA { get; set; }
        [ForeignKey("ID_ITEM_RESPOSTA_ROTA")]
        public ItemRespostaRotaTO ITEM_RESPOSTA_ROTA { get; set; }
    }
}
