/*
 * Defines three result states, Sucesso, Erro and Falha, valued 0 to 2.
 */
namespace Cyvafen.Quiosque.Api.Enums
{
    public enum StatusEnum
    {
        Sucesso,
        Erro,
        Falha,
    }
}
