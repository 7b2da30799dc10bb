/*
 * Carries a screen action of type Acao_Tela together with a message and a user name.
 */
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.AcaoTela
{
    public class RedirecionarTelaTO
    {
        public Acao_Tela ACAO { get; set; }
        public string MENSAGEM { get; set; }

        public string USUARIO { get; set; }
    }
}
