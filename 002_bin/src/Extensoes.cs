namespace CyneNia
{
	public static class Extensoes
	{
		/// <summary>
		/// Verifica se o texto é nulo ou vazio
		/// </summary>
		public static bool IsNullOrEmpty(this string valor)
		{
			return string.IsNullOrEmpty(valor);
		}
	}
}
