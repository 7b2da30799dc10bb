/*
 * Request states numbered 0 to 7; same-named Situacao_Resposta members carry other numbers, so
 * never cast between them.
 */
namespace Target.RotaIn.Model.Base
{
    public enum Situacao_Requisicao
    {
        Pendente = 0,
        
        Sincronizar = 1,
        
        Aguardando = 2,
        
        Processando = 3,
        
        Falhou = 4,
        
        Sucesso = 5,
        
        Cancelada = 6,
        
        Tempo_Esgotado = 7,
    }
}
