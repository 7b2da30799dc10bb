/*
 * Data access for user records on the Target context: example queries filter by email, and a token
 * is sent to a scalar database function whose string result is returned.
 */
using LinqKit;
using System;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Usuario;

namespace Target.RotaIn.DAL.TorneLin.Usuario
{
    public class UsuarioDAL : BaseDAL<UsuarioTO>
    {

        public UsuarioDAL()
            : base(TipoContexto.Target)
        {
        }


        public string DecrypterTokenAcesso(string token)
        {
            try
            {
                // Sets the helper's shared context to the central database before the query runs.
                SqlServerHelper._CONTEXTO = CONTEXTO.Target;
                // Null becomes an empty token, and single quotes are doubled so the token stays
                // one SQL literal; for example, ab'c is sent as 'ab''c'.
                return SqlServerHelper.executeScalar<string>(string.Format(" Select dbo.ufnRotaPlanDecryptString('{0}')", (token ?? string.Empty).Replace("'", "''")));
            }
            catch (Exception ex)
            {

                // Any failure yields an empty string, which callers cannot tell apart from an
                // empty result.
                return string.Empty;
            }
            
        }

        protected override Expression<Func<UsuarioTO, bool>> getWhere(Expression<Func<UsuarioTO, bool>> whereClause, UsuarioTO Exemplo)
        {
            // A null or empty EMAIL leaves the query unfiltered.
            if (!string.IsNullOrEmpty(Exemplo.EMAIL))
                whereClause = whereClause.And(x => x.EMAIL == Exemplo.EMAIL);
            return whereClause;
        }
    }
}
