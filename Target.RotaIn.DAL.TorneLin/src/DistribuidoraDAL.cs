using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.TorneLin.Distribuidora;

namespace Target.RotaIn.DAL.TorneLin
{
    public class DistribuidoraDAL : BaseDAL<DistribuidoraTO>
    {

        public DistribuidoraDAL()
            : base(TipoContexto.Target)
        {
        }

        /// <summary>
        /// Filters by the example's fields through getWhere and returns at most 1000 rows, always
        /// loading EMPRESAS.
        /// </summary>
        public override List<DistribuidoraTO> ObterPeloExemplo(DistribuidoraTO Exemplo, params string[] Includes)
        {
            Expression<Func<DistribuidoraTO, bool>> exps = PredicateBuilder.True<DistribuidoraTO>();
            exps = getWhere(exps, Exemplo);

            return base.ExecutarSelectEF(exps, 1000, "EMPRESAS");
        }


        //MÉTODOS DAQUI PARA BAIXO NÃO ESTÃO CONTIDOS NA BASEDAL.
        /// <summary>
        /// Método para obter distribuidora pelo CNPJ da empresa do mesmo grupo.
        /// </summary>
        /// <param name="cnpj">Cnpj da empresa</param>
        /// <returns>Distribuidora encontrada, com o servidor</returns>
        public DistribuidoraTO ObterDistribuidoraPeloCNPJEmpresa(string cnpj) {
            try
            {
                // There are two lookups: the company CNPJ gives the distributor ID, then the
                // distributor is read by that ID with SERVIDOR loaded.
                DistribuidoraEmpresaDAL dalDistribuidoraEmpresa = new DistribuidoraEmpresaDAL();

                //Obtém o ID da distribuidora pelo cnpj da empresa do mesmo grupo.
                DistribuidoraEmpresaTO distEmp = dalDistribuidoraEmpresa.ObterUnicoPeloExemplo(new DistribuidoraEmpresaTO() { CNPJ = cnpj });

                // An unknown CNPJ throws an exception with the CNPJ in its message instead of
                // returning null.
                if (distEmp == null)
                    throw new Exception(string.Format("Não encontrado distribuidora com o CNPJ: {0}", cnpj));

                DistribuidoraDAL dalDistribuidora = this;

                DistribuidoraTO dist = dalDistribuidora.ObterUnicoPeloExemplo(new DistribuidoraTO(){ ID = distEmp.ID_DISTRIBUIDORA}, "SERVIDOR");

                return dist;
                
            }
            catch (Exception ex)
            {

                // Every failure, including the not-found case above, is logged before being
                // rethrown.
                Helpers.Log.LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Distribuidoras do filtro que utilizam o produto RotaPlan (produto painel 3).
        /// </summary>
        public List<DistribuidoraTO> ObterDistribuidorasComRotaPlan(DistribuidoraTO filtro)
        {
            List<int> ids = new ProdutoPainel.DistribuidoraProdutoPainelDAL().ObterIDDistrbuidoraUtilizaRotaPLan();
            return ObterPeloExemplo(filtro ?? new DistribuidoraTO()).FindAll(x => ids.Contains(x.ID));
        }

        protected override Expression<Func<DistribuidoraTO, bool>> getWhere(Expression<Func<DistribuidoraTO, bool>> whereClause, DistribuidoraTO Exemplo)
        {
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            return whereClause;
        }
    }
}
