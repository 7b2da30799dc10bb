/*
 * Finds the next coordinate response to sync after a RowVersion marker and loads it by its row id.
 * ObterRespostaPendenteSinc runs a raw query for the row id, then fetches the full record through
 * ObterUnicoPeloExemplo, with the filter built by getWhere.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.DAL.DataCenter.Endereco
{
    public class RespostaCoordenadaDAL : BaseDAL<RespostaCoordenadaTO>
    {
        public RespostaCoordenadaDAL()
            : base(TipoContexto.DataCenter)
        { }

        public RespostaCoordenadaTO ObterRespostaPendenteSinc(String ultimo_row_version)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(@" Select top 1 a.RowIdRespostaCoordenada
                               From   TGTROTA_RespostaCoordenada a
                               Where  a.RowIdRequisicaoCoordenada is not null ");

                // An empty or null marker drops the RowVersion filter, so the oldest response that
                // has a requisition is picked; CONVERT style 1 expects a 0x-prefixed hex string
                // such as 0x00000000000007D1.
                if (!String.IsNullOrEmpty(ultimo_row_version))
                {
                    sql.Append(" And a.RowVersion > CONVERT(BINARY(8), @UltimoRowVersion, 1)");
                }
                sql.Append(" Order By a.RowVersion");

                // Top 1 with ascending RowVersion yields the single next row past the marker. The
                // parameter is always sent, so a null marker becomes an empty string.
                Guid? rowid_resposta_coordenada = ExecutarSelectSQL<Guid?>(sql.ToString(), new SqlParameter("@UltimoRowVersion", ultimo_row_version ?? string.Empty)).FirstOrDefault();

                if (rowid_resposta_coordenada.HasValue)
                {
                    return ObterUnicoPeloExemplo(new RespostaCoordenadaTO() { ROWID_RESPOSTA_COORDENADA = rowid_resposta_coordenada });
                }

                return null;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw;
            }
        }

        protected override Expression<Func<RespostaCoordenadaTO, bool>> getWhere(Expression<Func<RespostaCoordenadaTO, bool>> whereClause, RespostaCoordenadaTO Exemplo)
        {
            // Only a filled row id adds a condition; otherwise the incoming clause is returned
            // unchanged.
            if (Exemplo.ROWID_RESPOSTA_COORDENADA.HasValue)
                whereClause = whereClause.And(x => x.ROWID_RESPOSTA_COORDENADA == Exemplo.ROWID_RESPOSTA_COORDENADA);
            return whereClause;
        }
    }
}
