/*
 * Geocodes a postal address through the Google Maps geocoding XML web service and returns its
 * latitude and longitude rounded to six decimals, tagged as third-party coordinates from a
 * postal-code origin. Routing and municipality lookups throw NotImplementedException. Any failure
 * while building, fetching or parsing the response is logged and becomes a null result, so callers
 * must treat null as no coordinates.
 */
using System;
using System.Globalization;
using System.Xml;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    public class GoogleMaps : BaseAPIMapas
    {
        public RespostaRotaTO Roterizar(RequisicaoRotaTO requisicao)
        {
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }

        public CoordenadasTO ObterCoordenadas(EnderecoTO endereco)
        {
            CoordenadasTO coord = new CoordenadasTO();
            
            try
            {
                // Street, number, municipality, state and CEP are joined into one free-text query,
                // with null parts formatting as empty text. Uri.EscapeDataString then escapes the
                // whole string before it goes into the query string.
                string enderecoCompleto = string.Format("{0} {1}, {2}, {3}, CEP:{4}", endereco.LOGRADOURO, 
                                                                                       endereco.NUMERO, 
                                                                                       endereco.MUNICIPIO, 
                                                                                       endereco.ESTADO,
                                                                                       endereco.CEP);

                string url = string.Format("https://maps.googleapis.com/maps/api/geocode/xml?address={0}&sensor=false", Uri.EscapeDataString(enderecoCompleto));

                XmlDocument xmldoc = new XmlDocument();
                // With DTD processing prohibited, a response that contains a DTD makes Load throw,
                // and the catch turns that into a null return.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
                using (XmlReader reader = XmlReader.Create(url, settings))
                {
                    xmldoc.Load(reader);
                }

                // Only the first result is read. When the response holds no result node,
                // SelectSingleNode yields null, reading InnerXml throws, and the catch returns
                // null.
                string lat = xmldoc.SelectSingleNode("GeocodeResponse/result/geometry/location/lat").InnerXml;
                string lng = xmldoc.SelectSingleNode("GeocodeResponse/result/geometry/location/lng").InnerXml;
                if (string.IsNullOrEmpty(lat) || string.IsNullOrEmpty(lng))
                {
                    return null;
                }

                coord.ORIGEM_COORDENADAS = Origem_Coordenadas.CEP;
                coord.FONTE_COORDENADAS = Fonte_Coordenadas.SistemaTerceiro;
                coord.AGENTE_COORDENADAS = Agente_Coordenadas.Google;
                // Invariant culture parses the dot decimal separator whatever the server locale
                // is.
                coord.LATITUDE = Convert.ToDecimal(lat, CultureInfo.InvariantCulture);
                coord.LONGITUDE = Convert.ToDecimal(lng, CultureInfo.InvariantCulture);

                // Decimal Math.Round rounds a midpoint to even; for example -23.5505199 becomes
                // -23.550520.
                coord.LATITUDE = Math.Round((decimal)coord.LATITUDE, 6);
                coord.LONGITUDE = Math.Round((decimal)coord.LONGITUDE, 6);

                return coord;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                return null;
            }
        }

        public CoordenadasTO ObterCoordenadasMunicipio(EnderecoTO endereco)
        {
            throw new NotImplementedException("Este Recurso não foi implementado nesta API de Mapas");
        }
    }
}
