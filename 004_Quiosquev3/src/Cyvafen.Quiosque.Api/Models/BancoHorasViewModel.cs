/*
 * Maps time-bank entries into string-only view models for JSON output.
 */
using Cyvafen.Dominio.Entidades.Temporaria;
using Cyvafen.Repositorio;
using DALRIRIO.Servico;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyvafen.Quiosque.Api.Models
{
    public class BancoHorasViewModel
    {
        public string Debito { get; set; }
        public string Credito { get; set; }
        public string Saldo { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// The nested list is left out of JSON, so callers must send ListaBancoHoras itself.
        /// </summary>
        [JsonIgnore]
        public IList<BancoHorasViewModel> ListaBancoHoras { get; set; }
        public BancoHorasViewModel()
        {
            ListaBancoHoras = new List<BancoHorasViewModel>();
        }
        /// <summary>
        /// Copies each entry's credit, debit, balance and date strings unchanged into a new item. A
        /// null list throws ArgumentException, while an empty list leaves ListaBancoHoras empty.
        /// </summary>
        public BancoHorasViewModel(IList<BancoDeHoras> listaBancoHoras) : this()
        {
            if (listaBancoHoras == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaBancoHoras));

            foreach (BancoDeHoras item in listaBancoHoras)
            {
                ListaBancoHoras.Add(new BancoHorasViewModel()
                {
                    Credito = item.credito,
                    Debito = item.debito,
                    Saldo = item.saldo,
                    Data = item.dataMarcacao
                });
            }
        }
    }
}
