/*
 * Checks FuncionarioRepositorio's login, first-access and password-recovery queries on employees
 * of company 1, establishment 1. Each employee is inserted by the test with its own registration
 * number, so the rows of different tests don't collide.
 */
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Repositorio.Repositorios;
using Xunit;

namespace Cyvafen.Tests.Repositorio
{
    [Collection("Banco")]
    public class FuncionarioRepositorioTests
    {
        private readonly FuncionarioRepositorio _repositorio = new FuncionarioRepositorio();

        /// <summary>
        /// Derives the CPF as 12345678900 plus the registration (101 gives 12345679001) and the
        /// e-mail from the registration too. It stores the password through CriptografarSenha so
        /// authentication compares against the stored form; a null password leaves FUN_SEN_WEB
        /// null.
        /// </summary>
        private Funcionario Inserir(decimal matricula, string senha)
        {
            var funcionario = new Funcionario
            {
                FUN_COD_EMP = 1, FUN_COD_EST = 1, FUN_COD_FUN = matricula, FUN_NOME_FUN = "MARIA DA SILVA", FUN_DT_ADM = 20200101,
                FUN_NUM_CPF = 12345678900 + matricula, FUN_EMAIL_1 = $"maria{matricula}@empresa.com.br", FUN_USU_WEB = matricula.ToString(),
                FUN_SEN_WEB = senha == null ? null : _repositorio.CriptografarSenha(senha)
            };
            Assert.NotNull(_repositorio.Salvar(funcionario));
            return funcionario;
        }

        [Fact]
        public async Task AutenticaPorUsuarioCpfEPin()
        {
            Inserir(101, "segredo");
            // Ties PIN 4321 to registration 101 for the PIN login below.
            new FuncionarioDadosRepositorio().Salvar(new FuncionarioDados { DFU_COD_EMP = 1, DFU_COD_EST = 1, DFU_COD_FUN = 101, DFU_PIN_FUN = 4321, DFU_UTI_CVT_WEB = 'S' });

            Assert.Equal(101, _repositorio.Autenticacao("101", "segredo", 1, 1).FUN_COD_FUN);
            Assert.Null(_repositorio.Autenticacao("101", "errada", 1, 1));
            // The right user and password under another company and establishment give null.
            Assert.Null(_repositorio.Autenticacao("101", "segredo", 2, 0));
            Assert.Equal(101, _repositorio.Autenticacao(12345679001L, "segredo").FUN_COD_FUN);

            var dados = await new FuncionarioDadosRepositorio().AutenticacaoPorPin(4321);
            // PIN login takes the FuncionarioDados found by PIN plus the password, and still
            // rejects a wrong password.
            Assert.Equal(101, (await _repositorio.AutenticacaoPorPin(dados, "segredo")).FUN_COD_FUN);
            Assert.Null(await _repositorio.AutenticacaoPorPin(dados, "errada"));
        }

        [Fact]
        public void NovoUsuarioSoParaQuemAindaNaoTemSenha()
        {
            Inserir(102, null);
            Inserir(103, "jatem");

            // NovoUsuario returns only an employee who exists and has no password yet. 102
            // qualifies, 103 already has a password and 999 doesn't exist.
            Assert.Equal(102, _repositorio.NovoUsuario(102, 1, 1).FUN_COD_FUN);
            Assert.Null(_repositorio.NovoUsuario(103, 1, 1));
            Assert.Null(_repositorio.NovoUsuario(999, 1, 1));
        }

        [Fact]
        public void RecuperarSenhaSoParaEmailCadastrado()
        {
            Inserir(104, "segredo");

            // Only a registered e-mail yields a message containing 'Verifique'.
            Assert.Contains("Verifique", _repositorio.RecuperarSenha("maria104@empresa.com.br"));
            Assert.DoesNotContain("Verifique", _repositorio.RecuperarSenha("ninguem@empresa.com.br"));
        }
    }
}
