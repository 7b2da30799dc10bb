using System;
using LinqKit;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Permissao;
using Target.RotaIn.Model.TorneLin.Tela;

namespace Target.RotaIn.DAL.TorneLin.Permissao
{
    public class TelaPermissaoPerfilDAL : BaseDAL<TelaPermissaoPerfilTO>
    {
        public TelaPermissaoPerfilDAL()
            : base(TipoContexto.Target)
        {
        }

        /// <summary>
        /// Obtém as telas que o perfil pode acessar, desde que seja do tipo de uso informado.
        /// </summary>
        /// <param name="Id_Perfil">Id do perfil irá obter as telas permitidas</param>
        /// <param name="Id_Tipo_Uso">Id do tipo de uso Android, Desktop ou Ambos</param>
        public List<TelaTO> ObterTelasPermitidas(int Id_Perfil, int Id_Tipo_Uso) {

            // Only ID_PERFIL is set, so the example matches every permission row of the profile.
            TelaPermissaoPerfilTO Exemplo = new TelaPermissaoPerfilTO();
            Exemplo.ID_PERFIL = Id_Perfil;

            // PERMISSAO_TELA and its TELA are both loaded because the filter below reads them in
            // memory.
            List<TelaPermissaoPerfilTO> registros = this.ObterPeloExemplo(Exemplo, "PERMISSAO_TELA", "PERMISSAO_TELA.TELA").Distinct().ToList();

                
            // Screens with ID_TIPO_USO 0 pass for any requested use type, and inactive screens are
            // dropped. Distinct removes screens reached through more than one permission.
            return registros.Where(x => (x.PERMISSAO_TELA.TELA.ID_TIPO_USO == Id_Tipo_Uso || x.PERMISSAO_TELA.TELA.ID_TIPO_USO == 0) && x.PERMISSAO_TELA.TELA.ATIVO).Select(x => x.PERMISSAO_TELA.TELA).Distinct().ToList();
        }

        protected override Expression<Func<TelaPermissaoPerfilTO, bool>> getWhere(Expression<Func<TelaPermissaoPerfilTO, bool>> whereClause, TelaPermissaoPerfilTO Exemplo)
        {
            if (Exemplo.ID_PERFIL != 0)
                whereClause = whereClause.And(x => x.ID_PERFIL == Exemplo.ID_PERFIL);
            return whereClause;
        }
    }
}
