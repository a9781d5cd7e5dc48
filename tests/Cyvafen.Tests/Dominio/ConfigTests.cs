using System.IO;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Xunit;

namespace Cyvafen.Tests.Dominio
{
    public class ConfigTests
    {
        [Fact]
        public void SalvaUmValorEOLeDeVoltaPeloKernel32()
        {
            var pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Config.AtualizarCaminhoArquivo(pasta);

            Assert.True(Config.SalvarValorConfig(AppConfig.Email, "rh@empresa.com.br"));
            Assert.True(Config.SalvarValorConfig(AppConfig.Ssl, true));

            Assert.Equal("rh@empresa.com.br", Config.RetornaValorConfig(AppConfig.Email));
            Assert.Equal("1", Config.RetornaValorConfig(AppConfig.Ssl));
            Assert.Equal("", Config.RetornaValorConfig(AppConfig.Email, "chave-errada"));
            Assert.Equal("", Config.RetornaValorConfig(AppConfig.SMTP));
        }
    }
}
