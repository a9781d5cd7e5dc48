/*
 * Base MVC controller whose two helpers serialize any object with Json.NET and return it as a
 * ContentResult with the application/json content type.
 */
namespace Cyvafen.WebApp.Controllers {
    using System.Web.Mvc;
    using Cyvafen.WebApp.MVC.Security;
    using Newtonsoft.Json;

    public class BaseController : Controller
    {
        /// <summary>
        /// Serializa objeto ignorando loop entre objetos
        /// </summary>
        public ContentResult SerializeObjectIgnoreLooping(object data)
        {
            // With ReferenceLoopHandling.Ignore, a reference back to an object already being
            // written is skipped, so cyclic object graphs still serialize.
            return Content(JsonConvert.SerializeObject(data, Formatting.None,
                new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }),
                "application/json");
        }

        public ContentResult SerializeObject(object data)
        {
            return Content(JsonConvert.SerializeObject(data), "application/json");
        }
    }
}
