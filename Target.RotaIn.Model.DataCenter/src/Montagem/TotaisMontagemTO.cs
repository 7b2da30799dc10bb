using System.ComponentModel.DataAnnotations;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Montagem
{
	/// <summary>
	/// <para>Title: TotaisMontagemTO.cs</para>
	/// <para>Description: Classe com os totais de uma montagem</para>
	/// </summary>
    public class TotaisMontagemTO
	{
		/// <summary>
		/// Not mapped to a table: this is a computed summary of an assembly. All fields default to
		/// 0, so an assembly with no orders reports zero totals rather than null.
		/// </summary>
		private decimal PES_BRU;
		private decimal PES_LIQ;
		private decimal CUB;
		private int VOL;
		private decimal VAL_PEDIDOS;

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo Peso_Bruto
		/// </summary>
		public decimal PESO_BRUTO
		{
			get { return PES_BRU; }
			set 
			{ 
				this.PES_BRU = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo Peso_Liquido
		/// </summary>
		public decimal PESO_LIQUIDO
		{
			get { return PES_LIQ; }
			set 
			{ 
				this.PES_LIQ = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo Cubagem
		/// </summary>
		public decimal CUBAGEM
		{
			get { return CUB; }
			set 
			{ 
				this.CUB = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo Volumes
		/// </summary>
		public int VOLUMES
		{
			// Volumes is a whole count, while weights, cube and value are decimal.
			get { return VOL; }
			set 
			{ 
				this.VOL = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo Valor_Pedidos
		/// </summary>
		public decimal VALOR_PEDIDOS
		{
			get { return VAL_PEDIDOS; }
			set 
			{ 
				this.VAL_PEDIDOS = value; 
			}
		}

	}
}
