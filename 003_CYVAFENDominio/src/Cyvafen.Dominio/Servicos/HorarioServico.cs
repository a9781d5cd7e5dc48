/*
 * Reads work schedules through the schedule repository, and every call is scoped by company code.
 * Most methods pass their arguments through unchanged. RetornarHorarioCodigoComDescricao builds a
 * display label from the single-schedule lookup.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Entidades;
    using IRepositorios;
    using System.Collections.Generic;

    public class HorarioServico
    {
        private readonly IHorarioRepositorio _repositorio;

        public HorarioServico(IHorarioRepositorio horarioRepositorio)
        {
            _repositorio = horarioRepositorio;
        }

        /// <summary>
        /// codigoHorario defaults to 0 and is passed as is to the repository.
        /// </summary>
        public IList<Horario> RetornarHorarios(decimal codigoEmpresa, decimal codigoHorario = 0)
        {
            return _repositorio.RetornarHorarios(codigoEmpresa, codigoHorario);
        }

        public Horario RetornarHorarioPorCodigo(decimal codigoEmpresa, decimal codigoHorario)
        {
            return _repositorio.RetornarHorarioPorCodigo(codigoEmpresa, codigoHorario);
        }

        public IList<Horario> RetornarHorariosPorCodigo(decimal codigoEmpresa, decimal[] codigosHorario)
        {
            return _repositorio.RetornarHorariosPorCodigo(codigoEmpresa, codigosHorario);
        }

        public string RetornarDescricaoHorario(decimal codigoEmpresa, decimal codigoHorario)
        {
            return _repositorio.RetornarDescricaoHorario(codigoEmpresa, codigoHorario);
        }

        /// <summary>
        /// Builds the code, a dash and horaFormatada; for example, code 12 gives "12 - " followed
        /// by horaFormatada. A missing schedule gives a fixed not-found text instead of null, so a
        /// null check will not detect it.
        /// </summary>
        public string RetornarHorarioCodigoComDescricao(decimal codigoEmpresa, decimal codigoHorario)
        {
            var horario = RetornarHorarioPorCodigo(codigoEmpresa, codigoHorario);

            if (horario != null)
                return horario.HOR_COD_HOR + " - " + horario.horaFormatada;

            return "Horário não encontrado!";
        }
    }
}
