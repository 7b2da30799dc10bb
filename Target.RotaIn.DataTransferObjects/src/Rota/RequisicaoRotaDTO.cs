/*
 * Carries a route request. It records who made it, from which workstation and when, along with the
 * company and route number and the route type, road type and toll options. It also holds the cost
 * per kilometre, the ideal cost percentage and whether to optimise. The origin and destination,
 * the stops, the order total and the planned departure complete it. It is data only, with a row
 * version and a replication time alongside.
 */
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.CategoriaPedagio;
using Target.RotaIn.WebService.DataTransferObjects;
using Target.RotaIn.DataTransferObjects.TipoVia;
using Target.RotaIn.DataTransferObjects.PontoParada;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace Target.RotaIn.DataTransferObjects.Rota
{
   [DataContract()]
   public class RequisicaoRotaDTO
   {
      [DataMember()]
      public int ID_TIPO_REQUISICAO { get; set; }
      
      [DataMember()]
      public string ROWID_REQUISICAO_ROTA { get; set; }
      
      [DataMember()]
      public byte[] ROW_VERSION { get; set; }
      
      [DataMember()]
      public string URL { get; set; }
      
      /// <summary>
      /// A non-nullable DateTime, so an unset value is DateTime.MinValue, whereas replication time
      /// and departure forecast can be null.
      /// </summary>
      [DataMember()]
      public DateTime DATA_HORA { get; set; }
      
      [DataMember()]
      public string USUARIO { get; set; }
      
      [DataMember()]
      public string ESTACAO_TRABALHO { get; set; }
      
      [DataMember()]
      public int CODIGO_EMPRESA { get; set; }
      
      [DataMember()]
      public int NUMERO_ROTEIRO { get; set; }
      
      [DataMember()]
      public TipoRotaDTO TIPO_ROTA { get; set; }
      
      [DataMember()]
      public TipoViaDTO TIPO_VIA { get; set; }
      
      [DataMember()]
      public CategoriaPedagioDTO CATEGORIA_PEDAGIO { get; set; }
      
      /// <summary>
      /// Held as double, while the other money and percentage fields here are decimal.
      /// </summary>
      [DataMember()]
      public double CUSTO_KM { get; set; }
      
      [DataMember()]
      public decimal PERCENTUAL_CUSTO_IDEAL { get; set; }
      
      [DataMember()]
      public string SITUACAO_DESCRICAO { get; set; }
      
      [DataMember()]
      public bool OTIMIZAR { get; set; }

      [DataMember()]
      public DateTime? DATA_HORA_REPLICACAO { get; set; }

      [DataMember()]
      public EnderecoDTO ENDERECO_ORIGEM { get; set; }

      [DataMember()]
      public EnderecoDTO ENDERECO_DESTINO { get; set; }

      [DataMember()]
      public List<PontoParadaDTO> PONTOS_PARADAS { get; set; }

      [DataMember()]
      public decimal VALOR_TOTAL_PEDIDOS { get; set; }

      [DataMember()]
      public System.DateTime? PREVISAO_SAIDA_VEICULO { get; set; }

      [DataMember()]
      public string PREVISAO_SAIDA_VEICULO_DESCRICAO { get; set; }
      
      /// <summary>
      /// Leaves every member at its default, so PONTOS_PARADAS stays null until assigned;
      /// DataContractSerializer does not run this constructor when deserializing.
      /// </summary>
      public RequisicaoRotaDTO()
      {
      }
   }
}
