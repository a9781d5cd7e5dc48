/*
 * Checks that Criptografar changes the text and repeats its output for the same text and key. It
 * also checks that another key gives a different result, that Descriptografar with the same key
 * gives the text back, and that the output uses only Base64 characters.
 */
using CyneNia;
using Xunit;

namespace Cyvafen.Tests.CyneNia
{
    public class CriptografiaTests
    {
        [Fact]
        public void CriptografaDeFormaDeterministicaEDescriptografaDeVolta()
        {
            var cifrado = Criptografia.Criptografar("Per_TipoPlano", "wpewebapp");

            Assert.NotEqual("Per_TipoPlano", cifrado);
            Assert.Equal(cifrado, Criptografia.Criptografar("Per_TipoPlano", "wpewebapp"));
            Assert.NotEqual(cifrado, Criptografia.Criptografar("Per_TipoPlano", "outra"));
            Assert.Equal("Per_TipoPlano", Criptografia.Descriptografar(cifrado, "wpewebapp"));
            Assert.Matches("^[A-Za-z0-9+/=]+$", cifrado);
        }
    }
}
