/*
 * Provides ServicoBase operations for LogWebBanco entries over the given repository, which is also
 * kept in a typed field.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
	public class LogWebBancoServico : ServicoBase<LogWebBanco>
	{
		private readonly ILogWebBancoRepositorio _repositorio;

		public LogWebBancoServico(ILogWebBancoRepositorio repositorio)
			: base(repositorio)
		{
			_repositorio = repositorio;
		}
	}
}
