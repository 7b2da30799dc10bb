/*
 * Maps a row of TGTROTA_ItemRespostaMontagem. Each row ties one PontoParadaTO to the
 * RespostaMontagemTO it belongs to, and can also tie it to a SituacaoTO. Each ForeignKey attribute
 * names the integer property that holds the link, so a navigation property and its ID point at the
 * same record. The situation link is nullable, while the stop and response links are required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Situacao;
using Target.RotaIn.Model.Retaguarda.PontoParada;


namespace Target.RotaIn.Model.Retaguarda.Montagem
{
	[Table("TGTROTA_ItemRespostaMontagem")]
	public class ItemRespostaMontagemTO : BaseTO
	{
		[Key, Column("ItemRespostaMontagemID")]
		public Int32 ID { get; set; }


		[Column("SituacaoID")]
		public Int32? ID_SITUACAO { get; set; }

		[ForeignKey("ID_SITUACAO")]
		public SituacaoTO SITUACAO { get; set; }


		[Column("PontoParadaID")]
		public Int32 ID_PONTO_PARADA { get; set; }


		/// <summary>
		/// A text row identifier for the stop, kept apart from the integer ID_PONTO_PARADA.
		/// </summary>
		[Column("RowIdPontoParada")]
		public String ROWID_PONTO_PARADA { get; set; }

		[ForeignKey("ID_PONTO_PARADA")]
		public PontoParadaTO PONTO_PARADA { get; set; }


		[Column("RespostaMontagemID")]
		public Int32 ID_RESPOSTA_MONTAGEM { get; set; }

		[ForeignKey("ID_RESPOSTA_MONTAGEM")]
		public RespostaMontagemTO RESPOSTA_MONTAGEM { get; set; }
	}
}
