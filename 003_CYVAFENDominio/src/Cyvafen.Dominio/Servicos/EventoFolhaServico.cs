/*
 * Queries a company's EventoFolha records, all of them, one by code or several by codes, and
 * returns the company code the repository reports.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Servicos
{
    public class EventoFolhaServico
    {
        private readonly IEventoFolhaRepositorio _repositorio;

        /// <summary>
        /// Created empty in the constructor, so it is never null after construction.
        /// </summary>
        public List<string> Mensagens;

        public EventoFolhaServico(IEventoFolhaRepositorio repositorio)
        {
            _repositorio = repositorio;
            Mensagens = new List<string>();
        }

        public IList<EventoFolha> RetornaTodos(decimal empresa)
        {
            return _repositorio.RetornaTodos(empresa);
        }

        public EventoFolha RetornaPorId(decimal empresa, decimal evento)
        {
            return _repositorio.RetornaPorId(empresa, evento);
        }

        /// <summary>
        /// Overload for several event codes; a call with no codes passes an empty array.
        /// </summary>
        public IList<EventoFolha> RetornaPorId(decimal empresa, params decimal[] eventos)
        {
            return _repositorio.RetornaPorId(empresa, eventos);
        }

        public decimal RetornarEmpresaCodigo()
        {
            return _repositorio.RetornarEmpresaCodigo();
        }
    }
}
