/*
 * Implicit values NaoLida 0, Lida 1, LerDepois 2; default is NaoLida.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum StatusNotificacao
    {
        NaoLida,
        Lida,
        LerDepois
    }
}
