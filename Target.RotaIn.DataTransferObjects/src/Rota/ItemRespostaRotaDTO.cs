/*
 * Represents one ordered entry of a route answer. It carries the position, distance, cost and cost
 * percentages, travel time and coordinates, with text on where the coordinates came from. It also
 * carries receiving hours and links to the stop and to the whole answer. Members carry no Order,
 * so DataContractSerializer writes them alphabetically rather than in declared order.
 */
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.HorarioRecebimento;
using Target.RotaIn.DataTransferObjects.PontoParada;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Rota
{
   [DataContract()]
   public class ItemRespostaRotaDTO
   {
      [DataMember()]
      public int ORDEM { get; set; }

      [DataMember()]
      public decimal DISTANCIA { get; set; }

      [DataMember()]
      public decimal CUSTO { get; set; }

      [DataMember()]
      public decimal PERCENTUAL_CUSTO { get; set; }
      
      [DataMember()]
      public decimal PERCENTUAL_CUSTO_SOBRE_VENDA { get; set; }
      
      [DataMember()]
      public decimal VALOR_PEDIDOS { get; set; }
      
      /// <summary>
      /// Time is carried twice, as display text and as seconds in TEMPO_SEGUNDOS, and nothing here
      /// keeps the two in step.
      /// </summary>
      [DataMember()]
      public string TEMPO { get; set; }

      [DataMember()]
      public decimal TEMPO_SEGUNDOS { get; set; }

      /// <summary>
      /// Non-nullable, so an entry without coordinates serializes as 0 rather than null as in
      /// CoordenadasDTO.
      /// </summary>
      [DataMember()]
      public decimal LONGITUDE { get; set; }
      
      [DataMember()]
      public decimal LATITUDE { get; set; }
      
      [DataMember()]
      public string ORIGEM_COORDENADAS_DESCRICAO { get; set; }
      
      [DataMember()]
      public string FONTE_COORDENADAS_DESCRICAO { get; set; }
      
      [DataMember()]
      public string AGENTE_COORDENADAS_DESCRICAO { get; set; }

      /// <summary>
      /// The stop's id sits beside the PONTO_PARADA object, and either may be set without the
      /// other.
      /// </summary>
      [DataMember()]
      public string ROWID_PONTO_PARADA { get; set; }
      
      [DataMember()]
      public PontoParadaDTO PONTO_PARADA { get; set; }

      [DataMember()]
      public RespostaRotaDTO RESPOSTA_ROTA { get; set; }

      [DataMember()]
      public List<HorarioRecebimentoDTO> HORARIOS_RECEBIMENTO { get; set; }

      [DataMember()]
      public decimal PERCENTUAL_CUSTO_IDEAL { get; set; }
   }
}
