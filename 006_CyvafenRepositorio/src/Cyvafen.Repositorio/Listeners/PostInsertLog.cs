/*
 * Logs each entity insertion through SalvarLog as INSERT, passing the inserted state as the new
 * one and no old state.
 */
using System.Threading;
using System.Threading.Tasks;
using NHibernate.Event;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Listeners
{
    public class PostInsertLog : LogBanco, IPostInsertEventListener
    {
        public void OnPostInsert(PostInsertEvent evento)
        {
            SalvarLog("INSERT", (object[])evento.State, null, evento);
        }

        public Task OnPostInsertAsync(PostInsertEvent evento, CancellationToken cancellationToken)
        {
            // The async handler does the same work synchronously and then returns a completed
            // task.
            OnPostInsert(evento);
            return Task.CompletedTask;
        }
    }
}
