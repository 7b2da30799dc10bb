/*
 * Takes in route requests and stores them. It also reads them back, edits them and checks them.
 * Inserir runs a fixed pipeline on the incoming object: look up its reference records by code,
 * save its addresses, build its URL, total its orders, replace nested objects with their
 * foreign-key IDs, number its stops, and then save it. Saving always goes through the base class's
 * current transaction, in this order: Novo, set STATUS_ENTIDADE, assign TransacaoCorrente.data,
 * then Salvar. Reads load the related objects by include path. A request can be found by its ID,
 * by its rowid plus request type, or by the rowid of an assembly answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Empresa;
using Target.RotaIn.BLL.DataCenter.CategoriaPedagio;
using Target.RotaIn.BLL.DataCenter.TipoRota;
using Target.RotaIn.BLL.DataCenter.TipoVia;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.BLL.DataCenter.Geral;

namespace Target.RotaIn.BLL.DataCenter.Rota
{
    public class RequisicaoRotaBLL : BaseBLL<RequisicaoRotaTO>
    {
        /// <summary>
        /// The data layer passed here is what IBaseDA later holds, and
        /// ObterIDRequisicaoPeloRowIdRespostaMontagem casts it back to RequisicaoRotaDAL.
        /// </summary>
        public RequisicaoRotaBLL() : base(new RequisicaoRotaDAL())
        {
        }

        public Boolean ReceberRequisicaoRota(RequisicaoRotaTO requisicao)
        {
            // The replication time comes from the local clock at the moment of receipt. The
            // request then enters the same pipeline as a direct insert.
            requisicao.DATA_HORA_REPLICACAO = DateTime.Now;
            requisicao.SITUACAO = Situacao_Requisicao.Aguardando; //2
            return Inserir(requisicao);
        }

        /// <summary>
        /// Returns true on success; any failure is logged and rethrown, so false is never returned.
        /// </summary>
        public Boolean Inserir(RequisicaoRotaTO requisicao)
        {
            try
            {
                // The steps depend on each other's order. GerarURL needs the EMPRESA found here
                // before RemoverCadeiaObjetos clears it. SalvarEnderecos must run first so the
                // addresses carry an ID > 0 that RemoverCadeiaObjetos can copy into the ID_
                // fields. CalcularTotais reads PONTOS_PARADAS and each stop's PEDIDOS, which must
                // not be null.
                ObterFKsRequisicao(requisicao);

                SalvarEnderecos(requisicao);

                GerarURL(requisicao);

                CalcularTotais(requisicao);

                RemoverCadeiaObjetos(requisicao);

                DefinirOrdemManual(requisicao);

                // Novo prepares the base transaction that TransacaoCorrente refers to, so the
                // entity is assigned only after it.
                Novo();
                requisicao.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = requisicao;
                Salvar();

                return true;
            }

            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                throw e;
            }
        }

        /// <summary>
        /// Overwrites any incoming ORDEM with the position in the list. For example, three stops
        /// get 1, 2 and 3 in list order, which is the order ObterRequisicaoRotaPeloId sorts by when
        /// reading back.
        /// </summary>
        private void DefinirOrdemManual(RequisicaoRotaTO requisicao)
        {
            List<PontoParadaTO> lista = requisicao.PONTOS_PARADAS;
            for (int index = 0; index < lista.Count; index++)
                lista[index].ORDEM = index + 1;
        }

        /// <summary>
        /// Replaces each reference the caller sent with the stored record that has the same code,
        /// so only CODIGO from the input matters. The stored record's ID is what
        /// RemoverCadeiaObjetos later copies.
        /// </summary>
        private void ObterFKsRequisicao(RequisicaoRotaTO requisicao)
        {
            // The company is looked up by CODIGO_EMPRESA only when no EMPRESA object came with the
            // request. If one came, it is used as given.
            if (requisicao.EMPRESA == null)
            {
                EmpresaBLL bll = new EmpresaBLL();

                EmpresaTO empresa = bll.ObterUnicoPeloExemplo(new EmpresaTO()
                {
                    CODIGO_EMRPESA = requisicao.CODIGO_EMPRESA
                });

                requisicao.EMPRESA = empresa;
            }

            if (requisicao.CATEGORIA_PEDAGIO != null)
            {
                CategoriaPedagioBLL bll = new CategoriaPedagioBLL();

                CategoriaPedagioTO pedagio = bll.ObterUnicoPeloExemplo(new CategoriaPedagioTO()
                {
                    CODIGO = requisicao.CATEGORIA_PEDAGIO.CODIGO
                });

                requisicao.CATEGORIA_PEDAGIO = pedagio;
            }

            if (requisicao.TIPO_ROTA != null)
            {
                TipoRotaBLL bll = new TipoRotaBLL();

                TipoRotaTO rota = bll.ObterUnicoPeloExemplo(new TipoRotaTO()
                {
                    CODIGO = requisicao.TIPO_ROTA.CODIGO
                });

                requisicao.TIPO_ROTA = rota;
            }

            if (requisicao.TIPO_VIA != null)
            {
                TipoViaBLL bll = new TipoViaBLL();

                TipoViaTO via = bll.ObterUnicoPeloExemplo(new TipoViaTO()
                {
                    CODIGO = requisicao.TIPO_VIA.CODIGO
                });

                requisicao.TIPO_VIA = via;
            }
        }

        /// <summary>
        /// Builds the URL from the company's CNPJ, the request rowid, the user and the request
        /// type. EMPRESA must already be set here.
        /// </summary>
        private void GerarURL(RequisicaoRotaTO requisicao)
        {
            String url = URLHelper.GerarUrlRota(
                               requisicao.EMPRESA.CNPJ,
                               requisicao.ROWID_REQUISICAO_ROTA,
                               requisicao.USUARIO,
                               requisicao.ID_TIPO_REQUISICAO);

            requisicao.URL = url;
        }

        /// <summary>
        /// One EnderecoBLL saves the origin, the destination and every stop address. Each property
        /// is replaced with the object Salvar returns, and missing addresses are skipped.
        /// </summary>
        private static void SalvarEnderecos(RequisicaoRotaTO requisicao)
        {
            try
            {
                EnderecoBLL enderecobll = new EnderecoBLL();

                if (requisicao.ENDERECO_ORIGEM != null)
                {
                    requisicao.ENDERECO_ORIGEM = enderecobll.Salvar(requisicao.ENDERECO_ORIGEM);
                }

                if (requisicao.ENDERECO_DESTINO != null)
                {
                    requisicao.ENDERECO_DESTINO = enderecobll.Salvar(requisicao.ENDERECO_DESTINO);
                }

                if (requisicao.PONTOS_PARADAS != null)
                {
                    foreach (var item in requisicao.PONTOS_PARADAS)
                    {
                        if (item.ENDERECO != null)
                        {
                            item.ENDERECO = enderecobll.Salvar(item.ENDERECO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Turns each related object into its ID_ column and then drops the object. For example, a
        /// TIPO_VIA with ID 7 sets ID_TIPO_VIA = 7 and TIPO_VIA = null. An object whose ID is not
        /// positive stays attached, and its ID_ field keeps its earlier value.
        /// </summary>
        private void RemoverCadeiaObjetos(RequisicaoRotaTO requisicao)
        {
            // EMPRESA is cleared with no ID copied; the company stays identified only by
            // CODIGO_EMPRESA.
            requisicao.EMPRESA = null;

            if (requisicao.CATEGORIA_PEDAGIO != null && requisicao.CATEGORIA_PEDAGIO.ID > 0)
            {
                requisicao.ID_CATEGORIA_PEDAGIO = requisicao.CATEGORIA_PEDAGIO.ID;
                requisicao.CATEGORIA_PEDAGIO = null;
            }

            if (requisicao.TIPO_ROTA != null && requisicao.TIPO_ROTA.ID > 0)
            {
                requisicao.ID_TIPO_ROTA = requisicao.TIPO_ROTA.ID;
                requisicao.TIPO_ROTA = null;
            }

            if (requisicao.TIPO_VIA != null && requisicao.TIPO_VIA.ID > 0)
            {
                requisicao.ID_TIPO_VIA = requisicao.TIPO_VIA.ID;
                requisicao.TIPO_VIA = null;
            }

            if (requisicao.ENDERECO_ORIGEM != null && requisicao.ENDERECO_ORIGEM.ID > 0)
            {
                requisicao.ID_ENDERECO_ORIGEM = requisicao.ENDERECO_ORIGEM.ID;
                requisicao.ENDERECO_ORIGEM = null;
            }

            if (requisicao.ENDERECO_DESTINO != null && requisicao.ENDERECO_DESTINO.ID > 0)
            {
                requisicao.ID_ENDERECO_DESTINO = requisicao.ENDERECO_DESTINO.ID;
                requisicao.ENDERECO_DESTINO = null;
            }

            if (requisicao.PONTOS_PARADAS != null)
            {
                requisicao.PONTOS_PARADAS.ForEach(x =>
                {
                    if (x.ENDERECO != null && x.ENDERECO.ID > 0)
                    {
                        x.ID_ENDERECO = x.ENDERECO.ID;
                        x.ENDERECO = null;
                    }
                });
            }

        }

        /// <summary>
        /// Sums order fields over all stops. For example, one stop with orders of 100 and 50 plus
        /// another with one order of 30 gives VALOR_TOTAL_PEDIDOS 180, QUANTIDADE_PEDIDOS 3 and
        /// QUANTIDADE_ENTREGAS 2.
        /// </summary>
        private void CalcularTotais(RequisicaoRotaTO requisicao)
        {
            try
            {
                requisicao.VALOR_TOTAL_PEDIDOS = requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Sum(y => y.VALOR_PEDIDO));
                requisicao.PESO_BRUTO_TOTAL = requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Sum(y => y.PESO_BRUTO));
                requisicao.PESO_LIQUIDO_TOTAL = requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Sum(y => y.PESO_LIQUIDO));
                // The sum of VOLUME is cast to decimal? to fit VOLUME_TOTAL.
                requisicao.VOLUME_TOTAL = (decimal?)requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Sum(y => y.VOLUME));
                requisicao.CUBAGEM_TOTAL = requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Sum(y => y.CUBAGEM));
                requisicao.QUANTIDADE_PEDIDOS = requisicao.PONTOS_PARADAS.Sum(x => x.PEDIDOS.Count);
                requisicao.QUANTIDADE_ENTREGAS = requisicao.PONTOS_PARADAS.Count();
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
        
        /// <summary>
        /// Throws on the first rule that fails, in the order written, so only one message comes
        /// back. Inserir does not call this method. Both TIPO_VIA and CATEGORIA_PEDAGIO are
        /// required here, while ObterFKsRequisicao treats them as optional.
        /// </summary>
        public void Validar(RequisicaoRotaTO requisicao)
        {
            if (requisicao == null)
                throw new Exception("Requisição de rota não encontrada");

            if (String.IsNullOrEmpty(requisicao.ROWID_REQUISICAO_ROTA))
                throw new Exception("RowId Requisição de rota não informado");

            if (requisicao.CODIGO_EMPRESA <= 0)
                throw new Exception("Codigo Empresa Inválido");

            if (requisicao.CUSTO_KM <= 0)
                throw new Exception("Custo Km Inválido");

            if (requisicao.TIPO_VIA == null)
                throw new Exception("Tipo de Via não informada");

            if (requisicao.CATEGORIA_PEDAGIO == null)
            {
                throw new Exception("Categoria de Pedagio não informada");
            }

            if (requisicao.NUMERO_ROTEIRO <= 0)
            {
                throw new Exception("Numero do Romaneio Inválido");
            }

            if (requisicao.ENDERECO_ORIGEM == null)
                throw new Exception("Endereco de origem não informado");

            if (requisicao.ENDERECO_DESTINO == null)
                throw new Exception("Endereco de destino não informado");

            if (requisicao.PONTOS_PARADAS == null || requisicao.PONTOS_PARADAS.Count == 0)
                throw new Exception("Pontos de Paradas não informados");

            // Each stop is checked by PontoParadaBLL, and the first invalid stop stops the loop
            // with its exception.
            PontoParadaBLL pontoParadaBLL = new PontoParadaBLL();
            foreach (PontoParadaTO pontoParada in requisicao.PONTOS_PARADAS)
            {
                pontoParadaBLL.ValidarPontoDeParada(pontoParada);                
            }

        }

        /// <summary>
        /// Any exception here is logged and turned into a null result, while the other lookups in
        /// this class rethrow.
        /// </summary>
        public RequisicaoRotaTO ObterRequisicaoRotaPeloId(Int32 id)
        {
            try
            {
                // The include paths load the reference objects, the stops, and each stop's address
                // and orders in one query.
                var requisicaoRota = IBaseDA.ObterUnicoPeloExemplo(new RequisicaoRotaTO()
                    {
                        ID = id
                    }, new String[]{
                        "CATEGORIA_PEDAGIO",
                        "ENDERECO_ORIGEM",
                        "ENDERECO_DESTINO",
                        "TIPO_ROTA",
                        "TIPO_VIA",
                        "PONTOS_PARADAS",
                        "PONTOS_PARADAS.ENDERECO",
                        "PONTOS_PARADAS.PEDIDOS"
                    });

                // Stops are sorted by the ORDEM that DefinirOrdemManual assigned at insert, so
                // callers see them in route order.
                requisicaoRota.PONTOS_PARADAS = requisicaoRota.PONTOS_PARADAS.OrderBy(x => x.ORDEM).ToList();

                return requisicaoRota;
            }
            catch (Exception e)
            {
                LogHelper.ErroLog(e);
                return null;
            }
        }

        /// <summary>
        /// Only the request header is saved. The nested objects are flattened the same way as on
        /// insert, and EMPRESA is cleared.
        /// </summary>
        public void Editar(RequisicaoRotaTO requisicaoTO)
        {
            RemoverCadeiaObjetos(requisicaoTO);

            // The stop list is dropped, so the entity handed to the transaction carries no stops.
            requisicaoTO.PONTOS_PARADAS = null;

            Novo();
            requisicaoTO.STATUS_ENTIDADE = StatusModel.EDITADO;
            TransacaoCorrente.data = requisicaoTO;
            Salvar();
        }

        /// <summary>
        /// Metodo para obter o id da requisição atraves do rowId
        /// </summary>
        /// <param name="rowid">RowId do Identificador da requisição</param>
        /// <param name="id_tipo_requisicao">ID identificador do tipo de requisição</param>
        public RequisicaoRotaTO ObterRequisicaoRotaPeloRowid(String rowid, Int32 id_tipo_requisicao)
        {
            // A result of 0 from the lookup means no match, and null is returned without loading
            // anything.
            Int32 id_requisicao = ObterIdRequisicaoPeloRowId(rowid, id_tipo_requisicao);

            if (id_requisicao > 0)
            {
                return ObterRequisicaoRotaPeloId(id_requisicao);
            }

            return null;
        }

        /// <summary>
        /// Matches on both rowid and request type, so the same rowid under two types identifies two
        /// different requests.
        /// </summary>
        public int ObterIdRequisicaoPeloRowId(String rowid, Int32 id_tipo_requisicao)
        {
            RequisicaoRotaTO requisicaoRota = ObterUnicoPeloExemplo(new RequisicaoRotaTO()
            {
                ROWID_REQUISICAO_ROTA = rowid,
                ID_TIPO_REQUISICAO = id_tipo_requisicao
            });
            // Returns 0 when no request matches; callers treat 0 as "not found".
            if (requisicaoRota != null)
            {
                return requisicaoRota.ID;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// obtem a requisição pelo rowId da resposta da montagem
        /// </summary>
        /// <param name="rowid_resposta_montagem">rowId da resposta da montagem</param>
        public RequisicaoRotaTO ObterRequisicaoRotaPeloRowidRespostaMontagem(String rowid_resposta_montagem)
        {
            try
            {
                Int32 id_requisicao = ObterIDRequisicaoPeloRowIdRespostaMontagem(rowid_resposta_montagem);
                // An ID of 0 means no route request was made from this answer; an example with ID 0
                // would match any request, so it is not looked up.
                return id_requisicao > 0 ? ObterRequisicaoRotaPeloId(id_requisicao) : null;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        private Int32 ObterIDRequisicaoPeloRowIdRespostaMontagem(string rowid_resposta_montagem)
        {
            try
            {
                // The query lives only in RequisicaoRotaDAL, so the base data-access reference is
                // cast to that class.
                return (IBaseDA as RequisicaoRotaDAL).ObterIDRequisicaoPeloRowIdRespostaMontagem(rowid_resposta_montagem);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }

        }
        
    }
}
