/*
 * Maps a FOL003 row holding TRI_PER_TRI and five numbered TRI_PER_IRF columns, and picks one of
 * the five by band number. No identity overrides are defined, so instances compare by reference.
 */
namespace Cyvafen.Dominio.Entidades
{
	public class Tributo
	{
		public const string nomeTabela = "FOL003";
		public virtual decimal TRI_PER_TRI { get; set; }
		public virtual decimal TRI_PER_IRF_1 { get; set; }
		public virtual decimal TRI_PER_IRF_2 { get; set; }
		public virtual decimal TRI_PER_IRF_3 { get; set; }
		public virtual decimal TRI_PER_IRF_4 { get; set; }
		public virtual decimal TRI_PER_IRF_5 { get; set; }

		/// <summary>
		/// Retorna o percentual de IRRF da faixa informada (faixas 1 a 5; qualquer outra é a faixa 1).
		/// </summary>
		public virtual decimal RetornarTributoPorFaixa(decimal faixa)
		{
            // Decimal cases match by value, so 2.0m selects case 2 just as 2m does; fractional
            // bands such as 2.5 and out-of-range ones such as 0, 6 or -1 all drop to the default.
            switch (faixa)
            {
                case 2:
                    return TRI_PER_IRF_2;
                case 3:
                    return TRI_PER_IRF_3;
                case 4:
                    return TRI_PER_IRF_4;
                case 5:
                    return TRI_PER_IRF_5;
                default:
                    return TRI_PER_IRF_1;
            }
		}
	}
}
