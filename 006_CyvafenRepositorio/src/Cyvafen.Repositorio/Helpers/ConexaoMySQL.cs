/*
 * Creates the MySQL session factory through ConexaoBase.SessionFactory, building a key=value
 * connection string from the configured server, port, database, user and password.
 */
using FluentNHibernate.Cfg.Db;
using NHibernate;

namespace Cyvafen.Repositorio.Helpers
{
    public class ConexaoMySQL
    {
        public static ISessionFactory SessionFactory(bool updateTables = false) =>
            ConexaoBase.SessionFactory(configuracao => () =>
                MySQLConfiguration.Standard.ConnectionString($"Server=" +
                                                             $"{configuracao.Endereco};Port=" +
                                                             $"{(string.IsNullOrWhiteSpace(configuracao.Porta) ? "3306" : configuracao.Porta)};Database=" +
                                                             $"{configuracao.NomeBanco};Uid=" +
                                                             $"{configuracao.Usuario};Pwd=" +
                                                             $"{configuracao.Senha};"),
                                       updateTables);
    }
}
