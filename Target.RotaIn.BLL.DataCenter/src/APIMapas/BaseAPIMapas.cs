/*
 * Declares the three map-service operations a provider must supply: route calculation, address
 * geocoding and municipality-level geocoding.
 */
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.BLL.DataCenter.APIMapas
{
    public interface BaseAPIMapas
    {
        RespostaRotaTO Roterizar(RequisicaoRotaTO requisicao);
        CoordenadasTO ObterCoordenadas(EnderecoTO endereco);
        CoordenadasTO ObterCoordenadasMunicipio(EnderecoTO endereco);
    }
}
