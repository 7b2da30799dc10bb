/*
 * Maps one row of TGTROTA_ItemRespostaMontagem through data-annotation attributes, wrapping each
 * column in a property over a private field. Each ForeignKey attribute on a navigation property
 * names the scalar property that holds its key, so SITUACAO, PONTO_PARADA and RESPOSTA_MONTAGEM
 * load through ID_SITUACAO, ID_PONTO_PARADA and ID_RESPOSTA_MONTAGEM.
 */
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Situacao;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.DataCenter.PontoParada;

namespace Target.RotaIn.Model.DataCenter.Montagem
{
    [Table("TGTROTA_ItemRespostaMontagem")]
    public class ItemRespostaMontagemTO : BaseTO
    {
        /// <summary>
        /// Names of the navigation properties, used as Include paths.
        /// </summary>
        public enum Fields { SITUACAO }

        private int id;
        /// <summary>
        /// Nullable, so the link to SituacaoTO is optional; the two non-nullable ids below read 0
        /// until they are set.
        /// </summary>
        private int? codigo_situacao;
        private int codigo_ponto_parada;
        private string rowId_ponto_parada;
        private int codigo_resposta_montagem;

		[Key]
        [Column("ItemRespostaMontagemID")]
        public int ID
		{
			get { return id; }
			set { id = value; }
		}

        [Column("SituacaoID")]
        public int? ID_SITUACAO
        {
            get { return codigo_situacao; }
            set { codigo_situacao = value; }
        }

        [ForeignKey("ID_SITUACAO")]
        public SituacaoTO SITUACAO { get; set; }

        [Column("PontoParadaID")]
        public int ID_PONTO_PARADA
        {
            get { return codigo_ponto_parada; }
            set { codigo_ponto_parada = value; }
        }

        /// <summary>
        /// Stored beside ID_PONTO_PARADA but tied to PONTO_PARADA by no attribute, so nothing here
        /// keeps the two in step.
        /// </summary>
        [Column("RowIdPontoParada")]
        public string ROWID_PONTO_PARADA
        {
            get { return rowId_ponto_parada; }
            set { rowId_ponto_parada = value; }
        }

        [ForeignKey("ID_PONTO_PARADA")]
        public PontoParadaTO PONTO_PARADA { get; set; }

        [Column("RespostaMontagemID")]
        public int ID_RESPOSTA_MONTAGEM
        {
            get { return codigo_resposta_montagem; }
            set { codigo_resposta_montagem = value; }
        }

        [ForeignKey("ID_RESPOSTA_MONTAGEM")]
        public RespostaMontagemTO RESPOSTA_MONTAGEM { get; set; }
    }
}
