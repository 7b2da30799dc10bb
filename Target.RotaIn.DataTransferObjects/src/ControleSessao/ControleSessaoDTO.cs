/*
 * Data contract carrying three strings, TELA, USUARIO and IDENTIFICADOR, each serialized as a data
 * member.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.ControleSessao
{
	[DataContract]
	public class ControleSessaoDTO
	{
		[DataMember]
		public string TELA { get; set; }

		[DataMember]
		public string USUARIO { get; set; }

		[DataMember]
		public string IDENTIFICADOR { get; set; }
	}
}
