/*
 * Records employees' time marks sent by the kiosk app, and lists a session's marks for the day. A
 * single mark (EfetuarMarcacao) and a batch (Sincronizar) both find the employee by CPF and build
 * a Marcacao with MCO_JA_COL 'N' and a GMT offset. Each then computes DataBatida from the client's
 * date, UTC time and offset, stores geolocation through SalvarGeoLocalizacao, saves the mark and
 * calls CyvaFenServico.ColetarMarcacao. The private helpers return anonymous objects, and the
 * public actions read isValid, message and coleta back from them by reflection.
 */
using DALRIRIO.Servico.CyvaFen;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Dominio.Utils;
using static Cyvafen.Dominio.Utils.DateTimeUtils;
using Cyvafen.Quiosque.Api.Enums;
using Cyvafen.Quiosque.Api.Helpers;
using Cyvafen.Quiosque.Api.Models;
using Cyvafen.Quiosque.Api.Resources;
using Cyvafen.Repositorio.Repositorios;

namespace Cyvafen.Quiosque.Api.Controllers
{
    [RoutePrefix("Marcacao")]
    public class MarcacaoController : BaseApiController
    {
        /// <summary>
        /// Each controller instance builds its own services over new repositories.
        /// FuncionarioServico gets null for its other three dependencies and is used here only for
        /// CPF authentication.
        /// </summary>
        private readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), null, null, null);
        private readonly MarcacaoServico _marcacaoServico = new MarcacaoServico(new MarcacaoRepositorio());
        private readonly GeoLocalizacaoServico _geoLocalizacaoServico = new GeoLocalizacaoServico(new GeoLocalizacaoRepositorio());

        [HttpGet]
        [ActionName("ListaMarcacoesDoDia")]
        public async Task<Object> GetMarcacoesDoDia(string token)
        {
            SessaoApi s;
            // SessionIsValid comes from BaseApiController. A null or expired session goes to the
            // else branch, which returns success=false with SessaoExpirada.
            if ((s = await SessionIsValid(token)) != null && !s.Expirada)
            {
                // Task.FromResult only wraps the value, so RetornarMarcacoesDoDia runs
                // synchronously before the await.
                IList<Object> marcacoesColetadasPendentes = await Task.FromResult(_marcacaoServico.RetornarMarcacoesDoDia(s.Empresa, s.Estabelecimento, s.Matricula));
                if (marcacoesColetadasPendentes.Count > 0)
                {
                    return new
                    {
                        success = true,
                        body = new MarcacaoViewModel(marcacoesColetadasPendentes).ListaMarcacoes
                    };
                }
                else
                {
                    // An empty result goes back unmapped, so a valid session always gets
                    // success=true and a list body.
                    return new
                    {
                        success = true,
                        body = marcacoesColetadasPendentes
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

        [HttpPost]
        [ActionName("EfetuarMarcacao")]
        public async Task<Object> EfetuarMarcacao(EfetuarMarcacaoOfflineViewModel efetuarMarcacaoOfflineViewModel)
        {
            // Only the CPF is checked. A null result is reported with the wrong-password message,
            // and nothing is registered.
            Funcionario funcionario = _funcionarioServico.Autenticacao(efetuarMarcacaoOfflineViewModel.Cpf);
            if(funcionario == null)
            {
                return new
                {
                    success = false,
                    message = ResourceMensagens.SenhaIncorretaTenteNovamente,
                };
            }

            var resultado = await RegistrarMarcacao(efetuarMarcacaoOfflineViewModel, funcionario);
            // RegistrarMarcacao's failure shape has no coleta property, so GetProperty returns
            // null and coleta becomes null. Its exception property is not copied into the
            // response.
            return new
            {
                isValid = resultado.GetType().GetProperty("isValid").GetValue(resultado),
                message = resultado.GetType().GetProperty("message").GetValue(resultado),
                coleta = resultado.GetType().GetProperty("coleta")?.GetValue(resultado)
            };
        }

        [HttpPost]
        [ActionName("Sincronizar")]
        public async Task<Object> Sincronizar(SincronizarMarcacoesModel sincronizarMarcacoesModel)
        {
            try
            {
                // A null Marcacoes list throws here and ends in the catch below as success=false.
                int totalMarcacoes = sincronizarMarcacoesModel.Marcacoes.Count;
                LogHelper.GravarLog("Método de sincronização");
                LogHelper.GravarLog("Total de marcações: ", totalMarcacoes);
                if (totalMarcacoes == 0)
                {
                    return new
                    {
                        success = true,
                        message = ResourceMensagens.NaoContemMarcacoesParaSincronizar
                    };
                }
                // Only the first entry's CPF is logged, although each entry is authenticated on
                // its own later.
                LogHelper.GravarLog("Funcionário: ", sincronizarMarcacoesModel.Marcacoes[0].Cpf);
                var resultado = await RegistrarMarcacoes(sincronizarMarcacoesModel.Marcacoes);
                return new
                {
                    isValid = resultado.GetType().GetProperty("isValid").GetValue(resultado),
                    message = resultado.GetType().GetProperty("message").GetValue(resultado),
                    coleta = resultado.GetType().GetProperty("coleta")?.GetValue(resultado)
                };
            }
            catch (Exception ex)
            {
                return new
                {
                    success = false,
                    message = string.Format(ResourceMensagens.NaoFoiPossivelEfetuarSincronizacaoMarcacoes, ex.Message)
                };
            }
        }

        /// <summary>
        /// Builds and saves one mark for an already authenticated employee. Any exception inside
        /// the try becomes isValid=false with no coleta.
        /// </summary>
        private async Task<Object> RegistrarMarcacao(EfetuarMarcacaoOfflineViewModel efetuarMarcacaoOfflineViewModel, Funcionario funcionario)
        {
            LogHelper.GravarLog("Registro Marcação: ", efetuarMarcacaoOfflineViewModel.Cpf);
            LogHelper.GravarLog("Detalhes Marcação: ",
                                 efetuarMarcacaoOfflineViewModel.Data + " - ",
                                 efetuarMarcacaoOfflineViewModel.HorarioUTC + " - ",
                                 efetuarMarcacaoOfflineViewModel.Timestamp);
            try
            {
                decimal gmt = 0;
                // If TimeOffset does not parse as a decimal, gmt stays 0 and MCO_GMT is stored as
                // "0".
                if (decimal.TryParse(efetuarMarcacaoOfflineViewModel.TimeOffset, out decimal tOffset))
                    gmt = DateHelper.ValidarGmt(tOffset);
                Marcacao marcacaoFuncionario = new Marcacao(funcionario, Origem.QuiosqueApp)
                {
                    MCO_JA_COL = 'N',
                    MCO_GMT = gmt.ToString(),
                    OrigemBatida = Origem.QuiosqueApp,
                    OrigemMovimento = Origem.QuiosqueApp
                };

                DateTime dataBatida;
                // With no positive Timestamp, the time is rebuilt from Data and HorarioUTC.
                // Otherwise DateHelper converts the timestamp, using TimeOffset read by int.Parse,
                // which throws on a value such as "-3.5" and so produces the failure result.
                if (efetuarMarcacaoOfflineViewModel.Timestamp <= 0)
                {
                    // Formatting Data as midnight text and parsing it back drops any time part.
                    var data = DateTime.Parse(efetuarMarcacaoOfflineViewModel.Data.ToString("dd/MM/yyyy 00:00:00"));
                    // HorarioUTC is shifted by gmt hours, e.g. 13:30 with gmt -3 becomes 10:30.
                    // Its short time string is then turned by ToDecimal and ToHour into the span
                    // added to that midnight.
                    var horaUTC = efetuarMarcacaoOfflineViewModel.HorarioUTC.AddHours((double)gmt);
                    dataBatida = data.Add(horaUTC.ToShortTimeString().ToDecimal().ToHour());
                }
                else
                    dataBatida = DateHelper.ConverterTimestampParaDataHora(
                        efetuarMarcacaoOfflineViewModel.HorarioUTC,
                        efetuarMarcacaoOfflineViewModel.Timestamp,
                        int.Parse(efetuarMarcacaoOfflineViewModel.TimeOffset)
                        );

                marcacaoFuncionario.DataBatida = dataBatida;
                // Coordinates are kept, as "latitude;longitude", only when neither is the text
                // "0".
                if (efetuarMarcacaoOfflineViewModel.Latitude != "0" && efetuarMarcacaoOfflineViewModel.Longitude != "0")
                {
                    marcacaoFuncionario.MCO_GEO_LOC = efetuarMarcacaoOfflineViewModel.Latitude + ";" + efetuarMarcacaoOfflineViewModel.Longitude;
                }
                // Here the geolocation row is written even without coordinates; the batch path
                // writes it only when coordinates exist.
                await SalvarGeoLocalizacao(efetuarMarcacaoOfflineViewModel.HorarioUTC, efetuarMarcacaoOfflineViewModel.TimeOffset, efetuarMarcacaoOfflineViewModel.Timestamp, efetuarMarcacaoOfflineViewModel.Speed, efetuarMarcacaoOfflineViewModel.Mocked, marcacaoFuncionario);

                await Task.FromResult(_marcacaoServico.SalvarMarcacao(marcacaoFuncionario));
                // Collection runs only after the save returns without throwing, and its result
                // goes back as coleta.
                var coleta = await Task.FromResult(CyvaFenServico.ColetarMarcacao());
                return new
                {
                    isValid = true,
                    message = ResourceMensagens.MarcacaoEfetuadaComSucesso,
                    coleta
                };
            }
            catch (Exception ex)
            {
                return await Task.FromResult(new
                {
                    isValid = false,
                    message = ResourceMensagens.NaoFoiPossivelApurarMarcacao,
                    exception = ex
                });
            }
        }

        /// <summary>
        /// Registers a batch in order and skips entries whose CPF finds no employee. An exception
        /// on any entry returns a failure at once: earlier entries stay saved, later ones are not
        /// processed and no collection runs. Otherwise ColetarMarcacao runs once, after the whole
        /// batch.
        /// </summary>
        private async Task<Object> RegistrarMarcacoes(IList<SincronizarMarcacoesModel> marcacoes)
        {
            foreach (var marcacao in marcacoes)
            {
                Funcionario funcionario = _funcionarioServico.Autenticacao(marcacao.Cpf);
                if (funcionario == null)
                    continue;

                try
                {
                    // TimeOffset goes straight to ValidarGmt with no parse step. There is no
                    // Timestamp branch, so the time always comes from Data and HorarioUTC.
                    var gmt = DateHelper.ValidarGmt(marcacao.TimeOffset);
                    LogHelper.GravarLog(string.Format("Antes do cálculo: {0} - {1} - {2}  GMT: {3}", marcacao.Data, marcacao.HorarioUTC, marcacao?.Timestamp, marcacao.TimeOffset));
                    Marcacao marcacaoFuncionario = new Marcacao(funcionario, Origem.QuiosqueApp)
                    {
                        MCO_JA_COL = 'N',
                        MCO_GMT = gmt.ToString(),
                    };
                    // HorarioUTC becomes a parsable time through ToHour and is shifted by gmt
                    // hours (13:30 with gmt -3 gives 10:30). It is converted back by ToDecimal and
                    // ToHour and added to Data.
                    marcacaoFuncionario.DataBatida = marcacao.Data.ToDateTime().Add(DateTime.Parse(marcacao.HorarioUTC.ToHour().ToString()).AddHours((double)gmt).ToDecimal().ToHour());

                    LogHelper.GravarLog("Depois do cálculo: " + marcacaoFuncionario.DataBatida.ToShortDateString() + " - " + marcacaoFuncionario.DataBatida.ToLongTimeString());
                    if (marcacao.Latitude != "0" && marcacao.Longitude != "0")
                    {
                        marcacaoFuncionario.MCO_GEO_LOC = marcacao.Latitude + ";" + marcacao.Longitude;
                        await SalvarGeoLocalizacao(DateTime.Parse(marcacao.HorarioUTC.ToHour().ToString()), marcacao.TimeOffset.ToString(), marcacao.Timestamp, marcacao.Speed, marcacao.Mocked, marcacaoFuncionario);
                    }

                    _marcacaoServico.SalvarMarcacao(marcacaoFuncionario);
                }
                catch (Exception ex)
                {
                    return new
                    {
                        isValid = false,
                        message = ResourceMensagens.NaoFoiPossivelApurarMarcacao,
                        exception = ex
                    };
                }
            }
            var coleta = await Task.FromResult(CyvaFenServico.ColetarMarcacao());
            return new
            {
                isValid = true,
                message = ResourceMensagens.MarcacaoEfetuadaComSucesso,
                coleta
            };
        }

        

        /// <summary>
        /// Builds a GeoLocalizacao from the mark and its coordinate text. The offset parse and the
        /// timestamp cut run before the try, so their exceptions reach the caller's catch. Errors
        /// from the service save itself do not reach the caller, so the mark is still saved.
        /// </summary>
        private async Task SalvarGeoLocalizacao(DateTime horarioUtc, string timeOffset, double timestamp, double speed, bool mocked, Marcacao marcacao)
        {
            // A positive timestamp keeps its first ten characters, e.g. 1700000000123 becomes
            // 1700000000, so it must render to at least ten characters. Zero or below stores zero,
            // and mocked is stored as '1' or '0'.
            GeoLocalizacao geoLocalizacaoFuncionario = new GeoLocalizacao(marcacao)
            {
                GEO_HOR_UTC = horarioUtc.ToDecimal(),
                GEO_LAT_LON = marcacao.MCO_GEO_LOC,
                GEO_TIMEOFFSET_BAT = decimal.Parse(timeOffset),
                GEO_TIMESTAMP_BAT = timestamp > 0 ? decimal.Parse(timestamp.ToString().Substring(0, 10)) : decimal.Zero,
                GEO_SPEED_BAT = (decimal)speed,
                GEO_MOCKED_BAT = mocked ? '1' : '0'
            };
            try
            {
                await Task.FromResult(_geoLocalizacaoServico.Salvar(geoLocalizacaoFuncionario));
            }
            catch (Exception)
            {

            }
        }
    }
}
