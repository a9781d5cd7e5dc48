/*
 * Returns a session employee's totals for the current period and for a given day. Both actions
 * check the token through SessionIsValid. ListaTotaisDoPeriodo maps
 * CyvaFenServico.RetornarSituacaoTotal results into TotaisModel.ListaTotais. ListaTotaisDoDia
 * loads the day's movements, fetches the situations for their MTO_COD_SIT codes and lets
 * TotaisDoDiaModel combine the two lists.
 */
using DALRIRIO.Servico.CyvaFen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Quiosque.Api.Enums;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    public class TotaisController : BaseApiController
    {
        /// <summary>
        /// Built per controller instance over a new repository; only GetTotaisDoDia uses it.
        /// </summary>
        private readonly MovimentoServico _movimentoServico = new MovimentoServico(new MovimentoRepositorio());

        [HttpGet]
        [ActionName("ListaTotaisDoPeriodo")]
        public async Task<Object> GetTotaisDoPeriodo(string token)
        {
            SessaoApi s;
            if ((s = await SessionIsValid(token)) != null && !s.Expirada)
            {
                IList<Total> totaisDoFuncionario = CyvaFenServico.RetornarSituacaoTotal(s.Empresa, s.Estabelecimento, s.Matricula);
                // An empty list goes back unmapped, so the body is a list in both branches.
                if (totaisDoFuncionario.Count > 0)
                {
                    IList<TotaisModel> totais = await Task.FromResult(new TotaisModel(totaisDoFuncionario).ListaTotais);
                    return new
                    {
                        success = true,
                        body = totais
                    };
                }
                else
                {
                    return new
                    {
                        success = true,
                        body = totaisDoFuncionario,
                    };
                }
            }
            else
            {
                return new
                {
                    success = false,
                    message = ResourceMensagens.SessaoExpirada,
                };
            }
        }

        [HttpGet]
        [ActionName("ListaTotaisDoDia")]
        public async Task<Object> GetTotaisDoDia(string token, DateTime dataAtual)
        {
            SessaoApi s;
            // Unlike the period action, there is no empty check: a day with no movements still
            // goes through TotaisDoDiaModel.
            if ((s = await SessionIsValid(token)) != null && !s.Expirada)
            {
                IList<Movimento> movimentosEncontrados = _movimentoServico.RetornarMovimentoSituacao(s.Empresa, s.Estabelecimento, s.Matricula, dataAtual);
                // Codes are passed in movement order, duplicates included, so one lookup covers
                // all of the day's movements.
                IList<Situacao> situacoes = CyvaFenServico.RetornarSituacoesPorCodigo(movimentosEncontrados.Select(m => m.MTO_COD_SIT).ToArray());
                TotaisDoDiaModel modelTotaisDoDia = new TotaisDoDiaModel();
                modelTotaisDoDia.MontarTotaisDoDia(movimentosEncontrados, situacoes);
                var totaisDoDia = await Task.FromResult(modelTotaisDoDia.ListaTotaisDoDia);
                return new
                {
                    success = true,
                    body = totaisDoDia
                };
            }
            else
            {
                return new
                {
                    success = false,
                    message = ResourceMensagens.SessaoExpirada,
                };
            }
        }
    }
}
