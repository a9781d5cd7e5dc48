/*
 * Creates the SQL Server session factory through ConexaoBase.SessionFactory with the MsSql2008
 * configuration, filling database, server, user and password through the connection-string
 * builder.
 */
using FluentNHibernate.Cfg.Db;
using NHibernate;

namespace Cyvafen.Repositorio.Helpers
{
    public class ConexaoSQLServer
    {
        public static ISessionFactory SessionFactory(bool updateTables = false) =>
            ConexaoBase.SessionFactory(configuracao => () =>
                                       MsSqlConfiguration.MsSql2008.ConnectionString(c =>
                                                                                     c.Database(configuracao.NomeBanco)
                                                                                         .Server(configuracao.Endereco)
                                                                                         .Username(configuracao.Usuario)
                                                                                         .Password(configuracao.Senha))
                                       , updateTables);
    }
}
