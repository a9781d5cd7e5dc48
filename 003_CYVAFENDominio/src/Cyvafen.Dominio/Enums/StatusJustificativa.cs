/*
 * Char-coded statuses; default zero matches none of the three members.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum StatusJustificativa
    {
        Aprovada = 'A',
        Rejeitada = 'R',
        Pendente = 'P'
    }
}
