/*
 * Maps the Empresa table to an entity through data annotations, keyed on cd_emp, with every other
 * column as a plain property.
 */
using Target.RotaIn.Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.Retaguarda.Empresa {
	[Table("Empresa")]
	public class EmpresaTO : BaseTO {
		[Column("cd_emp")]
		[Key]
		public Int32 CODIGO_EMRPESA { get; set; }

		[Column("CGC")]
		public String CNPJ { get; set; }

		[Column("nome_fant")]
		public String NOME_FANTASIA { get; set; }
		
		[Column("raz_soc")]
		public String RAZAO_SOCIAL { get; set; }

		[Column("tipo")]
		public String TIPO { get; set; }

		/// <summary>
		/// Nullable, so a row with no value in ativo reads as null rather than false.
		/// </summary>
		[Column("ativo")]
		public Boolean? ATIVO { get; set; }
	}
}
