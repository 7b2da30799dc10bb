/*
 * Fits the map-API base type as an implementation that yields no route or coordinates, so a caller
 * that selects it always receives an exception instead of a result.
 */
using System;
using System.Runtime.Serialization.Json;
using Target.RotaIn.Model.Base;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    /// <summary>
    /// Every operation throws NotImplementedException, so this map API cannot be used to route or
    /// geocode.
    /// </summary>
    public class BingMaps : BaseAPIMapas
    {
        /// <summary>
        /// Throws before reading the request, so even a null request gives NotImplementedException
        /// rather than an argument error.
        /// </summary>
        public RespostaRotaTO Roterizar(RequisicaoRotaTO requisicao)
        {
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }


        public CoordenadasTO ObterCoordenadas(EnderecoTO endereco)
        {
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }

        /// <summary>
        /// Municipality lookup behaves like address geocoding: the address is never examined.
        /// </summary>
        public CoordenadasTO ObterCoordenadasMunicipio(EnderecoTO endereco)
        {
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }
    }
}
