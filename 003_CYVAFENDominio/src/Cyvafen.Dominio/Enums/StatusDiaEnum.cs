/*
 * Day statuses as char codes; casting AprovadoSup to char gives 'C'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum StatusDiaEnum
    {
        Conferido = 'S',
        NaoConferido = 'N',
        Bloqueado = 'B',
        AprovadoSup = 'C'
    }
}
