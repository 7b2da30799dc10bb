/*
 * Data contract for one step of a route path: its SEQUENCIA position, command, description, path
 * type, distances, place, coordinates and optional PEDAGIO data, all serialized.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.TipoValidacao;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.TipoCaminho;
using Target.RotaIn.DataTransferObjects.Pedagio;

namespace Target.RotaIn.DataTransferObjects.PercursoRota
{
	[DataContract]
	public class PercursoRotaDTO
	{

		[DataMember]
		public int SEQUENCIA { get; set; }

		[DataMember]
		public string COMANDO { get; set; }

		[DataMember]
		public string DESCRICAO { get; set; }

		[DataMember]
		public TipoCaminhoDTO TIPO_CAMINHO { get; set; }

		[DataMember]
		public decimal DISTANCIA { get; set; }

		/// <summary>
		/// Stored as given; the class does not sum DISTANCIA values into this field.
		/// </summary>
		[DataMember]
		public decimal DISTANCIA_ACUMULADA { get; set; }

		[DataMember]
		public string MUNICIPIO { get; set; }

		[DataMember]
		public string ESTADO { get; set; }

		/// <summary>
		/// Non-nullable here, so a missing coordinate serializes as zero.
		/// </summary>
		[DataMember]
		public decimal LATITUDE { get; set; }

		[DataMember]
		public decimal LONGITUDE { get; set; }

		[DataMember]
		public PedagioDTO PEDAGIO { get; set; }

		/// <summary>
		/// Nullable alongside the PEDAGIO object, so a step without PEDAGIO data can leave all
		/// three empty.
		/// </summary>
		[DataMember]
		public decimal? PEDAGIO_VALOR { get; set; }

		[DataMember]
		public decimal? PEDAGIO_PRECO_EIXO { get; set; }
	}
}
