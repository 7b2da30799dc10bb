using System.ServiceModel;
using Target.RotaIn.BLL.DataCenter.WsMapLinkAddress;

namespace Stubs.MapLink
{
    /// <summary>
    /// getXY: o ponto (x = longitude, y = latitude) do município do endereço; rua, número, CEP e
    /// bairro não mudam o resultado. Município fora da tabela responde uma falha SOAP.
    /// </summary>
    // Mono só manda a mensagem da falha ao cliente com IncludeExceptionDetailInFaults.
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    class AddressFinderService : AddressFinderSoap
    {
        public Point getXY(Address address, string token)
        {
            var cidade = address == null ? null : address.city;
            var municipio = cidade == null ? null : Municipios.Localizar(cidade.name, cidade.state);
            if (municipio == null)
                throw new FaultException(string.Format("Município não encontrado: {0}/{1}", cidade == null ? null : cidade.name, cidade == null ? null : cidade.state));
            return new Point { x = municipio.Longitude, y = municipio.Latitude };
        }
    }
}
