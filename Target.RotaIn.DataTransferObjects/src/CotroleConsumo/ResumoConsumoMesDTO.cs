/*
 * Data contract holding one month's consumption figures; every property is a serialized data
 * member.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.CotroleConsumo
{
	[DataContract]
	public class ResumoConsumoMesDTO
	{
		/// <summary>
		/// The first two quantities are int and the other six are decimal, so callers that combine
		/// them must convert between types.
		/// </summary>
		[DataMember]
		public int QUANTIDADE_LIMITE { get; set; }

		[DataMember]
		public int QUANTIDADE_PROJETADA { get; set; }

		[DataMember]
		public decimal QUANTIDADE_CONSUMO { get; set; }

		[DataMember]
		public decimal PERCENTUAL_PROJETADO { get; set; }

		[DataMember]
		public decimal PERCENTUAL_CONSUMO { get; set; }

		[DataMember]
		public decimal QUANTIDADE_ROTEIRIZACAO { get; set; }

		[DataMember]
		public decimal QUANTIDADE_NAVEGACAO { get; set; }

		[DataMember]
		public decimal QUANTIDADE_GEOCODIFICACAO { get; set; }
	}
}
