/*
 * Enumerates product panels with fixed numeric codes 1 and 3, and no member has the value 2.
 */
namespace Target.RotaIn.Model.TorneLin.ProdutoPainel
{
    /// <summary>
    /// The default value 0 matches no member, so an unset field of this type holds an undefined
    /// panel.
    /// </summary>
    public enum ProdutoPainel_Enum
    {
        MOB = 1,
        ROTA_PLAN = 3
    }
}
