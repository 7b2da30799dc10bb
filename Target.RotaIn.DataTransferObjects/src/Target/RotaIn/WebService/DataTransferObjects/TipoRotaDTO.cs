/*
 * Holds a route type's code and description as plain, unannotated strings.
 */
namespace Target.RotaIn.WebService.DataTransferObjects
{
   public class TipoRotaDTO
   {
      #region Propriedades
      public string CODIGO { get; set; }
      
      public string DESCRICAO { get; set; }
      
      #endregion
   }
}
