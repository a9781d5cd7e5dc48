/*
 * Repository contract that adds a lookup of one VariavelDinamica by company id and variable name.
 */
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Dominio.IRepositorios
{
    public interface IVariavelDinamicaRepositorio : IRepositorioBase<VariavelDinamica>
    {
        VariavelDinamica RetornarValorPorVariavel(decimal empresaId, string variavel);
    }
}
