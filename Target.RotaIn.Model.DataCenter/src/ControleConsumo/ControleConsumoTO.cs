/*
 * Maps one row of TGTROTA_ControleConsumo, which holds a user, a date and time, a consumption type
 * and a decimal quantity. Each public property wraps a private field, [Column] ties each stored
 * property to its column, and [Key] marks ID. The type is stored as text and is also exposed as
 * the Tipo_Consumo enum through an unmapped property that converts both ways. Three nullable
 * foreign keys can link the row to a RequisicaoRotaTO, a RequisicaoCoordenadaTO or a
 * RequisicaoMontagemTO, and each key has its own navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
	/// <summary>
	/// <para>Title: ControleConsumoTO.cs</para>
	/// <para>Description: Classe de controle dos atributos da tabela ControleConsumo</para>
	/// </summary>
	[Serializable]
	[Table("TGTROTA_ControleConsumo")]
	public class ControleConsumoTO : BaseTO
	{
		private int ID_CCO;
		private string USU;
		private DateTime DAT_HOR;
		private String TIP_CON;
		private decimal QTD;
	    private int? NR;
		private int? ID_RRT;
		private RequisicaoRotaTO E_REQUISICAORT;
		private int? ID_RCO;
		private RequisicaoCoordenadaTO E_REQUISICAOCO;
		private int? ID_RMO;
		private RequisicaoMontagemTO E_REQUISICAOMO;
		
		[Column("ControleConsumoID")]
		[Key]
		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo identitario id
		/// </summary>
		public int ID
		{
			get { return ID_CCO; }
			set 
			{ 
				this.ID_CCO = value; 
			}
		}

		[Column("Usuario")]
		public string USUARIO
		{
			get { return USU; }
			set 
			{ 
				this.USU = value; 
			}
		}

		[Column("DataHora")]
		public DateTime DATA_HORA
		{
			get { return DAT_HOR; }
			set 
			{ 
				this.DAT_HOR = value; 
			}
		}

		/// <summary>
		/// Holds the raw column text, and TIPO_CONSUMO can only be read when this text names an
		/// enum member.
		/// </summary>
		[Column("TipoConsumo")]
		public String TIPO_CONSUMO_DESCRICAO
		{
			get { return TIP_CON; }
			set 
			{ 
				this.TIP_CON = value; 
			}
		}
		
		[NotMapped]
		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo TIPO_CONSUMO
		/// </summary>
		public Tipo_Consumo TIPO_CONSUMO
		{
			// Parses with ignoreCase set to true, so the upper-case text that the setter writes
			// maps back to its member. Null or unmatched text makes Enum.Parse throw.
			get { return (Tipo_Consumo)Enum.Parse(typeof(Tipo_Consumo), TIPO_CONSUMO_DESCRICAO, true); }
			set 
			{ 
				// Stores the member name in upper case, so a member named Abc is stored as "ABC"
				// in TipoConsumo.
				this.TIPO_CONSUMO_DESCRICAO = value.ToString().ToUpper(); 
			}
		}

		[Column("Quantidade")]
		public decimal QUANTIDADE
		{
			get { return QTD; }
			set 
			{ 
				this.QTD = value; 
			}
		}

		[Column("NumeroRoteiro")]
		public int? NUMERO_ROTEIRO
		{
			get { return NR; }
			set 
			{ 
				this.NR = value; 
			}
		}

		[Column("RequisicaoRotaID")]
		public int? ID_REQUISICAO_ROTA
		{
			get { return ID_RRT; }
			set 
			{ 
				this.ID_RRT = value; 
			}
		}

		/// <summary>
		/// The named key is an int?, so the link is optional and a row may point to no request of
		/// this kind. The two links below work the same way.
		/// </summary>
		[ForeignKey("ID_REQUISICAO_ROTA")]
		public RequisicaoRotaTO REQUISICAO_ROTA
		{
			get { return E_REQUISICAORT; }
			set 
			{ 
				this.E_REQUISICAORT = value; 
			}
		}

		[Column("RequisicaoCoordenadaID")]
		public int? ID_REQUISICAO_COORDENADA
		{
			get { return ID_RCO; }
			set 
			{ 
				this.ID_RCO = value; 
			}
		}

		[ForeignKey("ID_REQUISICAO_COORDENADA")]
		public RequisicaoCoordenadaTO REQUISICAO_COORDENADA
		{
			get { return E_REQUISICAOCO; }
			set 
			{ 
				this.E_REQUISICAOCO = value; 
			}
		}

		[Column("RequisicaoMontagemID")]
		public int? ID_REQUISICAO_MONTAGEM
		{
			get { return ID_RMO; }
			set 
			{ 
				this.ID_RMO = value; 
			}
		}

		[ForeignKey("ID_REQUISICAO_MONTAGEM")]
		public RequisicaoMontagemTO REQUISICAO_MONTAGEM
		{
			get { return E_REQUISICAOMO; }
			set 
			{ 
				this.E_REQUISICAOMO = value; 
			}
		}

	}
}
