/*
 * Data contract for a montagem request that nests via-type, route-type, validation, origin and
 * destination address and stop-point DTOs from several namespaces, serialized together with its
 * identifiers, user, workstation and timestamps.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.TipoValidacao;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.TipoVia;
using Target.RotaIn.WebService.DataTransferObjects;

namespace Target.RotaIn.DataTransferObjects.Montagem
{
	[DataContract]
	public class RequisicaoMontagemDTO
	{
		[DataMember]
		public string ROWID_REQUISICAO_MONTAGEM { get; set; }

		[DataMember]
		public byte[] ROW_VERSION { get; set; }

		[DataMember]
		public string SITUACAO_DESCRICAO { get; set; }

		[DataMember]
		public string URL { get; set; }

		[DataMember]
		public DateTime DATA_HORA { get; set; }

		[DataMember]
		public string USUARIO { get; set; }

		[DataMember]
		public string ESTACAO_TRABALHO { get; set; }

		[DataMember]
		public int CODIGO_EMPRESA { get; set; }

		/// <summary>
		/// Only this timestamp is nullable; an unset DATA_HORA serializes as DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime? DATA_HORA_REPLICACAO { get; set; }

		/// <summary>
		/// This id and TIPO_VIA_PADRAO are separate members that nothing here keeps in step; the
		/// same holds for ID_TIPO_ROTA_PADRAO.
		/// </summary>
		[DataMember]
		public int ID_TIPO_VIA_PADRAO { get; set; }

		[DataMember]
		public TipoViaDTO TIPO_VIA_PADRAO { get; set; }

		[DataMember]
		public int ID_TIPO_ROTA_PADRAO { get; set; }

		/// <summary>
		/// Fully qualified to take TipoRotaDTO from the WebService namespace.
		/// </summary>
		[DataMember]
		public Target.RotaIn.WebService.DataTransferObjects.TipoRotaDTO TIPO_ROTA_PADRAO { get; set; }

		[DataMember]
		public TipoValidacaoDTO TIPO_VALIDACAO_VEICULO { get; set; }

		[DataMember]
		public EnderecoDTO ENDERECO_ORIGEM { get; set; }

		[DataMember]
		public EnderecoDTO ENDERECO_DESTINO { get; set; }

		/// <summary>
		/// No initializer, so the list is null until set.
		/// </summary>
		[DataMember]
		public List<PontoParadaDTO> PONTOS_PARADAS { get; set; }
	}
}
