/*
 * Describes one stop on a route. It holds the customer, the region and address, and the orders
 * delivered there with their value, count, volumes, weights and cubage. It also holds the owning
 * route request and a status. No member computes or checks anything, so callers must fill it in
 * and keep the fields consistent.
 */
using Target.RotaIn.DataTransferObjects.Endereco;
using System.Runtime.Serialization;
using Target.RotaIn.DataTransferObjects.Rota;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.Situacao;

namespace Target.RotaIn.DataTransferObjects.PontoParada
{
   [DataContract()]
   public class PontoParadaDTO
   {
      #region Propriedades

      [DataMember()]
      public string ROWID_PONTO_PARADA {get; set; }

      [DataMember()]
      public int CODIGO_CLIENTE { get; set; }

      [DataMember()]
      public string RAZAO_SOCIAL_CLIENTE { get; set; }

      [DataMember()]
      public string NOME_FANTASIA_CLIENTE { get; set; }

      [DataMember()]
      public string CODIGO_REGIAO { get; set; }

      [DataMember()]
      public string COR_HTML_REGIAO { get; set; }

      [DataMember()]
      public EnderecoDTO ENDERECO { get; set; }

      [DataMember()]
      public List<PedidoDTO> PEDIDOS { get; set; }

      /// <summary>
      /// These totals are stored apart from PEDIDOS and nothing here derives them, so they can
      /// disagree with the list.
      /// </summary>
      [DataMember()]
      public decimal VALOR_PEDIDOS { get; set; }

      [DataMember()]
      public int QTD_PEDIDOS { get; set; }

      [DataMember()]
      public int QTD_VOLUMES { get; set; }

      [DataMember()]
      public decimal PESO_BRUTO_TOTAL { get; set; }

      [DataMember()]
      public decimal PESO_LIQUIDO_TOTAL { get; set; }

      [DataMember()]
      public decimal CUBAGEM_TOTAL { get; set; }

      /// <summary>
      /// Points back to a request whose PONTOS_PARADAS list can hold this stop, so the objects can
      /// form a cycle.
      /// </summary>
      [DataMember()]
      public RequisicaoRotaDTO REQUISICAO_ROTA { get; set; }

      [DataMember()]
      public SituacaoDTO SITUACAO { get; set; }

      [DataMember()]
      public string IDENTIFICADOR { get; set; }
      #endregion
   }
}
