/*
 * Builds the time-card ("cartão ponto") views, totals and lookups for one employee and period by
 * combining static domain services, and adds a few write paths for day status, schedule swaps,
 * recalculation requests and punch collection. The card builders share one pipeline. Status days
 * are loaded, MontarListaHorarios yields one Horario per day, and StatusDiaComHorario yields the
 * matching days, so card i and day i line up. MontarMarcacoes then appends punch times,
 * VerificaOcorrencia applies each day's movements through caller callbacks, and calendar days
 * still missing get placeholder cards before sorting. Dates travel as yyyyMMdd numbers or strings
 * converted through DateTimeUtils, and all service instances and lock objects are static and
 * shared by every caller and thread.
 */
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.Entidades.Temporaria;
using Cyvafen.Dominio.Enums;
using Cyvafen.Dominio.Servicos;
using Cyvafen.Repositorio.Repositorios;
using System;
using System.Linq;
using System.Collections.Generic;
using DateTimeUtils = Cyvafen.Dominio.Utils.DateTimeUtils;
using BancoDeHoras = Cyvafen.Dominio.Entidades.Temporaria.BancoDeHoras;

namespace DALRIRIO.Servico.CyvaFen
{
    public sealed partial class CyvaFenServico
    {
        /// <summary>
        /// Each service is created once, when the class is first used, over its own new repository
        /// instance. It is then shared by all static methods and concurrent callers for the rest of
        /// the process.
        /// </summary>
        private static readonly StatusDiaServico _statusDiaServico = new StatusDiaServico(new StatusDiaRepositorio());
        private static readonly ConfiguracaoEmpresaServico _configuracaoEmpresaServico = new ConfiguracaoEmpresaServico(new ConfiguracaoEmpresaRepositorio());
        private static readonly HorarioServico _horarioServico = new HorarioServico(new HorarioRepositorio());
        private static readonly BatidaServico _batidaServico = new BatidaServico(new BatidaRepositorio());
        private static readonly MovimentoServico _movimentoServico = new MovimentoServico(new MovimentoRepositorio());
        private static readonly SituacaoServico _situacaoServico = new SituacaoServico(new SituacaoRepositorio());
        /// <summary>
        /// The bank-of-hours service gets its own repository instances for situations, movements
        /// and company configuration, separate from the ones wrapped by the other services here.
        /// </summary>
        private static readonly BancoDeHorasServico _bancoDeHorasServico = new BancoDeHorasServico(new BancoDeHorasRepositorio(), new SituacaoRepositorio(), new MovimentoRepositorio(), new MovimentoBancoDeHorasRepositorio(), new ConfiguracaoEmpresaRepositorio());
        private static readonly AfastamentoServico _afastamentoServico = new AfastamentoServico(new AfastamentoRepositorio());
        private static readonly TrocaDeHorarioServico _trocaDeHorarioServico = new TrocaDeHorarioServico(new TrocaDeHorarioRepositorio());
        private static readonly EscalaServico _escalaServico = new EscalaServico(new EscalaRepositorio());
        private static readonly TrocaDeEscalaServico _trocaDeEscalaServico = new TrocaDeEscalaServico(new TrocaDeEscalaRepositorio());
        private static readonly UsuarioSituacaoServico _usuarioSituacaoServico = new UsuarioSituacaoServico(new UsuarioSituacaoRepositorio());
        private static readonly AbonoServico _abonoServico = new AbonoServico(new AbonoRepositorio());
        private static readonly JustificativaServico _justificativaServico = new JustificativaServico(new JustificativaRepositorio());
        private static readonly JustificativaFuncionarioServico _justificativaFuncionarioServico = new JustificativaFuncionarioServico(new JustificativaFuncionarioRepositorio());
        /// <summary>
        /// The fourth constructor argument is passed as null.
        /// </summary>
        private static readonly FuncionarioServico _funcionarioServico = new FuncionarioServico(new FuncionarioRepositorio(), new GrupoSupervisorFuncionarioRepositorio(), new ConfiguracaoEmpresaRepositorio(), null);
        private static readonly GrupoSupervisorFuncionarioServico _grupoSupervisorFuncionarioServico = new GrupoSupervisorFuncionarioServico(new GrupoSupervisorFuncionarioRepositorio());
        private static readonly RecalculoServico _recalculoServico = new RecalculoServico(new RecalculoRepositorio());
        private static readonly PersonalizacaoServico _personalizacaoServico = new PersonalizacaoServico(new PersonalizacaoRepositorio());
        private static readonly MarcacaoServico _marcacaoServico = new MarcacaoServico(new MarcacaoRepositorio());

        private static readonly object _obj = new object();
        /// <summary>
        /// Serializes Recalculo, so only one recalculation request is queued and waited on at a
        /// time.
        /// </summary>
        private static readonly object _objEscala = new object();
        /// <summary>
        /// Serializes ColetarMarcacao, so one collection's SetDllDirectory setting and reset never
        /// interleave with another's.
        /// </summary>
        private static readonly object _objColeta = new object();
        #region [AlterarStatusDSR]

        /// <summary>
        /// Toggles schedule code 952 for one employee and day. A day not on 952 is switched to it
        /// and gets a matching swap, while a day already on 952 has its swap removed. Returns "N"
        /// when the day has no status record, the day's raw status value when it is blocked, and an
        /// empty string otherwise, so callers can tell "nothing to act on" from "refused" from
        /// "done".
        /// </summary>
        public static string AlterarStatusDSR(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal dataMovimento, string motivo = "")
        {
            // dataMovimento is a yyyyMMdd number. The DateTime form feeds the status and swap
            // lookups, and the number itself is stored as the swap's start date.
            var data = DateTimeUtils.Date.ToDateTime(dataMovimento);

            var statusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, data);

            if (statusDia == null)
                return "N";

            // Blocked days are never changed; their status value is returned so the caller can
            // report it.
            if (statusDia.Status == StatusDiaEnum.Bloqueado)
                return statusDia.STA_STATUS_DIA.ToString();

            // The status day is saved first and the swap second, so both records carry code 952
            // before the recalculation runs.
            if (statusDia.STA_COD_HOR != 952)
            {
                statusDia.STA_COD_HOR = 952;
                _statusDiaServico.Salvar(statusDia);

                // An existing swap for the day is reused and overwritten field by field, so the
                // found record is updated rather than a second one added; otherwise a new entity
                // is filled in.
                var trocaDeHorario = _trocaDeHorarioServico.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, data) ?? new TrocaDeHorario();

                trocaDeHorario.TRH_COD_EMP = codigoEmpresa;
                trocaDeHorario.TRH_COD_EST = codigoEstabelecimento;
                trocaDeHorario.TRH_COD_FUN = matricula;
                trocaDeHorario.TRH_COD_HOR = 952;
                trocaDeHorario.TRH_DT_INI = dataMovimento;
                // The swap ends on the next calendar day. AddDays handles month and year ends, so
                // a swap starting on the last day of a month ends on the first of the next.
                trocaDeHorario.TRH_DT_FIM = DateTimeUtils.Date.ToInt(data.AddDays(1));
                trocaDeHorario.TRH_DES_MOT = motivo.Trim();

                _trocaDeHorarioServico.Salvar(trocaDeHorario);

                // Recalculation runs only after both saves, so it works from the new schedule
                // code.
                RecalculoCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, data);
            }
            else
            {
                // In this branch the status day itself stays on 952 and only the swap record is
                // deleted. Recalculation runs only if a swap actually existed.
                var trocaDeHorario = _trocaDeHorarioServico.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, data);

                if (trocaDeHorario != null)
                {
                    _trocaDeHorarioServico.Excluir(trocaDeHorario);

                    RecalculoCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, data);
                }
            }

            // An empty string is returned when 952 was applied, when it was undone, and also when
            // the day was already on 952 with no swap to remove.
            return string.Empty;
        }
        #endregion

        #region [RetornarPeriodo]
        /// <summary>
        /// Retorna o periodo da apuração do cartão ponto.
        /// </summary>
        public static ConfiguracaoEmpresaPeriodo RetornarPeriodo(decimal codigoEmpresa, Modulo modulo)
        {
            // Returns null when the company has no period configured for the module. The callers
            // below read the result's members directly, so they require a configured period.
            var configuracao = _configuracaoEmpresaServico.RetornarPeriodo(codigoEmpresa, modulo);

            if (configuracao != null)
            {
                // Copies only the start, the end and the script flag; CFG_DT_INI and CFG_DT_FIM
                // keep their stored numeric form.
                return new ConfiguracaoEmpresaPeriodo
                {
                    periodoInicial = configuracao.CFG_DT_INI,
                    periodoFinal = configuracao.CFG_DT_FIM,
                    utilizaScript = configuracao.CFG_UTI_SCRIPT_APU
                };
            }

            return null;
        }
        #endregion

        #region [RetornarCodigoCreditoDebito]
        /// <summary>
        /// Retorna os códigos dos créditos e débitos feitos pelo usuário
        /// Se o código do crédito e débitos forem informados na tela, será retornada como resultado da função.
        /// </summary>
        public static ConfiguracaoEmpresa RetornarCodigoCreditoDebito(decimal codigoEmpresa)
        {
            return _configuracaoEmpresaServico.RetornarCodigoCreditoDebito(codigoEmpresa);
        }
        #endregion

        #region [RetornarModuloSupervisorStatus]
        /// <summary>
        /// Retorna um booleano indicando se o módulo supervisor justificativas está ativado para a empresa passada como parâmetro.
        /// </summary>
        /// <param name="codigoEmpresa">Código de empresa.</param>
        public static bool RetornarModuloSupervisorStatus(decimal codigoEmpresa)
        {
            return _configuracaoEmpresaServico.RetornarModuloSupervisorStatus(codigoEmpresa);
        }
        #endregion
        #region [RetornarHorarios]
        /// <summary>
        /// Retorna uma coleção de Horarios utilizando como parâmetro o código da empresa e código do horário.
        /// </summary>
        public static IList<Horario> RetornarHorarios(decimal codigoEmpresa, decimal codigoHorario)
        {
            return _horarioServico.RetornarHorarios(codigoEmpresa, codigoHorario);
        }

        /// <summary>
        /// Retorna uma coleção de Horarios utilizando como parâmetro o código da empresa e um vetor de códigos de horário.
        /// </summary>
        public static IList<Horario> RetornarHorarios(decimal codigoEmpresa, decimal[] codigosHorario)
        {
            return _horarioServico.RetornarHorariosPorCodigo(codigoEmpresa, codigosHorario);
        }

        /// <summary>
        /// Retorna apenas um único objeto de horário utilizando como parâmetro o código da empresa e código do horário.
        /// </summary>
        public static Horario RetornarHorario(decimal codigoEmpresa, decimal codigoHorario)
        {
            return _horarioServico.RetornarHorarioPorCodigo(codigoEmpresa, codigoHorario);
        }
        #endregion

        #region [RetornarDescricaoHorario]
        /// <summary>
        /// Retorna a descricão do código do horário.
        /// </summary>
        public static string RetornarDescricaoHorario(decimal codigoEmpresa, decimal codigoHorario)
        {
            // A missing description becomes an empty string.
            return _horarioServico.RetornarDescricaoHorario(codigoEmpresa, codigoHorario) ?? string.Empty;

        }
        #endregion

        #region [RetornarHorarioTrabalho]
        /// <summary>
        /// Retorna o código + horário
        /// </summary>
        public static string RetornarHorarioTrabalho(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime data, Modulo modulo)
        {
            // Precondition: a period must exist for the module, because its bounds are read
            // directly.
            var periodo = RetornarPeriodo(codigoEmpresa, modulo);

            // Both bounds are inclusive and compared as yyyyMMdd integers. A date outside the
            // current period returns an empty string without touching the status table.
            if (periodo.periodoInicial <= DateTimeUtils.Date.ToInt(data) && periodo.periodoFinal >= DateTimeUtils.Date.ToInt(data))
            {
                var statusDiaPeriodo = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, data);

                // A missing status day falls back to code 0, so horario 0 is looked up; if nothing
                // is found the method returns empty.
                var horario = RetornarHorario(codigoEmpresa, statusDiaPeriodo != null ? statusDiaPeriodo.STA_COD_HOR : 0);

                if (horario != null)
                {
                    // Codes 950 and 952 show their description text, and every other code, 951
                    // included, shows the formatted hours. The code and " - " come first, so code
                    // 12 gives "12 - " followed by horaFormatada.
                    return horario.HOR_COD_HOR.ToString() + " - " + (horario.HOR_COD_HOR.Equals(950m) || horario.HOR_COD_HOR.Equals(952m) ? horario.HOR_DES_HOR : horario.horaFormatada);
                }
            }

            return string.Empty;
        }
        #endregion

        #region [RetornarHorariosDeTrabalho]
        /// <summary>
        /// Retorna os horários de trabalho para que o colaborador possa escolhe-lo em seu espelho.
        /// </summary>
        public static IEnumerable<CartaoPonto> RetornarHorariosDeTrabalho(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, Modulo modulo)
        {
            // This is an iterator, so neither the period nor any repository is read until the
            // caller enumerates the result. Every new enumeration repeats all the queries.
            var periodo = RetornarPeriodo(codigoEmpresa, modulo);

            // The whole range must lie inside the period, starting on or after its first day and
            // ending on or before its last; otherwise the sequence is empty.
            if (periodo.periodoInicial <= DateTimeUtils.Date.ToInt(dataInicialMovimento) && periodo.periodoFinal >= DateTimeUtils.Date.ToInt(dataFinalMovimento))
            {
                var listaStatusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, false, false);
                // MontarListaHorarios yields one Horario per status day, so grouping by code
                // collapses repeats. GroupBy keeps groups in the order each code first appears, so
                // the options follow the first day each schedule occurs.
                var listaHorarios = MontarListaHorarios(codigoEmpresa, listaStatusDia).GroupBy(s => s.HOR_COD_HOR).ToList();

                foreach (var item in listaHorarios)
                {
                    // Only 950 and 952 are excluded from the choices; 951 is still offered.
                    if (!item.Key.Equals(950m) && !item.Key.Equals(952m))
                    {
                        var horario = item.FirstOrDefault();

                        yield return
                            new CartaoPonto
                            {
                                codigoHorario = item.Key.ToString(),
                                horario = horario.horaFormatada,
                                descricaoHorario = horario.HOR_DES_HOR
                            };
                    }
                }
            }
        }
        #endregion
        #region [RetornarHorariosCodigoComDescricao]
        /// <summary>
        /// Retorna o código do horário com a sua descrição.
        /// </summary>
        public static string RetornarHorarioCodigoComDescricao(decimal codigoEmpresa, decimal codigoHorario)
        {
            return _horarioServico.RetornarHorarioCodigoComDescricao(codigoEmpresa, codigoHorario);
        }
        #endregion

        #region [RetornarBatida]
        /// <summary>
        /// Retorna a marcação de uma data especifica.
        /// </summary>
        public static IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento)
        {
            return _batidaServico.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento);
        }

        /// <summary>
        /// Retorna a marcação de uma data e hora expecificada.
        /// </summary>
        public static IList<Batida> RetornarBatidas(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataMovimento, DateTime hora)
        {
            return _batidaServico.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, matricula, dataMovimento, hora);
        }
        #endregion

        #region [RetornarCartaoPonto]

        /// <summary>
        /// Retorna o funcionario formatado para visualização da grid
        /// </summary>
        public static IList<CartaoPonto> RetornarCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, bool mobile = false, bool asc = true)
        {
            // Precondition: a Ponto period must be configured. The mobile view stops at the
            // current moment and honours asc. The full view always spans the whole period and is
            // always ascending, because asc is not passed on.
            var periodo = RetornarPeriodo(codigoEmpresa, Modulo.Ponto);

            if (mobile)
            {
                // When the period start carries no later time of day than now, today is included,
                // since DiasDoMes steps from the start by whole days while the value stays at or
                // before the end.
                return RetornarCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, periodo.DataInicial, DateTime.Now, asc);
            }

            return RetornarCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, periodo.DataInicial, periodo.DataFinal);
        }

        /// <summary>
        /// Builds one card per status day that has a known schedule and fills in punches, holidays,
        /// situations and justifications. It then adds placeholder cards for calendar days of the
        /// range that got none, and sorts by date.
        /// </summary>
        public static IList<CartaoPonto> RetornarCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, bool asc = true)
        {
            var listaStatusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, false, false);
            // One yyyyMMdd integer per calendar day of the range, used only to find days that
            // still lack a card after processing.
            var diasDoMes = DiasDoMes(dataInicialMovimento, dataFinalMovimento);
            // ToList materializes the lazy iterator, so its Horario query runs once and the result
            // can be indexed and passed on as an IList.
            var listaHorarios = MontarListaHorarios(codigoEmpresa, listaStatusDia).ToList();
            // Both lists skip the same days (code 0 or a schedule not found) and keep status-day
            // order, so the i-th day here belongs to the i-th card built below. For codes 10, 0,
            // 10 and an unknown 99, both lists hold two entries, for the first and third days.
            var listaStatusDiaComHorario = StatusDiaComHorario(listaStatusDia, listaHorarios);

            IList<CartaoPonto> listaCartaoPonto = new List<CartaoPonto>();

            /* Busca as descricoes dos horários no repositorio */
            foreach (var horario in listaHorarios)
            {
                // Codes 950 through 952 show their description and all other schedules show the
                // formatted hours. Cards start with no date, which the next loop fills in by
                // position.
                listaCartaoPonto.Add(new CartaoPonto()
                {
                    codigoHorario = horario.HOR_COD_HOR.ToString(),
                    horario = horario.HOR_COD_HOR >= 950 && horario.HOR_COD_HOR <= 952 ? horario.HOR_DES_HOR : horario.horaFormatada,
                });
            }

            // Cards were created without a date, so the whitespace test passes for each of them
            // here and the index pairing sets every field.
            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                {
                    // STA_DT_MTO is a yyyyMMdd number, and its string becomes the card key later
                    // matched by MontarMarcacoes, VerificaOcorrencia and the gap filler.
                    listaCartaoPonto[i].dataMarcacao = listaStatusDiaComHorario[i].STA_DT_MTO.ToString();
                    listaCartaoPonto[i].diaSemana = RetornaDiaDaSemana(listaStatusDiaComHorario[i].STA_DT_MTO);
                    listaCartaoPonto[i].conferido = listaStatusDiaComHorario[i].STA_STATUS_DIA.ToString();
                    // Only StatusDiaEnum.Bloqueado maps to "S"; conferido holds the raw status
                    // value as text.
                    listaCartaoPonto[i].bloqueado = listaStatusDiaComHorario[i].Status == StatusDiaEnum.Bloqueado ? "S" : "N";
                }
            }

            // Appends punch times without origin letters and, on days that have punches, the
            // holiday text after them. marcacao therefore stays null on days without punches.
            MontarMarcacoes(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia, listaCartaoPonto, mostrarFeriadoSeExistente: true);

            // Loaded once for the whole range and filtered per day inside the callback, instead of
            // querying once per card.
            var listaJustificativaFuncionario = _justificativaFuncionarioServico.RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);

            // Both callbacks run once per movement of a card's day, so a day with three movements
            // repeats the justification lookup three times with the same result.
            VerificaOcorrencia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, listaStatusDia, listaCartaoPonto,
                (situacao, cartaoPonto, statusDia) =>
                {
                    // Only days with no punch text take the situation description. If the
                    // situation is unknown, an empty string is stored, so the card no longer
                    // counts as empty.
                    if (cartaoPonto.marcacao == null)
                        cartaoPonto.marcacao = situacao?.SIT_DES_SIT ?? string.Empty;

                    if (situacao != null)
                    {
                        // Once any movement's situation emits an occurrence, the card stays "S";
                        // the guard below keeps later movements from resetting it.
                        if (situacao.SIT_EMI_OCOR.Equals('S'))
                        {
                            cartaoPonto.emiteOcorrencia = "S";
                        }
                    }

                    // Turns a still-unset flag into "N" and leaves an earlier "S" untouched.
                    if (cartaoPonto.emiteOcorrencia != "S")
                        cartaoPonto.emiteOcorrencia = "N";
                },
                (dataMarcacao, cartaoPonto) =>
                {
                    // When several justifications share the date, the last one in loaded order
                    // supplies the id and status.
                    var justificativa = listaJustificativaFuncionario.LastOrDefault(j => j.JFU_DT_JFU == dataMarcacao);
                    if (justificativa != null)
                    {
                        cartaoPonto.id = justificativa.JFU_COD_JFU;
                        cartaoPonto.justificativaStatus = justificativa.JFU_STATUS_JFU.ToString();
                    }
                });

            // Fills every calendar day without a card. This includes days whose status had code 0
            // or an unknown schedule, since those were skipped when the cards were built.
            for (int dia = 0; dia < diasDoMes.Count; dia++)
            {
                if (!listaCartaoPonto.Any(x => x.dataMarcacao == diasDoMes[dia].ToString()))
                {
                    switch (DateTimeUtils.Date.ToDateTime(diasDoMes[dia]).DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            // Sundays get code 952 and Saturdays 951, each with a label as horario
                            // and the default "Não processado" as marcacao. Other days get code 0
                            // and the "no punches" text.
                            listaCartaoPonto.Add(StatusDiaNaoProcessado(952, diasDoMes[dia], "Domingo"));
                            break;

                        case DayOfWeek.Saturday:
                            listaCartaoPonto.Add(StatusDiaNaoProcessado(951, diasDoMes[dia], "Sábado"));
                            break;

                        default:
                            listaCartaoPonto.Add(StatusDiaNaoProcessado(0, diasDoMes[dia], "Não processado", "*** Não há marcações ***"));
                            break;
                    }
                }
            }

            // Sorting by parsed date and then descending by the yyyyMMdd string just reverses that
            // order, since fixed-width digit strings compare like the dates they encode.
            if (!asc)
            {
                var lista = OrdernarCartaoPontoPorData(listaCartaoPonto).OrderByDescending(c => c.dataMarcacao).ToList();
                return lista;
            }

            return OrdernarCartaoPontoPorData(listaCartaoPonto);
        }

        /// <summary>
        /// Lazy iterator yielding one Horario per status day, in day order, so a repeated code
        /// repeats the same Horario instance. Days with code 0, or with a code missing from the
        /// repository, yield nothing. An empty repository result yields nothing at all.
        /// </summary>
        private static IEnumerable<Horario> MontarListaHorarios(decimal codigoEmpresa, IList<StatusDia> listaStatusDia)
        {
            // One query fetches every distinct code of the period, zero included, instead of one
            // query per day.
            var retornoHorarios = RetornarHorarios(codigoEmpresa, listaStatusDia.Select(s => s.STA_COD_HOR).Distinct().ToArray());

            if (retornoHorarios.Count > 0)
            {
                var dictionary = new Dictionary<decimal, Horario>();

                foreach (var item in listaStatusDia)
                {
                    if (item.STA_COD_HOR != decimal.Zero)
                    {
                        // The dictionary caches each code's lookup, including a null result, so
                        // the linear FirstOrDefault scan runs once per distinct code.
                        if (!dictionary.TryGetValue(item.STA_COD_HOR, out Horario tempHorarios))
                        {
                            tempHorarios = retornoHorarios.FirstOrDefault(s => s.HOR_COD_HOR == item.STA_COD_HOR);
                            dictionary.Add(item.STA_COD_HOR, tempHorarios);
                        }

                        if (tempHorarios != null)
                        {
                            yield return tempHorarios;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dias do status que têm horário, na ordem dos horários que MontarListaHorarios retorna (dias sem horário não entram na lista).
        /// </summary>
        private static IList<StatusDia> StatusDiaComHorario(IList<StatusDia> listaStatusDia, IList<Horario> listaHorario)
        {
            // Days with code 0 drop out here too, because no Horario yielded by
            // MontarListaHorarios has code 0.
            return listaStatusDia.Where(s => listaHorario.Any(h => h.HOR_COD_HOR == s.STA_COD_HOR)).ToList();
        }
        #endregion

        #region [RetornarAfastamentosPorFuncionario]
        /// <summary>
        /// Retorna uma lista de objetos de Afastamento.
        /// </summary>
        public static IList<Afastamento> RetornarAfastamentosPorFuncionarioPeriodoRelatorio(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal dataInicio, decimal dataFim, bool contemAbono, bool contemAfastamento)
        {
            return _afastamentoServico.RetornarAfastamentoPorFuncionarioPeriodoRelatorio(codigoEmpresa, codigoEstabelecimento, matricula, dataInicio, dataFim, contemAbono, contemAfastamento);
        }
        #endregion

        #region [RetornarMovimentoCartaoPonto]

        /// <summary>
        /// Retorna movimento do colaborador, utilizando o método para o cartão ponto das marcações
        /// </summary>
        public static IList<CartaoPonto> RetornarMovimentoCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            // Same pipeline as RetornarCartaoPonto, but punches carry their origin letters, and
            // there are no placeholder days or justifications. The situation callback writes the
            // status fields.
            var listaStatusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, false, false);
            var listaHorario = MontarListaHorarios(codigoEmpresa, listaStatusDia).ToList();
            var listaStatusDiaComHorario = StatusDiaComHorario(listaStatusDia, listaHorario);

            IList<CartaoPonto> listaCartaoPonto = new List<CartaoPonto>();

            /* Busca as descricoes dos horários no repositorio */
            foreach (var horario in listaHorario)
            {
                var cartaoPonto = new CartaoPonto()
                {
                    codigoHorario = horario.HOR_COD_HOR.ToString(),
                };

                // For codes 950 through 952 the description becomes both horario and the starting
                // marcacao, so MontarMarcacoes appends the punch times after it.
                if (horario.HOR_COD_HOR >= 950 && horario.HOR_COD_HOR <= 952)
                {
                    cartaoPonto.horario = cartaoPonto.marcacao = horario.HOR_DES_HOR;
                }
                else
                {
                    cartaoPonto.horario = horario.horaFormatada;
                }

                listaCartaoPonto.Add(cartaoPonto);
            }

            // Only the date and weekday are set here. conferido and bloqueado come from the
            // callback, so days without movements keep them null.
            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                {
                    listaCartaoPonto[i].dataMarcacao = listaStatusDiaComHorario[i].STA_DT_MTO.ToString();
                    listaCartaoPonto[i].diaSemana = RetornaDiaDaSemana(listaStatusDiaComHorario[i].STA_DT_MTO);
                }
            }

            // origem: true appends each punch's lowercased origin character and a space after its
            // time.
            MontarMarcacoes(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia, listaCartaoPonto, origem: true);

            // adicionarDescricao: false keeps the punch text on days without movements instead of
            // replacing it with the schedule description.
            VerificaOcorrencia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, listaStatusDia, listaCartaoPonto,
                (situacao, cartaoPonto, statusDia) =>
                {
                    cartaoPonto.conferido = statusDia.STA_STATUS_DIA.ToString();
                    cartaoPonto.bloqueado = statusDia.Status == StatusDiaEnum.Bloqueado ? "S" : "N";
                    // Each movement overwrites emiteOcorrencia, so the day's last movement decides
                    // it, and an unknown situation gives "N". conferido comes from the raw status
                    // value, not from the enum.
                    cartaoPonto.emiteOcorrencia = situacao?.SIT_EMI_OCOR == 'S' ? "S" : "N";
                },
                adicionarDescricao: false
            );

            return listaCartaoPonto;
        }

        #endregion

        #region [RetornarMovimentoCartaoPontoComJustificativa]

        /// <summary>
        /// Retorna movimento do colaborador, utilizando o método para o cartão ponto das marcações com informações de justificativa
        /// </summary>
        public static IList<CartaoPonto> RetornarMovimentoCartaoPontoComJustificativa(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, char somenteOcorrencia)
        {
            // Variant for the justification view. Cards carry horario text only for codes 950
            // through 952, and punch origin letters are remapped. Justification status and
            // supervisor review are shown, and somenteOcorrencia chooses between a full calendar
            // and an occurrence-only list.
            var listaStatusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, false, false);
            var diasDoMes = DiasDoMes(dataInicialMovimento, dataFinalMovimento);
            var listaHorario = MontarListaHorarios(codigoEmpresa, listaStatusDia).ToList();
            var listaStatusDiaComHorario = StatusDiaComHorario(listaStatusDia, listaHorario);

            IList<CartaoPonto> listaCartaoPonto = new List<CartaoPonto>();

            /* Busca as descricoes dos horários no repositorio */
            foreach (var horario in listaHorario)
            {
                var cartaoPonto = new CartaoPonto()
                {
                    codigoHorario = horario.HOR_COD_HOR.ToString(),
                };

                // Other schedules leave horario null here, unlike the other card builders.
                if (horario.HOR_COD_HOR >= 950 && horario.HOR_COD_HOR <= 952)
                {
                    cartaoPonto.horario = horario.HOR_DES_HOR;
                }

                listaCartaoPonto.Add(cartaoPonto);
            }

            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                {
                    listaCartaoPonto[i].dataMarcacao = listaStatusDiaComHorario[i].STA_DT_MTO.ToString();
                    listaCartaoPonto[i].diaSemana = RetornaDiaDaSemana(listaStatusDiaComHorario[i].STA_DT_MTO);
                    listaCartaoPonto[i].conferido = listaStatusDiaComHorario[i].STA_STATUS_DIA.ToString();
                    listaCartaoPonto[i].bloqueado = listaStatusDiaComHorario[i].Status == StatusDiaEnum.Bloqueado ? "S" : "N";
                }
            }

            // The remapping callback changes each Batida object in place before its origin is
            // appended, so the fetched entities keep the new letters afterwards.
            MontarMarcacoes(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia, listaCartaoPonto, origem: true, tratarMarcacao: (batida) =>
            {

                // Matching uses the lowercased origin, so 'P' and 'p' both become 'g'. p, c, i and
                // d are swapped as shown, r, b, q, w and a keep their letter, and any other origin
                // becomes a space.
                switch (batida.BAT_ORI_BAT.ToString().ToLower())
                {
                    case "p":
                        batida.BAT_ORI_BAT = 'g';
                        break;

                    case "c":
                        batida.BAT_ORI_BAT = 'h';
                        break;

                    case "i":
                        batida.BAT_ORI_BAT = 'd';
                        break;

                    case "d":
                        batida.BAT_ORI_BAT = 'i';
                        break;

                    case "r":
                        batida.BAT_ORI_BAT = 'r';
                        break;
                    case "b":
                        batida.BAT_ORI_BAT = 'b';
                        break;
                    case "q":
                        batida.BAT_ORI_BAT = 'q';
                        break;
                    case "w":
                        batida.BAT_ORI_BAT = 'w';
                        break;
                    case "a":
                        batida.BAT_ORI_BAT = 'a';
                        break;
                    default:
                        batida.BAT_ORI_BAT = ' ';
                        break;
                }
            });

            // Loaded once for the range; the callback below filters it by date.
            var listaJustificativaFuncionario = _justificativaFuncionarioServico.RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);

            VerificaOcorrencia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, listaStatusDia, listaCartaoPonto,
                (situacao, cartaoPonto, x) =>
                {
                    // marcacao stays null when the situation is unknown, unlike
                    // RetornarCartaoPonto, which stores an empty string.
                    if (cartaoPonto.marcacao == null)
                        cartaoPonto.marcacao = situacao?.SIT_DES_SIT;

                    // Same sticky rule as before: any emitting situation sets "S", and only a
                    // still-unset flag becomes "N".
                    if (situacao?.SIT_EMI_OCOR == 'S')
                    {
                        cartaoPonto.emiteOcorrencia = "S";
                    }
                    else
                    {
                        if (cartaoPonto.emiteOcorrencia != "S")
                            cartaoPonto.emiteOcorrencia = "N";
                    }
                },
                (dataMarcacao, cartaoPonto) =>
                {
                    // Collects every justification on the day, not just the last, so pending ones
                    // can take priority.
                    var justificativas = listaJustificativaFuncionario.Where(s => s.JFU_DT_JFU == dataMarcacao).ToList();

                    // A pending justification shows "P" whatever the others say; otherwise the
                    // first one's stored status is shown.
                    if (justificativas.Any(x => x.StatusJustificativa == StatusJustificativa.Pendente))
                    {
                        cartaoPonto.justificativaStatus = "P";
                    }
                    else if (justificativas.Count > 0)
                    {
                        cartaoPonto.justificativaStatus = justificativas.FirstOrDefault()?.JFU_STATUS_JFU.ToString();
                    }

                    // A justification with JFU_NOME_SUP filled and JFU_NOME_RH empty marks the day
                    // "C", overriding the status value copied earlier.
                    foreach (var item in justificativas)
                    {
                        if (!string.IsNullOrEmpty(item.JFU_NOME_SUP) && string.IsNullOrEmpty(item.JFU_NOME_RH))
                        {
                            cartaoPonto.conferido = "C";
                        }
                    }
                });

            // 'N' builds the full calendar. Any other character returns at once with only the
            // unconferred days that emit an occurrence, skipping the placeholder days and the
            // supervisor check below.
            if (somenteOcorrencia == 'N')
            {
                for (int dia = 0; dia <= diasDoMes.Count - 1; dia++)
                {
                    // Every card has a date by now, so Equals is never called on a null
                    // dataMarcacao.
                    if (!listaCartaoPonto.Any(x => x.dataMarcacao.Equals(diasDoMes[dia].ToString())))
                    {
                        switch (DateTimeUtils.Date.ToDateTime(diasDoMes[dia]).DayOfWeek)
                        {
                            case DayOfWeek.Sunday:
                                // The placeholder labels here differ from RetornarCartaoPonto:
                                // "DSR" and "Sábado compensado". Weekdays get an empty horario and
                                // the default "Não processado" marcacao.
                                listaCartaoPonto.Add(StatusDiaNaoProcessado(952, diasDoMes[dia], "DSR"));
                                break;

                            case DayOfWeek.Saturday:
                                listaCartaoPonto.Add(StatusDiaNaoProcessado(951, diasDoMes[dia], "Sábado compensado"));
                                break;

                            default:
                                listaCartaoPonto.Add(StatusDiaNaoProcessado(0, diasDoMes[dia], string.Empty));
                                break;
                        }
                    }
                }

                listaCartaoPonto = OrdernarCartaoPontoPorData(listaCartaoPonto);
            }
            else
            {
                // The filter compares with "N", so cards whose conferido became "C" through a
                // justification are left out.
                return listaCartaoPonto.Where(x => x.emiteOcorrencia == "S" && x.conferido == "N").ToList();
            }

            // Any exception in this pass is swallowed, and the list is returned with whatever
            // cards were already updated.
            try
            {

                foreach (var x in listaCartaoPonto)
                {
                    // None of the cards built in this method set descricaoHorario, so the test
                    // picks the code "0" cards, which are the weekday placeholders added above.
                    if (string.IsNullOrEmpty(x.descricaoHorario) && x.codigoHorario == "0")
                    {
                        // dataMarcacao is yyyyMMdd: the first four characters are the year, the
                        // next two the month and the last two the day.
                        var data = new DateTime(int.Parse(x.dataMarcacao.Substring(0, 4)), int.Parse(x.dataMarcacao.Substring(4, 2)), int.Parse(x.dataMarcacao.Substring(6, 2)));
                        // Placeholders were added after VerificaOcorrencia ran, so the
                        // justifications loaded earlier were never applied to them; one query per
                        // placeholder day checks them here.
                        var justificativasFuncionario = _justificativaFuncionarioServico.RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, data);
                        if (justificativasFuncionario.Count > 0)
                        {
                            foreach (var item in justificativasFuncionario)
                            {
                                if (!string.IsNullOrEmpty(item.JFU_NOME_SUP) && string.IsNullOrEmpty(item.JFU_NOME_RH))
                                {
                                    x.conferido = "C";
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            return listaCartaoPonto;
        }

        #endregion

        #region [VerificaOcorrencia]
        /// <summary>
        /// Applies each day's movements to the matching card through callbacks. Movements and their
        /// situations are fetched once for the whole range. For each dated card, it finds the day's
        /// status record and movements and calls metodoSituacao, then metodoJustificativa, once per
        /// movement. When a day has no movements and adicionarDescricao is true, it replaces
        /// horario and marcacao with the schedule description. Situation lookups are cached per
        /// code, and the situation passed can be null when its code is not returned, so callbacks
        /// must allow for that.
        /// </summary>
        private static void VerificaOcorrencia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, IList<StatusDia> listaStatusDia, IList<CartaoPonto> listaCartaoPonto, Action<Situacao, CartaoPonto, StatusDia> metodoSituacao, Action<decimal, CartaoPonto> metodoJustificativa = null, bool adicionarDescricao = true)
        {
            // The range bounds go in as DateTime, and each movement's MTO_DT_MTO is then compared
            // with the card's yyyyMMdd number.
            var listaMovimento = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);
            var listaSituacoes = _situacaoServico.RetornarSituacoes(listaMovimento.Select(s => s.MTO_COD_SIT).ToArray());

            var dictionary = new Dictionary<decimal, Situacao>();

            foreach (var cartaoPonto in listaCartaoPonto)
            {
                // Undated cards are skipped; every builder here dates its cards before calling.
                if (!string.IsNullOrWhiteSpace(cartaoPonto.dataMarcacao))
                {
                    var dataMarcacao = DateTimeUtils.Date.ToInt(cartaoPonto.dataMarcacao);
                    var statusDiaPeriodo = listaStatusDia.FirstOrDefault(s => s.STA_DT_MTO == dataMarcacao);
                    var movimentoDiario = listaMovimento.Where(s => s.MTO_DT_MTO == dataMarcacao).ToList();

                    if (movimentoDiario.Count > 0)
                    {
                        foreach (var movimento in movimentoDiario)
                        {
                            if (!dictionary.TryGetValue(movimento.MTO_COD_SIT, out Situacao situacao))
                            {
                                situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == movimento.MTO_COD_SIT);
                                dictionary.Add(movimento.MTO_COD_SIT, situacao);
                            }

                            metodoSituacao(situacao, cartaoPonto, statusDiaPeriodo);

                            if (metodoJustificativa != null)
                            {
                                metodoJustificativa(dataMarcacao, cartaoPonto);
                            }
                        }
                    }
                    else
                    {
                        if (adicionarDescricao)
                        {
                            // This overwrites any punch text MontarMarcacoes added, so in
                            // RetornarCartaoPonto a day with punches but no movements shows only
                            // the schedule description.
                            cartaoPonto.marcacao = cartaoPonto.horario = RetornarDescricaoHorario(codigoEmpresa, statusDiaPeriodo.STA_COD_HOR);
                        }
                    }
                }
            }
        }
        #endregion

        #region [OrdernarCartaoPontoPorData]
        /// <summary>
        /// Sorts by the parsed date rather than the string and returns a new list; the input list
        /// is not reordered.
        /// </summary>
        private static IList<CartaoPonto> OrdernarCartaoPontoPorData(IList<CartaoPonto> listaCartaoPonto)
        {
            return listaCartaoPonto.OrderBy(x => DateTimeUtils.Date.ToDateTime(x.dataMarcacao)).ToList();
        }
        #endregion

        #region [StatusDiaNaoProcessado]
        /// <summary>
        /// Builds a card for a calendar day with no processed status. horario holds the label,
        /// dataMarcacao holds the yyyyMMdd number as text, and marcacao defaults to "Não
        /// processado" when no text is given. conferido, bloqueado and emiteOcorrencia stay null.
        /// </summary>
        private static CartaoPonto StatusDiaNaoProcessado(int codigoHorario, int data, string descricaoHorario, string descricaoMarcacao = null)
        {
            return new CartaoPonto
            {
                horario = descricaoHorario,
                dataMarcacao = data.ToString(),
                diaSemana = RetornaDiaDaSemana(data),
                codigoHorario = codigoHorario.ToString(),
                marcacao = descricaoMarcacao ?? "Não processado",
            };
        }
        #endregion

        #region [DiasDoMes]
        /// <summary>
        /// Produces one yyyyMMdd integer per day from start to end inclusive, keeping the time of
        /// day while stepping; an end earlier than the start gives an empty list. From midnight on
        /// one day to 10:00 three days later gives four entries.
        /// </summary>
        private static IList<int> DiasDoMes(DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            IList<int> diasDoMes = new List<int>();

            for (DateTime data = dataInicialMovimento; data <= dataFinalMovimento; data = data.AddDays(1))
            {
                diasDoMes.Add(DateTimeUtils.Date.ToInt(data));
            }

            return diasDoMes;
        }
        #endregion

        #region [RetornarMovimentoComOcorrencia]
        /// <summary>
        /// Retorna o movimento do funcionário informado pelo parametro, utilizando o método para o cartão ponto das marcações com ocorrência.
        /// </summary>
        public static IList<CartaoPonto> RetornarMovimentoComOcorrencia(int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            // Same construction as RetornarMovimentoCartaoPonto, with int parameters, but the
            // result keeps only the days that emit an occurrence and are not conferred.
            var listaStatusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, false, false);
            var listaHorario = MontarListaHorarios(codigoEmpresa, listaStatusDia).ToList();
            var listaStatusDiaComHorario = StatusDiaComHorario(listaStatusDia, listaHorario);

            IList<CartaoPonto> listaCartaoPonto = new List<CartaoPonto>();

            /* Busca as descricoes dos horários no repositorio */
            foreach (var horario in listaHorario)
            {
                var cartaoPonto = new CartaoPonto()
                {
                    codigoHorario = horario.HOR_COD_HOR.ToString(),
                };

                if (horario.HOR_COD_HOR >= 950 && horario.HOR_COD_HOR <= 952)
                {
                    cartaoPonto.horario = cartaoPonto.marcacao = horario.HOR_DES_HOR;
                }
                else
                {
                    cartaoPonto.horario = horario.horaFormatada;
                }

                listaCartaoPonto.Add(cartaoPonto);
            }

            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                {
                    listaCartaoPonto[i].dataMarcacao = listaStatusDiaComHorario[i].STA_DT_MTO.ToString();
                    listaCartaoPonto[i].diaSemana = RetornaDiaDaSemana(listaStatusDiaComHorario[i].STA_DT_MTO);
                }
            }

            MontarMarcacoes(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia, listaCartaoPonto, origem: true);

            VerificaOcorrencia(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, listaStatusDia, listaCartaoPonto,
                (situacao, cartaoPonto, statusDia) =>
                {
                    // Only StatusDiaEnum.NaoConferido counts as "N". Every other status, blocked
                    // included, counts as conferred and is filtered out below.
                    cartaoPonto.conferido = statusDia.Status == StatusDiaEnum.NaoConferido ? "N" : "S";
                    // Each movement overwrites the flag, so the day's last movement decides
                    // whether the day is kept.
                    cartaoPonto.emiteOcorrencia = situacao.SIT_EMI_OCOR.Equals('S') ? "S" : "N";
                    cartaoPonto.bloqueado = statusDia.Status == StatusDiaEnum.Bloqueado ? "S" : "N";
                },
                adicionarDescricao: false
            );

            // Cards whose day had no movements never got these flags, so they are excluded as
            // well.
            return listaCartaoPonto.Where(x => x.emiteOcorrencia == "S" && x.conferido == "N").ToList();
        }
        #endregion

        #region [RetornarSomenteMarcacaoComOcorrencia]
        /// <summary>
        /// Retorna somente o movimento do funcionário que possua movimento com ocorrência.
        /// </summary>
        public static IList<CartaoPonto> RetornarSomenteMarcacaoComOcorrencia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, bool listarMarcacaoConferida)
        {
            // The flag picks which status days feed the cards: those already conferred, or those
            // not yet conferred.
            var listaStatusDia = (listarMarcacaoConferida)
                ? _statusDiaServico.RetornaStatusDiaConferidoPorPeriodo(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento)
                : _statusDiaServico.RetornaStatusDiaNaoConferidoPorPeriodo(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);

            var listaHorario = MontarListaHorarios(codigoEmpresa, listaStatusDia).ToList();
            var listaStatusDiaComHorario = StatusDiaComHorario(listaStatusDia, listaHorario);

            IList<CartaoPonto> listaCartaoPonto = new List<CartaoPonto>();

            /* Busca as descricoes dos horários no repositorio */
            foreach (var horario in listaHorario)
            {
                var cartaoPonto = new CartaoPonto()
                {
                    codigoHorario = horario.HOR_COD_HOR.ToString(),
                };

                cartaoPonto.horario = horario.HOR_COD_HOR >= 950 && horario.HOR_COD_HOR <= 952
                    ? horario.HOR_DES_HOR : horario.horaFormatada;

                listaCartaoPonto.Add(cartaoPonto);
            }

            // posicaoStatus advances once per card. The inner foreach always breaks after its
            // first pass, so it acts only when listaStatusDia is not empty and then works like
            // indexing by i.
            int posicaoStatus = 0;
            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                foreach (var status in listaStatusDia)
                {
                    if (string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                    {
                        listaCartaoPonto[i].dataMarcacao = listaStatusDiaComHorario[posicaoStatus].STA_DT_MTO.ToString();
                        listaCartaoPonto[i].diaSemana = RetornaDiaDaSemana(listaStatusDiaComHorario[posicaoStatus].STA_DT_MTO);
                        listaCartaoPonto[i].conferido = listaStatusDiaComHorario[posicaoStatus].STA_STATUS_DIA.ToString();
                        listaCartaoPonto[i].bloqueado = listaStatusDiaComHorario[posicaoStatus].Status == StatusDiaEnum.Bloqueado ? "S" : "N";
                    }

                    posicaoStatus++;
                    break;
                }
            }

            // No origin letters and no holiday text are appended here.
            MontarMarcacoes(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia, listaCartaoPonto);

            posicaoStatus = 0;
            IList<Movimento> listaMovimento = null;

            for (int i = 0; i < listaCartaoPonto.Count; i++)
            {
                var statusDiaPeriodo = _statusDiaServico.RetornaStatusDia(codigoEmpresa, codigoEstabelecimento, matricula, DateTimeUtils.Date.ToDateTime(listaCartaoPonto[i].dataMarcacao));

                if (!string.IsNullOrWhiteSpace(listaCartaoPonto[i].dataMarcacao))
                {
                    // Unlike VerificaOcorrencia, this fetches the status, the movements and then
                    // either the situations or the movements again for each card, so 20 cards cost
                    // 60 repository calls.
                    listaMovimento = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, DateTimeUtils.Date.ToDateTime(listaCartaoPonto[i].dataMarcacao));

                    if (listaMovimento.Count > 0)
                    {
                        var listaSituacoes = _situacaoServico.RetornarSituacoes(listaMovimento.Select(s => s.MTO_COD_SIT).ToArray());

                        foreach (var movimento in listaMovimento)
                        {
                            var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == movimento.MTO_COD_SIT);

                            // Punch text from MontarMarcacoes takes precedence; the situation
                            // description is used only on days without punches.
                            if (listaCartaoPonto[i].marcacao == null)
                                listaCartaoPonto[i].marcacao = situacao?.SIT_DES_SIT;

                            // emiteOcorrencia is only ever set to "S" here. Days without an
                            // emitting situation keep it null, and the returned list is not
                            // filtered.
                            if (situacao != null)
                            {
                                if (situacao.SIT_EMI_OCOR.Equals('S'))
                                {
                                    listaCartaoPonto[i].emiteOcorrencia = "S";
                                }
                            }
                        }
                    }
                    else if (_movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, DateTimeUtils.Date.ToDateTime(listaCartaoPonto[i].dataMarcacao)).Count == 0)
                    {
                        // The second query repeats the first for the same day, so this branch runs
                        // whenever the day has no movements. The description then replaces horario
                        // and marcacao, dropping any punch text.
                        listaCartaoPonto[i].horario = RetornarDescricaoHorario(codigoEmpresa, listaStatusDiaComHorario[posicaoStatus].STA_COD_HOR);
                        listaCartaoPonto[i].marcacao = listaCartaoPonto[i].horario;
                    }

                    // Advances in step with the card index, since every card here is dated.
                    posicaoStatus++;
                }
            }
            return listaCartaoPonto;
        }
        #endregion
        #region [MontarMarcacoes]
        /// <summary>
        /// Appends each day's punch times to the cards with a matching date. It returns at once
        /// when there are no status days or no cards; otherwise one query fetches the punches for
        /// all distinct status dates. Every appended piece starts with a space, so text built from
        /// null begins with " ". Card dates must already be set, because each one is parsed as a
        /// decimal.
        /// </summary>
        private static void MontarMarcacoes(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, IList<StatusDia> listaStatusDia, IList<CartaoPonto> listaCartaoPonto, bool origem = false, Action<Batida> tratarMarcacao = null, bool mostrarFeriadoSeExistente = false)
        {
            if (listaStatusDia.Count == 0 || listaCartaoPonto.Count == 0)
            {
                return;
            }

            var listaBatidas = _batidaServico.RetornarBatidas(codigoEmpresa, codigoEstabelecimento, matricula, listaStatusDia.Select(s => s.STA_DT_MTO).Distinct().ToArray());

            if (listaBatidas.Count > 0)
            {
                foreach (var sd in listaStatusDia)
                {
                    var marcacoesDia = listaBatidas.Where(s => s.BAT_DT_MTO == sd.STA_DT_MTO).ToList();

                    if (marcacoesDia.Count > 0)
                    {
                        foreach (var cartaoPonto in listaCartaoPonto)
                        {
                            // The yyyyMMdd string is parsed once per pair of status day and card,
                            // and then compared numerically with BAT_DT_MTO.
                            var data = decimal.Parse(cartaoPonto.dataMarcacao);

                            foreach (var batida in marcacoesDia)
                            {
                                // Every punch in marcacoesDia shares sd's date, so this really
                                // compares the card with the status day: the first punch decides,
                                // and a mismatch skips the card entirely.
                                if (batida.BAT_DT_MTO != data)
                                {
                                    break; //caso seja diferente das datas pesquisadas já interrompe o loop e começa o próximo
                                }

                                if (tratarMarcacao != null)
                                {
                                    // The callback may rewrite the punch, origin included, before
                                    // it is formatted, and the change stays on the Batida object.
                                    tratarMarcacao.Invoke(batida);
                                }

                                // Each punch adds a space and its hour formatted by
                                // DateTimeUtils.Hour.ToString with argument 2. With origem it also
                                // adds the lowercased origin and one more space, so consecutive
                                // punches end up two spaces apart.
                                cartaoPonto.marcacao += " " + DateTimeUtils.Hour.ToString(batida.BAT_HOR_BAT, 2) + (origem ? batida.BAT_ORI_BAT.ToString().ToLower() + " " : string.Empty);
                            }

                            // The holiday text is added only on days that have punches, because
                            // this check sits inside the punch branch.
                            if (mostrarFeriadoSeExistente && sd.STA_DT_MTO == data)
                            {
                                cartaoPonto.marcacao += " " + (mostrarFeriadoSeExistente ? sd.STA_DES_FER.Trim() : string.Empty);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region [RetornarTotalEmiteOcorrencia]

        /// <summary>
        /// Retorna a soma dos totais da propriedade totalMinutos da entidade Movimento, realizado para cada setor de uma apuração, por enquanto retorna apenas os totais com setores emitem ocorrencia.
        /// </summary>
        public static IList<Total> RetornarTotalEmiteOcorrencia(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            // Limits the totals to situations that emit occurrences; totalizaCartaoPonto stays
            // null.
            return RetornarTotalSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, emiteOcorrencia: true);
        }
        #endregion
        #region [RetornarTotalEmiteOcorrenciaCartaoPonto]

        /// <summary>
        /// Retorna a soma dos totais da propriedade totalMinutos da entidade Movimento, realizado para cada setor de uma apuração, por enquanto retorna apenas os totais com setores emitem ocorrencia.
        /// </summary>
        public static IList<Total> RetornarTotalEmiteOcorrenciaCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            return RetornarTotalSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, emiteOcorrencia: true, totalizaCartaoPonto: true);
        }
        #endregion
        #region [RetornarTotalSituacao]
        /// <summary>
        /// Retorna a soma dos totais da propriedade totalMinutos da entidade Movimento, realizado para cada setor de uma apuração, por enquanto retorna apenas os totais com setores emitem ocorrencia.
        /// </summary>
        private static IList<Total> RetornarTotalSituacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento, bool? emiteOcorrencia = null, bool? totalizaCartaoPonto = null)
        {
            // Builds one Total per matching situation. The grouped movement query gives the
            // distinct situation codes in the range, and RetornarSituacoes filters them by the two
            // optional flags. Each Total then gets its minutes from a separate
            // RetornarTotalMinutos query, so n situations cost n + 2 repository calls. With no
            // movements the list is empty.
            var listaTotal = new List<Total>();
            var listaCodigosSituacao = _movimentoServico.RetornarMovimentoSituacaoAgrupado(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento);

            if (listaCodigosSituacao.Count > 0)
            {
                foreach (var situacao in _situacaoServico.RetornarSituacoes(listaCodigosSituacao.ToArray(), emiteOcorrencia, totalizaCartaoPonto))
                {
                    listaTotal.Add(new Total
                    {
                        codigoSituacao = situacao.SIT_COD_SIT,
                        situacaoDescricao = situacao.SIT_DES_SIT,
                        totalMinutos = RetornarTotalMinutos(codigoEmpresa, codigoEstabelecimento, matricula, situacao.SIT_COD_SIT, dataInicialMovimento, dataFinalMovimento),
                    });
                }
            }

            return listaTotal;
        }
        #endregion
        #region [RetornaDiaDaSemana]
        /// <summary>
        /// Retorna o dia da semana.
        /// </summary>
        public static string RetornaDiaDaSemana(decimal dataInvertida)
        {
            // Maps the yyyyMMdd date to a three-letter Portuguese weekday, using the same table as
            // DiaSemanaParaString.
            switch (DateTimeUtils.Date.ToDateTime(dataInvertida).DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "Dom";

                case DayOfWeek.Monday:
                    return "Seg";

                case DayOfWeek.Tuesday:
                    return "Ter";

                case DayOfWeek.Wednesday:
                    return "Qua";

                case DayOfWeek.Thursday:
                    return "Qui";

                case DayOfWeek.Friday:
                    return "Sex";

                case DayOfWeek.Saturday:
                    return "Sáb";

                // Reached only for values outside the seven DayOfWeek members.
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region [RetornarTotalHoras]

        /// <summary>
        /// Retorna um total de todos os movimentos de um estabelecimento de acordo com periodo, funcionário e situação.
        /// </summary>
        public static string RetornarTotalHoras(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            // The minutes are formatted by DateTimeUtils.Minutes.ToString with argument 1.
            return DateTimeUtils.Minutes.ToString(RetornarTotalMinutos(codigoEmpresa, codigoEstabelecimento, matricula, codigoSituacao, dataPeriodoInicial, dataPeriodoFinal), 1);
        }

        /// <summary>
        /// Retorna um total de todos os movimentos de um estabelecimento de acordo com periodo, funcionário e situação.
        /// </summary>
        public static int RetornarTotalMinutos(decimal codigoEmpresa, decimal codigoEstabelimento, decimal matricula, decimal codigoSituacao, DateTime dataPeriodoInicial, DateTime dataPeriodoFinal)
        {
            // The explicit decimal-to-int conversion drops any fraction toward zero and throws
            // OverflowException if the total is outside the int range.
            return (int)_movimentoServico.RetornarTotalMinutosPorPeriodo(codigoEmpresa, codigoEstabelimento, matricula, codigoSituacao, dataPeriodoInicial, dataPeriodoFinal);
        }
        #endregion
        #region [RetornarSituacaoTotalExtrato]
        /// <summary>
        /// Lazy iterator, so nothing is queried until enumeration. Pairs each situation code from
        /// the bank-of-hours balance with its description, and a code with no matching situation
        /// keeps a null description. All situations are loaded and scanned linearly for each code.
        /// </summary>
        public static IEnumerable<Total> RetornarSituacaoTotalExtrato(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial, DateTime dataFinal)
        {
            // Each entry's key is matched as a situation code and its value is copied as
            // totalMinutos.
            var dictionarySaldoAnteriorMovimento = _bancoDeHorasServico.RetornarSaldoTotal(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial, dataFinal);
            var situacoes = RetornarTodasSituacoes();

            foreach (var item in dictionarySaldoAnteriorMovimento)
            {
                var total = new Total();

                foreach (var situacao in situacoes)
                {
                    if (situacao.SIT_COD_SIT == item.Key)
                    {
                        total.situacaoDescricao = situacao.SIT_DES_SIT;
                        break;
                    }
                }

                total.totalMinutos = item.Value;
                total.codigoSituacao = item.Key;

                yield return total;
            }
        }
        #endregion

        #region [RetornarSituacaoTotal]

        /// <summary>
        /// Totals run from the start of the Ponto period up to now and are filtered only by the
        /// card-totalling flag; emiteOcorrencia stays null.
        /// </summary>
        public static IList<Total> RetornarSituacaoTotal(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            var periodo = RetornarPeriodo(codigoEmpresa, Modulo.Ponto);

            return RetornarTotalCartaoPonto(codigoEmpresa, codigoEstabelecimento, matricula, periodo.DataInicial, DateTime.Now);
        }

        public static IList<Total> RetornarTotalCartaoPonto(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicialMovimento, DateTime dataFinalMovimento)
        {
            // Totals every situation flagged for card totalling in the range, without filtering on
            // occurrences.
            return RetornarTotalSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataInicialMovimento, dataFinalMovimento, totalizaCartaoPonto: true);
        }
        #endregion

        #region [RetornarDescricaoSituacao]
        /// <summary>
        /// Retorna a descricão da situação.
        /// </summary>
        public static string RetornarDescricaoSituacao(decimal codigoSituacao)
        {
            return _situacaoServico.RetornarDescricaoSituacao(codigoSituacao) ?? string.Empty;
        }
        #endregion

        #region [VerificaSituacaoAfastamento]
        /// <summary>
        /// Verifica se o código de situação informado é permitido para abonar.
        /// </summary>
        /// <param name="codigoSituacao">Código da situação.</param>
        public static bool VerificaSituacaoAfastamento(decimal codigoSituacao)
        {
            // An unknown code yields null and therefore false.
            return VerificaSituacaoAfastamento(RetornarSituacaoPorCodigo(codigoSituacao));
        }
        /// <summary>
        /// Also accepts a null situation and returns false for it.
        /// </summary>
        public static bool VerificaSituacaoAfastamento(Situacao situacao)
        {
            if (situacao != null)
            {
                // Only types A, B, E, F, O and S are accepted. The comparison is case-sensitive,
                // so 'a' is rejected.
                switch (situacao.SIT_TPO_SIT)
                {
                    case 'A':
                    case 'B':
                    case 'E':
                    case 'F':
                    case 'O':
                    case 'S':
                        return true;
                    default:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Retorna a entidade situacao a partir do código.
        /// </summary>
        /// <param name="codigoSituacao">Código da situação.</param>
        public static Situacao RetornarSituacaoPorCodigo(decimal codigoSituacao)
        {
            return _situacaoServico.RetornarSituacaoPorCodigo(codigoSituacao);
        }

        /// <summary>
        /// Retorna todas as situações.
        /// </summary>
        public static IList<Situacao> RetornarTodasSituacoes()
        {
            return _situacaoServico.RetornaTodos();
        }

        /// <summary>
        /// Retorna a lista de situações a partir de um vetor de códigos.
        /// </summary>
        /// <param name="codigosSituacao">Vetor de códigos de situação.</param>
        public static IList<Situacao> RetornarSituacoesPorCodigo(decimal[] codigosSituacao)
        {
            return _situacaoServico.RetornarSituacoes(codigosSituacao);
        }
        #endregion

        #region [RetornarFuncionariosPorUsuarioCodigo]
        /// <summary>
        /// Retorna uma lista de todos os funcionários de uma empresa.
        /// </summary>
        /// <param name="codigoEmpresa">Código da Empresa.</param>
        public static IList<Funcionario> RetornarFuncionariosPorUsuarioCodigoPorPeriodo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal usuarioCodigo, DateTime dataInicial, DateTime dataFinal)
        {
            return _funcionarioServico.RetornarFuncionariosPorUsuarioCodigo(codigoEmpresa, codigoEstabelecimento, usuarioCodigo, dataInicial, dataFinal);
        }

        /// <summary>
        /// Retorna uma lista de todos os funcionários de uma empresa.
        /// </summary>
        /// <param name="codigoEmpresa">Código da Empresa.</param>
        public static IList<Funcionario> RetornarTodosFuncionariosPorUsuarioCodigoPorPeriodo(decimal codigoEmpresa, decimal usuarioCodigo, DateTime dataInicial, DateTime dataFinal)
        {
            // Delegates with 0 as the establishment code; what 0 selects is left to
            // FuncionarioServico.
            return RetornarFuncionariosPorUsuarioCodigoPorPeriodo(codigoEmpresa, 0, usuarioCodigo, dataInicial, dataFinal);
        }

        /// <summary>
        /// Retorna uma lista de todos os funcionários informados no parametro que possuem movimentações no banco de horas em um periodo.
        /// </summary>
        public static IEnumerable<Funcionario> RetornarFuncionariosComOcorrenciaPorUsuarioCodigo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal usuarioCodigo, DateTime dataInicial, DateTime dataFinal)
        {
            // Yields each employee with at least one movement that emits an occurrence on a day
            // not yet conferred. Employees are chosen by the given dates, but movements and status
            // days are read for the configured Ponto period. Because this is lazy, the queries run
            // during enumeration.
            var configuracaoEmpresaPeriodo = RetornarPeriodo(codigoEmpresa, Modulo.Ponto); //Pega o periodo de apuração da empresa
            // Grouping by establishment lets the next three queries run once per establishment
            // with all its matrículas, instead of once per employee.
            var listaFuncionarios = RetornarFuncionariosPorUsuarioCodigoPorPeriodo(codigoEmpresa, codigoEstabelecimento, usuarioCodigo, dataInicial, dataFinal).GroupBy(s => s.FUN_COD_EST); //Pega os funcionários que o usuario possui
            foreach (var grupoFuncionarios in listaFuncionarios)
            {
                var matriculas = grupoFuncionarios.Select(s => s.FUN_COD_FUN).ToArray();
                var listaMovimentos = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, grupoFuncionarios.Key, matriculas, configuracaoEmpresaPeriodo.DataInicial, configuracaoEmpresaPeriodo.DataFinal);
                var statusDia = _statusDiaServico.RetornaStatusDia(codigoEmpresa, grupoFuncionarios.Key, matriculas, configuracaoEmpresaPeriodo.DataInicial, configuracaoEmpresaPeriodo.DataFinal, false, false);
                var situacoes = _situacaoServico.RetornarSituacoes(listaMovimentos.Select(s => s.MTO_COD_SIT).Distinct().ToArray());
                // Grouped once so each employee's movements are found without rescanning the full
                // list. An employee without movements gets an empty list and is never yielded.
                var movimentosAgrupados = listaMovimentos.GroupBy(s => s.MTO_COD_FUN).ToList();

                foreach (var funcionario in grupoFuncionarios)
                {
                    var movimentosDoFuncionario = movimentosAgrupados.FirstOrDefault(s => s.Key == funcionario.FUN_COD_FUN)?.ToList() ?? new List<Movimento>();
                    foreach (var movimento in movimentosDoFuncionario)
                    {
                        //Valida se o status foi conferido ou não, caso tenha sido conferido não precisará ser validado
                        var conferido = _statusDiaServico.VerificaSeStatusFoiConferido(statusDia.FirstOrDefault(s => s.STA_COD_FUN == funcionario.FUN_COD_FUN && s.STA_DT_MTO == movimento.MTO_DT_MTO));
                        var temOcorrencia = _situacaoServico.VerificarSeContemOcorrencia(situacoes.FirstOrDefault(s => s.SIT_COD_SIT == movimento.MTO_COD_SIT));
                        // Both lookups above pass null when no status day or situation matches;
                        // how null is judged is up to the two services.
                        if (!conferido && temOcorrencia)
                        {
                            yield return funcionario;
                            // break stops at the first qualifying movement, so each employee is
                            // yielded at most once.
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        #region [CalcularBancoDeHoras]
        /// <summary>
        /// Any exception is written to the console and turned into an empty list, so callers see a
        /// failure the same way as an employee with no balance.
        /// </summary>
        public static IList<BancoDeHoras> CalcularBancoDeHoras(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicioPeriodo, DateTime dataFinalPeriodo)
        {
            try
            {
                return _bancoDeHorasServico.RetornarSaldoBancoDeHorasDoFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, dataInicioPeriodo, dataFinalPeriodo);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Banco Horas - {0}", ex.Message);
                return new List<BancoDeHoras>();
            }
        }

        /// <summary>
        /// Uses the full Ponto period, which must be configured.
        /// </summary>
        public static IList<BancoDeHoras> CalcularBancoDeHoras(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            var periodo = RetornarPeriodo(codigoEmpresa, Modulo.Ponto);
            return CalcularBancoDeHoras(codigoEmpresa, codigoEstabelecimento, matricula, periodo.DataInicial, periodo.DataFinal);
        }
        #endregion
        #region [RetornarPeriodo]
        /// <summary>
        /// Retorna o periodo inical e final das datas informadas.
        /// </summary>
        private static IList<string> RetornarPeriodos(DateTime dataInicial, DateTime dataFinal)
        {
            // Builds column labels for a balance grid: "Saldo Anterior" first, then each date from
            // dataInicial to dataFinal as a short-date string, numeroDeDias + 1 entries in all.
            // When start and end fall on the same day, numeroDeDias is 1, giving the label and
            // that date. For a three-day span it is 3, giving the label and three dates.
            string nomeSaldoAnterior = "Saldo Anterior";
            // .Days counts whole days only, so any time-of-day difference under 24 hours is
            // dropped.
            int numeroDeDias = dataFinal.Subtract(dataInicial).Days + 1;
            IList<string> listaPeriodos = new List<string>();
            for (int i = 0; i <= numeroDeDias; i++)
            {
                // From the third entry on, the date is advanced before it is added, so the first
                // date is listed once without an increment.
                if (listaPeriodos.Count > 1)
                {
                    dataInicial = dataInicial.AddDays(1);
                    // ToShortDateString follows the current culture, so the text format depends on
                    // the thread's culture settings.
                    listaPeriodos.Add(dataInicial.ToShortDateString());
                }
                else if (listaPeriodos.Any((string element) => element == nomeSaldoAnterior))
                {
                    // Second pass: the label is already present, so the starting date itself is
                    // added.
                    listaPeriodos.Add(dataInicial.ToShortDateString());
                }
                else
                {
                    // First pass only, while the list is still empty.
                    listaPeriodos.Add(nomeSaldoAnterior);
                }
            }
            return listaPeriodos;
        }
        #endregion

        #region [RetornarAfastamentoPorFuncionario]
        /// <summary>
        /// Retorna uma lista de abonos do funcionário passado como parâmetro.
        /// </summary>
        public static IList<Afastamento> RetornarAfastamentoPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            return _afastamentoServico.RetornarAfastamentoPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        /// <summary>
        /// Retorna uma lista de abonos do funcionário passado como parâmetro.
        /// </summary>
        public static Afastamento RetonarAfastamentoPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataAfastamento)
        {
            return _afastamentoServico.RetornarAfastamentoPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataAfastamento);
        }

        /// <summary>
        /// Retorna uma lista de abonos do funcionário passado como parâmetro.
        /// </summary>
        public static Afastamento RetonarAfastamentoPorFuncionarioDataTipo(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, decimal dataAfastamento)
        {
            return _afastamentoServico.RetornarAfastamentoPorFuncionarioDataTipo(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataAfastamento);
        }
        #endregion

        #region [RetornarTrocaDeHorarioPorFuncionario]
        /// <summary>
        /// Retorna uma lista de troca de horario do funcionário passado como parâmetro.
        /// </summary>
        public static IList<TrocaDeHorario> RetonarTrocaDeHorarioPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            return _trocaDeHorarioServico.RetornarTrocaDeHorariosPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }
        #endregion

        #region [RetonarDescricaoEscala]
        /// <summary>
        /// Retorna a descrição escala pelo parametro.
        /// </summary>
        public static string RetornarDescricaoEscala(decimal codigoEmpresa, decimal codigoEscala)
        {
            return _escalaServico.RetonarDescricaoEscala(codigoEmpresa, codigoEscala);
        }
        #endregion

        #region [DiaSemanaParaString]
        /// <summary>
        /// Converte o dia em uma descrição abreviada localizada.
        /// </summary>
        public static string DiaSemanaParaString(DayOfWeek diaSemana)
        {
            switch (diaSemana)
            {
                case DayOfWeek.Sunday:
                    return "Dom";

                case DayOfWeek.Monday:
                    return "Seg";

                case DayOfWeek.Tuesday:
                    return "Ter";

                case DayOfWeek.Wednesday:
                    return "Qua";

                case DayOfWeek.Thursday:
                    return "Qui";

                case DayOfWeek.Friday:
                    return "Sex";

                case DayOfWeek.Saturday:
                    return "Sáb";

                default:
                    return string.Empty;
            }
        }
        #endregion

        #region [RetornarTrocaDeHorario]
        /// <summary>
        /// Retorna uma troca de horario da empresa, estabelecimento, matricula e data passado como parâmetro.
        /// </summary>
        public static TrocaDeHorario RetornarTrocaDeHorario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataInicial)
        {
            return _trocaDeHorarioServico.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, dataInicial);
        }

        public static TrocaDeHorario RetornarTrocaDeHorario(int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime dataInicial, DateTime dataRetorno)
        {
            return _trocaDeHorarioServico.RetornarTrocaDeHorarioPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula, dataInicial, dataRetorno);
        }
        #endregion

        #region [SalvarTrocaDeHorario]
        public static void SalvarTrocaDeHorario(TrocaDeHorario trocaDeHorario)
        {
            _trocaDeHorarioServico.Salvar(trocaDeHorario);
        }
        #endregion
        #region [ExcluirTrocaDeHorario]
        public static void ExcluirTrocaDeHorario(TrocaDeHorario trocaDeHorario)
        {
            _trocaDeHorarioServico.Excluir(trocaDeHorario);
        }
        #endregion

        #region [SalvarTrocaDeEscala]
        public static void SalvarEscala(TrocaDeEscala trocaDeEscala)
        {
            _trocaDeEscalaServico.Salvar(trocaDeEscala);
        }
        #endregion
        #region [ExcluirTrocaDeEscala]
        public static void ExcluirEscala(TrocaDeEscala trocaDeEscala)
        {
            _trocaDeEscalaServico.Excluir(trocaDeEscala);
        }
        #endregion

        #region [RetornarTrocaDeEscalaPorFuncionario]
        public static bool VerficarTrocaDeEscalaAnterior(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            // Loads the swaps for the date and returns VerificaEscalaFuncionario's verdict on
            // them.
            return _trocaDeEscalaServico.VerificaEscalaFuncionario(_trocaDeEscalaServico.RetornarTrocaDeEscalaPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial));
        }

        public static TrocaDeEscala RetornaTrocaEscalaFinalizada(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            return _trocaDeEscalaServico.RetornarEscalaFinalizada(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }

        /// <summary>
        /// Retorna uma troca de escala da empresa, estabelecimento, matricula e data passado como parâmetro.
        /// </summary>
        public static TrocaDeEscala RetornarEscalaPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicial)
        {
            return _trocaDeEscalaServico.RetornarEscalaPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }

        public static IList<TrocaDeEscala> RetornarTrocaDeEscalaPorFuncionario(int codigoEmpresa, int codigoEstabelecimento, int codigoFuncionario, DateTime dataInicial)
        {
            return _trocaDeEscalaServico.RetornarTrocaDeEscalaPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial);
        }

        /// <summary>
        /// Retorna a troca de escala da empresa, estabelecimento e matricula utilizando LINQ.
        /// </summary>
        public static IList<TrocaDeEscala> RetornarTodasEscalasPorFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario)
        {
            // When the employee has swaps, their escalas are fetched in one query and each swap
            // gets "code - description". A swap whose escala is not found gets "code - ", since
            // concatenating null adds nothing.
            var listaTrocaDeEscala = _trocaDeEscalaServico.RetornarTodasEscalasPorFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);

            if (listaTrocaDeEscala.Count > 0)
            {
                var listaEscala = _escalaServico.RetornarEscalas(codigoEmpresa, listaTrocaDeEscala.Select(s => s.TRE_COD_ESC).ToArray());

                // The descending order affects only the order of the updates; the returned list
                // keeps the repository order.
                foreach (var item in listaTrocaDeEscala.OrderByDescending(x => x.TRE_DT_INI))
                {
                    item.descricaoEscala = item.TRE_COD_ESC + " - " + listaEscala.FirstOrDefault(s => s.ESC_COD_ESC == item.TRE_COD_ESC)?.ESC_DES_ESC;
                }
            }

            return listaTrocaDeEscala;
        }
        #endregion

        #region [RetornarSituacaoLiberadaParaSupervisor]
        /// <summary>
        /// Retorna o permissão do usuário para as situações.
        /// </summary>
        public static UsuarioSituacao RetornarSituacaoLiberadaParaSupervisor(string nomeUsuario, decimal codigoSitucao)
        {
            return _usuarioSituacaoServico.RetornarSituacaoLiberadaParaSupervisor(nomeUsuario, codigoSitucao);
        }
        #endregion
        #region [RetornarDescricaoPorCodigo]
        /// <summary>
        /// Retorna a descrição do motivo de abono a partir de um código passado como parâmetro.
        /// </summary>
        public static string RetornarMotivoPorCodigo(decimal codigoAbono)
        {
            var abono = _abonoServico.RetornarAbonoPorCodigo(codigoAbono);

            // A code with no abono yields an empty string.
            return abono?.MOA_DES_MOT ?? string.Empty;
        }
        #endregion

        #region [SalvarUsuarioSituacao]
        /// <summary>
        /// Salva uma situação do usuario.
        /// </summary>
        public static void SalvarUsuarioSituacao(UsuarioSituacao usuarioSituacao)
        {
            _usuarioSituacaoServico.Salvar(usuarioSituacao);
        }
        #endregion

        #region [RetornarMovimentoSituacaoPorData]
        /// <summary>
        /// Retorna uma lista de situações.
        /// </summary>
        /// <param name="codigoEmpresa">Código da Empresa.</param>
        /// <param name="codigoEstabelecimento">Código do estabelecimento.</param>
        /// <param name="matricula">Código da matricula.</param>
        /// <param name="dataPeriodoInicial">Data do movimento inicial.</param>
        public static IList<SituacaoAbono> RetornarMovimentoSituacaoPorData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime dataPeriodoInicial)
        {
            // Lists the day's movements that can be abonado: situations whose SIT_ACU_SCRIPT is
            // not 'S', with type F, O or X, each with its description and MTO_HOR_SIT as text.
            // With no movements, the empty list is returned without querying situations.
            var listaMovimento = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial);
            var listaSituacaoAbono = new List<SituacaoAbono>();

            if (listaMovimento.Count > 0)
            {
                var listaSituacoes = _situacaoServico.RetornarSituacoes(listaMovimento.Select(s => s.MTO_COD_SIT).ToArray());

                foreach (var movimento in listaMovimento)
                {
                    var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == movimento.MTO_COD_SIT);

                    // Movements whose situation code is not found are skipped.
                    if (situacao != null)
                    {
                        if (!situacao.SIT_ACU_SCRIPT.Equals('S'))
                        {
                            switch (situacao.SIT_TPO_SIT)
                            {
                                case 'F':
                                case 'O':
                                case 'X':
                                    listaSituacaoAbono.Add(new SituacaoAbono
                                    {
                                        situacaoParaAbono = situacao.SIT_DES_SIT,
                                        hora = movimento.MTO_HOR_SIT.ToString()
                                    });
                                    break;
                            }
                        }
                    }
                }
            }

            return listaSituacaoAbono;
        }

        public static IList<SituacaoAbono> RetornarMovimentoSituacaoAbonado(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            // Lists abonado absences whose situation is not script-accumulated. Unlike the
            // movement list, no situation-type filter is applied.
            var listaAfastamentos = _afastamentoServico.RetornarAfastamentoAbonadoPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula);
            var listaSituacaoAbono = new List<SituacaoAbono>();

            if (listaAfastamentos.Count > 0)
            {
                var listaSituacoes = _situacaoServico.RetornarSituacoes(listaAfastamentos.Select(s => s.AFA_COD_SIT).ToArray());

                foreach (var afastamento in listaAfastamentos)
                {
                    var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == afastamento.AFA_COD_SIT);

                    if (situacao != null)
                    {
                        if (!situacao.SIT_ACU_SCRIPT.Equals('S'))
                        {
                            listaSituacaoAbono.Add(MontarSituacaoAbono(afastamento, situacao));
                        }
                    }
                }
            }

            return listaSituacaoAbono;
        }

        /// <summary>
        /// Converts one abonado absence into its display form. The three motive parts are joined by
        /// spaces and trimmed only at the ends, so "A", null and "C" give "A  C" with two spaces.
        /// Codes with no match leave tipoAbono or periodoAbono null.
        /// </summary>
        private static SituacaoAbono MontarSituacaoAbono(Afastamento i, Situacao situacao)
        {
            var abono = new SituacaoAbono
            {
                situacaoParaAbono = situacao.SIT_DES_SIT,
                hora = i.AFA_QTD_HOR_ABO.ToString(),
                dataInicio = DateTimeUtils.Date.ToString(i.AFA_DT_AFA, null),
                dataRetorno = DateTimeUtils.Date.ToString(i.AFA_DT_RET, null),
                descricaoAbono = $"{i.AFA_DES_MOT} {i.AFA_DES_MOT_1} {i.AFA_DES_MOT_2}".Trim(),
                codigoSituacao = i.AFA_COD_SIT,
                codigoMotivoAbono = i.AFA_TPO_AFA,
            };

            // Only codes 1, 2 and 9 have a label.
            switch (i.AFA_TPO_AFA)
            {
                case 1:
                    abono.tipoAbono = "Abono de Extras";
                    break;
                case 2:
                    abono.tipoAbono = "Abono de Faltas";
                    break;
                case 9:
                    abono.tipoAbono = "Abono Outras";
                    break;
                default:
                    break;
            }

            // Period codes are case-sensitive: 'E' and 'e' name the first and second period's
            // entry, and 'S' and 's' the exits.
            switch (i.AFA_PER_ABO)
            {
                case 'T':
                    abono.periodoAbono = "Durante o Periodo";
                    break;
                case 'E':
                    abono.periodoAbono = "Entrada 1o. Periodo";
                    break;
                case 'e':
                    abono.periodoAbono = "Entrada 2o. Periodo";
                    break;
                case 'S':
                    abono.periodoAbono = "Saida 1o. Periodo";
                    break;
                case 's':
                    abono.periodoAbono = "Saida 2o. Periodo";
                    break;
                case 'R':
                    abono.periodoAbono = "Refeição";
                    break;
            }

            return abono;

        }
        #endregion

        #region [RetornarMovimentoSituacaoPorData]
        /// <summary>
        /// Retorna uma lista de situações que o usuario possui persmissão.
        /// </summary>
        /// <param name="codigoEmpresa">Código da Empresa.</param>
        /// <param name="codigoEstabelecimento">Código do estabelecimento.</param>
        /// <param name="matricula">Código da matricula.</param>
        /// <param name="dataPeriodoInicial">Data do movimento inicial.</param>
        public static IList<SituacaoAbono> RetornarMovimentoSituacaoPorData(int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime dataPeriodoInicial, string nomeUsuario)
        {
            // Same selection as the decimal overload, further limited to situations the named
            // supervisor has a UsuarioSituacao entry for.
            var listaMovimento = _movimentoServico.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, matricula, dataPeriodoInicial);
            var listaSituacaoAbono = new List<SituacaoAbono>();

            if (listaMovimento.Count > 0)
            {
                var listaSituacoes = _situacaoServico.RetornarSituacoes(listaMovimento.Select(s => s.MTO_COD_SIT).ToArray());
                // Loaded once, then scanned for each movement by
                // VerificarSituacaoLiberadaParaUsuario.
                var situacoesSupervisor = _usuarioSituacaoServico.RetornarTodasSituacoesPorSupervisor(nomeUsuario);

                foreach (var movimento in listaMovimento)
                {
                    var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == movimento.MTO_COD_SIT);

                    if (situacao != null)
                    {
                        // The script flag is checked first, so the supervisor list is scanned only
                        // for situations not accumulated by script.
                        if (!situacao.SIT_ACU_SCRIPT.Equals('S') && VerificarSituacaoLiberadaParaUsuario(situacoesSupervisor, situacao))
                        {
                            switch (situacao.SIT_TPO_SIT)
                            {
                                case 'F':
                                case 'O':
                                case 'X':
                                    listaSituacaoAbono.Add(new SituacaoAbono
                                    {
                                        situacaoParaAbono = situacao.SIT_DES_SIT,
                                        hora = movimento.MTO_HOR_SIT.ToString()
                                    });
                                    break;
                            }
                        }
                    }
                }
            }

            return listaSituacaoAbono;
        }

        /// <summary>
        /// Linear search by situation code; an empty list releases nothing.
        /// </summary>
        private static bool VerificarSituacaoLiberadaParaUsuario(IList<UsuarioSituacao> listaUsuarioSituacoes, Situacao situacao)
        {
            foreach (var item in listaUsuarioSituacoes)
            {
                if (item.USI_COD_SIT == situacao.SIT_COD_SIT)
                    return true;
            }

            return false;
        }

        public static IList<SituacaoAbono> RetornarMovimentoSituacaoAbonado(int codigoEmpresa, int codigoEstabelecimento, int matricula, string nomeUsuario)
        {
            var listaAfastamentos = _afastamentoServico.RetornarAfastamentoAbonadoPorFuncionario(codigoEmpresa, codigoEstabelecimento, matricula);
            var situacoesSupervisor = _usuarioSituacaoServico.RetornarTodasSituacoesPorSupervisor(nomeUsuario);
            var listaSituacaoAbono = new List<SituacaoAbono>();
            // Situations are queried here even when there are no absences, whereas the decimal
            // overload skips that query.
            var listaSituacoes = _situacaoServico.RetornarSituacoes(listaAfastamentos.Select(s => s.AFA_COD_SIT).ToArray());

            foreach (var afastamento in listaAfastamentos)
            {
                var situacao = listaSituacoes.FirstOrDefault(s => s.SIT_COD_SIT == afastamento.AFA_COD_SIT);

                if (situacao != null)
                {
                    if (!situacao.SIT_ACU_SCRIPT.Equals('S') && VerificarSituacaoLiberadaParaUsuario(situacoesSupervisor, situacao))
                    {
                        listaSituacaoAbono.Add(MontarSituacaoAbono(afastamento, situacao));
                    }
                }
            }

            return listaSituacaoAbono;
        }
        #endregion

        #region [RetornarMotivosJustificativas]

        public static IList<Justificativa> RetornarTodasJustificativas()
        {
            var listaJustificativa = _justificativaServico.RetornarTodasJustificativas();

            return listaJustificativa;
        }
        #endregion
        #region [RetornarTodasJustificativasDesconsideracao]

        public static IList<Justificativa> RetornarTodasJustificativasDesconsideracao()
        {
            var listaJustificativa = _justificativaServico.RetornarTodasJustificativasDesconsideracao();

            return listaJustificativa;
        }
        #endregion

        #region [SalvarJustificativa]
        public static void SalvarJustificativa(Justificativa justificativa)
        {
            _justificativaServico.Salvar(justificativa);
        }
        #endregion

        #region [VerificarJustificativaExistente]
        /// <summary>
        /// Verifica se existe a justificativa informada
        /// </summary>
        /// <param name="justificativa">Descrição da Justificativa.</param>
        public static bool VerificarJustificativaExistente(string justificativa, char tipoJustificativa)
        {
            return _justificativaServico.VerificarJustificativaInformada(justificativa, tipoJustificativa);
        }
        #endregion

        #region [RetornarJustificativasPorFuncionarioData]
        /// <summary>
        /// Retorna a lista de Justificativas de um funcionario na data selecionada.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasPorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, DateTime data)
        {
            return _justificativaFuncionarioServico.RetornarJustificativasPorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, data);
        }

        /// <summary>
        /// Retorna a lista de Justificativas Pendente de um funcionario na data selecionada.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasPendentePorFuncionarioData(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, int data)
        {
            // The yyyyMMdd int is converted to DateTime before the lookup.
            return _justificativaFuncionarioServico.RetornarJustificativaPendentePorFuncionarioData(codigoEmpresa, codigoEstabelecimento, matricula, DateTimeUtils.Date.ToDateTime(data));
        }
        #endregion

        #region [RetornarJustificativasPendentesDosFuncionariosPorSupervisor]
        /// <summary>
        /// Retorna a lista das Justificativas Pendentes dos funcionarios por supervisor.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasPendentesDosFuncionariosPorSupervisor(decimal codigoEmpresa, decimal usuarioCodigo)
        {
            return RetornarJustificativasDosFuncionariosPorSupervisor(codigoEmpresa, usuarioCodigo, StatusJustificativa.Pendente);
        }

        /// <summary>
        /// Retorna a lista das Justificativas Aprovadas dos funcionarios por supervisor.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasAprovadasDosFuncionariosPorSupervisor(decimal codigoEmpresa, decimal usuarioCodigo)
        {
            return RetornarJustificativasDosFuncionariosPorSupervisor(codigoEmpresa, usuarioCodigo, StatusJustificativa.Aprovada);
        }

        /// <summary>
        /// Retorna a lista das Justificativas Reprovadas dos funcionarios por supervisor.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasReprovadasDosFuncionariosPorSupervisor(decimal codigoEmpresa, decimal usuarioCodigo)
        {
            return RetornarJustificativasDosFuncionariosPorSupervisor(codigoEmpresa, usuarioCodigo, StatusJustificativa.Rejeitada);
        }

        /// <summary>
        /// Retorna a lista das Justificativas dos funcionarios por supervisor.
        /// </summary>
        public static IList<JustificativaFuncionario> RetornarJustificativasDosFuncionariosPorSupervisor(decimal codigoEmpresa, decimal usuarioCodigo, StatusJustificativa statusJustificativa)
        {
            // Collects justifications with the given status for every employee in the supervisor's
            // groups, newest first, each tagged with the employee's name. Group members are
            // batched per establishment, so names and justifications take two queries per
            // establishment. 0 is passed as the establishment to the group lookup.
            var listaFuncionarioSupervisor = _grupoSupervisorFuncionarioServico.RetornarGrupoPorSupervisor(codigoEmpresa, 0, usuarioCodigo);
            List<Funcionario> listaFuncionario = new List<Funcionario>();
            List<JustificativaFuncionario> listaJustificativaFuncionario = new List<JustificativaFuncionario>();

            foreach (var item in listaFuncionarioSupervisor.GroupBy(s => s.GSF_COD_EST))
            {
                var matriculasFuncionario = item.Select(s => s.GSF_COD_FUN).ToArray();
                listaFuncionario.AddRange(_funcionarioServico.RetornarNomeFuncionarioPorMatricula(codigoEmpresa, item.Key, matriculasFuncionario));
                listaJustificativaFuncionario.AddRange(_justificativaFuncionarioServico.RetornarJustificativasPorFuncionario(codigoEmpresa, item.Key, matriculasFuncionario, statusJustificativa));
            }

            // Caches names by (establishment, matrícula). KeyValuePair compares both members by
            // value, so a repeated pair hits the cache.
            var dictionary = new Dictionary<KeyValuePair<decimal, decimal>, Funcionario>();
            var listaRetorno = new List<JustificativaFuncionario>();

            foreach (var item in listaJustificativaFuncionario.OrderByDescending(s => s.JFU_DT_JFU))
            {
                var key = new KeyValuePair<decimal, decimal>(item.JFU_COD_EST, item.JFU_COD_FUN);

                if (!dictionary.TryGetValue(key, out Funcionario funcionario))
                {
                    funcionario = listaFuncionario.FirstOrDefault(s => s.FUN_COD_EST == item.JFU_COD_EST && s.FUN_COD_FUN == item.JFU_COD_FUN);
                    dictionary.Add(key, funcionario);
                }

                // The name is written onto the justification entities themselves, which are then
                // returned.
                item.funcionarioNome = funcionario.FUN_NOME_FUN;
                listaRetorno.Add(item);
            }

            return listaRetorno;
        }
        #endregion

        #region [MoverMarcacao]
        public static void MoverMarcacao(Batida marcacao, char moverPara)
        {
            _batidaServico.MoverMarcacao(marcacao, moverPara);
        }
        #endregion

        #region [RetornarStatusJustificativaDSR]
        public static bool RetornarStatusJustificativaDSR()
        {
            return _personalizacaoServico.RetornarStatusJustificativaDSR();
        }
        #endregion

        #region [SalvarMarcacao]
        public static void SalvarMarcacao(Batida marcacao)
        {
            _batidaServico.Salvar(marcacao);
        }
        #endregion

        #region [ExcluirMarcacao]
        public static void ExcluirMarcacao(Batida marcacao)
        {
            _batidaServico.Excluir(marcacao);
        }
        #endregion

        #region [RetornarLocalMarcacao]
        public static Localizacao RetornarLocalMarcacao(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula, decimal data, decimal hora)
        {
            return _marcacaoServico.RetornarLocalMarcacao(codigoEmpresa, codigoEstabelecimento, matricula, data, hora);
        }
        #endregion

        #region [Recalculo]

        /// <summary>
        /// Queues a recalculation request and blocks until it has been processed. It acts only when
        /// dataMovimento lies inside the Ponto period, bounds inclusive; outside it, the call
        /// returns at once without saving anything.
        /// </summary>
        public static void Recalculo(string odbc, string usuarioSenha, int codigoEmpresa, int codigoEstabelecimento, int matricula, DateTime dataMovimento)
        {
            // The check, the save and the wait all happen under _objEscala, so concurrent calls
            // are handled one at a time.
            lock (_objEscala)
            {
                var periodo = RetornarPeriodo(codigoEmpresa, Modulo.Ponto);
                if (dataMovimento >= periodo.DataInicial && dataMovimento <= periodo.DataFinal)
                {
                    // Codes are stored as text, and the date as the short-date string with its
                    // slashes removed, so the digit order follows the current culture (dd/MM/yyyy
                    // gives ddMMyyyy).
                    var recalculo = new Recalculo
                    {
                        recODBC = odbc,
                        recUsuarioSenha = usuarioSenha,
                        recCodigoEmpresa = codigoEmpresa.ToString(),
                        recCodigoEstabelecimento = codigoEstabelecimento.ToString(),
                        recCodigoFuncionario = matricula.ToString(),
                        recData = dataMovimento.ToShortDateString().Replace("/", string.Empty)
                    };

                    // The wait below looks the record up by recId after this save.
                    _recalculoServico.Salvar(recalculo);

                    // The loop polls the repository with no pause and no timeout. Because the lock
                    // is held, every other Recalculo caller also waits until the record
                    // disappears.
                    while (_recalculoServico.RetornaPorId(recalculo.recId) != null)
                    {
                        //faz nada enquanto o serviço não excluir o recalculo
                    }
                }
            }
        }
        #endregion

        #region [Coleta]
        /// <summary>
        /// Runs punch collection through ChamadaCobol under a lock and reports the result as text:
        /// "Sucesso", or "Erro: " followed by the exception message.
        /// </summary>
        public static string ColetarMarcacao(string caminhoLog, string caminhoDll, bool log = true)
        {
            lock (_objColeta)
            {
                try
                {
                    // Makes sure the log folder ends with a backslash before the file name is
                    // appended.
                    if (!caminhoLog.EndsWith("\\"))
                        caminhoLog += "\\";

                    // The log argument ends with the file name followed by " |", so "logs" becomes
                    // "logs\COLETA_QUIOSQUE.LOG |".
                    caminhoLog += "COLETA_QUIOSQUE.LOG |";

                    // A trailing backslash is removed for SetDllDirectory and then added back with
                    // a "|" terminator for IntegracaoMarcacoes, so "bin\" becomes "bin" and then
                    // "bin\|".
                    if (caminhoDll.EndsWith("\\"))
                        caminhoDll = caminhoDll.Remove(caminhoDll.Length - 1);

                    ChamadaCobol.SetDllDirectory(caminhoDll);

                    caminhoDll += "\\|";

                    // The log flag is sent as "1|" or "0|".
                    ChamadaCobol.IntegracaoMarcacoes(caminhoDll, (log ? "1" : "0") + "|", caminhoLog);

                    return "Sucesso";
                }
                catch (Exception ex)
                {

                    return "Erro: " + ex.Message;
                }
                finally
                {
                    // Runs on both success and failure, so the directory set above never outlives
                    // the call.
                    ChamadaCobol.SetDllDirectory(null);
                }
            }
        }
        #endregion

        #region [RecalculoCartaoPontoService]
        /// <summary>
        /// Está sendo utilizado no Quiosque para o recalculo do Cartão Ponto.
        /// </summary>
        public static string RecalculoCartaoPontoService(string odbc, string usuarioSenha, decimal codigoEmpresa, decimal codigoEstabelecimento, decimal matricula)
        {
            // Takes the first pending recalculation record, removes it and returns "Sucesso"; with
            // none pending it returns "Sem valores para recalculo". Only one record is handled per
            // call, because the loop returns after its first pass. Errors come back as text
            // holding the message and the inner exception.
            try
            {
                var listaRecalculo = _recalculoServico.RetornarTodosNaoRecalculados();
                foreach (var recalculo in listaRecalculo)
                {
                    // Descriptografar runs only when a pending record exists. If it throws, the
                    // record is not removed and the error text is returned.
                    odbc = Cyvafen.Dominio.Utils.Config.Descriptografar(odbc, "<ENCRYPTION_KEY>");
                    usuarioSenha = Cyvafen.Dominio.Utils.Config.Descriptografar(usuarioSenha, "<ENCRYPTION_KEY>");

                    _recalculoServico.Excluir(recalculo);
                    return "Sucesso";
                }
                return "Sem valores para recalculo";
            }
            catch (Exception ex)
            {
                return "Message: " + ex.Message + " InnerException: " + ex.InnerException?.ToString();
            }
        }
        #endregion

        #region [RetornarJustificativaDia]

        public static JustificativaFuncionario RetornarJustificativaPorFuncionarioDataHora(int empresa, int estabelecimento, int matricula, DateTime dataJustificativa, DateTime horaJustificativa)
        {
            return _justificativaFuncionarioServico.RetornarJustificativaPorFuncionarioDataHora(empresa, estabelecimento, matricula, dataJustificativa, horaJustificativa);
        }

        #endregion
    }
}
