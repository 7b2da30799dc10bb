/*
 * Calls a service operation that returns toll plazas for two coordinate pairs and a vehicle type,
 * and returns them as a list. It builds the request URI by hand from the configured service URL
 * and runs it through the context that the inherited Conexao creates. One specific
 * protocol-version error is swallowed and gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoNix.DAL;
using System.Linq.Expressions;
using System.Data.Services.Client;
using System.Configuration;
using ZalvoNix.DAL.TelvoTix;

namespace ZalvoNix.DAL
{
    public class PracaPedagioDAL : BaseDAL<TGTROTA_PracaPedagio>
    {
        public static List<TGTROTA_PracaPedagioSelPorCoordenadas_Result> TGTROTA_PracaPedagioSelPorCoordenadas(decimal latitude1, decimal longitude1, decimal latitude2, decimal longitude2, int tipoVeiculo)
        {
            var listResultado = new List<TGTROTA_PracaPedagioSelPorCoordenadas_Result>();
            Conexao();

            // criando a url para chamar o serviço
            string urlDS = (ConfigurationSettings.AppSettings["urlDataService"] +
                            "/TGTROTA_PracaPedagioSelPorCoordenadas_Result?latitude1='{0}'&longitude1='{1}'&latitude2='{2}'&longitude2='{3}'&TipoVeiculo={4}"
                );
            // Coordinates are placed as quoted values and the vehicle type unquoted, all formatted
            // with the current culture.
            urlDS = string.Format(urlDS, latitude1, longitude1, latitude2, longitude2, tipoVeiculo);
            Uri uri = new Uri(urlDS);

            try
            {
                // Call serivce and return results
                var results = clienteDS.Execute<TGTROTA_PracaPedagioSelPorCoordenadas_Result>(uri, "GET", false);
                listResultado = results.ToList();
            }
            catch (Exception erro)
            {
                // Only this exact message is ignored, leaving the list empty; any other error is
                // thrown again.
                if (erro.Message != "Collection types are only supported in version 3.0 of the OData protocol and higher versions. They are not supported in version 1.0.")
                {
                    throw erro;
                }
            }

            return listResultado;
        }
    }
}
