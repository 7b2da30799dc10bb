using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Endereco;
using Target.RotaIn.Model.Retaguarda.PontoParada;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Target.RotaIn.Model.Retaguarda.Rota {
	/// <summary>
	/// One row per stop of a route result, tied to its RespostaRotaTO through ID_RESPOSTA_ROTA.
	/// </summary>
	[Table("TGTROTA_ItemRespostaRota")]
	public class ItemRespostaRotaTO : BaseTO {
		/// <summary>
		/// Código identificador do item de resposta de rota
		/// </summary>
		[Column("ItemRespostaRotaID")]
		public Int32 ID { get; set; }
		
		/// <summary>
		/// Ordem de visita do ponto de parada na rota
		/// </summary>
		[Column("Ordem")]
		public Int32 ORDEM { get; set; }
		
		/// <summary>
		/// Distancia a partir da última parada
		/// </summary>
		[Column("Distancia")]
		public Decimal DISTANCIA { get; set; }
		
		/// <summary>
		/// Custo a partir da última parada
		/// </summary>
		[Column("Custo")]
		public Decimal CUSTO { get; set; }
		
		/// <summary>
		/// Percentual de custo a partir da última parada
		/// </summary>
		[Column("PercentualCusto")]
		public Decimal PERCENTUAL_CUSTO { get; set; }

		/// <summary>
		/// Tempo de viagem a partir da última parada
		/// </summary>
		[Column("Tempo")]
		public String TEMPO { get; set; }

		/// <summary>
		/// Tempo de viagem a partir da última parada em segundos
		/// </summary>
		[Column("TempoSegundos")]
		public Decimal TEMPO_SEGUNDOS { get; set; }

		[Column("Longitude")]
		public Decimal? LONGITUDE { get; set; }

		[Column("Latitude")]
		public Decimal? LATITUDE { get; set; }

		/// <summary>
		/// Stored as the upper-cased enum name; ORIGEM_COORDENADAS below is the typed view over
		/// this column.
		/// </summary>
		[Column("OrigemCoordenada")]
		public String ORIGEM_COORDENADAS_DESCRICAO {
			get;
			set;
		}

		[NotMapped]
		public Origem_Coordenadas? ORIGEM_COORDENADAS {
			// Parsing ignores case, so text in any casing maps back to the enum; text that is not
			// an enum name throws on read.
			get {
				if(!String.IsNullOrEmpty(ORIGEM_COORDENADAS_DESCRICAO))
					return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), ORIGEM_COORDENADAS_DESCRICAO, true);
				return null;
			}
			set {
				// Assigning null stores an empty string, not null, because a null nullable enum's
				// ToString() returns an empty string; the getter then reads it back as null.
				ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
			}
		}

		[Column("FonteCoordenada")]
		public String FONTE_COORDENADAS_DESCRICAO {
			get;
			set;
		}

		[NotMapped]
		public Fonte_Coordenadas? FONTE_COORDENADAS {
			get {
				// An empty or null column reads as no source rather than failing in Enum.Parse.
				if(!String.IsNullOrEmpty(FONTE_COORDENADAS_DESCRICAO))
					return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), FONTE_COORDENADAS_DESCRICAO, true);
				return null;
			}
			set {
				FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
			}
		}

		[Column("AgenteCoordenada")]
		public String AGENTE_COORDENADAS_DESCRICAO {
			get;
			set;
		}

		[NotMapped]
		public Agente_Coordenadas? AGENTE_COORDENADAS {
			get {
				// Same rule as the origin and source properties: empty text means no agent.
				if(!String.IsNullOrEmpty(AGENTE_COORDENADAS_DESCRICAO)) {
					return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), AGENTE_COORDENADAS_DESCRICAO, true);
				}
				return null;
			}
			set {
				AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
			}
		}
		
		[NotMapped]
		public CoordenadasTO COORDENADAS {
			get {
				// A zero in either axis counts as no coordinates, so a stop exactly on the equator
				// or the prime meridian reads as null.
				if(LATITUDE == 0 || LATITUDE == null || LONGITUDE == 0 || LONGITUDE == null)
					return null;

				// A new object is built on every read, so changing its fields does not write back;
				// assign COORDENADAS to persist.
				return new CoordenadasTO() {
					LATITUDE = LATITUDE,
					LONGITUDE = LONGITUDE,
					ORIGEM_COORDENADAS = ORIGEM_COORDENADAS,
					FONTE_COORDENADAS = FONTE_COORDENADAS,
					AGENTE_COORDENADAS = AGENTE_COORDENADAS
				};
			}

			set {
				// Null clears all five coordinate columns together so location and its provenance
				// never disagree.
				if(value == null) {
					LATITUDE = null;
					LONGITUDE = null;
					ORIGEM_COORDENADAS = null;
					FONTE_COORDENADAS = null;
					AGENTE_COORDENADAS = null;
				} else {
					LATITUDE = value.LATITUDE;
					LONGITUDE = value.LONGITUDE;
					ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
					FONTE_COORDENADAS = value.FONTE_COORDENADAS;
					AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
				}
			}
		}
		
		/// <summary>
		/// Chave do Ponto Parada na resposta de rota
		/// </summary>
		[Column("PontoParadaID")]
		public Int32? ID_PONTO_PARADA { get; set; }
		
		/// <summary>
		/// Referência do ponto de parada na rota
		/// </summary>
		[ForeignKey("ID_PONTO_PARADA")]
		public PontoParadaTO PONTO_PARADA { get; set; }

		/// <summary>
		/// Chave do registro do Ponto Parada no Banco de Dados Declarativo
		/// </summary>
		[Column("RowIdPontoParada")]
		public String ROWID_PONTO_PARADA { get; set; }

		/// <summary>
		/// Chave da resposta de rota
		/// </summary>
		[Column("RespostaRotaID")]
		public Int32 ID_RESPOSTA_ROTA { get; set; }

		/// <summary>
		/// Resposta da rota
		/// </summary>
		[ForeignKey("ID_RESPOSTA_ROTA")]
		public RespostaRotaTO RESPOSTA_ROTA { get; set; }
	}
}
