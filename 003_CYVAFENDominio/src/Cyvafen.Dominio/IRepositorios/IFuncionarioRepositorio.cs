using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using System.Threading.Tasks;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Logins come in string user, long cpf and pin forms. empresa and estabelecimento default to
    /// 0, so callers may omit them.
    /// </summary>
    public interface IFuncionarioRepositorio : IRepositorioBase<Funcionario>
    {
        /// <summary>
        /// Retorna o funcionário pela matricula.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="matricula"></param>
        /// <returns></returns>
        Funcionario RetornarFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        /// <summary>
        /// Retorna todos os funcionarios nao demitidos 
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        IList<Funcionario> RetornarTodosFuncionariosNaoDemitidos(decimal codigoEmpresa);

        /// <summary>
        /// Retorna os funcionários do usuário solicitado
        /// </summary>
        /// <param name="usuarioCodigo"></param>
        /// <returns></returns>
        IList<Funcionario> RetornarFuncionariosPorUsuarioCodigo(decimal usuarioCodigo);

        /// <summary>
        /// Despite the shared name, this overload takes a matricula, not a usuarioCodigo.
        /// </summary>
        IList<Funcionario> RetornarFuncionariosPorUsuarioCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        IList<Funcionario> RetornarTodosFuncionariosPorUsuarioCodigo(decimal codigoEmpresa, decimal matricula);

        /// <summary>
        /// Retorna os nomes e matrículas do(s) funcionário(s) por empresa, estabelecimento e matrícula(s).
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa do usuário.</param>
        /// <param name="codigoEstabelecimento">Lista com os estabelecimentos do usuário.</param>
        /// <param name="matricula">Matrícula do usuário.</param>
        /// <returns></returns>
        object[] RetornarNomeFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        /// <summary>
        /// Retorna o(s) funcionário(s) por empresa, estabelecimento e matrícula(s).
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa do usuário.</param>
        /// <param name="codigoEstabelecimento">Lista com os estabelecimentos do usuário.</param>
        /// <param name="matricula">Matrícula do usuário.</param>
        /// <returns></returns>
        IList<Funcionario> RetornarFuncionariosPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula);

        Funcionario RetornarFuncionarioPorCodigoGAB(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoAbonoSupervisor);

        string CriptografarSenha(string senha);
        /// <summary>
        /// Envia senha por email
        /// </summary>
        /// <param name="email"></param>
        /// <returns>Mensagem de texto</returns>
        string RecuperarSenha(string email);
        /// <summary>
        /// Realiza autenticacao do usuario
        /// </summary>
        /// <param name="usuario"></param>
        /// <param name="senha"></param>
        /// <returns></returns>
        Funcionario Autenticacao(string usuario, string senha, decimal empresa = 0, decimal estabelecimento = 0);
        /// <summary>
        /// Verifica se o primeiro acesso do funcionario está como "S" e muda se estiver como "N"
        /// </summary>
        /// <param name="usuario"></param>
        /// <returns></returns>
        Funcionario NovoUsuario(decimal usuario, decimal empresa = 0, decimal estabelecimento = 0);

        /// <summary>
        /// Retorna todos os funcionarios pelo usuario.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="estabelecimento"></param>
        /// <returns></returns>
        IList<Funcionario> RetornarTodosFuncionarios(decimal empresa, decimal estabelecimento);

        
        /// <summary>
        /// The array form returns one object[] per employee; the single-matricula form returns a
        /// single object[].
        /// </summary>
        IList<object[]> RetornarNomeFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matricula);

        /// <summary>
        /// Returns a list, so one user and password pair may match more than one employee record.
        /// </summary>
        IList<Funcionario> RetornarFuncionariosPorUsuarioSenha(string usuario, string senha);

        /// <summary>
        /// Filters several matriculas over a date range in one call.
        /// </summary>
        IList<Funcionario> RetornarFuncionarioPorMatriculaPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matriculas, DateTime dataInicial, DateTime dataFinal);
        /// <summary>
        /// A call with only a cpf binds here, not to the overload below, because C# prefers the
        /// candidate that needs no default arguments.
        /// </summary>
        Funcionario Autenticacao(long cpf);
        /// <summary>
        /// empresa and estabelecimento default to 0 when omitted.
        /// </summary>
        Funcionario Autenticacao(long cpf, string senha, decimal empresa = 0, decimal estabelecimento = 0);

        /// <summary>
        /// Autentica pelo pin
        /// </summary>
        /// <param name="funcionarioDados"></param>
        /// <param name="senha"></param>
        /// <returns></returns>
        Task<Funcionario> AutenticacaoPorPin(FuncionarioDados funcionarioDados, string senha);
    }
}
