/*
 * Three string properties with no logic; instances compare by reference.
 */
using System;

namespace Cyvafen.Dominio.Entidades.Temporaria
{
	public class TotalDoDia
	{
		public String situacao { get; set; }
		public String horas { get; set; }
		public String origem { get; set; }
	}
}
