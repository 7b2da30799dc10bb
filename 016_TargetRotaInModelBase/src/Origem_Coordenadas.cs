namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Zero is RotaPlan, which an unset value also takes.
    /// </summary>
    public enum Origem_Coordenadas
    {
        RotaPlan = 0,
        Usuario = 1,
        Mob = 2,
    }
}
