/*
 * Handles distributor records on top of the generic BaseBLL, backed by a DistribuidoraDAL. The
 * lookups by CNPJ and by ID each load the distributor, then fetch its server from ServidorBLL
 * through ID_SERVER and attach it as SERVIDOR. The panel methods query
 * DistribuidoraProdutoPainelBLL by example with panel product ID 3 and the distributor ID. Each
 * method logs any exception through LogHelper and rethrows it.
 */
using System;
using System.Collections.Generic;

using Target.RotaIn.DAL.TorneLin;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.BLL.TorneLin.Servidor;
using Target.RotaIn.Model.TorneLin.Servidor;
using Target.RotaIn.BLL.TorneLin.ProdutoPainel;
using Target.RotaIn.Model.TorneLin.ProdutoPainel;
using Target.RotaIn.BLL.TorneLin.Usuario;
using Target.RotaIn.Model.TorneLin.Usuario;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.BLL.TorneLin.Distribuidora
{
    public class DistribuidoraBLL : BaseBLL<DistribuidoraTO>
    {
        public DistribuidoraBLL() : base(new DistribuidoraDAL()) { }

        public DistribuidoraTO ObterDistribuidoraPeloCNPJEmpresa(string cnpj)
        {
            try
            {
                var servidorBLL = new ServidorBLL();
                // The cast works only because the constructor handed the base class a
                // DistribuidoraDAL. If no distributor matches and this returns null, reading
                // ID_SERVER on the next line throws, and the catch logs it.
                DistribuidoraTO result = (this.IBaseDA as DistribuidoraDAL).ObterDistribuidoraPeloCNPJEmpresa(cnpj);
                ServidorTO servidor = servidorBLL.ObterPeloID(result.ID_SERVER);
                result.SERVIDOR = servidor;
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public DistribuidoraTO ObterDistribuidoraPeloID(int id)
        {
            try
            {
                var servidorBLL = new ServidorBLL();

                // Only ID is set on the example, so the base lookup matches on that one field.
                DistribuidoraTO result = this.ObterUnicoPeloExemplo(new DistribuidoraTO { ID = id }, "EMPRESAS");
                ServidorTO servidor = servidorBLL.ObterPeloID(result.ID_SERVER);
                result.SERVIDOR = servidor;
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public int ObterQuantidadeLimiteConsumo(int id)
        {
            try
            {
                var bllDistribuidoraProdutoPainel = new DistribuidoraProdutoPainelBLL();
                // Uses the same product ID 3 and distributor pair as
                // ObterDistrbuidoraProdutoPainel, but without its not-found check.
                DistribuidoraProdutoPainelTO result = bllDistribuidoraProdutoPainel.ObterUnicoPeloExemplo(new DistribuidoraProdutoPainelTO { PRODUTO_PAINEL_ID = 3, DISTRIBUIDORA_ID = id });
                // A null licence quantity comes back as 0, so a caller cannot tell "unset" from
                // "zero".
                return result.QUANTIADE_LICENCA.GetValueOrDefault();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public DistribuidoraProdutoPainelTO ObterDistrbuidoraProdutoPainel(DistribuidoraTO distribuidora)
        {
            try
            {
                var distribuidoraProdutoPainelBLL = new DistribuidoraProdutoPainelBLL();
                DistribuidoraProdutoPainelTO distribuidora_produto_painel = distribuidoraProdutoPainelBLL.ObterUnicoPeloExemplo(new DistribuidoraProdutoPainelTO { DISTRIBUIDORA_ID = distribuidora.ID, PRODUTO_PAINEL_ID = 3 });
                // Both null and an entity with ID 0 count as not found, and the error message
                // carries the distributor ID.
                if (distribuidora_produto_painel == null || distribuidora_produto_painel.ID == 0)
                    throw new Exception(string.Format("Produto Painel não encontrado na distribuidora ID: {0}", distribuidora.ID));
                return distribuidora_produto_painel;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
        public DistribuidoraProdutoPainelTO AtualizarProdutoPainel(DistribuidoraProdutoPainelTO distribuidora_produto_painel)
        {
            try
            {
                var bllUsuario = new UsuarioBLL();
                // Throws if the system user is missing, so nothing is saved without an author.
                UsuarioTO usuario = bllUsuario.ObterUsuarioRotaPlan();
                distribuidora_produto_painel.USUARIO_ID_ULT_ALTERACAO = usuario.ID;
                distribuidora_produto_painel.DATA_ULT_ALTERACAO = DateTime.Now;
                // The U status tells Salvar to treat the record as an update, not an insert.
                distribuidora_produto_painel.STATUS_ENTIDADE = StatusModel.U;
                var bll = new DistribuidoraProdutoPainelBLL();
                // Novo must run before data is assigned and Salvar is called, because Salvar
                // writes whatever the current transaction holds.
                bll.Novo();
                bll.TransacaoCorrente.data = distribuidora_produto_painel;
                bll.Salvar();
                // Returns the same instance it was given, now stamped with user, time and status.
                return distribuidora_produto_painel;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
    }
}
