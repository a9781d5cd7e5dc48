using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IMarcacaoRepositorio : IRepositorioBase<Marcacao>
    {
        /// <summary>
        /// Retorna lista de marcações do dia por funcionario
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoEstabelecimento"></param>
        /// <param name="codigoFuncionario"></param>
        /// <returns></returns>
        IList<object> RetornarMarcacoesDoDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario);
        /// <summary>
        /// data and hora are decimals, not DateTime. RetornarMarcacoesDoDia returns untyped
        /// objects.
        /// </summary>
        Marcacao RetornarMarcacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal data, decimal hora);
    }
}
