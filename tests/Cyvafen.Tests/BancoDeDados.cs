using System;
using System.Globalization;
using System.IO;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Helpers;
using MySql.Data.MySqlClient;
using Xunit;

namespace Cyvafen.Tests
{
    /// <summary>
    /// Points the settings (config.ini) at the test database on this machine's MariaDB (scripts/test.sh starts it),
    /// empties it, and makes the schema through the code's own ConexaoNHibernate.UpdateTables().
    /// </summary>
    public class BancoDeDados
    {
        public const string Nome = "cyvafen_test";
        /// <summary>
        /// One fresh temp folder per process, made when the class is first used; config.ini for all
        /// tests lives here.
        /// </summary>
        public static readonly string Pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cyvafen-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        public BancoDeDados()
        {
            // The programs run in pt-BR (Web.config globalization, Application_Start).
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            // The settings must point at cyvafen_test before UpdateTables runs, so the schema is
            // made there.
            Configurar();
            using (var conexao = new MySqlConnection("Server=127.0.0.1;Port=3306;Uid=cyvafen;Pwd=cyvafen;"))
            {
                conexao.Open();
                // Dropping and recreating gives every run an empty database.
                new MySqlCommand($"DROP DATABASE IF EXISTS {Nome}; CREATE DATABASE {Nome};", conexao).ExecuteNonQuery();
            }
            ConexaoNHibernate.UpdateTables();
            ConexaoNHibernate.OpenSession().Dispose();
            // The token database of 007 makes its schema on first use; its session factory reads App.config once,
            // before a portal test sets up the web host (after that, settings come from the portal's Web.config).
            Cyvafen.Seguranca.Core.UsuarioCore.RetornarUsuarioPorEmail("");
        }

        public static void Configurar()
        {
            Config.AtualizarCaminhoArquivo(Pasta);
            // Status "0" is the value the admin connection test leaves after a successful test
            // (see AdminTests).
            Config.SalvarValorConfig(new object[] { AppConfig.NomeBancoDados, Nome }, new object[] { AppConfig.EnderecoBancoDados, "127.0.0.1" },
                                     new object[] { AppConfig.UsuarioBancoDados, "cyvafen" }, new object[] { AppConfig.SenhaBancoDados, "cyvafen" },
                                     new object[] { AppConfig.PortaBancoDados, "3306" }, new object[] { AppConfig.TipoBancoDados, "MySQL" },
                                     new object[] { AppConfig.StatusBancoDados, "0" });
        }
    }

    /// <summary>
    /// Tests in the "Banco" collection share one BancoDeDados, built once, and never run in
    /// parallel with each other.
    /// </summary>
    [CollectionDefinition("Banco")]
    public class BancoCollection : ICollectionFixture<BancoDeDados> { }
}
