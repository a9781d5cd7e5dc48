/*
 * Explicit values 1 to 4; default(Modulo), zero, matches no member.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum Modulo
    {
        ColetorVirtual = 1,
        Quiosque = 2,
        Supervisor = 3,
        Ponto = 4
    }
}
