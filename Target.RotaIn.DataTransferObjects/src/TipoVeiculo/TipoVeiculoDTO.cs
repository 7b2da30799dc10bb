/*
 * Data contract for a vehicle type: id, description, nested CategoriaPedagioDTO, weight, cubage
 * and pallet capacities, per-km value, ATIVO flag and row version, all serialized.
 */
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Situacao;
using Target.RotaIn.DataTransferObjects.CategoriaPedagio;

namespace Target.RotaIn.DataTransferObjects.TipoVeiculo
{
	[DataContract]
	public class TipoVeiculoDTO
	{
		[DataMember]
		public int ID { get; set; }

		[DataMember]
		public string DESCRICAO { get; set; }

		[DataMember]
		public CategoriaPedagioDTO CATEGORIA_PEGADIO { get; set; }

		[DataMember]
		public decimal CAPACIDADE_PESO { get; set; }

		[DataMember]
		public decimal CAPACIDADE_CUBAGEM { get; set; }

		/// <summary>
		/// Decimal with no range check in this class, so any value the sender supplies is accepted.
		/// </summary>
		[DataMember]
		public decimal PERCENTUAL_PERDA_CUBAGEM { get; set; }

		[DataMember]
		public int CAPACIDADE_PALETE { get; set; }

		[DataMember]
		public decimal VALOR_KM { get; set; }

		[DataMember]
		public bool ATIVO { get; set; }

		/// <summary>
		/// Raw byte array; nothing in this class reads it.
		/// </summary>
		[DataMember]
		public byte[] ROW_VERSION { get; set; }
	}
}
