/*
 * Data contract pairing a RespostaRotaDTO with a RequisicaoRotaDTO, plus an ID_RESPOSTA_MONTAGEM
 * link and three description strings, all serialized.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.TipoValidacao;
using Target.RotaIn.DataTransferObjects.Rota;

namespace Target.RotaIn.DataTransferObjects.PreRoteiro
{
	[DataContract]
	public class PreRoteiroDTO
	{
		[DataMember]
		public RespostaRotaDTO RESPOSTA_ROTA { get; set; }

		[DataMember]
		public RequisicaoRotaDTO REQUISICAO_ROTA { get; set; }

		/// <summary>
		/// Plain int, so zero is sent when no id is set.
		/// </summary>
		[DataMember]
		public int ID_RESPOSTA_MONTAGEM { get; set; }

		[DataMember]
		public string VEICULO_DESCRICAO { get; set; }

		[DataMember]
		public string TIPO_ROTA_DESCRICAO_RESUMIDA { get; set; }

		[DataMember]
		public string PREVISAO_SAIDA_VEICULO_DESCRICAO { get; set; }
	}
}
