/*
 * By-example queries are narrowed on NOME_PRACA, LATITUDE and LONGITUDE, each joined with And only
 * when the example sets it.
 */
using System;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data.Common;
using LinqKit;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Pedagio;

namespace Target.RotaIn.DAL.DataCenter.Pedagio
{
    /// <summary>
    /// Data access for PedagioTO, bound to the DataCenter context, with no queries beyond those of
    /// BaseDAL.
    /// </summary>
    public class PedagioDAL : BaseDAL<PedagioTO>
    {
        public PedagioDAL()
            : base(TipoContexto.DataCenter)
        { }

        protected override Expression<Func<PedagioTO, bool>> getWhere(Expression<Func<PedagioTO, bool>> whereClause, PedagioTO Exemplo)
        {
            if (!string.IsNullOrEmpty(Exemplo.NOME_PRACA))
                whereClause = whereClause.And(x => x.NOME_PRACA == Exemplo.NOME_PRACA);
            // Zero means unset, so a row at exactly 0 cannot be selected by coordinate. For
            // example, LATITUDE 0 and LONGITUDE -46.6 filter on longitude alone.
            if (Exemplo.LATITUDE != 0)
                whereClause = whereClause.And(x => x.LATITUDE == Exemplo.LATITUDE);
            if (Exemplo.LONGITUDE != 0)
                whereClause = whereClause.And(x => x.LONGITUDE == Exemplo.LONGITUDE);
            return whereClause;
        }
    }
}
