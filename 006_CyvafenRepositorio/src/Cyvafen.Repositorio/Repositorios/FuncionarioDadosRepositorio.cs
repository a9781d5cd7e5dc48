/*
 * Reads per-employee settings from FuncionarioDados through NHibernate: two lookups return a
 * one-character flag for an employee keyed by company, establishment and registration number, and
 * one finds an employee record by PIN. Each call opens and disposes its own session, sharing no
 * state.
 */
using System;
using System.Dynamic;
using NHibernate;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Repositorio.Helpers;
using Cyvafen.Dominio.IRepositorios;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace Cyvafen.Repositorio.Repositorios
{
    public class FuncionarioDadosRepositorio : RepositorioBase<FuncionarioDados>, IFuncionarioDadosRepositorio
    {
        /// <summary>
        /// Take(1) limits the projection to one row, so duplicate matches don't fail; no matching
        /// employee yields null.
        /// </summary>
        public char? VerificarModuloMarcacaoLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            using (ISession Session = ConexaoNHibernate.OpenSession())
                return Session.QueryOver<FuncionarioDados>()
                    .Where(s => 
                        s.DFU_COD_EMP == codigoEmpresa
                        && s.DFU_COD_EST == codigoEstabelecimento
                        && s.DFU_COD_FUN == matricula
                    ).Select(s => s.DFU_UTI_CVT_WEB).Take(1).SingleOrDefault<char?>();
        }

        /// <summary>
        /// Task.FromResult wraps an already finished query, so the lookup runs synchronously before
        /// the await.
        /// </summary>
        public async Task<char?> VerificarQuiosqueAppLiberado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            using (ISession Session = ConexaoNHibernate.OpenSession())
                return await Task.FromResult(Session.QueryOver<FuncionarioDados>()
                   .Where(s =>
                       s.DFU_COD_EMP == codigoEmpresa
                       && s.DFU_COD_EST == codigoEstabelecimento
                       && s.DFU_COD_FUN == matricula
                   ).Select(s => s.DFU_UTI_APP).Take(1).SingleOrDefault<char?>()
               );
        }

        /// <summary>
        /// Returns null when no record has this PIN; without Take(1), more than one match makes
        /// SingleOrDefault throw.
        /// </summary>
        public async Task<FuncionarioDados> AutenticacaoPorPin(decimal pin)
        {
            using (ISession Session = ConexaoNHibernate.OpenSession())
                return await Task.FromResult(Session.QueryOver<FuncionarioDados>()
                   .Where(f => 
                        f.DFU_PIN_FUN == pin
                   ).SingleOrDefault());
        }
    }
}
