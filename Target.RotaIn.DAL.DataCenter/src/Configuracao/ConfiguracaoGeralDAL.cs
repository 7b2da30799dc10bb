/*
 * Narrows general-settings queries made through the base class in the DataCenter context. getWhere
 * is the only custom logic here.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Configuracao;

namespace Target.RotaIn.DAL.DataCenter.Configuracao
{
    /// <summary>
    /// General settings with only the generic base operations.
    /// </summary>
    public class ConfiguracaoGeralDAL : BaseDAL<ConfiguracaoGeralTO>
    {
        public ConfiguracaoGeralDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<ConfiguracaoGeralTO, bool>> getWhere(Expression<Func<ConfiguracaoGeralTO, bool>> whereClause, ConfiguracaoGeralTO Exemplo)
        {
            // A null or empty NOME adds no filter, so a blank example leaves the clause as it came
            // in.
            if (!string.IsNullOrEmpty(Exemplo.NOME))
                whereClause = whereClause.And(x => x.NOME == Exemplo.NOME);
            return whereClause;
        }
    }
}
