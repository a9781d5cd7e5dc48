/*
 * Members hold letter char codes; casting Relogio to char yields 'R'.
 */
namespace Cyvafen.Dominio.Enums
{
    public enum Origem
    {
        Biometrica = 'B',
        Relogio = 'R',
        QuiosqueWeb = 'Q',
        QuiosqueApp = 'A'
    }
}
