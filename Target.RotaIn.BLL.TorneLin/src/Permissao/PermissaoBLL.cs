/*
 * Business layer for permissions on BaseBLL with a PermissaoDAL. Its one extra method skips that
 * DAL and hands the screen lookup to a new TelaPermissaoPerfilBLL, logging and rethrowing any
 * failure.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.Model.TorneLin.Permissao;
using Target.RotaIn.Model.TorneLin.Tela;
using Target.RotaIn.DAL.TorneLin.Permissao;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.BLL.TorneLin.Permissao
{
    public class PermissaoBLL : BaseBLL<PermissaoTO>
    {
        public PermissaoBLL() : base(new PermissaoDAL()) { }
        public List<TelaTO> ObterTelasPermitidas(int Id_Perfil, int Id_Tipo_Uso)
        {
            try
            {
                TelaPermissaoPerfilBLL tpf = new TelaPermissaoPerfilBLL();
                // Arguments pass through unchanged, profile first and usage type second.
                return tpf.ObterTelasPermitidas(Id_Perfil, Id_Tipo_Uso);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
    }
}
