/*
 * Reads employee records and checks logins. Each query opens a short NHibernate session, and in
 * the optional filters a zero company or establishment means no restriction. A password is checked
 * by encrypting the input with Criptografia and a fixed key and comparing the result to
 * FUN_SEN_WEB. This works because that encryption derives its key and IV from the key text alone,
 * so the same input always gives the same output. Supervisor queries take a group code,
 * FUN_COD_GAB, and gather the employees linked to it through GrupoSupervisorFuncionario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyneNia;
using NHibernate;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;
using Email = Cyvafen.Dominio.Utils.Email;

namespace Cyvafen.Repositorio.Repositorios
{
    public class FuncionarioRepositorio : RepositorioBase<Funcionario>, IFuncionarioRepositorio
    {
        /// <summary>
        /// Used by CriptografarSenha and RecuperarSenha. Changing it would stop every stored
        /// FUN_SEN_WEB value from matching or decrypting.
        /// </summary>
        private const string _chaveCriptografia = "CHAVE_CRIPTOGRAFIA";

        public Funcionario RetornarFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento && f.FUN_COD_FUN == matricula)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// A FUN_DT_DEM of zero marks an employee with no dismissal date.
        /// </summary>
        public IList<Funcionario> RetornarTodosFuncionariosNaoDemitidos(decimal codigoEmpresa)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_DT_DEM == 0)
                    .OrderBy(f => f.FUN_NOME_FUN).Asc
                    .List();
        }

        /// <summary>
        /// The argument is used directly as the group code, and zero company and establishment
        /// leave the group unnarrowed.
        /// </summary>
        public IList<Funcionario> RetornarFuncionariosPorUsuarioCodigo(decimal usuarioCodigo)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return RetornarFuncionariosDoGrupo(sessao, usuarioCodigo, 0, 0);
        }

        /// <summary>
        /// Opens two sessions in turn: one inside RetornarFuncionarioPorMatricula to find the
        /// supervisor, then one for the group. An unknown supervisor yields an empty list, not
        /// null.
        /// </summary>
        public IList<Funcionario> RetornarFuncionariosPorUsuarioCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            var supervisor = RetornarFuncionarioPorMatricula(codigoEmpresa, codigoEstabelecimento, matricula);
            if (supervisor == null)
                return new List<Funcionario>();

            using (var sessao = ConexaoNHibernate.OpenSession())
                return RetornarFuncionariosDoGrupo(sessao, supervisor.FUN_COD_GAB, codigoEmpresa, codigoEstabelecimento);
        }

        /// <summary>
        /// Unlike the overload above, the supervisor is found by company and employee number only.
        /// The group is limited to the company alone, so members from every establishment are
        /// returned.
        /// </summary>
        public IList<Funcionario> RetornarTodosFuncionariosPorUsuarioCodigo(decimal codigoEmpresa, decimal matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var supervisor = sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_FUN == matricula)
                    .Take(1)
                    .SingleOrDefault();

                return supervisor == null ? new List<Funcionario>() : RetornarFuncionariosDoGrupo(sessao, supervisor.FUN_COD_GAB, codigoEmpresa, 0);
            }
        }

        /// <summary>
        /// Positive company or establishment codes narrow the group rows, and zero skips that
        /// filter. Each row's composite key loads its Funcionario through Get on the same session,
        /// and rows that point to no employee are dropped. The result keeps the order in which the
        /// group rows were returned.
        /// </summary>
        private static IList<Funcionario> RetornarFuncionariosDoGrupo(ISession sessao, decimal codigoGrupo, decimal codigoEmpresa, decimal codigoEstabelecimento)
        {
            var consulta = sessao.QueryOver<GrupoSupervisorFuncionario>().Where(g => g.GSF_COD_GAB == codigoGrupo);
            if (codigoEmpresa > 0)
                consulta = consulta.Where(g => g.GSF_COD_EMP == codigoEmpresa);
            if (codigoEstabelecimento > 0)
                consulta = consulta.Where(g => g.GSF_COD_EST == codigoEstabelecimento);

            var funcionarios = new List<Funcionario>();
            foreach (var grupo in consulta.List())
            {
                var funcionario = sessao.Get<Funcionario>(new Funcionario { FUN_COD_EMP = grupo.GSF_COD_EMP, FUN_COD_EST = grupo.GSF_COD_EST, FUN_COD_FUN = grupo.GSF_COD_FUN });
                if (funcionario != null)
                    funcionarios.Add(funcionario);
            }
            return funcionarios;
        }

        /// <summary>
        /// Returns a two-element array, employee number then name, or null when no employee
        /// matches.
        /// </summary>
        public object[] RetornarNomeFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento && f.FUN_COD_FUN == matricula)
                    .SelectList(l => l.Select(f => f.FUN_COD_FUN).Select(f => f.FUN_NOME_FUN))
                    .Take(1)
                    .SingleOrDefault<object[]>();
        }

        public IList<Funcionario> RetornarFuncionariosPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento && f.FUN_COD_FUN == matricula)
                    .List();
        }

        /// <summary>
        /// Returns the first employee holding this group code in the company and establishment.
        /// There is no ordering, so with several holders the one returned is not fixed.
        /// </summary>
        public Funcionario RetornarFuncionarioPorCodigoGAB(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoAbonoSupervisor)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento && f.FUN_COD_GAB == codigoAbonoSupervisor)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Criptografia.Criptografar returns an empty string for null or empty input, so a blank
        /// password is compared as empty text.
        /// </summary>
        public string CriptografarSenha(string senha)
        {
            return Criptografia.Criptografar(senha, _chaveCriptografia);
        }

        /// <summary>
        /// Every outcome is a user-facing message rather than an exception: blank e-mail, no match,
        /// or success. Both e-mail columns are checked, and a non-empty FUN_SEN_WEB is required. On
        /// success the stored password is decrypted with the same key and placed in the message
        /// body along with FUN_USU_WEB.
        /// </summary>
        public string RecuperarSenha(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return "Informe o e-mail cadastrado!";

            Funcionario funcionario;
            using (var sessao = ConexaoNHibernate.OpenSession())
                funcionario = sessao.QueryOver<Funcionario>()
                    .Where(f => (f.FUN_EMAIL_1 == email || f.FUN_EMAIL_2 == email) && f.FUN_SEN_WEB != null && f.FUN_SEN_WEB != "")
                    .Take(1)
                    .SingleOrDefault();

            if (funcionario == null)
                return "E-mail não encontrado ou usuário sem acesso cadastrado!";

            new Email(email).Enviar("Recuperação de senha",
                $"Olá {funcionario.FUN_NOME_FUN},<br/>Usuário: {funcionario.FUN_USU_WEB}<br/>Senha: {Criptografia.Descriptografar(funcionario.FUN_SEN_WEB, _chaveCriptografia)}");

            return "Senha enviada para o e-mail cadastrado. Verifique sua caixa de entrada!";
        }

        /// <summary>
        /// Matches the login name and the encrypted password, narrowed by company and establishment
        /// only when they are positive. Null means no match, and with zero filters the first
        /// matching row wins.
        /// </summary>
        public Funcionario Autenticacao(string usuario, string senha, decimal empresa = 0, decimal estabelecimento = 0)
        {
            var senhaCriptografada = CriptografarSenha(senha);

            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Funcionario>().Where(f => f.FUN_USU_WEB == usuario && f.FUN_SEN_WEB == senhaCriptografada);
                return FiltrarEmpresa(consulta, empresa, estabelecimento).Take(1).SingleOrDefault();
            }
        }

        /// <summary>
        /// Adds an equality filter only for positive codes, so zero, the default in every caller
        /// here, means any company or establishment.
        /// </summary>
        private static IQueryOver<Funcionario, Funcionario> FiltrarEmpresa(IQueryOver<Funcionario, Funcionario> consulta, decimal empresa, decimal estabelecimento)
        {
            if (empresa > 0)
                consulta = consulta.Where(f => f.FUN_COD_EMP == empresa);
            if (estabelecimento > 0)
                consulta = consulta.Where(f => f.FUN_COD_EST == estabelecimento);
            return consulta;
        }

        /// <summary>
        /// Matches only employees who are not dismissed and have a null or empty FUN_SEN_WEB. Once
        /// a password is stored, the employee is no longer returned here.
        /// </summary>
        public Funcionario NovoUsuario(decimal usuario, decimal empresa = 0, decimal estabelecimento = 0)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_FUN == usuario && f.FUN_DT_DEM == 0 && (f.FUN_SEN_WEB == null || f.FUN_SEN_WEB == ""));
                return FiltrarEmpresa(consulta, empresa, estabelecimento).Take(1).SingleOrDefault();
            }
        }

        /// <summary>
        /// With both codes zero, every employee is listed, dismissed ones included.
        /// </summary>
        public IList<Funcionario> RetornarTodosFuncionarios(decimal empresa, decimal estabelecimento)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return FiltrarEmpresa(sessao.QueryOver<Funcionario>(), empresa, estabelecimento)
                    .OrderBy(f => f.FUN_NOME_FUN).Asc
                    .List();
        }

        /// <summary>
        /// Each array holds seven values in projection order: employee number, name, company,
        /// establishment, then FUN_COD_DEP, FUN_COD_SET and FUN_COD_SEC. Reordering the Select
        /// calls changes every index a caller reads.
        /// </summary>
        public IList<object[]> RetornarNomeFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matricula)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento)
                    .AndRestrictionOn(f => f.FUN_COD_FUN).IsIn(matricula)
                    .SelectList(l => l.Select(f => f.FUN_COD_FUN).Select(f => f.FUN_NOME_FUN).Select(f => f.FUN_COD_EMP).Select(f => f.FUN_COD_EST)
                                      .Select(f => f.FUN_COD_DEP).Select(f => f.FUN_COD_SET).Select(f => f.FUN_COD_SEC))
                    .OrderBy(f => f.FUN_NOME_FUN).Asc
                    .List<object[]>();
        }

        /// <summary>
        /// Like Autenticacao, but returns every matching row, so a login shared across several
        /// companies or establishments yields all of them.
        /// </summary>
        public IList<Funcionario> RetornarFuncionariosPorUsuarioSenha(string usuario, string senha)
        {
            var senhaCriptografada = CriptografarSenha(senha);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_USU_WEB == usuario && f.FUN_SEN_WEB == senhaCriptografada)
                    .List();
        }

        /// <summary>
        /// Keeps employees employed at some point in the period: admitted on or before the end, and
        /// either not dismissed or dismissed on or after the start. For example, someone dismissed
        /// on the first day of the period is included.
        /// </summary>
        public IList<Funcionario> RetornarFuncionarioPorMatriculaPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matriculas, DateTime dataInicial, DateTime dataFinal)
        {
            decimal inicio = DateTimeUtils.Date.ToInt(dataInicial);
            decimal fim = DateTimeUtils.Date.ToInt(dataFinal);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == codigoEmpresa && f.FUN_COD_EST == codigoEstabelecimento && f.FUN_DT_ADM <= fim
                                && (f.FUN_DT_DEM == 0 || f.FUN_DT_DEM >= inicio))
                    .AndRestrictionOn(f => f.FUN_COD_FUN).IsIn(matriculas)
                    .OrderBy(f => f.FUN_NOME_FUN).Asc
                    .List();
        }

        /// <summary>
        /// Looks up by CPF alone with no password check, limited to employees who are not
        /// dismissed. The long is converted to decimal before the query is built.
        /// </summary>
        public Funcionario Autenticacao(long cpf)
        {
            decimal numeroCpf = cpf;

            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_NUM_CPF == numeroCpf && f.FUN_DT_DEM == 0)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// CPF plus encrypted password, with the optional company filters. Unlike the CPF-only
        /// overload, dismissed employees are not excluded.
        /// </summary>
        public Funcionario Autenticacao(long cpf, string senha, decimal empresa = 0, decimal estabelecimento = 0)
        {
            decimal numeroCpf = cpf;
            var senhaCriptografada = CriptografarSenha(senha);

            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Funcionario>().Where(f => f.FUN_NUM_CPF == numeroCpf && f.FUN_SEN_WEB == senhaCriptografada);
                return FiltrarEmpresa(consulta, empresa, estabelecimento).Take(1).SingleOrDefault();
            }
        }

        /// <summary>
        /// The query runs synchronously inside the using block, and Task.FromResult only wraps its
        /// result. The session is therefore disposed after the value is ready, and the caller gets
        /// a task that has already completed.
        /// </summary>
        public async Task<Funcionario> AutenticacaoPorPin(FuncionarioDados funcionarioDados, string senha)
        {
            var senhaCriptografada = CriptografarSenha(senha);

            using (var sessao = ConexaoNHibernate.OpenSession())
                return await Task.FromResult(sessao.QueryOver<Funcionario>()
                    .Where(f => f.FUN_COD_EMP == funcionarioDados.DFU_COD_EMP && f.FUN_COD_EST == funcionarioDados.DFU_COD_EST
                                && f.FUN_COD_FUN == funcionarioDados.DFU_COD_FUN && f.FUN_SEN_WEB == senhaCriptografada)
                    .Take(1)
                    .SingleOrDefault());
        }
    }
}
