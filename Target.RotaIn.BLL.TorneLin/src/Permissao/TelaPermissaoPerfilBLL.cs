/*
 * Reads which screens and permissions a profile holds. ObterTelasPermitidas hands off to the
 * TelaPermissaoPerfilDAL given to the base class. ObterPermissoesTela builds its own SQL joining
 * the profile, screen-permission and permission tables, and reads the rows through
 * SqlServerHelper. Because that helper's context is static, the context set here stays in place
 * after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.Model.TorneLin.Permissao;
using Target.RotaIn.Model.TorneLin.Tela;
using Target.RotaIn.DAL.TorneLin.Permissao;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;
using System.Data.SqlClient;
namespace Target.RotaIn.BLL.TorneLin.Permissao

{
    public class TelaPermissaoPerfilBLL : BaseBLL<TelaPermissaoPerfilTO>
    {
        public TelaPermissaoPerfilBLL() : base(new TelaPermissaoPerfilDAL()) { }
        public List<TelaTO> ObterTelasPermitidas(int Id_Perfil, int Id_Tipo_Uso)
        {
            return (this.IBaseDA as TelaPermissaoPerfilDAL).ObterTelasPermitidas(Id_Perfil, Id_Tipo_Uso);
        }
        public List<PermissaoTO> ObterPermissoesTela(int id_tela, int id_perfil)
        {
            // Points the shared SQL helper at the central database, which holds these tables,
            // before the query runs, since the helper reads this static value.
            var retorno = new List<PermissaoTO>(); SqlServerHelper._CONTEXTO = CONTEXTO.Target;
            // Both IDs are ints, so Format inserts plain digits. The profile fills {0} and the
            // screen fills {1}, the reverse of the parameter order; for example, id_tela 7 and
            // id_perfil 2 give IDPerfil = 2 and IDTela = 7.
            var Query = string.Format(@"
	        select pm.IDPermissao, pm.PermissaoDesc
	        from TelaPermissaoPerfil tpf
	        inner join Perfil p on p.IDPerfil = tpf.IDPerfil
	        inner join TelaPermissao tp on tp.IDPermissaoTela = tpf.IDPermissaoTela
	        inner join Permissao pm on pm.IDPermissao = tp.IDPermissao
	        where p.IDPerfil = {0}
	        and	 tp.IDTela = {1}", id_perfil, id_tela);
            // Disposing the reader closes its connection too.
            using (var Reader = SqlServerHelper.executeReader(Query))
            {
                // Each row becomes one PermissaoTO; when no rows match, the method returns an
                // empty list, not null.
                while (Reader.Read())
                {
                    // A NULL description becomes an empty string, but a NULL IDPermissao would
                    // make Convert.ToInt32 throw.
                    retorno.Add(new PermissaoTO
                    {
                        ID = Convert.ToInt32(Reader["IDPermissao"]),
                        DESCRICAO = Convert.ToString(Reader["PermissaoDesc"] != DBNull.Value ? Reader["PermissaoDesc"] : "")
                    });
                }
            }
            return retorno;
        }
    }
}
