/*
 * Maps time-card rows into view models that add a schedule, punches, weekday and an occurrence
 * flag to the shared id, description and date.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Newtonsoft.Json;

namespace Cyvafen.Quiosque.Api.Models
{
    public class CartaoPontoViewModel : CommonApiModel
    {
        public string Horario { get; set; }
        public string Marcacoes { get; set; }
        public string Dia { get; set; }
        public bool Ocorrencia { get; set; }

        /// <summary>
        /// Ignored in JSON, so callers serialize ListaMarcacoes itself.
        /// </summary>
        [JsonIgnore]
        public IList<CartaoPontoViewModel> ListaMarcacoes { get; set; }

        public CartaoPontoViewModel()
        {
            ListaMarcacoes = new List<CartaoPontoViewModel>();
        }

        public CartaoPontoViewModel(IList<CartaoPonto> listaMarcacoes) : this()
        {
            if (listaMarcacoes == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaMarcacoes));

            foreach (CartaoPonto item in listaMarcacoes)
            {
                // The date text must parse as an integer such as 20240115, or int.Parse throws and
                // stops the whole mapping. Ocorrencia is true only for exactly "S".
                ListaMarcacoes.Add(new CartaoPontoViewModel
                {
                    Id = item.id,
                    Data = int.Parse(item.dataMarcacao),
                    Descricao = item.descricaoHorario,
                    Horario = item.horario,
                    Marcacoes = item.marcacao,
                    Dia = item.diaSemana,                    
                    Ocorrencia = item.emiteOcorrencia == "S"
                });
            }
        }
    }
}
