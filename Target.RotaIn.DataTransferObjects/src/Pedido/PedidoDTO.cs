/*
 * Data contract for one order's values, keyed by SEQ_ITEM_ROTEIRO, CODIGO_EMPRESA and
 * NUMERO_PEDIDO, all serialized.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Pedido
{
	[DataContract]
	public class PedidoDTO
	{
		[DataMember]
		public int SEQ_ITEM_ROTEIRO { get; set; }

		[DataMember]
		public int CODIGO_EMPRESA { get; set; }

		[DataMember]
		public int NUMERO_PEDIDO { get; set; }

		[DataMember]
		public decimal VALOR_PEDIDO { get; set; }

		/// <summary>
		/// Both weights and VOLUME are nullable, while VALOR_PEDIDO and CUBAGEM always hold a
		/// value, zero when unset.
		/// </summary>
		[DataMember]
		public decimal? PESO_BRUTO { get; set; }

		[DataMember]
		public decimal? PESO_LIQUIDO { get; set; }

		[DataMember]
		public int? VOLUME { get; set; }

		[DataMember]
		public decimal CUBAGEM { get; set; }
	}
}
