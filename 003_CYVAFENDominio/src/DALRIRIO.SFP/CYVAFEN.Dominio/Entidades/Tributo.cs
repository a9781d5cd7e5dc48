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
	}
}
