/*
 * Char-coded kinds; Secao is 'E' and Sit is 'T'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum TipoLocal
    {
        Setor = 'S',
        Secao = 'E',
        Departamento = 'D',
        Sit = 'T',
    }
}
