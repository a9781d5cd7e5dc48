/*
 * Reads one employee's temporary punches for a given day through its repository. The lookup takes
 * only the matricula and the date, with no company or establishment code. It is virtual, so a
 * subclass can replace it.
 */
using Cyvafen.Dominio.IRepositorios;

namespace Cyvafen.Dominio.Servicos
{
    using System;
    using System.Collections.Generic;

    using Cyvafen.Dominio.Entidades;
    using Cyvafen.Dominio.IRepositorios;

    public class MarcacaoTemporariaServico
    {
        private readonly IMarcacaoTemporariaRepositorio _repositorio;

        public MarcacaoTemporariaServico(IMarcacaoTemporariaRepositorio marcacaoTemporariaRepositorio) 
        {
            _repositorio = marcacaoTemporariaRepositorio;
        }

        public virtual IList<MarcacaoTemporaria> RetornarMarcacaoDoDia(int matricula, DateTime dataMovimento)
        {
            return _repositorio.RetornarMarcacaoDoDia(matricula, dataMovimento);
        }
    }
}
