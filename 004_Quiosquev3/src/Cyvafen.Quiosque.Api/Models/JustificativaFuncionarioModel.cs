/*
 * Maps employee justification entities into list items with the date, status, type and any
 * supervisor rejection reason.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyvafen.Quiosque.Api.Models
{
    public class JustificativaFuncionarioModel : CommonApiModel
    {
        public string Hora { get; set; }
        public string Status { get; set; }
        public char StatusJustificativa { get; set; }
        public string TipoJustificativa { get; set; }
        public string MotivoRejeicao { get; set; }

        /// <summary>
        /// Left out of JSON, so callers return ListaJustificativas itself.
        /// </summary>
        [JsonIgnore]
        public IList<JustificativaFuncionarioModel> ListaJustificativas { get; set; }

        public JustificativaFuncionarioModel()
        {
            ListaJustificativas = new List<JustificativaFuncionarioModel>();
        }
        /// <summary>
        /// Throws ArgumentException on a null list.
        /// </summary>
        public JustificativaFuncionarioModel(IList<JustificativaFuncionario> listaJustificativas) : this()
        {
            if (listaJustificativas == null)
                throw new ArgumentException("Lista não pode ser nula!", nameof(listaJustificativas));

            foreach (JustificativaFuncionario item in listaJustificativas)
            {
                ListaJustificativas.Add(new JustificativaFuncionarioModel
                {
                    Data = (int)item.JFU_DT_JFU,
                    Descricao = item.JFU_DES_JFU,
                    Id = (int)item.JFU_COD_JFU,
                    Hora = item.horaFormatada,
                    Status = item.StatusJustificativa.ToDescription(),
                    StatusJustificativa = (char)item.StatusJustificativa,
                    TipoJustificativa = item.TipoJustificativa.ToDescription(),
                    MotivoRejeicao = string.IsNullOrWhiteSpace(item.JFU_DES_JUS_SUP) ? null : item.JFU_DES_JUS_SUP
                });
            }
        }
    }
}
