/*
 * Holds one row of minute amounts, with string properties that format the amounts through
 * DateTimeUtils.Minutes.ToString on every read. A row without a Data value is labelled "Saldo
 * Anterior" instead of a date.
 */
using System;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Entidades.Temporaria
{
	public class BancoDeHoras
	{
		/// <summary>
		/// When Data has a value it is shown as day, month, year and abbreviated weekday; the
		/// weekday text follows the current culture.
		/// </summary>
		public String dataMarcacao { get { return this.Data != null ? this.Data.Value.ToString("dd/MM/yyyy - ddd") : "Saldo Anterior"; } }
	    public DateTime? Data { get; set; }
	    public Decimal DebitoMinutos { get; set; }
	    public String debito {  get { return DateTimeUtils.Minutes.ToString(DebitoMinutos, 1); } }
	    public Decimal CreditoMinutos { get; set; }
		public String credito { get { return DateTimeUtils.Minutes.ToString(CreditoMinutos, 1); } }
		public Decimal SaldoMinutos { get; set; }
		public String saldo { get { return DateTimeUtils.Minutes.ToString(SaldoMinutos, 1); } }
	}
}
