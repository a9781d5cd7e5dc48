/*
 * Maps the Log entity through BaseMap with explicit column names, each formed by putting "log" in
 * front of the property name.
 */
using FluentNHibernate.Mapping;
using Cyvafen.Dominio.Entidades;

namespace Cyvafen.Repositorio.Mapeamentos
{
    public class LogMap : BaseMap<Log>
    {
        /// <summary>
        /// Prepended to every column name below, so that DataHoraRotinaExecutada, for example, maps
        /// to the column logDataHoraRotinaExecutada.
        /// </summary>
        private const string prefix = "log";

        public LogMap() : base("BMALOGWEB")
        {
            Id(x => x.Id, prefix+"Id");
            Map(x => x.FuncionarioEmpresa, prefix+"FuncionarioEmpresa");
            Map(x => x.FuncionarioEstabelecimento, prefix+"FuncionarioEstabelecimento");
            Map(x => x.FuncionarioNome, prefix+ "FuncionarioNome");
            Map(x => x.Modulo, prefix+"Modulo");
            Map(x => x.RotinaExecutada, prefix+"RotinaExecutada");
            Map(x => x.DataHoraRotinaExecutada, prefix+ "DataHoraRotinaExecutada");
        }
    }
}
