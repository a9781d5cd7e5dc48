/*
 * Reads the plan type from the Licenca table, where names and values are stored encrypted with a
 * single key.
 */
using CyneNia;
using NHibernate.Linq;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class LicencaRepositorio : RepositorioBase<Licenca>, ILicencaRepositorio
    {
        /// <summary>
        /// The same key encrypts the search name and decrypts the columns that come back.
        /// </summary>
        private const string chave = "CHAVE_CRIPTOGRAFIA_PLACEHOLDER";

        public async Task<Licenca> RetonarTipoPlano()
        {
            using (var session = ConexaoNHibernate.OpenSession())
            {
                // Task.FromResult wraps a query that has already run synchronously. The match only
                // works if encrypting the name gives exactly the stored ciphertext.
                var licenca = await Task.FromResult(
                session.QueryOver<Licenca>().Select(l => l.LIC_NOME_VAR, l => l.LIC_VAL_VAR)
                .Where(l => l.LIC_NOME_VAR == Criptografia.Criptografar("Per_TipoPlano", chave))
                .List<object[]>());

                // This returns null when no row matches. Otherwise the first row is decrypted and
                // the value keeps only the text before the first '|', so "A|B" becomes "A".
                return licenca.Count > 0 ? new Licenca() { 
                                    LIC_NOME_VAR = Descriptografar(licenca[0][0].ToString()),
                                    LIC_VAL_VAR = Descriptografar(licenca[0][1].ToString()).Split( '|')[0]
                } : null;
            }
        }

        private string Descriptografar(string valor)
        {
            return Criptografia.Descriptografar(valor, chave);
        }

    }
}
