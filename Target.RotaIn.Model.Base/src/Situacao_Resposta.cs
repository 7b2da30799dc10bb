/*
 * Response states numbered 0 to 4; Falhou is 2 here but 4 in requests.
 */
namespace Target.RotaIn.Model.Base
{
    public enum Situacao_Resposta
    {
        Pendente = 0,
        
        Aguardando = 1,
        
        Falhou = 2,
        
        Sucesso = 3,
        
        Cancelada = 4,        
    }
}
