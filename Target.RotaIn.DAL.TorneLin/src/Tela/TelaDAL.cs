using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Model.TorneLin.Tela;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.DAL.TorneLin.Tela
{
    /// <summary>
    /// DAL específica das telas
    /// </summary>
    public class TelaDAL : BaseDAL<TelaTO>
    {

        /// <summary>
        /// Construtor que seta o contexto a ser usado em tempo de execução
        /// </summary>
        public TelaDAL()
            : base(TipoContexto.Target)
        {
        }

        protected override Expression<Func<TelaTO, bool>> getWhere(Expression<Func<TelaTO, bool>> whereClause, TelaTO Exemplo)
        {
            return whereClause;
        }
    }
}
