/*
 * Input shapes for punch operations. They cover an online punch by token, an offline punch
 * identified by PIN and CPF, a password change, and a batch sync. The batch sync reuses one type
 * for both the batch and its items.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Quiosque.Api.Helpers;

namespace Cyvafen.Quiosque.Api.Models
{
    /// <summary>
    /// Online punch request with the token, password, UTC time, coordinates as text and zone data.
    /// </summary>
    public class EfetuarMarcacaoViewModel
    {
        public string Token { get; set; }
        public string Senha { get; set; }
        public DateTime DataHoraUtc { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string TimeOffset { get; set; }
        public string TimeZone { get; set; }
    }

    /// <summary>
    /// Offline punch with the device timestamp, speed and mocked flag.
    /// </summary>
    public class EfetuarMarcacaoOfflineViewModel
    {
        // Identificadores
        public long Pin { get; set; }
        public long Cpf { get; set; }
        public DateTime Data { get; set; }

        // Horario
        public DateTime HorarioUTC { get; set; }

        // Geolocalizacao
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        // Controle de fuso
        public string TimeOffset { get; set; }
        public string TimeZone { get; set; }
        /// <summary>
        /// Passed to DateHelper.ConverterTimestampParaDataHora, only its first ten digits are read
        /// as Unix seconds.
        /// </summary>
        public long Timestamp { get; set; }

        // Informacoes de seguranca
        public double Speed { get; set; }
        public bool Mocked { get; set; }
    }

    /// <summary>
    /// Token plus the current, new and confirmation passwords.
    /// </summary>
    public class AlterarCredencialViewModel
    {
        public string Token { get; set; }
        public string SenhaAtual { get; set; }
        public string SenhaNova { get; set; }
        public string ConfirmarSenhaNova { get; set; }
    }

    /// <summary>
    /// Sync payload; the outer object carries the punches in Marcacoes, and each item uses the same
    /// scalar fields.
    /// </summary>
    public class SincronizarMarcacoesModel
    {
        // Identificadores
        public long Cpf { get; set; }
        public decimal Data { get; set; }

        // Horario
        public decimal HorarioUTC { get; set; }

        // Geolocalizacao
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        // Dados de controle
        public int TimeOffset { get; set; }
        public long Timestamp { get; set; }
        public long Speed { get; set; }
        public bool Mocked { get; set; }

        /// <summary>
        /// Not JSON-ignored, so nested items can carry their own Marcacoes lists.
        /// </summary>
        public List<SincronizarMarcacoesModel> Marcacoes { get; set; }

        public SincronizarMarcacoesModel()
        {
            Marcacoes = new List<SincronizarMarcacoesModel>();
        }
        /// <summary>
        /// Copies every scalar field but gives the copy a new empty Marcacoes list instead of
        /// sharing the source's.
        /// </summary>
        public SincronizarMarcacoesModel(SincronizarMarcacoesModel sincronizarMarcacoesModel) : this()
        {
            Cpf = sincronizarMarcacoesModel.Cpf;
            Data = sincronizarMarcacoesModel.Data;
            HorarioUTC = sincronizarMarcacoesModel.HorarioUTC;
            Latitude = sincronizarMarcacoesModel.Latitude;
            Longitude = sincronizarMarcacoesModel.Longitude;
            TimeOffset = sincronizarMarcacoesModel.TimeOffset;
            Timestamp = sincronizarMarcacoesModel.Timestamp;
            Speed = sincronizarMarcacoesModel.Speed;
            Mocked = sincronizarMarcacoesModel.Mocked;
        }
    }
}
