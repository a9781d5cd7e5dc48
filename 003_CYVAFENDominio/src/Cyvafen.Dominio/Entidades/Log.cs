/*
 * Holds one access-log entry. Both constructors stamp the current local time, and the full
 * constructor encrypts the name, routine and module text before storing it.
 */
using System;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades
{
	/// <summary>
	/// Entidade Log utilizada para guardar os acessos aos sistemas.
	/// </summary>
	public class Log
	{
		public const string nomeTabela = "BMALOGWEB";
		
		public virtual Int32 Id { get; set; }
		public virtual Int32 FuncionarioEmpresa { get; set; }
		public virtual Int32 FuncionarioEstabelecimento { get; set; }
        public virtual String FuncionarioNome { get; set; }
        public virtual String RotinaExecutada { get; set; }
		public virtual DateTime DataHoraRotinaExecutada { get; set; }
		public virtual String Modulo { get; set; }
		public virtual String IP { get; set; }

		/// <summary>
		/// Leaves every field except the timestamp at its default value.
		/// </summary>
		public Log()
		{
			this.DataHoraRotinaExecutada = DateTime.Now;
		}

		public Log(int empresa, int estabelecimento, String funcionario, String rotina, String modulo, string ip)
		{
			this.FuncionarioEmpresa = empresa;
			this.FuncionarioEstabelecimento = estabelecimento;
			// Name, routine and module pass through Config.Criptografar with the same key string.
			// The numeric codes and the IP are stored as given.
			this.FuncionarioNome = Config.Criptografar(funcionario, "CHAVE_CRIPTOGRAFIA");
			this.RotinaExecutada = Config.Criptografar(rotina, "CHAVE_CRIPTOGRAFIA");
			this.Modulo = Config.Criptografar(modulo, "CHAVE_CRIPTOGRAFIA");
			this.DataHoraRotinaExecutada = DateTime.Now;
			this.IP = ip;
		}
	}
}
