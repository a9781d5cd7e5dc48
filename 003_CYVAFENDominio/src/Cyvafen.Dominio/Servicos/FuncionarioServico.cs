/*
 * Wraps the employee repository for login and employee lookups, adding input checks, user-facing
 * error text and some reshaping of results. The three password checks, by user name, CPF number
 * and PIN, clear Mensagens first, stop blank input before any repository call and add a message
 * when no employee comes back, so a caller reads Mensagens after a null result. The supervisor
 * lookup joins the group repository with the employee repository. Two name lookups turn raw rows
 * into Funcionario objects, and TimeAgo turns a past moment into Portuguese relative text.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Enums;
    using IRepositorios;
    using Entidades;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class FuncionarioServico
    {
        private readonly IFuncionarioRepositorio _repositorio;
        private readonly IConfiguracaoEmpresaRepositorio _configuracaoRepositorio;
        private readonly IGrupoSupervisorFuncionarioRepositorio _grupoSupervisorFuncionarioRepositorio;
        private readonly IFuncionarioDadosRepositorio _funcionarioDadosRepositorio;

        /// <summary>
        /// Holds error texts meant for display. The overloads that take a password clear it on
        /// entry, so after them it holds only that call's message.
        /// </summary>
        public List<string> Mensagens { get; private set; }

        /// <summary>
        /// Only the employee repository is required, and the other three default to null. The
        /// supervisor query dereferences the group repository and PIN login dereferences the data
        /// repository, so either call throws NullReferenceException if the service was built
        /// without the repository it needs.
        /// </summary>
        public FuncionarioServico(IFuncionarioRepositorio funcionarioRepositorio, IGrupoSupervisorFuncionarioRepositorio grupoSupervisorFuncionario = null, IConfiguracaoEmpresaRepositorio configuracaoRepositorio = null, IFuncionarioDadosRepositorio funcionarioDadosRepositorio = null)
        {
            _repositorio = funcionarioRepositorio;
            _grupoSupervisorFuncionarioRepositorio = grupoSupervisorFuncionario;
            _configuracaoRepositorio = configuracaoRepositorio;
            _funcionarioDadosRepositorio = funcionarioDadosRepositorio;

            Mensagens = new List<string>();
        }

        public IList<Funcionario> RetornarFuncionariosPorUsuarioSenha(string usuario, string senha) 
        {
            return _repositorio.RetornarFuncionariosPorUsuarioSenha(usuario, senha);
        }

        public Funcionario Autenticacao(string usuario, string senha, decimal empresa = 0, decimal estabelecimento = 0)
        {
            Mensagens.Clear();

            // Null, empty or whitespace-only input ends here with a message and no repository
            // call.
            if (string.IsNullOrWhiteSpace(usuario) || string.IsNullOrWhiteSpace(senha))
            {
                Mensagens.Add("Informe o Usuário e a Senha!");
                return null;
            }

            var funcionario = _repositorio.Autenticacao(usuario, senha, empresa, estabelecimento);

            if (funcionario == null) 
            {
                Mensagens.Add("Usuário e/ou Senha Inválidos!");
            }

            return funcionario;
        }

        public Funcionario Autenticacao(long cpf, string senha, decimal empresa = 0, decimal estabelecimento = 0)
        {
            Mensagens.Clear();

            // A CPF of zero or less counts as missing, just like a blank password.
            if (cpf <= 0 || string.IsNullOrWhiteSpace(senha))
            {
                Mensagens.Add("Informe o Usuário e a Senha!");
                return null;
            }

            var funcionario = _repositorio.Autenticacao(cpf, senha, empresa, estabelecimento);

            if (funcionario == null)
            {
                Mensagens.Add("Usuário e/ou Senha Inválidos!");
            }

            return funcionario;
        }

        public async Task<Funcionario> AutenticacaoPorPin(long pin, string senha, decimal empresa = 0, decimal estabelecimento = 0)
        {
            Mensagens.Clear();

            if (pin <= 0 || string.IsNullOrWhiteSpace(senha))
            {
                Mensagens.Add("Informe o PIN e a Senha!");
                return null;
            }

            // Login is done in two steps. The PIN alone finds the employee's data record, and only
            // the second call checks the password against that record.
            var funcionarioDados = await _funcionarioDadosRepositorio.AutenticacaoPorPin(pin);

            // Both failure steps add the same text, so the caller can't tell an unknown PIN from a
            // wrong password.
            if (funcionarioDados == null)
            {
                Mensagens.Add("PIN e/ou Senha Inválidos!");
                return null;
            }

            var funcionario = await _repositorio.AutenticacaoPorPin(funcionarioDados, senha);

            if (funcionario == null)
            {
                Mensagens.Add("PIN e/ou Senha Inválidos!");
            }

            return funcionario;
        }

        /// <summary>
        /// Takes no password. A null result adds the same invalid-credentials message as the other
        /// overloads.
        /// </summary>
        public Funcionario Autenticacao(long cpf)
        {
            var funcionario = _repositorio.Autenticacao(cpf);

            if (funcionario == null)
            {
                Mensagens.Add("Usuário e/ou Senha Inválidos!");
            }

            return funcionario;
        }

        public Funcionario NovoUsuario(string usuario, decimal empresa = 0, decimal estabelecimento = 0)
        {
            decimal codigoFuncionario;

            // The user name must parse as a number in the current culture (for example "1234").
            // Any other text returns null and adds no message.
            if (!decimal.TryParse(usuario, out codigoFuncionario))
                return null;

            return _repositorio.NovoUsuario(codigoFuncionario, empresa, estabelecimento);
        }

        public IList<Funcionario> RetornaTodosFuncionarios(int empresa, int estabelecimento)
        {
            return _repositorio.RetornarTodosFuncionarios(empresa, estabelecimento);
        }

        public IList<Funcionario> RetornarTodosFuncionariosNaoDemitidos(decimal codigoEmpresa)
        {
            return _repositorio.RetornarTodosFuncionariosNaoDemitidos(codigoEmpresa);
        }

        public IList<Funcionario> RetornarFuncionariosPorUsuarioCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal usuarioCodigo, DateTime dataInicial, DateTime dataFinal)
        {
            var funcionarios = new List<Funcionario>();

            var gruposSupervisores = _grupoSupervisorFuncionarioRepositorio.RetornarGrupoPorSupervisor(codigoEmpresa, codigoEstabelecimento, usuarioCodigo);
            // Rows are grouped by establishment so that each establishment gets one query. For
            // example, rows for establishment 1 with employees 10 and 12 and a row for
            // establishment 2 with employee 7 give two calls, with [10, 12] and [7].
            // codigoEstabelecimento only filters the group lookup. If there are no group rows, the
            // result is an empty list.
            var gruposPorEstabelecimento = gruposSupervisores.GroupBy(s => s.GSF_COD_EST);

            foreach (var grupos in gruposPorEstabelecimento)
            {
                funcionarios.AddRange(_repositorio.RetornarFuncionarioPorMatriculaPeriodo(codigoEmpresa, grupos.Key, grupos.Select(s => s.GSF_COD_FUN).ToArray(), dataInicial, dataFinal));
            }

            return funcionarios;
        }

        public Funcionario RetornarFuncionarioPorCodigoGAB(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoGAB)
        {
            return _repositorio.RetornarFuncionarioPorCodigoGAB(codigoEmpresa, codigoEstabelecimento, codigoGAB);
        }

        public Funcionario RetornarFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            return _repositorio.RetornarFuncionarioPorMatricula(codigoEmpresa, codigoEstabelecimento, matricula);
        }

        /// <summary>
        /// Runs lazily because of yield return. The repository is called only when the result is
        /// first enumerated, and it is called again on each new enumeration.
        /// </summary>
        public IEnumerable<Funcionario> RetornarNomeFuncionarioPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal[] matricula)
        {
            var funcionarios = _repositorio.RetornarNomeFuncionarioPorMatricula(codigoEmpresa, codigoEstabelecimento, matricula);

            foreach (var funcionario in funcionarios)
            {
                if (funcionario == null)
                    continue;

                Funcionario funcionarioResult = null;

                // Indexes 0 to 6 fill FUN_COD_FUN, FUN_NOME_FUN, FUN_COD_EMP, FUN_COD_EST,
                // FUN_COD_DEP, FUN_COD_SET and FUN_COD_SEC, in that order. A row whose cells can't
                // be cast or converted is skipped instead of ending the sequence.
                try
                {
                    funcionarioResult = new Funcionario()
                    {
                        FUN_COD_FUN = (decimal)funcionario[0],
                        FUN_NOME_FUN = funcionario[1].ToString(),
                        FUN_COD_EMP = (decimal)funcionario[2],
                        FUN_COD_EST = (decimal)funcionario[3],
                        FUN_COD_DEP = (decimal)funcionario[4],
                        FUN_COD_SET = (decimal)funcionario[5],
                        FUN_COD_SEC = (decimal)funcionario[6]
                    };
                }
                catch
                {
                    continue;
                }

                yield return funcionarioResult;
            }
        }

        /// <summary>
        /// A missing row gives an empty Funcionario rather than null. Only the code and name are
        /// filled, and a failed cast here is not caught.
        /// </summary>
        public Funcionario RetornarNomeFuncionarioPorMatricula(int codigoEmpresa, int codigoEstabelecimento, int matricula)
        {
            var funcionario = _repositorio.RetornarNomeFuncionarioPorMatricula(codigoEmpresa, codigoEstabelecimento,matricula);

            if (funcionario != null)
            {
                return new Funcionario()
                {
                    FUN_COD_FUN = (decimal)funcionario[0],
                    FUN_NOME_FUN = funcionario[1].ToString()
                };
            }

            return new Funcionario();
        }

        public IList<Funcionario> RetornarFuncionariosPorMatricula(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            return _repositorio.RetornarFuncionariosPorMatricula(codigoEmpresa, codigoEstabelecimento, matricula);
        }

        public Funcionario Salvar(Funcionario funcionario)
        {
            return _repositorio.Salvar(funcionario);
        }

        public string RecuperarSenha(string email)
        {
            return _repositorio.RecuperarSenha(email);
        }

        /// <summary>
        /// Measures from DateTime.Now, so data should be local time, and a future date gives a
        /// negative span that shows as "Agora". Up to 5 seconds gives "Agora"; after that come
        /// seconds, minutes, hours, then days under 30. Months are whole 30-day blocks, so 75 days
        /// gives "2 meses". After that come whole 365-day years, so 800 days gives "2 anos".
        /// </summary>
        public string TimeAgo(DateTime data)
        {
            var ts = new TimeSpan(DateTime.Now.Ticks - data.Ticks);

            if (ts.TotalSeconds <= 5)
                return "Agora";

            // ts.Seconds equals the whole seconds here because the span is under a minute. For
            // example, 42.7 seconds shows as 42.
            if (ts.TotalMinutes < 1)
                return ts.Seconds + " segundos atrás";

            if (ts.TotalHours < 1)
                return String.Format("{0} {1} atrás", ts.Minutes, ts.Minutes == 1 ? "minuto" : "minutos");

            if (ts.Days < 1)
                return String.Format("{0} {1} atrás", ts.Hours, ts.Hours == 1 ? "hora" : "horas");

            if (ts.Days < 30)
                return String.Format("{0} {1} atrás", ts.Days, ts.Days == 1 ? "dia" : "dias");

            if (ts.Days < 365)
            {
                var meses = ts.Days / 30;
                return String.Format("{0} {1} atrás", meses, meses == 1 ? "mês" : "meses");
            }

            var anos = ts.Days / 365;
            return String.Format("{0} {1} atrás", anos, anos == 1 ? "ano" : "anos");
        }
    }
}
