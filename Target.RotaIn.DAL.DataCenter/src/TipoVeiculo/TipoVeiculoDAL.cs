/*
 * Reads vehicle types in the DataCenter context and returns the newest RowVersion of the vehicle
 * type table as a marker string.
 */
using System.Linq.Expressions;
using System;
using System.Data.SqlClient;
using System.Data.Common;
using LinqKit;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;

namespace Target.RotaIn.DAL.DataCenter.TipoVeiculo
{
    public class TipoVeiculoDAL : BaseDAL<TipoVeiculoTO>
    {
        #region Construtor
        public TipoVeiculoDAL()
            : base(TipoContexto.DataCenter)
        { }
        #endregion

        public string ObterUltimoRowVersion()
        {
            try
            {
                // CONVERT style 1 renders the binary as a 0x-prefixed hex string, the form the
                // sync queries parse back with CONVERT(BINARY(8), ..., 1). MAX over an empty table
                // yields NULL.
                string sql = @" SELECT CONVERT(VARCHAR,max(A.RowVersion),1) as RowID
                                FROM   TGTROTA_TipoVeiculo A ";

                return ExecutarScalar<string>(sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<TipoVeiculoTO, bool>> getWhere(Expression<Func<TipoVeiculoTO, bool>> whereClause, TipoVeiculoTO Exemplo)
        {
            // An ID of 0 adds no condition, leaving the clause as passed in.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            return whereClause;
        }
    }
}
