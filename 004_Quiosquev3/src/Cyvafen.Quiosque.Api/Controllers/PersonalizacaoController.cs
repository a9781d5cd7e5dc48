/*
 * Declares a controller on BaseApiController that has no actions or routes of its own.
 */
using DALRIRIO.Servico.CyvaFen;
using System.Web.Http;
using Cyvafen.Dominio.Enums;
using Cyvafen.Quiosque.Api.Enums;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;

namespace Cyvafen.Quiosque.Api.Controllers
{
    public class PersonalizacaoController : BaseApiController
    {

    }
}
