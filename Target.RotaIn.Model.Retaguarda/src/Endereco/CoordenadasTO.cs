/*
 * Carries an optional longitude and latitude as decimals, plus optional origin, source and agent
 * values for them; unlike the entity classes, it has no table mapping.
 */
using Target.RotaIn.Model.Base;
using System;


namespace Target.RotaIn.Model.Retaguarda.Endereco
{
	public class CoordenadasTO
	{
		public Decimal? LONGITUDE { get; set; }

		public Decimal? LATITUDE { get; set; }

		public Origem_Coordenadas? ORIGEM_COORDENADAS { get; set; }

		public Fonte_Coordenadas? FONTE_COORDENADAS { get; set; }

		public Agente_Coordenadas? AGENTE_COORDENADAS { get; set; }
	}
}
