/*
 * Holds a region's code, description, HTML color and optional ideal cost percentage, plus a
 * row-version byte array.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Regiao
{
   [DataContract()]
   public class RegiaoDTO
   {
      #region Propriedades
      [DataMember()]
      public string CODIGO { get; set; }
      
      [DataMember()]
      public string DESCRICAO { get; set; }
      
      [DataMember()]
      public string COR_HTML { get; set; }
      
      /// <summary>
      /// Nullable here, unlike the non-nullable ideal percentage on route requests and response
      /// items.
      /// </summary>
      [DataMember()]
      public decimal? PERCENTUAL_CUSTO_IDEAL { get; set; }
      
      [DataMember()]
      public byte[] ROW_VERSION { get; set; }

      #endregion
   }
}
