/*
 * Builds the employee list that reports use. It first picks a base set, either every employee for
 * the company, group and period or only the given registration numbers. It then narrows that set
 * by department, sector and section codes. Last, it can keep only employees whose movements in the
 * period carry one of the given situation codes. Department, sector and section filters are
 * deferred `Where` calls, while the situation filter runs the query and calls the movement service
 * once per employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using Cyvafen.Relatorio.DTO;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Relatorio.Helpers
{
    public class RelatorioHelper
    {
        /// <summary>
        /// Returns the shared instance, built on first access through `_lazy`; because the
        /// constructor is public, callers can still create separate instances.
        /// </summary>
        public static RelatorioHelper Instance
        {
            get { return _lazy.Value; }
        }

        public IEnumerable<Funcionario> RetornarFuncionarios(decimal codigoGrupoAbono, decimal codigoEmpresa, DateTime dataInicial, DateTime dataFinal, decimal[] matriculas = null, decimal[] departamentos = null, decimal[] setores = null, decimal[] secoes = null, decimal[] sits = null)
        {
            IEnumerable<Funcionario> funcionarios = new List<Funcionario>();

            // A null array, an empty array or a first element of 0 means no registration filter,
            // so [0, 5] takes this branch and the 5 is ignored.
            if (matriculas == null || matriculas.Length == 0 || ((matriculas.Length != 0) && matriculas[0] == 0))
            {
                funcionarios = _funcionarioServico.RetornarFuncionariosPorUsuarioCodigo(codigoEmpresa, 0, codigoGrupoAbono, dataInicial, dataFinal);
            }
            else
            {
                funcionarios =
                    _funcionarioServico.RetornarNomeFuncionarioPorMatricula(codigoEmpresa, decimal.Zero,
                        matriculas);
            }

            // Each dimension filter is skipped when its array is null or empty, or when its first
            // element is not positive; otherwise an employee passes if its code equals any
            // element, and active filters combine so all must match.
            if (departamentos != null && departamentos.Length != 0 && departamentos[0] > 0)
            {
                // Deferred: the predicate runs only when the result is enumerated, reading the
                // captured arrays at that time.
                funcionarios = funcionarios.Where(funcionario => departamentos.Any(departamento => funcionario.FUN_COD_DEP == departamento));
            }

            if (setores != null && setores.Length != 0 && setores[0] > 0)
            {
                funcionarios = funcionarios.Where(funcionario => setores.Any(setor => funcionario.FUN_COD_SET == setor));
            }

            if (secoes != null && secoes.Length != 0 && secoes[0] > 0)
            {
                funcionarios = funcionarios.Where(funcionario => secoes.Any(secao => funcionario.FUN_COD_SEC == secao));
            }

            if (sits != null && sits.Length != 0 && sits[0] > 0)
            {
                // Enumerating here runs the earlier deferred filters, then queries movements once
                // per remaining employee, so cost grows with the employee count.
                IList<Funcionario> temp = new List<Funcionario>();

                foreach (var funcionario in funcionarios)
                {

                    var movimentos = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, funcionario.FUN_COD_EST, funcionario.FUN_COD_FUN,
                        dataInicial, dataFinal);

                    if (movimentos.Count > 0)
                    {
                        // An employee is kept when at least one movement in the period has a
                        // situation code in `sits`; employees with no movements are dropped.
                        movimentos = movimentos.Where(x => sits.Any(sit => x.MTO_COD_SIT == sit)).ToList();

                        if (movimentos.Count > 0)
                        {
                            temp.Add(funcionario);
                        }

                    }
                }

                // This path returns a built list, while the path below may return a deferred
                // query.
                return temp;
            }

            return funcionarios;
        }


        #region Campos

        /// <summary>
        /// Each helper instance builds its own services over new repositories.
        /// </summary>
        private readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), new GrupoSupervisorFuncionarioRepositorio(), null, null);
        private readonly UsuarioEmpresaServico _usuarioEmpresaServico = new UsuarioEmpresaServico(new UsuarioEmpresaRepositorio());
        private readonly MovimentoServico _movimentoServico = new MovimentoServico(new MovimentoRepositorio());

        #endregion

        #region Singleton

        public RelatorioHelper() { }

        /// <summary>
        /// `Lazy&lt;T&gt;` in its default mode is thread-safe, so the factory runs at most once.
        /// </summary>
        private static Lazy<RelatorioHelper> _lazy = new Lazy<RelatorioHelper>(() => new RelatorioHelper());

        #endregion
    }
}
