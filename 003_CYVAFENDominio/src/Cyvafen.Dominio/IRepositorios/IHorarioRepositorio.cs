using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IHorarioRepositorio : IRepositorioBase<Horario>
    {
        /// <summary>
        /// codigoHorario defaults to 0 when omitted.
        /// </summary>
        IList<Horario> RetornarHorarios(decimal codigoEmpresa, decimal codigoHorario = 0);

        Horario RetornarHorarioPorCodigo(decimal codigoEmpresa, decimal codigoHorario);

        /// <summary>
        /// Retorna uma lista de horários a partir dos codigos passados por parametro
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigosHorario"></param>
        /// <returns></returns>
        IList<Horario> RetornarHorariosPorCodigo(decimal codigoEmpresa, decimal[] codigosHorario);

        /// <summary>
        /// Returns only the description, not the Horario.
        /// </summary>
        string RetornarDescricaoHorario(decimal codigoEmpresa, decimal codigoHorario);
    }
}
