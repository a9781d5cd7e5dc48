/*
 * Reads the situation table: single columns or rows by situation code, the list of prioritized
 * situations, the full list in code order, and a filtered list by a set of codes. Each method uses
 * its own short-lived NHibernate session.
 */
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Repositorio.Helpers;

namespace Cyvafen.Repositorio.Repositorios
{
    public class SituacaoRepositorio : RepositorioBase<Situacao>, ISituacaoRepositorio
    {
        /// <summary>
        /// Returns the occurrence-emission flag of the situation, or null when the code has no row;
        /// Take(1) keeps duplicate codes from throwing.
        /// </summary>
        public char? VerificarSeContemOcorrencia(decimal codigoSituacao)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Situacao>()
                        .Where(s => s.SIT_COD_SIT == codigoSituacao)
                        .Select(s => s.SIT_EMI_OCOR)
                        .Take(1)
                        .SingleOrDefault<char?>();
        }

        public Situacao RetornarSituacaoPorCodigo(decimal codigoSituacao)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Situacao>()
                    .Where(s => s.SIT_COD_SIT == codigoSituacao)
                    .Take(1)
                    .SingleOrDefault();
        }

        /// <summary>
        /// Situations with a priority of zero or less are left out; the rest come back lowest
        /// priority number first.
        /// </summary>
        public IList<Situacao> RetornarSituacaoComPrioridade()
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Situacao>()
                    .Where(s => s.SIT_COD_PRIORI > 0)
                    .OrderBy(s => s.SIT_COD_PRIORI).Asc
                    .List();
        }

        /// <summary>
        /// Overrides the base listing only to sort by situation code ascending.
        /// </summary>
        public override IList<Situacao> RetornaTodos()
        {
            using(var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Situacao>()
                    .OrderBy(s => s.SIT_COD_SIT).Asc
                    .List();
        }

        /// <summary>
        /// Null when the code has no row.
        /// </summary>
        public string RetornarDescricaoSituacao(decimal codigoSituacao)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
                return sessao.QueryOver<Situacao>()
                        .Where(s => s.SIT_COD_SIT == codigoSituacao)
                        .Select(s => s.SIT_DES_SIT)
                        .Take(1)
                        .SingleOrDefault<string>();
        }

        /// <summary>
        /// Starts from the situations whose code is in the array, then narrows further with each
        /// flag that has a value; a null flag adds no filter. For example, emiteOcorrencia false
        /// and totalizaCartaoPonto null returns the listed codes whose emission flag is not 'S'.
        /// </summary>
        public IList<Situacao> RetornarSituacoes(decimal[] codigosSituacao, bool? emiteOcorrencia = null, bool? totalizaCartaoPonto = null)
        {
            using (var sessao = ConexaoNHibernate.OpenSession())
            {
                // Where calls on this QueryOver change the same object, so their return values can
                // be ignored below.
                var consulta = sessao.QueryOver<Situacao>()
                    .WhereRestrictionOn(s => s.SIT_COD_SIT)
                    .IsIn(codigosSituacao);

                if (emiteOcorrencia.HasValue)
                {
                    // In SQL a NULL column fails both = 'S' and != 'S', so rows with a null flag
                    // are dropped whichever value the filter has.
                    if (emiteOcorrencia.Value)                    
                        consulta.Where(s => s.SIT_EMI_OCOR == 'S');                    
                    else                    
                       consulta.Where(s => s.SIT_EMI_OCOR != 'S');                                        
                                        
                }

                // Uses the same 'S' rule as above, applied to the time-card totalling flag.
                if (totalizaCartaoPonto.HasValue)
                {
                    if (totalizaCartaoPonto.Value) 
                        consulta.Where(s => s.SIT_TOT_PTO == 'S');
                    else 
                        consulta.Where(s => s.SIT_TOT_PTO != 'S');
                }

                return consulta.List();
            }
        }
    }
}
