/*
 * Serves Batida records through its repository. ServicoBase supplies saving and deleting, the
 * RetornarBatidas overloads query one employee's records by date, date and time, or several dates,
 * and MoverMarcacao shifts a record to the adjacent day.
 */
using System;
using System.Collections.Generic;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;

namespace Cyvafen.Dominio.Servicos
{
    public class BatidaServico : ServicoBase<Batida>
    {
        private readonly IBatidaRepositorio _repositorio;

        public BatidaServico(IBatidaRepositorio repositorio)
            : base(repositorio)
        {
            _repositorio = repositorio;
        }

        public IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataMovimento)
        {
            return _repositorio.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataMovimento);
        }

        public IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento, DateTime hora)
        {
            return _repositorio.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento, hora);
        }

        /// <summary>
        /// Move a marcacao para um dia posterior ou anterior de acordo com o parâmetro moverPara
        /// </summary>
        /// <param name="marcacao">Batida a mover</param>
        /// <param name="moverPara">'S' para o próximo dia, qualquer outro valor para o dia anterior</param>
        public void MoverMarcacao(Batida marcacao, char moverPara)
        {
            // Excluir runs while BAT_DT_MTO still holds the original date. The same object is then
            // saved with the shifted date, so the record is deleted and saved again, not updated
            // in place.
            Excluir(marcacao);

            // The integer date goes through DateTime so AddDays handles month and year boundaries
            // before it is converted back to the integer form.
            marcacao.BAT_DT_MTO = DateTimeUtils.Date.ToInt(DateTimeUtils.Date.ToDateTime(marcacao.BAT_DT_MTO).AddDays(moverPara.Equals('S') ? 1 : -1));

            Salvar(marcacao);
        }

        /// <summary>
        /// Several days in one query; a call with no dates passes an empty array to the repository.
        /// </summary>
        public IList<Batida> RetornarBatidas(decimal codigoEmpresa,
            decimal codigoEstabelecimento, decimal matricula,
            params decimal[] datasMovimento)
        {
            return _repositorio.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, matricula, datasMovimento);
        }
    }
}
