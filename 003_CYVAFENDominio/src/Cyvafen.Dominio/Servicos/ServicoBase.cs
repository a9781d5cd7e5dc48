/*
 * Generic base for the domain services: it holds one repository and forwards listing, paged
 * listing, saving and deleting to it. Salvar and Excluir are virtual so a derived service can add
 * steps around persistence.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Helpers;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class ServicoBase<T> where T : class
    {
        /// <summary>
        /// This field is private, so derived services store the same instance again under its
        /// specific interface.
        /// </summary>
        private readonly IRepositorioBase<T> _repositorio;

        public ServicoBase(IRepositorioBase<T> repositorio)
        {
            _repositorio = repositorio;
        }

        public IList<T> RetornaTodos()
        {
            return _repositorio.RetornaTodos();
        }

        public ListaPaginada<T> RetornaTodos(int pagina, int tamanhoPagina)
        {
            return _repositorio.RetornaTodos(pagina, tamanhoPagina);
        }

        public virtual T Salvar(T item)
        {
            return _repositorio.Salvar(item);
        }

        public virtual T Excluir(T item)
        {
            return _repositorio.Excluir(item);
        }
    }
}
