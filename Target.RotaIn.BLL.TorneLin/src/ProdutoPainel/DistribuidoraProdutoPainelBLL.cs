/*
 * Business layer for distributor–panel-product links on BaseBLL with a
 * DistribuidoraProdutoPainelDAL. DistribuidoraBLL uses its inherited by-example lookups and saves.
 * It also adds a DAL query that returns distributor IDs, logging and rethrowing failures.
 */
using System;
using System.Collections.Generic;

using Target.RotaIn.DAL.TorneLin.ProdutoPainel;
using Target.RotaIn.Model.TorneLin.ProdutoPainel;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.BLL.TorneLin.ProdutoPainel
{
    public class DistribuidoraProdutoPainelBLL: BaseBLL<DistribuidoraProdutoPainelTO>
    {
        public DistribuidoraProdutoPainelBLL() : base(new DistribuidoraProdutoPainelDAL()) { }

        public List<int> ObterIDDistrbuidoraUtilizaRotaPLan()
        {
            try
            {
                // The cast relies on the constructor having supplied this DAL type, and the list
                // is returned as the DAL builds it.
                var result = (this.IBaseDA as DistribuidoraProdutoPainelDAL).ObterIDDistrbuidoraUtilizaRotaPLan();
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
    }
}
