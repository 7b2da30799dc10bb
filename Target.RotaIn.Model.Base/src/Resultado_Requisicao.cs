/*
 * Two-way request outcome; members take the implicit values 0 and 1.
 */
namespace Target.RotaIn.Model.Base
{
    public enum Resultado_Requisicao
    {
        SUCESSO,

        FALHOU
    }
}
