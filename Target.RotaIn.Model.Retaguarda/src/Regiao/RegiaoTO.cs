/*
 * Maps the rot_prdf table, keyed by a text code. Each row holds a description, an optional ideal
 * percentage of cost over sales and a RowId byte array.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;


namespace Target.RotaIn.Model.Retaguarda.Regiao
{
	[Table("rot_prdf")]
	public class RegiaoTO : BaseTO
	{
		[Column("cd_rot_prdf"), Key]
		public String CODIGO { get; set; }


		[Column("descricao")]
		public String DESCRICAO { get; set; }


		[Column("PercIdealCustoSobreVenda")]
		public Decimal? PERCENTUAL_CUSTO_IDEAL { get; set; }


		[Column("RowId")]
		public Byte[] ROW_VERSION { get; set; }
	}
}
