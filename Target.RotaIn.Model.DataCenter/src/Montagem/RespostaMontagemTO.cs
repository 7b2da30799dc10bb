/*
 * Maps a row of TGTROTA_RespostaMontagem, a response tied by foreign key to one
 * RequisicaoMontagemTO and, optionally, to vehicle type, route type and way type rows. The
 * situation is stored as upper-case text and the response type as an integer; unmapped typed
 * properties convert each on access. Weight, cubage, volume and order value totals, plus approval
 * and cancellation flags, are plain columns, and ITENS_RESPOSTA carries the item rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.Model.DataCenter.TipoVia;

namespace Target.RotaIn.Model.DataCenter.Montagem
{
    [Serializable]
    [Table("TGTROTA_RespostaMontagem")]
    public class RespostaMontagemTO : BaseTO
    {
        [Key]
        [Column("RespostaMontagemID")]
        public int ID { get; set; }

        [Column("RowIdRespostaMontagem")]
        public Guid? ROWID_RESPOSTA_MONTAGEM { get; set; }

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
            // The parse ignores case; a null Situacao column or text that names no member makes
            // Enum.Parse throw.
            get { return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), SITUACAO_DESCRICAO, true); }
            set { SITUACAO_DESCRICAO = value.ToString().ToUpper(); }
        }

        [Column("TipoRespostaID")]
        public int ID_TIPO_RESPOSTA { get; set; }

        [NotMapped]
        public Tipo_Resposta TIPO_RESPOSTA
        {
            // A stored id of zero or less, such as the default 0 of a new entity, reads as JSON. A
            // positive id is cast without checking, so 7 comes back as 7 even if no member has
            // that value.
            get { return (Tipo_Resposta)(ID_TIPO_RESPOSTA > 0 ? ID_TIPO_RESPOSTA : (int)Tipo_Resposta.JSON); }
            // The setter writes the real numeric value, so assigning JSON stores its number rather
            // than leaving 0.
            set { ID_TIPO_RESPOSTA = (int)value; }
        }


        [Column("Mensagem")]
        public string MENSAGEM { get; set; }

        [Column("RowIdRequisicaoMontagem")]
        public string ROWID_REQUISICAO_MONTAGEM { get; set; }

        [Column("RequisicaoMontagemID")]
        public int ID_REQUISICAO_MONTAGEM { get; set; }

        [ForeignKey("ID_REQUISICAO_MONTAGEM")]
        public RequisicaoMontagemTO REQUISICAO_MONTAGEM { get; set; }

        /// <summary>
        /// Nullable, so the vehicle type link is optional; the same holds for the route type and
        /// way type keys below.
        /// </summary>
        [Column("TipoVeiculoID")]
        public int? ID_TIPO_VEICULO { get; set; }
        [ForeignKey("ID_TIPO_VEICULO")]
        public TipoVeiculoTO TIPO_VEICULO { get; set; }

        [Column("GerarRotaAuto")]
        public bool? GERAR_ROTA_AUTO { get; set; }

        [Column("TipoRotaID")]
        public int? ID_TIPO_ROTA { get; set; }
        [ForeignKey("ID_TIPO_ROTA")]
        public TipoRotaTO TIPO_ROTA { get; set; }

        [Column("TipoViaID")]
        public int? ID_TIPO_VIA { get; set; }
        [ForeignKey("ID_TIPO_VIA")]
        public TipoViaTO TIPO_VIA { get; set; }


        [Column("VisualizarRota")]
        public bool? VISUALIZAR_ROTA { get; set; }

        [Column("OtimizarRota")]
        public bool? OTIMIZAR_ROTA { get; set; }

        /// <summary>
        /// The totals are non-nullable, so a new entity holds zero until it is set.
        /// </summary>
        [Column("PesoBrutoTotal")]
        public decimal TOTAL_PESO_BRUTO { get; set; }

        [Column("PesoLiquidoTotal")]
        public decimal TOTAL_PESO_LIQUIDO { get; set; }

        [Column("CubagemTotal")]
        public decimal TOTAL_CUBAGEM { get; set; }

        [Column("VolumesTotal")]
        public int TOTAL_VOLUMES { get; set; }

        [Column("ValorPedidosTotal")]
        public decimal TOTAL_VALOR_PEDIDOS { get; set; }

        [Column("Aprovado")]
        public bool APROVADO { get; set; }

        [Column("Cancelado")]
        public bool CANCELADO { get; set; }

        /// <summary>
        /// Null means no departure forecast has been recorded.
        /// </summary>
        [Column("PrevisaoSaidaVeiculo")]
        public DateTime? PREVISAO_SAIDA_VEICULO { get; set; }

        /// <summary>
        /// Has no mapping attribute; like any reference property it is null until it is loaded or
        /// assigned.
        /// </summary>
        public List<ItemRespostaMontagemTO> ITENS_RESPOSTA { get; set; }

        /// <summary>
        /// Names of the navigation properties, used as Include paths.
        /// </summary>
        public enum Fields { REQUISICAO_MONTAGEM, ITENS_RESPOSTA }



    }//end class
}//end namespace
