/*
 * Checks that ConfigHelper returns configured values, that the DATACENTER connection string still
 * contains a {1} placeholder, and that an absent key throws a plain Exception naming the key.
 */
using System;
using Target.RotaIn.Configuracao.DataCenter;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class ConfigHelperTests
    {
        [Fact]
        public void LeOArquivoDeConfiguracaoAoLadoDaDllERecusaChaveAusente()
        {
            Assert.Equal("false", ConfigHelper.getAppConfig("Habilitar_Geocode_Google"));
            Assert.Contains("{1}", ConfigHelper.getStringConnection("DATACENTER"));

            Exception ex = Assert.Throws<Exception>(() => ConfigHelper.getAppConfig("Chave_Inexistente"));
            Assert.Equal("Nome de Configuração: Chave_Inexistente não encontrado", ex.Message);
        }
    }
}
