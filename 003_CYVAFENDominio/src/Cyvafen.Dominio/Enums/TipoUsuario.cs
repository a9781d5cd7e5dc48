/*
 * User kinds as char codes; (char)TipoUsuario.RH yields 'R'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum TipoUsuario
    {
        Funcionario = 'F',
        Supervisor = 'S',
        RH = 'R'
    }
}
