/*
 * Holds either a route response item or a coordinate response, and reads coordinates and the
 * address id from whichever of the two is set.
 */
using Target.RotaIn.Model.Retaguarda.Rota;

namespace Target.RotaIn.Model.Retaguarda.Endereco {
	public class AprovacaoCoordParamTO {
		public ItemRespostaRotaTO ITEM_RESPOSTA_ROTA { get; set; }

		public RespostaCoordenadaTO RESPOSTA_COORDENADA { get; set; }

		public CoordenadasTO COORDENADAS {
			get {
				CoordenadasTO coordenadas = null;

				if(ITEM_RESPOSTA_ROTA != null)
					coordenadas = ITEM_RESPOSTA_ROTA.COORDENADAS;

				// This is checked after the route item, so when both are set the coordinate
				// response wins.
				if(RESPOSTA_COORDENADA != null)
					coordenadas = RESPOSTA_COORDENADA.COORDENADAS;
				
				return coordenadas;
			}
		}

		public int ID_ENDERECO {
			get {
				// Stays 0 when neither source is set.
				int idEndereco = 0;

				if(ITEM_RESPOSTA_ROTA != null)
					idEndereco = ITEM_RESPOSTA_ROTA.PONTO_PARADA.ID_ENDERECO;

				if(RESPOSTA_COORDENADA != null)
					idEndereco = RESPOSTA_COORDENADA.REQUISICAO_COORDENADA.ID_ENDERECO;

				return idEndereco;
			}
		}
	}
}
