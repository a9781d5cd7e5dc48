/*
 * Plan tiers that take the integer values 0, 1 and 2, in declaration order.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum TipoPlano
    {
        Inicial,
        Pleno,
        Master
    }
}
