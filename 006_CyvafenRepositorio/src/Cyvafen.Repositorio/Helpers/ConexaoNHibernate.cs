/*
 * Holds one static, lazily built session factory for the database type named in configuration and
 * opens sessions from it. OpenSession re-reads the type and a status value on each call and
 * rebuilds the factory when needed. SessionFactory picks the provider helper and consumes the
 * one-shot schema-update flag that UpdateTables sets.
 */
using System;
using System.Threading.Tasks;
using NHibernate;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Repositorio.Helpers
{
    public sealed class ConexaoNHibernate
    {
        private ConexaoNHibernate()
        {
        }
        
        /// <summary>
        /// The session is opened synchronously on the caller's thread before the completed task is
        /// returned.
        /// </summary>
        public static Task<ISession> OpenSessionAsync()
        {
            return Task.FromResult(OpenSession());
        }

        /// <summary>
        /// ExceptionConverter calls this; the fresh Lazy makes the next factory build run with the
        /// flag set.
        /// </summary>
        public static void UpdateTables()
        {
            _atualizarTabelas = true;
            _sessionFactory = new Lazy<ISessionFactory>(SessionFactory);
        }

        public static ISession OpenSession()
        {
            var valores = Config.RetornaValorConfig(AppConfig.StatusBancoDados, AppConfig.TipoBancoDados);
            var tipoBanco = valores[AppConfig.TipoBancoDados].ToLower();
            var persist = valores[AppConfig.StatusBancoDados];
            // A status other than "0" forces a rebuild on every call. If the first two tests pass,
            // reading Value builds any pending factory right here.
            if (_tipoBanco != tipoBanco || persist != "0" || _sessionFactory?.Value == null)
            {
                // Only a factory that was actually built is closed, so no factory is created just
                // to be closed.
                if (_sessionFactory.IsValueCreated)
                    _sessionFactory.Value.Close();
                // This is set before the new Lazy can run, because SessionFactory reads
                // _tipoBanco.
                _tipoBanco = tipoBanco;
                _sessionFactory = new Lazy<ISessionFactory>(SessionFactory);
            }
            return _sessionFactory.Value.OpenSession();
        }

        private static ISessionFactory SessionFactory()
        {
            try
            {
                switch (_tipoBanco)
                {
                    case "mysql":
                    case "my sql":
                        return ConexaoMySQL.SessionFactory(_atualizarTabelas);
                    case "sqlserver":
                    case "sql server":
                        return ConexaoSQLServer.SessionFactory(_atualizarTabelas);
                    case "oracle":
                        return ConexaoOracle.SessionFactory(_atualizarTabelas);
                }
                // Any other type, including an empty one, falls back to MySQL.
                return ConexaoMySQL.SessionFactory(_atualizarTabelas);
            }
            catch (System.Exception ex)
            {
                // Lazy caches a thrown exception, so a fresh Lazy lets the next access retry; the
                // rethrow carries only the original message.
                _sessionFactory = new Lazy<ISessionFactory>(SessionFactory);
                throw new System.Exception(ex.Message);
            }
            finally
            {
                // The flag is cleared even when the build fails, so each UpdateTables call
                // triggers at most one schema-update attempt.
                _atualizarTabelas = false;
            }
        }

        /// <summary>
        /// Starting empty makes the first OpenSession rebuild whenever the configured type is
        /// non-empty.
        /// </summary>
        private static string _tipoBanco = string.Empty;
        private static bool _atualizarTabelas;
        private static Lazy<ISessionFactory> _sessionFactory = new Lazy<ISessionFactory>(SessionFactory);
        
    }
}
