/*
 * Lazily builds one NHibernate session factory for MySQL from encrypted appSettings values and
 * caches it. Repositories get a fresh session from it on every call.
 */
using System.Configuration;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Tool.hbm2ddl;
using CyneNia;
using Cyvafen.Seguranca.Entities;

namespace Cyvafen.Seguranca.Infra.Data
{
    class ConexaoMySQL
    {
        private static ISessionFactory _sessionFactory;

        public static ISession OpenSession()
        { 
            return SessionFactory().OpenSession();
        }

        private static ISessionFactory SessionFactory()
        {
            // Once built, the factory is reused for the life of the process, so later setting
            // changes are ignored.
            if (_sessionFactory != null) return _sessionFactory;

            // A missing key throws here before anything is cached, so the next call retries the
            // whole build.
            string database = Criptografia.Descriptografar(ConfigurationManager.AppSettings["NomeTokenBD"].ToString(), "<chave-de-criptografia>");
            string endereco = Criptografia.Descriptografar(ConfigurationManager.AppSettings["EnderecoTokenBD"].ToString(), "<chave-de-criptografia>");
            string usuario = Criptografia.Descriptografar(ConfigurationManager.AppSettings["UsuarioTokenBD"].ToString(), "<chave-de-criptografia>");
            string senha = Criptografia.Descriptografar(ConfigurationManager.AppSettings["SenhaTokenBD"].ToString(), "<chave-de-criptografia>");

            var conexao = MySQLConfiguration
                .Standard
                .ConnectionString(c => c.Database(database)
                .Server(endereco)
                .Username(usuario)
                .Password(senha));

            // Mappings come from this assembly. Keyword quoting is off. SchemaUpdate(false, true)
            // skips printing the script and applies schema changes to the database whenever the
            // factory is built.
            var fluentConfiguration = Fluently.Configure()
                .Database(conexao)
                .Mappings(m => m.FluentMappings.AddFromAssemblyOf<ConexaoMySQL>())
                .ExposeConfiguration(c => c.Properties.Add("hbm2ddl.keywords", "none"))
                .ExposeConfiguration(cfg => new SchemaUpdate(cfg).Execute(false, true))// Create/Update
                .BuildSessionFactory();

            return _sessionFactory = fluentConfiguration;
        }

    }
}
