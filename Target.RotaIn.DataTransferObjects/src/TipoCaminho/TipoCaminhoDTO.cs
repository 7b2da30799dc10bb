/*
 * Data contract holding a CODIGO and DESCRICAO string pair, both serialized members.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.TipoCaminho
{
	[DataContract]
	public class TipoCaminhoDTO
	{
		[DataMember]
		public string CODIGO { get; set; }

		[DataMember]
		public string DESCRICAO { get; set; }
	}
}
