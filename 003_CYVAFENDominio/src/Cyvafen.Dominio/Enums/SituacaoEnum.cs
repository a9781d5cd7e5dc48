/*
 * Values are char codes, so (char)SituacaoEnum.Gerada gives 'G'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum SituacaoEnum
    {
        Digitada = 'D',
        Gerada = 'G'
    }
}
