/*
 * User record that authentication matches by email and encrypted password. New instances default
 * to the current time as registration date and to status 1, released.
 */
using System;

namespace Cyvafen.Seguranca.Entities
{
    public class Usuario
    {
        public virtual int Id { get; set; }
        public virtual string Nome { get; set; }
        public virtual string Email { get; set; }
        public virtual string Senha { get; set; }
        public virtual DateTime DataHoraCadastro { get; set; }
        public virtual DateTime? DataHoraUltimoAcesso { get; set; }
        public virtual string IP { get; set; }
        public virtual int Liberado { get; set; }
      
        public Usuario()
        {
            DataHoraCadastro = DateTime.Now;
            Liberado = (int)Enum.StatusUsuario.Liberado;
        }
    }
}
