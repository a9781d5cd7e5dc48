/*
 * Issues, checks and consumes short-lived tokens stored through TokenRepositorio. GerarToken
 * builds a random digit string, or a time-based hash if that throws, and SalvarToken stores it as
 * a new Token valid for five minutes. ValidarToken accepts a token only while it is unused and
 * unexpired, and AlterarStatusToken marks it used and records who used it.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using Cyvafen.Seguranca.Repository;
using Cyvafen.Seguranca.Entities;
using Cyvafen.Seguranca;
using System;

namespace Cyvafen.Seguranca.Core
{
    public class TokenCore
    {
        public static void GerarToken()
        {
            try
            {
                int maxSize = 8;
                byte[] data = new byte[1];

                RNGCryptoServiceProvider crypto = new RNGCryptoServiceProvider();
                crypto.GetNonZeroBytes(data);

                data = new byte[maxSize];
                crypto.GetNonZeroBytes(data);

                // Each byte is appended as its decimal value with no separator, so eight bytes of
                // 1 to 255 give 8 to 24 digits; bytes 7 and 200 start the token as "7200".
                StringBuilder result = new StringBuilder(maxSize);

                foreach (byte b in data)
                {
                    result.Append(b);
                }

                SalvarToken(result.ToString());
            }
            catch 
            {
                // SalvarToken catches its own errors, so this path runs only when random
                // generation throws.
                GerarTokenComBaseDataHoraAtual();
            }
        }

        private static void GerarTokenComBaseDataHoraAtual()
        {
            // The 32-bit hash of the local time text is written as lowercase hex, at most eight
            // characters.
            SalvarToken(DateTime.Now.ToString().GetHashCode().ToString("x"));
        }

        private static void SalvarToken(string result)
        {
            // Errors are caught here, so callers get no signal whether the token was stored.
            try
            {
                TokenRepositorio tokenRepositorio = new TokenRepositorio();
                tokenRepositorio.Salvar(new Token()
                {
                    TokenGerado = result.ToString()
                });
            }
            catch
            {

            }
        }

        public static bool ValidarToken(string token)
        {
            // Validar se o token enviado esta cadastrado na tabela token
            TokenRepositorio tokenRepositorio = new TokenRepositorio();
            Token tokenRetornado = tokenRepositorio.RetornarTokenPorToken(token);

            // Null means unknown or already used. Otherwise now must be strictly before
            // DataHoraValidade: with a 10:05 expiry, 10:04 passes and 10:05 exactly fails.
            if (tokenRetornado != null)
            {
                // Validar se a data e hora atual ainda esta dentro da validade do token
                if (DateTime.Now.CompareTo(tokenRetornado.DataHoraValidade) == -1)
                {
                    return true;
                }
            }

            return false;
        }

        public static void AlterarStatusToken(string token, int usuarioId, string cliente, decimal numeroSerie)
        {
            try
            {
                // Recuperando o token da core e alterando as propriedades necessárias
                TokenRepositorio tokenRepositorio = new TokenRepositorio();
                Token tokenRetornado = tokenRepositorio.RetornarTokenPorToken(token);
                // When no unused token matches, this assignment throws on null, the catch absorbs
                // it, and nothing is saved.
                tokenRetornado.Utilizado = (int)Enum.TokenUtilizado.Utilizado;
                tokenRetornado.DataHoraUtilizado = DateTime.Now;
                tokenRetornado.usuario = new Usuario() { Id = usuarioId };
                tokenRetornado.Cliente = cliente;
                // The cast truncates, so 12345.9 becomes 12345; values beyond int range throw
                // before Salvar runs.
                tokenRetornado.NumeroDeSerie = (int)numeroSerie;

                // Atualizando o token na core
                tokenRepositorio.Salvar(tokenRetornado);
            }
            catch
            {
            }
        }
    }
}
