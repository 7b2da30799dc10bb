/*
 * Stores and updates coordinate requests through the BaseBLL sequence: Novo, then setting
 * TransacaoCorrente.data, then Salvar. Before saving, Inserir fills in the company, builds the
 * request URL and detaches nested objects, in that order.
 */
using System;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.BLL.DataCenter.Geral;
using System.ServiceModel;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.Endereco;

namespace Target.RotaIn.BLL.DataCenter.Endereco
{
    public class RequisicaoCoordenadaBLL : BaseBLL<RequisicaoCoordenadaTO>
    {
        public RequisicaoCoordenadaBLL() : base(new RequisicaoCoordenadaDAL()) { }

        /// <summary>
        /// The steps depend on their order. GerarURL reads EMPRESA.CNPJ, so the company must be
        /// loaded first, and RemoverCadeiaObjetos clears EMPRESA, so it must come last. Returns the
        /// same instance it received.
        /// </summary>
        public RequisicaoCoordenadaTO Inserir(RequisicaoCoordenadaTO model)
        {
            ObterDadosEmpresa(model);
            GerarURL(model);
            RemoverCadeiaObjetos(model);

            model.STATUS_ENTIDADE = StatusModel.ADICIONADO;
            Novo();
            TransacaoCorrente.data = model;
            Salvar();

            return model;
        }

        private void ObterDadosEmpresa(RequisicaoCoordenadaTO model)
        {
            // The company is looked up by example on its code only when the caller did not supply
            // one.
            if (model.EMPRESA == null)
            {
                Target.RotaIn.BLL.DataCenter.Empresa.EmpresaBLL empresaBLL = new Empresa.EmpresaBLL();
                Target.RotaIn.Model.DataCenter.Empresa.EmpresaTO empresa = 
                    empresaBLL.ObterUnicoPeloExemplo(
                                                    new Model.DataCenter.Empresa.EmpresaTO()
                                                    {
                                                        CODIGO_EMRPESA = model.CODIGO_EMPRESA,
                                                    });
                model.EMPRESA = empresa;
            }
        }

        private static void RemoverCadeiaObjetos(RequisicaoCoordenadaTO model)
        {
            //MOTIVO: Evitar que seja inserido o mesmo endereço na base de dados.
            model.EMPRESA = null;

            // An address that already has an ID is replaced by its ID and ROWID, so saving the
            // request does not insert the address again. A new address (ID 0) stays attached.
            if (model.ENDERECO != null && model.ENDERECO.ID > 0)
            {
                model.ID_ENDERECO = model.ENDERECO.ID;
                model.ROWID_ENDERECO = model.ENDERECO.ROWID_ENDERECO;
                model.ENDERECO = null;
            }
        }

        private void GerarURL(RequisicaoCoordenadaTO requisicao)
        {

            try
            {
                // Any error here, such as a null EMPRESA, is logged and passed on to the caller.
                requisicao.URL = URLHelper.GerarUrlEndereco(requisicao.EMPRESA.CNPJ, requisicao.ROWID_REQUISICAO_COORDENADA, requisicao.USUARIO);
            }

            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Possibilita atualizar os parametros da requisição de coordenadas
        /// </summary>
        /// <param name="requisicao">Parâmetro a ser editado</param>
        public void Editar(RequisicaoCoordenadaTO requisicao)
        {
            requisicao.STATUS_ENTIDADE = StatusModel.EDITADO;
            requisicao.ENDERECO = null; // evitar que edite o endereço
            Novo();
            TransacaoCorrente.data = requisicao;
            Salvar();
        }


        /// <summary>
        /// Salva a requisição de coordenada recebida por terceirização
        /// </summary>
        public RequisicaoCoordenadaTO ReceberRequisicaoCoordenada(RequisicaoCoordenadaTO requisicaoTO)
        {
            // Requests received this way are stamped and marked Sucesso up front, then follow the
            // normal Inserir path.
            requisicaoTO.DATA_HORA_REPLICACAO = DateTime.Now;
            requisicaoTO.SITUACAO = Situacao_Requisicao.Sucesso;
            return Inserir(requisicaoTO);
        }
    }
}
