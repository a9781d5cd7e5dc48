/*
 * Maps justification types to id and description pairs.
 */
using Cyvafen.Dominio.Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyvafen.Quiosque.Api.Models
{
    public class JustificativaModel
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        [JsonIgnore]
        public IList<JustificativaModel> ListaJustificativas { get; set; }
        public JustificativaModel()
        {
            ListaJustificativas = new List<JustificativaModel>();
        }
        /// <summary>
        /// Throws on a null list. The code is cast to int and the description is copied unchanged.
        /// </summary>
        public JustificativaModel(IList<Justificativa> listaJustificativas) : this()
        {
            if (listaJustificativas == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaJustificativas));

            foreach (Justificativa item in listaJustificativas)
            {
                ListaJustificativas.Add(new JustificativaModel
                {
                    Id = (int)item.JUS_COD_JUS,
                    Descricao = item.JUS_DES_JUS
                });
            }
        }
    }
}
