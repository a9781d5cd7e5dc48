/*
 * Maps a two-state setting to integers 0 (Desabilitado) and 1 (Habilitado).
 */
namespace Cyvafen.Dominio.Enums
{
    public enum HabilitadoDesabilitado
    {
        Desabilitado = 0,
        Habilitado = 1
    }
}
