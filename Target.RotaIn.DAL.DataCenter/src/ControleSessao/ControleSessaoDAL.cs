/*
 * Supplies filters for session-control queries made through the base class in the DataCenter
 * context. It matches on any of three example fields that are set.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.ControleSessao;

namespace Target.RotaIn.DAL.DataCenter.ControleSessao
{
    /// <summary>
    /// Session control records with only the generic base operations.
    /// </summary>
    public class ControleSessaoDAL : BaseDAL<ControleSessaoTO>
    {
        public ControleSessaoDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<ControleSessaoTO, bool>> getWhere(Expression<Func<ControleSessaoTO, bool>> whereClause, ControleSessaoTO Exemplo)
        {
            // Each set field adds one equality test, joined with And. ATIVA filters only when it
            // has a value, so false still selects inactive sessions.
            if (Exemplo.ATIVA.HasValue)
                whereClause = whereClause.And(x => x.ATIVA == Exemplo.ATIVA);
            if (!string.IsNullOrEmpty(Exemplo.TELA))
                whereClause = whereClause.And(x => x.TELA == Exemplo.TELA);
            if (!string.IsNullOrEmpty(Exemplo.IDENTIFICADOR))
                whereClause = whereClause.And(x => x.IDENTIFICADOR == Exemplo.IDENTIFICADOR);
            return whereClause;
        }
    }
}
