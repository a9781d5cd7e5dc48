/*
 * Serves as NHibernate's SQL exception converter. When the lowercased message of the underlying
 * database error contains one of three fragments, it flags a schema update for the next factory
 * build through ConexaoNHibernate.UpdateTables.
 */
using System.Data.Common;
using NHibernate.Exceptions;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Listeners
{
    public class ExceptionConverter : ISQLExceptionConverter
    {
        public System.Exception Convert(AdoExceptionContextInfo context)
        {
            var innerException = ADOExceptionHelper.ExtractDbException(context.SqlException);
            if (innerException != null)
            {
                var message = innerException.Message.ToLower();
                if (message.Contains("unknown") || message.Contains("exist") || message.Contains("invalid object name"))
                    ConexaoNHibernate.UpdateTables();
            }

            // The original exception is returned unchanged, so the failing call still sees it.
            return context.SqlException;
        }
    }
}
