/*
 * Checks the configuration store round trip. Text written with Config.SalvarValorConfig reads back
 * unchanged, a true boolean reads back as "1", and a read with another key argument or of a
 * setting never written gives an empty string.
 */
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Xunit;

namespace Cyvafen.Tests.Dominio
{
    [Collection("Banco")]
    public class ConfigTests
    {
        [Fact]
        public void SalvaUmValorEOLeDeVoltaPeloKernel32()
        {
            BancoDeDados.Configurar();

            Assert.True(Config.SalvarValorConfig(AppConfig.Email, "rh@empresa.com.br"));
            Assert.True(Config.SalvarValorConfig(AppConfig.Ssl, true));

            Assert.Equal("rh@empresa.com.br", Config.RetornaValorConfig(AppConfig.Email));
            Assert.Equal("1", Config.RetornaValorConfig(AppConfig.Ssl));
            Assert.Equal("", Config.RetornaValorConfig(AppConfig.Email, "chave-errada"));
            Assert.Equal("", Config.RetornaValorConfig(AppConfig.TempoColeta));

            // a new config.ini starts from the application's settings, and reads them back
            try
            {
                Config.AtualizarCaminhoArquivo(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(BancoDeDados.Pasta, "novo")).FullName);
                Assert.Equal("127.0.0.1", Config.RetornaValorConfig(AppConfig.HostAdmin));
            }
            finally
            {
                // This runs even when an assertion fails, because the other tests in the Banco
                // collection read the same configuration and must not be left on the throwaway
                // folder.
                BancoDeDados.Configurar();
            }
        }
    }
}
