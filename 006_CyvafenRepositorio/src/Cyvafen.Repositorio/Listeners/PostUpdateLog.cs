/*
 * Logs each entity update through SalvarLog as UPDATE with both the new and the old state, and the
 * async handler runs the same synchronous work.
 */
using System.Threading;
using System.Threading.Tasks;
using NHibernate.Event;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Listeners
{
    public class PostUpdateLog : LogBanco, IPostUpdateEventListener
    {
        public void OnPostUpdate(PostUpdateEvent evento)
        {
            // Any exception from SalvarLog is swallowed, so a logging failure doesn't propagate
            // out of the update event.
            try
            {
                SalvarLog("UPDATE", (object[])evento.State, (object[])evento.OldState, evento);
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch {}
            // ReSharper restore EmptyGeneralCatchClause
        }

        public Task OnPostUpdateAsync(PostUpdateEvent evento, CancellationToken cancellationToken)
        {
            OnPostUpdate(evento);
            return Task.CompletedTask;
        }
    }
}
