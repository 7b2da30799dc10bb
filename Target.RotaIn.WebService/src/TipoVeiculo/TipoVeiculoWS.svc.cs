/*
 * Lets a client read the latest TipoVeiculo row version and push TipoVeiculo records through WCF,
 * resolving each record's CategoriaPedagio code to its stored ID. Both operations force host-name
 * validation and log in through LoginHelper first. Any exception ends in the catch and comes back
 * as RESULTADO false with its message.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.RequestObject;
using Target.RotaIn.ResponseObject;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.Helpers.Conversions;
using System.ServiceModel.Activation;
using Target.RotaIn.BLL.DataCenter.CategoriaPedagio;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.WebService.TipoVeiculo
{
      [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class TipoVeiculoWS : ITipoVeiculoWS
    {

        public ObterRowVersionTipoVeiculoResponse ObterRowVersionTipoVeiculo(ObterRowVersionTipoVeiculoRequest request)
        {
            var response = new ObterRowVersionTipoVeiculoResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                var bll = new TipoVeiculoBLL();
                // Null or empty means no row version exists yet; the call still succeeds and
                // ULTIMO_ROW_VERSION stays unset.
                var ultimoRowVersion = bll.ObterUltimoRowVersion();

                if (String.IsNullOrEmpty(ultimoRowVersion))
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum RowVersion encontrado";
                }
                else
                {
                    response.ULTIMO_ROW_VERSION = ultimoRowVersion;
                    response.RESULTADO = true;
                    response.MENSAGEM = "RowVersion Tipo Veiculo obtido com Sucesso";
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }

        public EnviarCadastroTipoVeiculoResponse EnviarCadastroTipoVeiculo(EnviarCadastroTipoVeiculoRequest request)
        {
            var response = new EnviarCadastroTipoVeiculoResponse();

            try
            {
                request.VALIDAR_HOSTNAME = true;
                Login.LoginHelper.LoginWebService(request);
                List<TipoVeiculoTO> listaTipoVeiculoTO = new List<TipoVeiculoTO>();
                // One CategoriaPedagioBLL instance serves every item in the loop.
                var _categoriaPedagioBLL = new CategoriaPedagioBLL();
                request.CADASTROS_TIPOS_VEICULOS.ForEach(x =>
                    {
                        var tipoVeiculoTO = ConvertClass.Executar<TipoVeiculoTO>(x);

                        // The DTO carries the category by CODIGO, but the record stores
                        // CATEGORIA_PEDAGIO_ID. The code is therefore looked up with an example
                        // object that holds only CODIGO. With no CATEGORIA_PEGADIO, the ID keeps
                        // whatever ConvertClass.Executar set.
                        if (x.CATEGORIA_PEGADIO != null)
                        {
                            var categoriaPedagio = _categoriaPedagioBLL.ObterUnicoPeloExemplo(new CategoriaPedagioTO { CODIGO = x.CATEGORIA_PEGADIO.CODIGO });
                            tipoVeiculoTO.CATEGORIA_PEDAGIO_ID = categoriaPedagio.ID;
                        }

                        listaTipoVeiculoTO.Add(tipoVeiculoTO);
                    });
                var bll = new TipoVeiculoBLL();
                // Runs only after every item is converted and its category resolved, so a failure
                // in the loop saves nothing. A count of 0 is still success; for example, 5 sent
                // and 0 updated gives "Nenhum cadastro atualizado".
                var qtdAtualizados = bll.AtualizarCadastros(listaTipoVeiculoTO);

                response.QUANTIDADE_REGISTROS_ATULIZADOS = qtdAtualizados;

                if (qtdAtualizados == 0)
                {
                    response.RESULTADO = true;
                    response.MENSAGEM = "Nenhum cadastro atualizado";
                }
                else
                {

                    response.RESULTADO = true;
                    response.MENSAGEM = String.Format("{0} registros atualizados com Sucesso", qtdAtualizados);
                }
            }
            catch (Exception ex)
            {
                response.RESULTADO = false;
                response.MENSAGEM = ex.Message;
            }

            return response;
        }
    }
}
