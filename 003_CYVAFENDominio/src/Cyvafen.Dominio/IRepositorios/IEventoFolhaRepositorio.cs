using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornaPorId(empresa, evento) sits beside the base RetornaPorId(object), and a single
    /// argument reaches the base one. RetornaTodos(empresa) binds here, while two int arguments
    /// reach the paged base overload.
    /// </summary>
    public interface IEventoFolhaRepositorio : IRepositorioBase<EventoFolha>
    {
        /// <summary>
        /// Retorna os eventos da folha da empresa informado.
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        IList<EventoFolha> RetornaTodos(decimal empresa);


        /// <summary>
        /// Retorna o evento referente ao evento passado por parâmetro.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="evento"></param>
        /// <returns></returns>
        EventoFolha RetornaPorId(decimal empresa, decimal evento);

        /// <summary>
        /// Retorna os eventos da folha informado na empresa informada.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="eventos"></param>
        /// <returns></returns>
        IList<EventoFolha> RetornaPorId(decimal empresa, decimal[] eventos);
        decimal RetornarEmpresaCodigo();
}
}
