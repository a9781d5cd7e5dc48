/*
 * Pairs a situation code and description with a minute total; totalHora formats that total through
 * DateTimeUtils.Minutes.ToString on every read.
 */
using System;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades
{
	public class Total
	{
		public Decimal codigoSituacao { get; set; }
		public String situacaoDescricao { get; set; }
		public Decimal totalMinutos { get; set; }
		public String totalHora { get { return DateTimeUtils.Minutes.ToString(totalMinutos, 1); } }
	}
}
