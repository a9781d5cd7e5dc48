/*
 * Gives the not-collected state the char value 'N', the same value MCO_JA_COL receives.
 */
namespace Cyvafen.Quiosque.Api.Enums
{
    public enum StatusMarcacao
    {
        NaoColetada = 'N',
    }
}
