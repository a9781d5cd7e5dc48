namespace CyneNia
{
	public static class StringExtensoes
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
