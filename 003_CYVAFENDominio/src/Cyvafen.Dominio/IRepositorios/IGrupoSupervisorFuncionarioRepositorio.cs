/*
 * Returns supervisor group links by company; the establishment and abono group codes are optional
 * and default to 0.
 */
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IGrupoSupervisorFuncionarioRepositorio : IRepositorioBase<GrupoSupervisorFuncionario>
    {
        IList<GrupoSupervisorFuncionario> RetornarGrupoPorSupervisor(decimal codigoEmpresa, decimal codigoEstabelecimento = 0, decimal codigoGrupoAbono = 0);
    }
}
