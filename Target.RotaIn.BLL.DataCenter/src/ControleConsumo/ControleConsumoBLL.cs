/*
 * Records usage entries for routing, geocoding, navigation and route-assembly requests as
 * ControleConsumoTO rows. Each entry goes through Inserir, which runs the base class sequence:
 * Novo, then assigning TransacaoCorrente.data, then Salvar. Routing and assembly entries first
 * check the remaining monthly balance and return false without saving when nothing is left.
 * Geocoding and plain navigation entries are stored with quantity 0 and no balance check. The
 * balance is the distributor's limit minus what was consumed between the first and last day of the
 * current month. That distributor is the one passed in or, when none positive is given, the
 * session's logged-in distributor. ObterResumoConsumoMes combines these figures with per-type
 * totals and a working-day projection.
 */
using System;
using System.Collections.Generic;

using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.BLL.Base;

using Target.RotaIn.Helpers;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Format;
using Target.RotaIn.Helpers.Security;

using Target.RotaIn.DAL.DataCenter.ControleConsumo;
using Target.RotaIn.Model.DataCenter.ControleConsumo;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.Endereco;

using Target.RotaIn.Model.Base;
using System.Transactions;
using Target.RotaIn.BLL.TorneLin.Usuario;

namespace Target.RotaIn.BLL.DataCenter.ControleConsumo
{
    public class ControleConsumoBLL : Target.RotaIn.BLL.Base.BaseBLL<Target.RotaIn.Model.DataCenter.ControleConsumo.ControleConsumoTO>
    {
        public ControleConsumoBLL() : base(new ControleConsumoDAL())
        {
        }

        /// <summary>
        /// Função para inserir consumo da tela de parametros do sistema 
        /// </summary>
        /// <param name="consumo"></param>
        /// <returns></returns>
        public ControleConsumoTO Inserir(ControleConsumoTO consumo)
        {
            try
            {
                // Novo is called before the entity is attached to TransacaoCorrente, so the save
                // works on a fresh transaction holding only this entry.
                Novo();
                // ADICIONADO marks the row as new; ControleSessaoBLL uses EDITADO for rows that
                // already exist.
                consumo.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = consumo;
                this.Salvar();
                return consumo;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para registrar consumo de uma requisição de roterização
        /// </summary>
        /// <param name="requisicao"></param>
        /// <returns></returns>
        public bool RegistrarConsumo(RequisicaoRotaTO requisicao, bool utiliza_api)
        {
            try
            {
                // Each routing request costs exactly one unit, regardless of how many stops or
                // routes it contains.
                int quantidade_consumida = 1;

                // caso a quantidade que o usuário esta tentado consumir for maior que  quantidade disponivel para consumo, 
                // ignorar não registrar, pois esse caso existe uma possibilidade de usuários que estão oflline e consumiram requisisção em excesso
                if (quantidade_consumida > this.ObterQuantidadeDisponivelConsumo()) return false;

                // The balance check above uses the session's distributor, so the check and the
                // recorded USUARIO both depend on the caller's session.
                ControleConsumoTO consumoTO = new ControleConsumoTO();
                consumoTO.DATA_HORA = DateTime.Now;
                consumoTO.ID_REQUISICAO_ROTA = requisicao.ID;
                consumoTO.TIPO_CONSUMO = Tipo_Consumo.Roteirizacao;
                consumoTO.USUARIO = requisicao.USUARIO;
                consumoTO.QUANTIDADE = quantidade_consumida;
                consumoTO.NUMERO_ROTEIRO = requisicao.NUMERO_ROTEIRO;

                this.Inserir(consumoTO);

                return true;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para registrar consumo de uma requisição de GeoCodificação
        /// </summary>
        /// <param name="requisicao"></param>
        /// <returns></returns>
        public bool RegistrarConsumo(RequisicaoCoordenadaTO requisicao)
        {
            try
            {
                ControleConsumoTO consumoTO = new ControleConsumoTO();
                consumoTO.DATA_HORA = DateTime.Now;
                consumoTO.TIPO_CONSUMO = Tipo_Consumo.Geocodificacao;
                consumoTO.USUARIO = requisicao.USUARIO;
                consumoTO.ID_REQUISICAO_COORDENADA = requisicao.ID;
                // Geocoding is logged for reporting but carries quantity 0, and no availability
                // check is made, so it is recorded even when the monthly balance is exhausted.
                consumoTO.QUANTIDADE = 0;
                consumoTO.NUMERO_ROTEIRO = requisicao.NUMERO_ROTEIRO ;
                // Linking the routing request ID lets a geocoding entry be grouped with the route
                // that triggered it.
                consumoTO.ID_REQUISICAO_ROTA = requisicao.ID_REQUISICAO_ROTA;

                this.Inserir(consumoTO);
                return true;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para registrar consumo de uma requisição de navegação
        /// </summary>
        /// <param name="navegacao"></param>
        /// <returns></returns>
        public bool RegistrarConsumo(ConsumoNavegacaoTO navegacao)
        {
            try
            {
                ControleConsumoTO consumoTO = new ControleConsumoTO();
                consumoTO.DATA_HORA = DateTime.Now;
                consumoTO.TIPO_CONSUMO = Tipo_Consumo.Navegacao;
                consumoTO.USUARIO = navegacao.USUARIO;
                // Navigation events are stored with quantity 0 and no availability check, like
                // geocoding.
                consumoTO.QUANTIDADE = 0;
                consumoTO.ID_REQUISICAO_ROTA = navegacao.ID_REQUISICAO_ROTA;
                consumoTO.ID_REQUISICAO_COORDENADA = navegacao.ID_REQUISICAO_COORDENADA;
                consumoTO.NUMERO_ROTEIRO = navegacao.NUMERO_ROTEIRO;
                consumoTO.ID_REQUISICAO_MONTAGEM = navegacao.ID_REQUISICAO_MONTAGEM;

                this.Inserir(consumoTO);
                
                return true;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para registrar consumo de ações na navegação
        /// </summary>
        /// <param name="navegacao"></param>
        /// <param name="tipoLog"></param>
        /// <returns></returns>
        public bool RegistrarConsumo(ConsumoNavegacaoTO navegacao, Tipo_Consumo tipoLog)
        {
            try
            {
                // Only coordinate changes and routing cost one unit; every other type passed in is
                // stored with 0. No availability check is made here, unlike the routing and
                // assembly overloads, so this path can take the balance below zero.
                decimal quantidadeConsumida = 0;

                if (tipoLog == Tipo_Consumo.ALTERACAO_COORDENADA || tipoLog == Tipo_Consumo.Roteirizacao)
                {
                    quantidadeConsumida = 1;
                }

                ControleConsumoTO consumoTO = new ControleConsumoTO();
                consumoTO.DATA_HORA = DateTime.Now;
                consumoTO.TIPO_CONSUMO = tipoLog;
                consumoTO.USUARIO = navegacao.USUARIO;
                consumoTO.QUANTIDADE = quantidadeConsumida;
                consumoTO.ID_REQUISICAO_ROTA = navegacao.ID_REQUISICAO_ROTA;
                consumoTO.ID_REQUISICAO_COORDENADA = navegacao.ID_REQUISICAO_COORDENADA;
                consumoTO.NUMERO_ROTEIRO = navegacao.NUMERO_ROTEIRO;
                consumoTO.ID_REQUISICAO_MONTAGEM = navegacao.ID_REQUISICAO_MONTAGEM;

                this.Inserir(consumoTO);

                return true;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para obter resumo do consumo do mês
        /// </summary>
        /// <returns></returns>
        public ResumoConsumoMesTO ObterResumoConsumoMes(int? ID_DISTRIBUIDORA = null)
        {
            try
            {
                ResumoConsumoMesTO resumoConsumoMesTO = new ResumoConsumoMesTO();
                // The limit is read first because a zero limit means the distributor has no quota
                // at all. Returning null in that case also keeps the percentage division below
                // from dividing by zero.
                resumoConsumoMesTO.QUANTIDADE_LIMITE  = this.ObterQuantidadeLimiteConsumo(ID_DISTRIBUIDORA);

                if (resumoConsumoMesTO.QUANTIDADE_LIMITE == 0) {
                    return null;
                }

                // Passing a null type totals every consumption type; the three following calls
                // split the same month by type.
                resumoConsumoMesTO.QUANTIDADE_CONSUMO = this.ObterQuantidadeConsumoMes(null, ID_DISTRIBUIDORA);
                resumoConsumoMesTO.QUANTIDADE_GEOCODIFICACAO = this.ObterQuantidadeConsumoMes(Tipo_Consumo.Geocodificacao, ID_DISTRIBUIDORA);
                resumoConsumoMesTO.QUANTIDADE_NAVEGACAO = this.ObterQuantidadeConsumoMes(Tipo_Consumo.Navegacao, ID_DISTRIBUIDORA);
                resumoConsumoMesTO.QUANTIDADE_ROTEIRIZACAO = this.ObterQuantidadeConsumoMes(Tipo_Consumo.Roteirizacao, ID_DISTRIBUIDORA);                
                // The percentage is computed in decimal, so 250 consumed against a limit of 1000
                // gives 25, not an integer-truncated 0.
                resumoConsumoMesTO.PERCENTUAL_CONSUMO = Convert.ToDecimal(resumoConsumoMesTO.QUANTIDADE_CONSUMO) / Convert.ToDecimal(resumoConsumoMesTO.QUANTIDADE_LIMITE) * 100;

                DateTime primeiroDiaMes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                DateTime ultimoDiaMes = primeiroDiaMes.AddMonths(1).AddDays(-1);

                // Both working-day counts start from the last day of the previous month. One
                // covers the whole month and the other runs up to now, so the two counts are
                // comparable.
                int quantidadeDiasUteisNoMes =  DateTimeHelper.ObterQuantidadeDiasUteis(primeiroDiaMes.AddDays(-1), ultimoDiaMes);
                int quantidadeDiasUteisDecorridos = DateTimeHelper.ObterQuantidadeDiasUteis(primeiroDiaMes.AddDays(-1), DateTime.Now);

                // The projection assumes the average per elapsed working day continues. For
                // example, 120 consumed over 10 working days is 12 per day; over 22 working days
                // that projects to 264, and against a limit of 300 it is 88 percent.
                double FatorConsumoDias = Convert.ToDouble(resumoConsumoMesTO.QUANTIDADE_CONSUMO) / Convert.ToDouble(quantidadeDiasUteisDecorridos);

                double quantidadeProjetada = FatorConsumoDias * quantidadeDiasUteisNoMes;

                // Convert.ToInt32 rounds to the nearest integer, with halves going to even, rather
                // than truncating.
                resumoConsumoMesTO.QUANTIDADE_PROJETADA = Convert.ToInt32(quantidadeProjetada);
                resumoConsumoMesTO.PERCENTUAL_PROJETADO = Convert.ToDecimal(quantidadeProjetada / resumoConsumoMesTO.QUANTIDADE_LIMITE) * 100;

                return resumoConsumoMesTO;
            }
            catch (Exception error)
            {
                // Unlike the other methods here, an error is logged and turned into null instead
                // of being rethrown. Callers cannot tell a failure from a zero limit.
                LogHelper.ErroLog(error);
                return null;
            }
        }

        /// <summary>
        /// Função para obter quantidade limite 
        /// </summary>
        /// <returns></returns>
        public int ObterQuantidadeLimiteConsumo(int? ID_DISTRIBUIDORA = null)
        {
            try {

                Target.RotaIn.BLL.TorneLin.Distribuidora.DistribuidoraBLL distribuidoraBLL = new TorneLin.Distribuidora.DistribuidoraBLL();
                // The session distributor is read before the parameter is examined, so it is
                // accessed even when an explicit ID is supplied.
                int ID = SessionHelper.DISTRIBUIDORA_LOGADA.ID;

                // A null, zero or negative ID all fall back to the logged-in distributor.
                if (ID_DISTRIBUIDORA.HasValue && ID_DISTRIBUIDORA.Value > 0) {
                    ID = ID_DISTRIBUIDORA.Value;
                }

                return distribuidoraBLL.ObterQuantidadeLimiteConsumo(ID);
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para obter quantidade ja consumida no mês
        /// </summary>
        /// <returns></returns>
        public decimal ObterQuantidadeConsumoMes(Tipo_Consumo? tipo, int? ID_DISTRIBUIDORA = null)
        {
            try
            {
                DateTime primeiroDiaMes = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                DateTime ultimoDiaMes = primeiroDiaMes.AddMonths(1).AddDays(-1);
                // The range runs from the 1st to the last day of the current month, both at
                // midnight; a 30-day month gives the 1st and the 30th. The null distributor ID is
                // passed to the data layer as-is, without the session fallback used for the limit.
                return (this.IBaseDA as ControleConsumoDAL).ObterQuantidadeConsumo(primeiroDiaMes, ultimoDiaMes, tipo, ID_DISTRIBUIDORA);
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para obter quantidade disponivel 
        /// </summary>
        /// <returns></returns>
        public decimal ObterQuantidadeDisponivelConsumo()
        {
            try {

                int quantidadeLimiteConsumo = this.ObterQuantidadeLimiteConsumo();
                decimal quantidadeJaConsumida = this.ObterQuantidadeConsumoMes(null);

                // The balance can be zero or negative; for example, a limit of 500 with 498
                // consumed leaves 2.
                return Convert.ToDecimal(quantidadeLimiteConsumo) - quantidadeJaConsumida;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }

        /// <summary>
        /// Função para obter detalhe dos consumos do mês
        /// </summary>
        /// <returns></returns>
        public List<ControleConsumoGrupoTO> ObterDetalhesConsumosPeloFiltros(FiltroBuscaControleConsumoTO filtro)
        {
            // There is no try/catch here, so data-layer errors reach the caller without being
            // logged.
            return (this.IBaseDA as ControleConsumoDAL).ObterDetalhesConsumosPeloFiltros(filtro);
        }

        /// <summary>
        /// Função para obter grupo dos consumos do mês
        /// </summary>
        /// <returns></returns>
        public List<ControleConsumoGrupoTO> ObterGrupoConsumosPeloFiltros(FiltroBuscaControleConsumoTO filtro)
        {
            // Descriptions are filled in after the query. Rows matching none of the cases below
            // keep whatever TIPO_REQUISICAO_DESCRICAO the data layer returned.
            List<ControleConsumoGrupoTO> retorno= (this.IBaseDA as ControleConsumoDAL).ObterGrupoConsumosPeloFiltros(filtro);

            retorno.ForEach(x => 
            {
                // A routing request type takes precedence: a row with a route type is never
                // labelled as assembly or address reference, even if it has those fields. An
                // unknown route type leaves the description unchanged.
                if (x.ID_TIPO_REQUISICAO_ROTA != null)
                {
                    if (x.ID_TIPO_REQUISICAO_ROTA == (int)Tipo_Requisicao.PreRoteiro && x.ID_TIPO_REQUISICAO_ROTA != null)
                    {
                        x.TIPO_REQUISICAO_DESCRICAO = "PRÉ-ROTEIRO";
                    }
                    else if (x.ID_TIPO_REQUISICAO_ROTA == (int)Tipo_Requisicao.RoteiroPadrao && x.ID_TIPO_REQUISICAO_ROTA != null)
                    {
                        x.TIPO_REQUISICAO_DESCRICAO = "ROTEIRO";
                    }
                    else if (x.ID_TIPO_REQUISICAO_ROTA == (int)Tipo_Requisicao.SimularRoteiro && x.ID_TIPO_REQUISICAO_ROTA != null)
                    {
                        x.TIPO_REQUISICAO_DESCRICAO = "SIMULAR";
                    }
                }
                else if (x.ID_REQUISICAO_MONTAGEM != null && x.ID_REQUISICAO_MONTAGEM > 0)
                {
                    x.TIPO_REQUISICAO_DESCRICAO = "MONTAGEM ROTEIRO";
                }
                else if (x.NUMERO_ROTEIRO == null || x.NUMERO_ROTEIRO == 0)
                {
                    x.TIPO_REQUISICAO_DESCRICAO = "REF. ENDEREÇO";
                }
            });

            return retorno;
        }
        /// <summary>
        /// Records a coordinate change made through route assembly. It costs one unit after the
        /// same balance check as routing, and it stores the assembly ID but no route number or
        /// routing request ID.
        /// </summary>
        public bool RegistrarConsumo(Target.RotaIn.Model.DataCenter.Montagem.RequisicaoMontagemTO requisicaoTO)
        {
            try
            {
                int quantidade_consumida = 1;

                // caso a quantidade que o usuário esta tentado consumir for maior que  quantidade disponivel para consumo, 
                // ignorar não registrar, pois esse caso existe uma possibilidade de usuários que estão oflline e consumiram requisisção em excesso
                if (quantidade_consumida > this.ObterQuantidadeDisponivelConsumo()) return false;

                ControleConsumoTO consumoTO = new ControleConsumoTO();
                consumoTO.DATA_HORA = DateTime.Now;
                consumoTO.TIPO_CONSUMO = Tipo_Consumo.ALTERACAO_COORDENADA;
                consumoTO.USUARIO = requisicaoTO.USUARIO;
                consumoTO.QUANTIDADE = Convert.ToInt32(quantidade_consumida);
                consumoTO.ID_REQUISICAO_MONTAGEM = requisicaoTO.ID;

                this.Inserir(consumoTO);

                return true;
            }
            catch (Exception error)
            {
                LogHelper.ErroLog(error);
                throw error;
            }
        }
    }
}
