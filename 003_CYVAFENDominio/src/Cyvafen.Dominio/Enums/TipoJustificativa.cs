/*
 * Char-coded types; Abono is 'B' while Afastamento is 'A'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum TipoJustificativa
    {
        Afastamento = 'A',
        Extra = 'E',
        Falta = 'F',
        Abono = 'B',
    }
}
