using System;
using System.ComponentModel.DataAnnotations;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Endereco
{
	/// <summary>
	/// <para>Title: CoordenadasTO.cs</para>
	/// <para>Description: Classe de controle dos atributos de coordenadas </para>
	/// </summary>
	[Serializable]
	public class CoordenadasTO
	{
		/// <summary>
		/// Not an entity: there is no Table attribute and no key. Every field is nullable, so "not
		/// yet located" is null rather than 0,0.
		/// </summary>
		private decimal? E_LONGITUDE;
		private decimal? E_LATITUDE;
		/// <summary>
		/// Origin, source and agent say how the point was obtained. Each is null when unknown and
		/// is set independently of the coordinates.
		/// </summary>
		private Origem_Coordenadas? E_ORIGEM_COORDENADAS;
		private Fonte_Coordenadas? E_FONTE_COORDENADAS;
		private Agente_Coordenadas? E_AGENTE_COORDENADAS;

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo LONGITUDE
		/// </summary>
		public decimal? LONGITUDE
		{
			get { return E_LONGITUDE; }
			set 
			{ 
				this.E_LONGITUDE = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo LATITUDE
		/// </summary>
		public decimal? LATITUDE
		{
			get { return E_LATITUDE; }
			set 
			{ 
				this.E_LATITUDE = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo ORIGEM_COORDENADAS
		/// </summary>
		public Origem_Coordenadas? ORIGEM_COORDENADAS
		{
			get { return E_ORIGEM_COORDENADAS; }
			set 
			{ 
				this.E_ORIGEM_COORDENADAS = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo FONTE_COORDENADAS
		/// </summary>
		public Fonte_Coordenadas? FONTE_COORDENADAS
		{
			get { return E_FONTE_COORDENADAS; }
			set 
			{ 
				this.E_FONTE_COORDENADAS = value; 
			}
		}

		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo AGENTE_COORDENADAS
		/// </summary>
		public Agente_Coordenadas? AGENTE_COORDENADAS
		{
			get { return E_AGENTE_COORDENADAS; }
			set 
			{ 
				this.E_AGENTE_COORDENADAS = value; 
			}
		}

	}
}
