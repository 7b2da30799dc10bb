/*
 * Holds one point's longitude and latitude as nullable decimals, so an unknown coordinate stays
 * null rather than zero.
 */
using System.Runtime.Serialization;

namespace Target.RotaIn.DataTransferObjects.Endereco
{
   [DataContract()]
   public class CoordenadasDTO
   {
      #region Propriedades

      [DataMember()]
      public decimal? LONGITUDE { get; set; }

      [DataMember()]
      public decimal? LATITUDE { get; set; }

      #endregion
   }
}
