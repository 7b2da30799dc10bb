/*
 * Synchronizes region records, reads cost percentages and assigns display colors to regions.
 * AtualizarCadastros upserts each incoming region by CODIGO through SalvarRegiao and reports how
 * many succeeded. SalvarRegiao swallows failures, so one bad region does not stop the batch.
 * ObterCoresHtmlParaRegioes gives each distinct region code in an assembly request a color from a
 * fixed palette and writes it onto every stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.Model.DataCenter.Regiao;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.Regiao;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.BLL.DataCenter.Regiao
{
    public class RegiaoBLL : BaseBLL<RegiaoTO>
    {
        public RegiaoBLL()
            : base(new RegiaoDAL())
        {
        }

        public string ObterUltimoRowVersion()
        {
            return ((RegiaoDAL)IBaseDA).ObterUltimoRowVersion();

        }

        /// <summary>
        /// Counts the regions saved without error; for example, three regions where the second
        /// throws yield 2, and the error is only logged.
        /// </summary>
        public int AtualizarCadastros(List<RegiaoTO> listaRegiaoTO)
        {
            int result = 0;

            foreach (RegiaoTO Regiao in listaRegiaoTO)
            {
                if (SalvarRegiao(Regiao))
                    result++;
            }

            return result;
        }

        /// <summary>
        /// When a region with the same CODIGO exists, the stored record is given the incoming
        /// region through ObterDadosObjetoClone and is then saved as edited, so the stored identity
        /// is kept. Otherwise the incoming object is inserted. Returns false instead of throwing on
        /// any error.
        /// </summary>
        private bool SalvarRegiao(RegiaoTO regiao)
        {
            try
            {
                RegiaoTO RegiaoBanco = ObterUnicoPeloExemplo(new RegiaoTO() { CODIGO = regiao.CODIGO });

                if (RegiaoBanco == null)
                {
                    Novo();
                    regiao.STATUS_ENTIDADE = Model.Base.StatusModel.ADICIONADO;
                    TransacaoCorrente.data = regiao;
                    Salvar();
                }
                else
                {
                    RegiaoBanco.ObterDadosObjetoClone(regiao);
                    Novo();
                    RegiaoBanco.STATUS_ENTIDADE = Model.Base.StatusModel.EDITADO;
                    TransacaoCorrente.data = RegiaoBanco;
                    Salvar();
                }

                

                return true;
            }
            catch (Exception excp)
            {
                LogHelper.ErroLog(excp);
                return false;
            }
        }

        public decimal ObterPercentualCustoIdeal(List<Model.DataCenter.PontoParada.PontoParadaTO> pontos_parada)
        {
            return ((RegiaoDAL)IBaseDA).ObterPercentualCustoIdeal(pontos_parada);

        }

        public decimal ObterPercentualCustoIdeal(string codigo_regiao)
        {
            return ((RegiaoDAL)IBaseDA).ObterPercentualCustoIdeal(codigo_regiao);
        }

        /// <summary>
        /// Region codes are sorted and grouped so each distinct code takes the next palette color
        /// in order; for example, codes B, A, B give A red and B blue. Once all 23 palette colors
        /// are used, the remaining codes get black, as do stops with a null or empty code.
        /// </summary>
        public void ObterCoresHtmlParaRegioes(RequisicaoMontagemTO requisicaoTO)
        {
            Queue<string> cores_disponiveis = new Queue<string>(ObterListaCoresDisponiveis());

            List<string> lista_regioes = (from r in requisicaoTO.PONTOS_PARADAS
                                          orderby r.CODIGO_REGIAO
                                          group r by r.CODIGO_REGIAO into g
                                          select g.Key).ToList<string>();
            string cor_selecionada;
            Dictionary<string, string> lista_regiao_cores = new Dictionary<string, string>();

            foreach (string regiao in lista_regioes)
            {

                if (!String.IsNullOrEmpty(regiao))
                {
                    if (cores_disponiveis.Count > 0)
                    {
                        cor_selecionada = cores_disponiveis.Dequeue();
                        lista_regiao_cores.Add(regiao, cor_selecionada);
                    }
                    else
                    {
                        lista_regiao_cores.Add(regiao, "black");
                    }
                }
            }

            // Every non-empty code on a stop was added to the map above, so the lookup below finds
            // its color.
            List<KeyValuePair<string, string>> pares_regiao_cor = lista_regiao_cores.ToList();

            foreach (var item in requisicaoTO.PONTOS_PARADAS)
            {
                if (!String.IsNullOrEmpty(item.CODIGO_REGIAO))
                {
                    var founded = pares_regiao_cor.Find(x => x.Key == item.CODIGO_REGIAO);
                    item.COR_HTML_REGIAO = founded.Value;
                }
                else
                    item.COR_HTML_REGIAO = "black";
            }

        }

        /// <summary>
        /// Order matters here: colors are handed out front to back, so the first non-empty code in
        /// sorted order receives red.
        /// </summary>
        private List<string> ObterListaCoresDisponiveis()
        {


            List<string> cores_disponiveis = new List<string>();

            cores_disponiveis.Add("red");
            cores_disponiveis.Add("blue");
            cores_disponiveis.Add("lime");
            cores_disponiveis.Add("purple");
            cores_disponiveis.Add("navy");
            cores_disponiveis.Add("green");
            cores_disponiveis.Add("maroon");
            cores_disponiveis.Add("teal");
            cores_disponiveis.Add("orange");
            cores_disponiveis.Add("fuchsia");
            cores_disponiveis.Add("aqua");
            cores_disponiveis.Add("olive");
            cores_disponiveis.Add("yellow");
            cores_disponiveis.Add("tomato");
            cores_disponiveis.Add("silver");
            cores_disponiveis.Add("indigo");
            cores_disponiveis.Add("brown");
            cores_disponiveis.Add("gold");
            cores_disponiveis.Add("salmon");
            cores_disponiveis.Add("sienna");
            cores_disponiveis.Add("lightblue");
            cores_disponiveis.Add("khaki");
            cores_disponiveis.Add("violet");

            return cores_disponiveis;

        }




    }
}
