/*
 * Creates the Oracle session factory through ConexaoBase.SessionFactory, using the Oracle10
 * configuration with OracleClientDriver and a connect-descriptor connection string.
 */
using FluentNHibernate.Cfg.Db;
using NHibernate;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Repositorio.Helpers
{
    public class ConexaoOracle
    {
        public static ISessionFactory SessionFactory(bool updateTables = false) =>
            ConexaoBase.SessionFactory(configuracao =>
            {
                // The default port 1521 is written into the settings object before the configurer
                // factory is returned.
                if (string.IsNullOrWhiteSpace(configuracao.Porta))
                    configuracao.Porta = "1521";
                // Over TCP, NomeBanco becomes SERVICE_NAME, Endereco becomes HOST and Porta
                // becomes PORT.
                return () => OracleClientConfiguration.Oracle10.ConnectionString($"Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=" +
                                                                           $"{configuracao.Endereco})(PORT=" +
                                                                           $"{configuracao.Porta})))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME=" +
                                                                           $"{configuracao.NomeBanco})));User Id=" +
                                                                           $"{configuracao.Usuario};Password=" +
                                                                           $"{configuracao.Senha};")
                                                               .Driver<NHibernate.Driver.OracleClientDriver>();
            }, updateTables);
    }
}
