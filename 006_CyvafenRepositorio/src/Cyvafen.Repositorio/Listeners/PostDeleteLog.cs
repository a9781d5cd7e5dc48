/*
 * Logs each entity deletion through SalvarLog as DELETE, passing no new state and the deleted
 * state as the old one.
 */
using System.Threading;
using System.Threading.Tasks;
using NHibernate.Event;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Listeners
{
    public class PostDeleteLog : LogBanco, IPostDeleteEventListener
    {
        public void OnPostDelete(PostDeleteEvent evento)
        {
            SalvarLog("DELETE", null, (object[])evento.DeletedState, evento);
        }

        public Task OnPostDeleteAsync(PostDeleteEvent evento, CancellationToken cancellationToken)
        {
            // The async handler does the same work synchronously and then returns a completed
            // task.
            OnPostDelete(evento);
            return Task.CompletedTask;
        }
    }
}
