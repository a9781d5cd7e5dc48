/*
 * Two char-coded kinds: Acesso as 'A', Ponto as 'P'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum TipoMovimento
    {
        Acesso = 'A',
        Ponto = 'P'
    }
}
