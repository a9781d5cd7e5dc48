/*
 * Wraps the Abono repository for listing and lookup by code, and adds two helpers that use no
 * repository: one turns a start and end time into a duration that is never negative, the other
 * range-checks an hour string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    public class AbonoServico
    {
        private readonly IAbonoRepositorio _repositorio;

        public List<string> Mensagens { get; private set; }

        public AbonoServico(IAbonoRepositorio abonoRepositorio)
        {
            _repositorio = abonoRepositorio;
            Mensagens = new List<string>();
        }

        public IList<Abono> RetornarAbono()
        {
            return _repositorio.RetornarAbono();
        }

        public Abono RetornarAbonoPorCodigo(decimal codigoAbono)
        {
            return _repositorio.RetornarAbonoPorCodigo(codigoAbono);
        }

        public TimeSpan RetornarCalculoPeriodoAbono(DateTime horarioInicial, DateTime horarioFinal)
        {
            TimeSpan resultado = horarioFinal.Subtract(horarioInicial);

            // A negative span prints with a leading minus, so it is clamped to zero; e.g. 10:00 to
            // 08:30 gives -01:30:00 and the method returns 00:00.
            if (!resultado.ToString().Contains("-"))
                return resultado;

            return TimeSpan.Parse("00:00");
        }

        /// <summary>
        /// Expects an "HH:mm" layout, with hours at positions 0-1 and minutes at 3-4; "24:00"
        /// returns false, while non-digits or a string shorter than five characters make int.Parse
        /// or Substring throw.
        /// </summary>
        public Boolean ValidarHora(string hora)
        {
            if (int.Parse(hora.Substring(0, 2)) > 23) return false;
            if (int.Parse(hora.Substring(3, 2)) > 59) return false;

            return true;
        }
    }
}
