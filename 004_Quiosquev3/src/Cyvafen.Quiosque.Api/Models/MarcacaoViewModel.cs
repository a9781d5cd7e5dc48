/*
 * Builds punch records from raw rows of object arrays.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyvafen.Quiosque.Api.Models
{
    public class MarcacaoViewModel
    {
        public long Data { get; set; }
        public decimal Horario { get; set; }
        public bool Coletada { get; set; }
        public string GeoLocalizacao { get; set; }
        [JsonIgnore]
        public IList<MarcacaoViewModel> ListaMarcacoes { get; set; }

        public MarcacaoViewModel()
        {
            ListaMarcacoes = new List<MarcacaoViewModel>();
        }
        public MarcacaoViewModel(IList<object> listaMarcacaoes) : this()
        {
            if (listaMarcacaoes == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaMarcacaoes));

            // Each element must be an object[] with at least four items, ordered as date, time,
            // collected flag and geolocation, or the cast or indexing throws.
            foreach (object[] item in listaMarcacaoes)
            {
                ListaMarcacoes.Add(new MarcacaoViewModel()
                {
                    Data = long.Parse(item[0].ToString()),
                    Horario = decimal.Parse(item[1].ToString()),
                    Coletada = item[2].ToString() == "S",
                    GeoLocalizacao = item[3]?.ToString()
                });
            }
        }
    }
}
