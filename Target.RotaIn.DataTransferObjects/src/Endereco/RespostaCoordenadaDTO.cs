/*
 * Data contract for a coordinate response, linked through ROWID_REQUISICAO_COORDENADA to a request
 * row, with status, message, coordinate and source fields, all serialized.
 */
using System;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.TipoValidacao;

namespace Target.RotaIn.DataTransferObjects.Endereco
{
	[DataContract]
	public class RespostaCoordenadaDTO
	{
		[DataMember]
		public string ROWID_RESPOSTA_COORDENADA { get; set; }

		/// <summary>
		/// Kept as a raw byte array; nothing in this class reads or builds it.
		/// </summary>
		[DataMember]
		public byte[] ROW_VERSION { get; set; }

		[DataMember]
		public DateTime DATA_HORA { get; set; }

		[DataMember]
		public string SITUACAO_DESCRICAO { get; set; }

		[DataMember]
		public string MENSAGEM { get; set; }

		[DataMember]
		public string ROWID_REQUISICAO_COORDENADA { get; set; }

		/// <summary>
		/// Both coordinates are nullable, so a response can carry none instead of reporting zero.
		/// </summary>
		[DataMember]
		public decimal? LONGITUDE { get; set; }

		[DataMember]
		public decimal? LATITUDE { get; set; }

		[DataMember]
		public string ORIGEM_COORDENADAS_DESCRICAO { get; set; }

		[DataMember]
		public string FONTE_COORDENADAS_DESCRICAO { get; set; }
	}
}
