/*
 * Maps one row of table TGTROTA_ConfiguracaoGeral, and the class derives from BaseTO. Each public
 * property wraps a private field and carries a [Column] attribute that ties it to a database
 * column. The value, the default value and the data type are all held as strings, and this class
 * does no conversion of VALOR according to TIPO_DADO.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Configuracao
{
	/// <summary>
	/// <para>Title: ConfiguracaoGeralTO.cs</para>
	/// <para>Description: Classe de controle dos atributos da tabela ConfiguracaoGeral</para>
	/// <para>Module: ROTA Web MVC 3</para> 
	/// </summary>
    [Table("TGTROTA_ConfiguracaoGeral")]
	public class ConfiguracaoGeralTO : BaseTO
	{

		private int ID_CFG;
		private string GRU;
		private string NM;
		private string VAL;
		private string VALOR_PAD;
		private string TIP_DAD;
		private List<OpcaoConfiguracaoTO> OPC_DISP;

		[Column("ConfiguracaoGeralID")]
		public int ID
		{
			get { return ID_CFG; }
			set 
			{ 
				this.ID_CFG = value; 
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

		[Column("Nome")]
		public string NOME
		{
			get { return NM; }
			set 
			{ 
				this.NM = value; 
			}
		}

		[Column("Valor")]
		public string VALOR
		{
			get { return VAL; }
			set 
			{ 
				this.VAL = value; 
			}
		}

		[Column("ValorPadrao")]
		public string VALOR_PADRAO
		{
			get { return VALOR_PAD; }
			set 
			{ 
				this.VALOR_PAD = value; 
			}
		}

		[Column("TipoDado")]
		public String TIPO_DADO
		{
			get { return TIP_DAD; }
			set 
			{ 
				this.TIP_DAD = value; 
			}
		}

		/// <summary>
		/// The property is private and has no [Column] attribute, so code outside this class cannot
		/// reach this list through it.
		/// </summary>
		private List<OpcaoConfiguracaoTO> OPCOES_DISPONIVEIS
		{
			get { return OPC_DISP; }
			set 
			{ 
				this.OPC_DISP = value; 
			}
		}
	}
}
