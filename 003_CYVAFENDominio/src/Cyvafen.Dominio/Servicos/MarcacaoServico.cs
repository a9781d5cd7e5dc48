/*
 * Handles time-clock punches. It lists the day's punches for an employee, saves a punch and
 * reports the outcome as text, fetches one punch by decimal date and hour values, and turns that
 * punch's stored location text into coordinates.
 */
namespace Cyvafen.Dominio.Servicos
{
    using Entidades;
    using IRepositorios;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public class MarcacaoServico
    {
        private readonly IMarcacaoRepositorio _repositorio;

        public MarcacaoServico(IMarcacaoRepositorio repositorio)
        {
            _repositorio = repositorio;
        }

        public IList<object> RetornarMarcacoesDoDia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            return _repositorio.RetornarMarcacoesDoDia(codigoEmpresa, codigoEstabelecimento, matricula);
        }

        /// <summary>
        /// Returns text instead of throwing: the success text, or the error text followed by the
        /// exception message.
        /// </summary>
        public string SalvarMarcacao(Marcacao marcacao)
        {
            try
            {
                _repositorio.Salvar(marcacao);
                return "Marcação registrada com sucesso!";
            }
            catch (Exception e)
            {
                return "Ocorreu um erro durante a transação! Motivo: " + e.Message;
            }
        }

        public Marcacao RetornarMarcacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal data, decimal hora)
        {
            return _repositorio.RetornarMarcacao(codigoEmpresa, codigoEstabelecimento, matricula, data, hora);
        }

        /// <summary>
        /// MCO_GEO_LOC holds latitude and longitude separated by a semicolon, parsed with the
        /// invariant culture so the decimal point is a dot. For example, "-23.5;-46.6" gives
        /// latitude -23.5 and longitude -46.6. A missing punch or a blank field returns null, while
        /// text without a semicolon or with non-numeric parts throws.
        /// </summary>
        public Localizacao RetornarLocalMarcacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal data, decimal hora)
        {
            var marcacao = RetornarMarcacao(codigoEmpresa, codigoEstabelecimento, matricula, data, hora);
            if (marcacao != null && !string.IsNullOrWhiteSpace(marcacao.MCO_GEO_LOC))
            {
                var mapCoordenada = new Localizacao();
                mapCoordenada.lclLatitude = decimal.Parse(marcacao.MCO_GEO_LOC.Split(';')[0], CultureInfo.InvariantCulture);
                mapCoordenada.lclLongitude = decimal.Parse(marcacao.MCO_GEO_LOC.Split(';')[1], CultureInfo.InvariantCulture);

                return mapCoordenada;
            }
            return null;
        }
    }
}
