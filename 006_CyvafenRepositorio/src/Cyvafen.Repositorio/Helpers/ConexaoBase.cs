/*
 * Builds an NHibernate session factory from five connection settings read through
 * Config.RetornaValorConfig. A caller-supplied function turns those settings into the
 * database-specific configurer; ConexaoMySQL, ConexaoOracle and ConexaoSQLServer each supply one,
 * and ConexaoNHibernate chooses among them. Before the factory is built, every fluent mapping in
 * this assembly is loaded and decimal columns get precision and scale from the segments of their
 * names. The exception converter and the insert, update and delete log listeners are then
 * registered, and a schema update runs last when requested.
 */
using System;
using System.Linq;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Event;
using NHibernate.Tool.hbm2ddl;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Cyvafen.Repositorio.Listeners;

namespace Cyvafen.Repositorio.Helpers
{
    public class ConexaoBase
    {
        /// <summary>
        /// Every setting is a string, and Porta may be blank; the MySQL and Oracle helpers
        /// substitute a default port in that case.
        /// </summary>
        public class ConfiguracaoBanco
        {
            public string NomeBanco { get; set; }
            public string Endereco { get; set; }
            public string Usuario { get; set; }
            public string Senha { get; set; }
            public string Porta { get; set; }
        }

        /// <summary>
        /// banco is curried: it is called with the settings, and the function it returns is called
        /// at once to get the configurer, so both run during this call.
        /// </summary>
        public static ISessionFactory SessionFactory(Func<ConfiguracaoBanco, Func<IPersistenceConfigurer>> banco, bool updateTables = false)
        {
            var valores = Config.RetornaValorConfig(AppConfig.NomeBancoDados, AppConfig.EnderecoBancoDados, AppConfig.UsuarioBancoDados,
                                                    AppConfig.SenhaBancoDados, AppConfig.PortaBancoDados);
            var configuracao = new ConfiguracaoBanco
            {
                NomeBanco = valores[AppConfig.NomeBancoDados],
                Endereco = valores[AppConfig.EnderecoBancoDados],
                Usuario = valores[AppConfig.UsuarioBancoDados],
                Senha = valores[AppConfig.SenhaBancoDados],
                Porta = valores[AppConfig.PortaBancoDados]
            };

            return Fluently.Configure()
                .Database(banco(configuracao)())
                .Mappings(m => m.FluentMappings.AddFromAssemblyOf<ConexaoBase>())
                .ExposeConfiguration(c =>
                {
                    // Runs before the SchemaUpdate below, so tables the update creates or alters
                    // get the adjusted precision and scale.
                    AjustarColunasDecimais(c);
                    c.SetProperty(NHibernate.Cfg.Environment.SqlExceptionConverter, typeof(ExceptionConverter).AssemblyQualifiedName);
                    c.AppendListeners(ListenerType.PostInsert, new IPostInsertEventListener[] { new PostInsertLog() });
                    c.AppendListeners(ListenerType.PostUpdate, new IPostUpdateEventListener[] { new PostUpdateLog() });
                    c.AppendListeners(ListenerType.PostDelete, new IPostDeleteEventListener[] { new PostDeleteLog() });
                    // Execute(false, true) applies the changes to the database without writing the
                    // script out.
                    if (updateTables)
                        new SchemaUpdate(c).Execute(false, true);
                })
                .BuildSessionFactory();
        }

        /// <summary>
        /// Name segments after the first that mark a decimal column as having two fractional
        /// digits.
        /// </summary>
        private static readonly string[] _camposFracionados = { "HOR", "HORA", "VAL", "BAS", "SAL", "TOT", "FXA", "ALIQ", "REF", "SDO", "MED", "IRF", "SPEED", "TIMEOFFSET" };
        /// <summary>
        /// Only the second segment of a name is checked against this list, and a match forces scale
        /// 0.
        /// </summary>
        private static readonly string[] _camposInteiros = { "COD", "DT", "NUM", "SEQ", "TPO", "MIN" };

        /// <summary>
        /// Os campos numéricos das tabelas são inteiros (datas aaaammdd, códigos, minutos), salvo horas e valores com duas casas:
        /// o banco devolve o número com as casas da coluna, e as telas usam o texto do número.
        /// </summary>
        private static void AjustarColunasDecimais(NHibernate.Cfg.Configuration configuracao)
        {
            foreach (var coluna in configuracao.ClassMappings.SelectMany(c => c.Table.ColumnIterator))
            {
                // Columns without a value or type are skipped along with every non-decimal column.
                if (coluna.Value?.Type?.ReturnedClass != typeof(decimal))
                    continue;

                var partes = coluna.Name.Split('_');
                // For TRI_PER_IRF_1, PER is second and IRF follows, so the scale is 2. For
                // TRH_COD_HOR, COD is second, so the scale is 0 even though HOR appears. A name
                // with no underscore is never fractional.
                var fracionado = partes.Length > 1 && !_camposInteiros.Contains(partes[1]) && partes.Skip(1).Any(_camposFracionados.Contains);
                coluna.Precision = 19;
                coluna.Scale = fracionado ? 2 : 0;
            }
        }
    }
}
