using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;

namespace Cyvafen.Dominio.IRepositorios
{
    /// <summary>
    /// Every lookup is keyed by company, TipoLocal and code together.
    /// </summary>
    public interface ILocalRepositorio : IRepositorioBase<Local>
    {
        /// <summary>
        /// Retorna o local referente ao código do local passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="tipoLocal"></param>
        /// <param name="codigoLocal"></param>
        Local RetornarLocalPorCodigo(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal);

        /// <summary>
        /// Retorna a descrição do local passado por parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="tipoLocal"></param>
        /// <param name="codigoLocal"></param>
        string RetornaDescricaoLocal(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal);

        /// <summary>
        /// tipoLocal is nullable here, unlike in the single-code lookups, and the codes come as an
        /// array.
        /// </summary>
        IList<Local> RetornaLocaisPorCodigo(decimal codigoEmpresa, decimal[] codigoLocal, TipoLocal? tipoLocal);
    }
}
