using System;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    /// <summary>
    /// Keeps the session-specific repository for token and employee lookups, while the base class
    /// uses it through the generic interface.
    /// </summary>
    public class SessaoApiServico : ServicoBase<SessaoApi>
    {
        private readonly ISessaoApiRepositorio _repositorio;

        public SessaoApiServico(ISessaoApiRepositorio repositorio) : base(repositorio)
        {
            _repositorio = repositorio;
        }

        /// <summary>
        /// retorna a sessão do WEB API através do token
        /// </summary>
        /// <param name="token">Token da sessão</param>
        /// <returns></returns>
        public async Task<SessaoApi> RetornarPorToken(string token)
        {
            return await _repositorio.RetornarPorToken(token);
        }

        /// <summary>
        /// Retorna a SessaoApi por funcionário e estabelecimento
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <param name="funcionario"></param>
        /// <returns></returns>
        public async Task<SessaoApi> RetornarPorFuncionario(long empresa, long estabelecimento, long funcionario)
        {
            return await _repositorio.RetornarPorFuncionario(empresa,estabelecimento,funcionario);
        }

        /// <summary>
        /// atualiza a sessão, renovado o tempo de expiração
        /// </summary>
        /// <param name="sessao">instancia de sessao a qual sera atualizada a hora de expiração + os minutos definidos em app config</param>
        public async Task AtualizarSessao(SessaoApi sessao) {
            // Renew the expiration on the entity before saving so the saved record carries the new
            // time. Salvar runs synchronously; Task.FromResult only wraps its result.
            sessao.AtualizarSessao();
            await Task.FromResult(Salvar(sessao));
        }

        /// <summary>
        /// temporário, enquanto não resolvemos o problema do UUID
        /// </summary>
        /// <param name="sessao">instancia de SessaoApi a qual será gerado o token</param>
        public async Task GerarToken(SessaoApi sessao)
        {
            // A new random GUID string replaces any previous token. This method does not save the
            // session, so the caller must persist it.
            sessao.Token = Guid.NewGuid().ToString();
            await Task.FromResult(sessao.Token);
        }
    }
}
