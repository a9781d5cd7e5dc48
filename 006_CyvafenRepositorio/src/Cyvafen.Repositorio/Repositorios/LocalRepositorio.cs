/*
 * Reads location records with NHibernate QueryOver, each method opening its own session and
 * disposing it before it returns. Lookups filter by company, location code and the location-type
 * enum. The description lookup is built on top of the single-record lookup.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class LocalRepositorio : RepositorioBase<Local>, ILocalRepositorio
    {
        public Local RetornarLocalPorCodigo(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal)
        {
            // The enum is converted to its char value and held in a local so the query can compare
            // it against the character type column.
            var tipo = (char)tipoLocal;
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Local>()
                    .Where(l => l.LOC_COD_EMP == codigoEmpresa && l.LOC_TPO_LOC == tipo && l.LOC_COD_LOC == codigoLocal)
                    .Take(1)
                    .SingleOrDefault();
        }

        public string RetornaDescricaoLocal(decimal codigoEmpresa, TipoLocal tipoLocal, decimal codigoLocal)
        {
            // A missing location yields an empty string rather than null.
            return RetornarLocalPorCodigo(codigoEmpresa, tipoLocal, codigoLocal)?.LOC_DES_LOC ?? string.Empty;
        }

        public IList<Local> RetornaLocaisPorCodigo(decimal codigoEmpresa, decimal[] codigoLocal, TipoLocal? tipoLocal)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                var consulta = sessao.QueryOver<Local>()
                    .Where(l => l.LOC_COD_EMP == codigoEmpresa)
                    .AndRestrictionOn(l => l.LOC_COD_LOC).IsIn(codigoLocal);
                // With no type given, locations of every type that match the codes are returned.
                if (tipoLocal.HasValue)
                {
                    var tipo = (char)tipoLocal.Value;
                    consulta = consulta.Where(l => l.LOC_TPO_LOC == tipo);
                }
                return consulta.List();
            }
        }
    }
}
