/*
 * Gives DataCenter access to PercursoRotaTO rows and adds no example filtering of its own.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.PercursoRota;

namespace Target.RotaIn.DAL.DataCenter.PercursoRota
{
    public class PercursoRotaDAL : BaseDAL<PercursoRotaTO>
    {
        public PercursoRotaDAL() : base(TipoContexto.DataCenter) { }

        /// <summary>
        /// Returns the filter unchanged, so no field of the example narrows the query.
        /// </summary>
        protected override Expression<Func<PercursoRotaTO, bool>> getWhere(Expression<Func<PercursoRotaTO, bool>> whereClause, PercursoRotaTO Exemplo)
        {
            return whereClause;
        }
    }
}
