/*
 * Maps one row of the recebcli table. A customer code and a sequence number together form the key.
 * Each row holds a weekday as text, a start and an end time, and a receiving flag. The flag is
 * stored as a nullable byte and read and written through a nullable Boolean.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;


namespace Target.RotaIn.Model.Retaguarda.HorarioRecebimento
{
	[Table("recebcli")]
	public class HorarioRecebimentoTO : BaseTO
	{
		/// <summary>
		/// Key values come from the caller, not the database. Order puts the customer code first in
		/// the two-column key.
		/// </summary>
		[Key, DatabaseGenerated(DatabaseGeneratedOption.None), Column("cd_clien", Order = 1)]
		public Int32 CODIGO_CLIENTE { get; set; }


		[Key, DatabaseGenerated(DatabaseGeneratedOption.None), Column("seq_receb", Order = 2)]
		public Int16 SEQ_RECEBIMENTO { get; set; }


		[Column("dia_sem")]
		public String DIA_SEMANA { get; set; }


		[Column("horario_de")]
		public DateTime HORARIO_INICIO { get; set; }


		[Column("horario_ate")]
		public DateTime HORARIO_TERMINO { get; set; }


		[Column("recebimento")]
		public Byte? RECEBIMENTO_BYTE { get; set; }

		[NotMapped]
		public Boolean? RECEBIMENTO
		{
			// Any byte above zero reads as true, so 2 gives true and 0 gives false, while null
			// stays null.
			get { return RECEBIMENTO_BYTE == null ? null : (Boolean?)(Convert.ToInt16(this.RECEBIMENTO_BYTE) > 0); }
			// Convert.ToByte stores 1 for true and 0 for false.
			set { RECEBIMENTO_BYTE = value == null ? null : (Byte?)Convert.ToByte(value); }
		}

		[Column("RowId")]
		public Byte[] ROW_VERSION { get; set; }
	}
}
