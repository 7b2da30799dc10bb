/*
 * Reads links between distributors and panel products on the Target context. General queries go
 * through the base DAL, where getWhere turns each nonzero ID field of an example into an equality
 * condition. A separate method opens its own context to list the distributors flagged as using one
 * fixed panel product.
 */
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.ProdutoPainel;

namespace Target.RotaIn.DAL.TorneLin.ProdutoPainel
{
    /// <summary>
    /// Data access for the links between distributors and panel products, always on the TorneLin
    /// master context.
    /// </summary>
    public class DistribuidoraProdutoPainelDAL : BaseDAL<DistribuidoraProdutoPainelTO>
    {
        public DistribuidoraProdutoPainelDAL()
            : base(TipoContexto.Target)
        {
        }
        
        public List<int> ObterIDDistrbuidoraUtilizaRotaPLan() {
            try
            {
                int id_produto_painel = 3;

                // Opens and disposes its own context rather than the base DAL's, so the query must
                // be materialized inside this block.
                using (BaseContext ctx = DBContextFactory.CreateContext(TipoContexto.Target))
                {
                    IQueryable<int> resultado = (ctx as Base.Context.TargetContext).DistribuidoraProdutoPainel.Where(x => x.UTILIZA == true && x.PRODUTO_PAINEL_ID == id_produto_painel).Select(x => x.DISTRIBUIDORA_ID);
                    if (resultado != null)
                    {
                        // ToList runs the deferred query now, while the context is still open.
                        return resultado.ToList<int>();
                    }
                    return new List<int>();
                }
            }
            catch (Exception ex) {
                // Logs the failure and rethrows it, so callers still receive it.
                Helpers.Log.LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Each nonzero ID adds an equality condition, and zero means unfiltered. Example:
        /// DISTRIBUIDORA_ID 5 with PRODUTO_PAINEL_ID 0 matches every product link of distributor 5.
        /// </summary>
        protected override Expression<Func<DistribuidoraProdutoPainelTO, bool>> getWhere(Expression<Func<DistribuidoraProdutoPainelTO, bool>> whereClause, DistribuidoraProdutoPainelTO Exemplo)
        {
            if (Exemplo.DISTRIBUIDORA_ID != 0)
                whereClause = whereClause.And(x => x.DISTRIBUIDORA_ID == Exemplo.DISTRIBUIDORA_ID);
            if (Exemplo.PRODUTO_PAINEL_ID != 0)
                whereClause = whereClause.And(x => x.PRODUTO_PAINEL_ID == Exemplo.PRODUTO_PAINEL_ID);
            return whereClause;
        }
    }
}
