using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// RetornarEscalas is overloaded. Without codigos it returns every escala of the company; with
    /// codigos it returns only those listed.
    /// </summary>
    public interface IEscalaRepositorio : IRepositorioBase<Escala>
    {
        /// <summary>
        /// Retorna todas as escalas da empresa passada por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <returns></returns>
        IList<Escala> RetornarEscalas(decimal codigoEmpresa);

        /// <summary>
        /// Retorna a escala referente ao código da escala passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEscala"></param>
        /// <returns></returns>
        Escala RetornarEscala(decimal codigoEmpresa, decimal codigoEscala);

        /// <summary>
        /// Retorna uma lista de escala a partir dos codigos passados por parametro
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigos"></param>
        /// <returns></returns>
        IList<Escala> RetornarEscalas(decimal codigoEmpresa, decimal[] codigos);
    }
}
