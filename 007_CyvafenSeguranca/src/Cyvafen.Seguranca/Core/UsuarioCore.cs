/*
 * Wraps UsuarioRepositorio lookups, turning any thrown error into false or null.
 */
using Cyvafen.Seguranca.Repository;
using Cyvafen.Seguranca.Entities;
using CyneNia;

namespace Cyvafen.Seguranca.Core
{
    public class UsuarioCore
    {
        public static bool AutenticarUsuario(string usuario, string senha) {

            try
            {
                // Criptografar senha e consultar na Core
                UsuarioRepositorio usuarioRepositorio = new UsuarioRepositorio();
                // The stored Senha is the encrypted form, so the password is encrypted before the
                // query; the usuario argument is matched against Email.
                Usuario result = usuarioRepositorio.RetornarUsuario(usuario, Criptografia.Criptografar(senha, "<chave-de-criptografia>"));

                if (result != null) return true;

                return false;
            }
            catch 
            {
                return false;
            }  
        }

        public static Usuario RetornarUsuarioPorEmail(string email)
        {

            try
            {

                UsuarioRepositorio usuarioRepositorio = new UsuarioRepositorio();
                // Null comes back both when no user has this email and when the lookup throws.
                Usuario usuario = usuarioRepositorio.RetornarUsuarioPorEmail(email);

                if (usuario != null) return usuario;

                return null;

            }
            catch
            {
                return null;
            }


        }

    }
}
