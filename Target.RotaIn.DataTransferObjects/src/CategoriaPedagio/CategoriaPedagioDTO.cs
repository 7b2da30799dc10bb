/*
 * Carries a toll category's code and description as two plain strings, with no serialization
 * attributes.
 */
using Target.RotaIn.DataTransferObjects.Endereco;

namespace Target.RotaIn.DataTransferObjects.CategoriaPedagio
{
   public class CategoriaPedagioDTO
   {
      #region Propriedades
      public string CODIGO { get; set; }
      
      public string DESCRICAO { get; set; }
      
      #endregion
   }
}
