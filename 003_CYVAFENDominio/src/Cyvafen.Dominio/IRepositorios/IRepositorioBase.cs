using System.Collections.Generic;
using Cyvafen.Dominio.Helpers;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// T must be a reference type. Salvar(item) binds to the single-item overload; Salvar() with no
    /// arguments reaches the params overload with an empty array.
    /// </summary>
    public interface IRepositorioBase<T> where T : class
    {
        /// <summary>
        /// Busca o item da entidade pela PK
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        T RetornaPorId(object id);

        /// <summary>
        /// Retorna todos 
        /// </summary>
        /// <returns></returns>
        IList<T> RetornaTodos();

        /// <summary>
        /// Salva o item passado
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        T Salvar(T item);

        /// <summary>
        /// Salva os itens passados
        /// </summary>
        /// <param name="entityCollection"></param>
        /// <returns></returns>
        T[] Salvar(params T[] entityCollection);

        /// <summary>
        /// Exclui o item passado
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        T Excluir(T item);

        /// <summary>
        /// Paged variant of RetornaTodos.
        /// </summary>
        ListaPaginada<T> RetornaTodos(int pagina, int tamanhoPagina);
    }
}
