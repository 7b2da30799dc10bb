/*
 * Maps the TGTROTA_RespostaMontagem table, a response tied to one RequisicaoMontagemTO. It holds a
 * timestamp, a status, a message and optional vehicle, route and road types. It also holds route
 * flags, stored totals and a planned departure. The status and the response type live in raw
 * columns and are exposed through unmapped enum properties. ITENS_RESPOSTA holds the items that
 * point back here through ID_RESPOSTA_MONTAGEM.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.TipoVia;
using Target.RotaIn.Model.Retaguarda.TipoRota;
using Target.RotaIn.Model.Retaguarda.TipoVeiculo;


namespace Target.RotaIn.Model.Retaguarda.Montagem
{
	[Table("TGTROTA_RespostaMontagem")]
	public class RespostaMontagemTO : BaseTO
	{
		[Key, Column("RespostaMontagemID")]
		public int ID { get; set; }

		[Column("RowIdRespostaMontagem")]
		public String ROWID_RESPOSTA_MONTAGEM { get; set; }

		[Column("RowVersion")]
		public Byte[] ROW_VERSION { get; set; }

		[Column("DataHora")]
		public DateTime DATA_HORA { get; set; }


		[Column("Situacao")]
		public String SITUACAO_DESCRICAO { get; set; }

		[NotMapped]
		public Situacao_Resposta SITUACAO
		{
			// Parsing ignores case, so any casing of a member name matches. A null or unknown text
			// makes Enum.Parse throw.
			get { return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), this.SITUACAO_DESCRICAO, true); }
			// Stores the member name in upper case, which the case-insensitive read above accepts
			// back.
			set { this.SITUACAO_DESCRICAO = value.ToString().ToUpper(); }
		}


		[Column("TipoRespostaID")]
		public int ID_TIPO_RESPOSTA { get; set; }

		[NotMapped]
		public Tipo_Resposta TIPO_RESPOSTA
		{
			// An unset ID of 0 reads as Pre_Roteiro. Any other number is cast directly, even if no
			// member has that value.
			get { return (Tipo_Resposta)(this.ID_TIPO_RESPOSTA == 0 ? (int)Tipo_Resposta.Pre_Roteiro : this.ID_TIPO_RESPOSTA); }
			// Stores the enum's underlying integer value.
			set { this.ID_TIPO_RESPOSTA = (Int32)value; }
		}



		[Column("Mensagem")]
		public String MENSAGEM { get; set; }



		[Column("RowIdRequisicaoMontagem")]
		public String ROWID_REQUISICAO_MONTAGEM { get; set; }


		[Column("RequisicaoMontagemID")]
		public Int32 ID_REQUISICAO_MONTAGEM { get; set; }

		[ForeignKey("ID_REQUISICAO_MONTAGEM")]
		public RequisicaoMontagemTO REQUISICAO_MONTAGEM { get; set; }


		[Column("TipoVeiculoID")]
		public Int32? ID_TIPO_VEICULO { get; set; }

		[ForeignKey("ID_TIPO_VEICULO")]
		public TipoVeiculoTO TIPO_VEICULO { get; set; }


		[Column("GerarRotaAuto")]
		public Boolean GERAR_ROTA_AUTO { get; set; }


		[Column("TipoRotaID")]
		public Int32? ID_TIPO_ROTA { get; set; }

		[ForeignKey("ID_TIPO_ROTA")]
		public TipoRotaTO TIPO_ROTA { get; set; }


		[Column("TipoViaID")]
		public Int32? ID_TIPO_VIA { get; set; }

		[ForeignKey("ID_TIPO_VIA")]
		public TipoViaTO TIPO_VIA { get; set; }


		[Column("VisualizarRota")]
		public Boolean VISUALIZAR_ROTA { get; set; }


		[Column("OtimizarRota")]
		public Boolean OTIMIZAR_ROTA { get; set; }


		/// <summary>
		/// The totals are plain stored columns, and nothing here recomputes them from
		/// ITENS_RESPOSTA.
		/// </summary>
		[Column("PesoBrutoTotal")]
		public Decimal TOTAL_PESO_BRUTO { get; set; }


		[Column("PesoLiquidoTotal")]
		public Decimal TOTAL_PESO_LIQUIDO { get; set; }


		[Column("CubagemTotal")]
		public Decimal TOTAL_CUBAGEM { get; set; }


		[Column("VolumesTotal")]
		public Int32 TOTAL_VOLUMES { get; set; }


		[Column("ValorPedidosTotal")]
		public Decimal TOTAL_VALOR_PEDIDOS { get; set; }


		[Column("PrevisaoSaidaVeiculo")]
		public DateTime? PREVISAO_SAIDA_VEICULO { get; set; }


		/// <summary>
		/// Has no column attribute. It is the collection side of
		/// ItemRespostaMontagemTO.RESPOSTA_MONTAGEM.
		/// </summary>
		public List<ItemRespostaMontagemTO> ITENS_RESPOSTA { get; set; }
	}
}
