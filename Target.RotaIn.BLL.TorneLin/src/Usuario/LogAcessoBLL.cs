/*
 * Saves access-log entries after cutting their text fields to fixed lengths. It then runs the base
 * Novo, set data, Salvar sequence with the entry marked as added.
 */
using Target.RotaIn.DAL.TorneLin.Usuario;
using Target.RotaIn.Model.TorneLin.Usuario;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;

namespace Target.RotaIn.BLL.TorneLin.Usuario
{
    public class LogAcessoBLL : BaseBLL<LogAcessoTO>
    {
        public LogAcessoBLL() : base(new LogAcessoDAL()) { }

        public void Inserir(LogAcessoTO Log_acesso)
        {
            // Caps URL and previous URL at 255 characters and browser at 50. For example, a
            // 300-character URL keeps its first 255, while a 40-character one is left unchanged. A
            // null field throws here.
            Log_acesso.URL = Log_acesso.URL.Substring(0, Log_acesso.URL.Length > 255 ? 255 : Log_acesso.URL.Length );
            Log_acesso.URL_ANTERIOR = Log_acesso.URL_ANTERIOR.Substring(0, Log_acesso.URL_ANTERIOR.Length > 255 ? 255 : Log_acesso.URL_ANTERIOR.Length);
            Log_acesso.NAVEGADOR = Log_acesso.NAVEGADOR.Substring(0, Log_acesso.NAVEGADOR.Length > 50 ? 50 : Log_acesso.NAVEGADOR.Length);
            // Novo must come before TransacaoCorrente.data is set, because Salvar then saves that
            // data.
            Novo();
            Log_acesso.STATUS_ENTIDADE = StatusModel.ADICIONADO;
            this.TransacaoCorrente.data = Log_acesso;
            Salvar();
        }
    }
}
