/*
 * Explicit period codes with a gap: 1 to 4, then 21 and 22. Description holds display text for
 * four members; Folha and Adiantamento have none.
 */
using System.ComponentModel;

namespace Cyvafen.Dominio.Enums
{
    public enum TipoPeriodo
    {
        Folha = 1,
        Adiantamento = 2,
        [Description("1ª parcela 13º salário")]
        PrimeiraParcelaDecimoTerceiro = 3,
        [Description("2ª parcela 13º salário")]
        SegundaParcelaDecimoTerceiro = 4,
        [Description("Folha complementar")]
        FolhaComplementar = 21,
        [Description("Distribuição de lucros")]
        DistribuicaoLucros = 22
    }
}
