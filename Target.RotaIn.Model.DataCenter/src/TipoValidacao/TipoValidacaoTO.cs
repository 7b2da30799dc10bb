/*
 * Maps one row of TGTROTA_TipoValidacao, which holds an int ID plus code, description and group
 * strings. Each property wraps a private field and names its column with [Column].
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.TipoValidacao
{
	/// <summary>
	/// <para>Title: TipoValidacaoTO.cs</para>
	/// <para>Description: Classe de controle dos atributos da tabela TipoValidacao</para>
	/// </summary>
	[Serializable]
	[Table("TGTROTA_TipoValidacao")]
	public class TipoValidacaoTO : BaseTO
	{
		private int ID_TVL;
		private string COD;
		private string DESC;
		private string GRU;

		[Column("TipoValidacaoID")]
		public int ID
		{
			get { return ID_TVL; }
			set 
			{ 
				this.ID_TVL = value; 
			}
		}

		/// <summary>
		/// CODIGO is a string column separate from the numeric ID, and this class sets no length or
		/// uniqueness rule on it.
		/// </summary>
		[Column("Codigo")]
		public string CODIGO
		{
			get { return COD; }
			set 
			{ 
				this.COD = value; 
			}
		}

		[Column("Descricao")]
		public string DESCRICAO
		{
			get { return DESC; }
			set 
			{ 
				this.DESC = value; 
			}
		}

		[Column("Grupo")]
		public string GRUPO
		{
			get { return GRU; }
			set 
			{ 
				this.GRU = value; 
			}
		}
	}
}
