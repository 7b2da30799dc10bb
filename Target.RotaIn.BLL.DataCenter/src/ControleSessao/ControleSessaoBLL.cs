/*
 * Tracks which screen sessions are active, identified by the pair of screen (TELA) and identifier.
 * Registering looks for an active row with that pair. If it finds one, it refreshes that row's
 * last-active time; otherwise it inserts the caller's object as a new active row. Both paths set
 * ATIVA to true, stamp ULTIMA_DATA_HORA_ATIVA with the current time and save through the base
 * class Novo, TransacaoCorrente and Salvar sequence. Errors are logged and rethrown.
 */
using System;

using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.BLL.Base;

using Target.RotaIn.Helpers;
using Target.RotaIn.Helpers.Log;

using Target.RotaIn.DAL.DataCenter.ControleSessao;
using Target.RotaIn.Model.DataCenter.ControleSessao;

namespace Target.RotaIn.BLL.DataCenter.ControleSessao
{
    public class ControleSessaoBLL : Target.RotaIn.BLL.Base.BaseBLL<Target.RotaIn.Model.DataCenter.ControleSessao.ControleSessaoTO>
    {
        public ControleSessaoBLL()
            : base(new ControleSessaoDAL())
        {
        }

        /// <summary>
        /// Registrar que uma sessa esta ativa
        /// </summary>
        /// <param name="controleSessaoTO"></param>
        public void RegistrarSessaoAtiva(ControleSessaoTO controleSessaoTO)
        {
            try
            {
                // The search example sets only ATIVA, TELA and IDENTIFICADOR, so inactive rows for
                // the same pair are ignored and a new row is created instead.
                Target.RotaIn.Model.DataCenter.ControleSessao.ControleSessaoTO controleSessaoDB = this.ObterUnicoPeloExemplo(new ControleSessaoTO() { ATIVA = true, TELA = controleSessaoTO.TELA, IDENTIFICADOR = controleSessaoTO.IDENTIFICADOR });
                if (controleSessaoDB != null && controleSessaoDB.ID > 0)
                {
                    // The stored row is updated, not the caller's object, so any other fields the
                    // caller set are not written on this path.
                    this.AtualizarControleSessao(controleSessaoDB);
                }
                else
                {
                    this.InserirControleSessao(controleSessaoTO);
                }
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Atualiza o controle sessão
        /// </summary>
        /// <param name="controleSessaoTO"></param>
        private void AtualizarControleSessao(ControleSessaoTO controleSessaoTO)
        {
            try
            {
                // Novo is called before the entity is assigned to TransacaoCorrente, the same
                // order used by every save in this class.
                Novo();

                controleSessaoTO.ULTIMA_DATA_HORA_ATIVA = DateTime.Now;
                controleSessaoTO.ATIVA = true;

                // Marked EDITADO for the existing row, where InserirControleSessao uses ADICIONADO.
                controleSessaoTO.STATUS_ENTIDADE = Target.RotaIn.Model.Base.StatusModel.EDITADO;

                TransacaoCorrente.data = controleSessaoTO;
                this.Salvar();
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Inseri controle sessão
        /// </summary>
        /// <param name="controleSessaoTO"></param>
        private void InserirControleSessao(ControleSessaoTO controleSessaoTO)
        {
            try
            {
                // The caller's object itself is modified and saved, so it comes back marked
                // active, timestamped and flagged ADICIONADO.
                controleSessaoTO.ULTIMA_DATA_HORA_ATIVA = DateTime.Now;
                controleSessaoTO.ATIVA = true;

                controleSessaoTO.STATUS_ENTIDADE = Target.RotaIn.Model.Base.StatusModel.ADICIONADO;

                Novo();

                TransacaoCorrente.data = controleSessaoTO;
                this.Salvar();
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }
    }
}
