/*
 * Models an API session with a random token and a 30-minute expiry based on local time. The
 * parameterless constructor sets the token and expiry. The parameterized constructor chains to it
 * before copying the identity fields. AtualizarSessao pushes the expiry out again without changing
 * the token.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{

    public class SessaoApi
    {

        public const string nomeTabela = "SESSAOAPI";

        public virtual long Id { get; set; }

        public virtual DateTime DataValidadeSessao { get; set; }

        public virtual long Empresa { get; set; }

        public virtual long Estabelecimento { get; set; }

        public virtual String Nome { get; set; }

        public virtual String Usuario { get; set; }

        public virtual long Matricula { get; set; }

        public virtual long Cpf { get; set; }

        public virtual long Pin { get; set; }

        public virtual string Token { get; set; }

        public virtual bool Expirada
        {
            get
            {
                // Uses a strict comparison, so at the exact validity instant the session still
                // counts as active.
                return DateTime.Now > this.DataValidadeSessao;
            }
        }

        public SessaoApi()
        {
            // Guid format "N" gives 32 hex digits without hyphens.
            this.Token = Guid.NewGuid().ToString("N");
            this.DataValidadeSessao = DateTime.Now.AddMinutes(30);
        }

        public SessaoApi(long empresa, long estabelecimento, long matricula, String nome, String usuario, long cpf, long pin = 0L): this()
        {
            this.Empresa = empresa;
            this.Estabelecimento = estabelecimento;
            this.Matricula = matricula;
            this.Nome = nome;
            this.Usuario = usuario;
            this.Cpf = cpf;
            this.Pin = pin;
        }

    }

    public static class SessaoApiExtensions
    {

        public static void AtualizarSessao(this SessaoApi sessao)
        {
            // Resets the expiry to 30 minutes from the call, not from the old expiry. For example,
            // a session created at 10:00 and refreshed at 10:20 now expires at 10:50.
            sessao.DataValidadeSessao = DateTime.Now.AddMinutes(30);
        }


    }


}
