/*
 * Computes an employee's bank-of-hours balances from three sources: stored balance records,
 * bank-hour movements and time movements tagged with situation codes.
 * RetornarSaldoBancoDeHorasDoFuncionario builds an opening balance in minutes up to the day before
 * dataInicio. It then hands that balance to RetornarSaldoAtualBancoDeHorasDoFuncionario, which
 * walks the period day by day and keeps a running balance. RetornarSaldoTotal instead sums amounts
 * per situation code and nets positive codes against negative ones in the order of the prioritized
 * situation list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvafen.Dominio.Entidades;
using Cyvafen.Dominio.IRepositorios;
using Cyvafen.Dominio.Utils;
using BancoDeHorasTemporaria = Cyvafen.Dominio.Entidades.Temporaria.BancoDeHoras;

namespace Cyvafen.Dominio.Servicos
{
    public class BancoDeHorasServico
    {
        private readonly IBancoDeHorasRepositorio _repositorio;
        private readonly ISituacaoRepositorio _situacaoRepositorio;
        private readonly IMovimentoRepositorio _movimentoRepositorio;
        private readonly IMovimentoBancoDeHorasRepositorio _movimentoBancoDeHoraRepositorio;
        private readonly IConfiguracaoEmpresaRepositorio _configuracaoEmpresaRepositorio;

        /// <summary>
        /// Sets only the bank-hours repository and leaves the other four fields null, so
        /// RetornarBancoDeHorasDoFuncionario is the only public method that can run on an instance
        /// built this way.
        /// </summary>
        public BancoDeHorasServico(IBancoDeHorasRepositorio bancoDeHorasRepositorio)
        {
            _repositorio = bancoDeHorasRepositorio;
        }

        public BancoDeHorasServico(
            IBancoDeHorasRepositorio bancoDeHorasRepositorio,
            ISituacaoRepositorio situacaoRepositorio,
            IMovimentoRepositorio movimentoRepositorio,
            IMovimentoBancoDeHorasRepositorio movimentoBancoDeHora,
            IConfiguracaoEmpresaRepositorio configuracaoEmpresaRepositorio)
        {
            _repositorio = bancoDeHorasRepositorio;
            _situacaoRepositorio = situacaoRepositorio;
            _movimentoRepositorio = movimentoRepositorio;
            _movimentoBancoDeHoraRepositorio = movimentoBancoDeHora;
            _configuracaoEmpresaRepositorio = configuracaoEmpresaRepositorio;
        }

        public IList<MovimentoBancoDeHora> RetornarMovimentoBancoDeHorasPorPeriodo(int codigoEmpresa, int codigoEstabelecimento, int codigoFuncionario, DateTime dataInicial, DateTime dataFinal)
        {
            return _movimentoBancoDeHoraRepositorio.RetornarPorData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicial, dataFinal);
        }

        public IList<BancoDeHoras> RetornarBancoDeHorasDoFuncionario(int codigoEmpresa, int codigoEstabelecimento, int codigoFuncionario)
        {
            return _repositorio.RetonarBancoDeHorasFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
        }

        /// <summary>
        /// Without a company configuration an empty list is returned. Otherwise the opening balance
        /// starts at zero when no balance record exists up to dataInicio. The configuration already
        /// loaded is passed on so it is not read twice.
        /// </summary>
        public IList<BancoDeHorasTemporaria> RetornarSaldoBancoDeHorasDoFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicio, DateTime dataFinal)
        {
            var configuracaoEmpresa = _configuracaoEmpresaRepositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa);
            if (configuracaoEmpresa != null)
            {
                // calculado stops recomputation once a record with a nonzero BCH_DT_BCH has been
                // used. Records with a zero date met before it are computed and then overwritten,
                // so the first dated record in repository order decides the opening balance.
                var calculado = false;
                decimal saldoAnteriorMinutos = decimal.Zero;
                var listaBancoDeHoras = _repositorio.RetonarBancoDeHorasFuncionarioAteData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicio);
                foreach (var bancoHora in listaBancoDeHoras)
                {
                    if (!calculado)
                    {
                        calculado = bancoHora.BCH_DT_BCH != decimal.Zero;
                        var movimentosNoPeriodo = decimal.Zero;

                        // Sums movements from the record's own date up to the day before
                        // dataInicio, leaving the period itself to the day-by-day walk.
                        foreach (var movimentoBancoHoras in _movimentoBancoDeHoraRepositorio.RetornarPorData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario,
                            DateTimeUtils.Date.ToDateTime(bancoHora.BCH_DT_BCH), dataInicio.AddDays(-1)))
                        {
                            movimentosNoPeriodo += DateTimeUtils.Hour.ToMinutes(movimentoBancoHoras.MBH_HOR_MTO);
                        }

                        // Example: a BCH_SDO_ANT worth 300 minutes plus movements totalling -45
                        // gives an opening balance of 255.
                        saldoAnteriorMinutos = DateTimeUtils.Hour.ToMinutes(bancoHora.BCH_SDO_ANT) +  movimentosNoPeriodo;
                    }
                }

                return RetornarSaldoAtualBancoDeHorasDoFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicio, dataFinal, saldoAnteriorMinutos, configuracaoEmpresa);
            }

            return new List<BancoDeHorasTemporaria>();
        }

        /// <summary>
        /// When configuracaoEmpresa is omitted it is looked up here. If none exists, the list holds
        /// only the opening row.
        /// </summary>
        public IList<BancoDeHorasTemporaria> RetornarSaldoAtualBancoDeHorasDoFuncionario(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicio, DateTime dataFinal, decimal saldoAnteriorMinutos, ConfiguracaoEmpresa configuracaoEmpresa = null)
        {
            // The first row has Data null and carries the opening balance, so the result always
            // has at least one row and callers can tell it apart from the dated rows.
            IList<BancoDeHorasTemporaria> listaBancoDeHora = new List<BancoDeHorasTemporaria> {new BancoDeHorasTemporaria {Data = null, SaldoMinutos = saldoAnteriorMinutos}};
            if (configuracaoEmpresa == null)
            {
                configuracaoEmpresa = _configuracaoEmpresaRepositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa);
            }

            if (configuracaoEmpresa != null)
            {
                var listaMovimentoBancoDeHoras = _movimentoBancoDeHoraRepositorio.RetornarPorData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, dataInicio, dataFinal);
                if (listaMovimentoBancoDeHoras.Count > 0)
                {
                    // Walks each day from dataInicio to dataFinal inclusive. The movement list is
                    // filtered per day by MBH_DT_MTO, compared in the integer form
                    // DateTimeUtils.Date.ToInt produces.
                    for (var diaFor = dataInicio; diaFor <= dataFinal; diaFor = diaFor.AddDays(1))
                    {
                        var dataFormatada = DateTimeUtils.Date.ToInt(diaFor);
                        if (listaMovimentoBancoDeHoras.Count > 0)
                        {
                            var encontrado = false;
                            decimal movimentoCredito = 0;
                            decimal movimentoDebito = 0;

                            foreach (var movimentoBancoHoras in listaMovimentoBancoDeHoras.Where(s => s.MBH_DT_MTO == dataFormatada))
                            {
                                // Negative movements accumulate in the debit total, which stays
                                // negative here. Zero or positive movements go to credit. A zero
                                // movement still marks the day as found and yields a row.
                                if (movimentoBancoHoras.MBH_HOR_MTO < 0)
                                {
                                    movimentoDebito += DateTimeUtils.Hour.ToMinutes(movimentoBancoHoras.MBH_HOR_MTO);
                                }
                                else
                                {
                                    movimentoCredito += DateTimeUtils.Hour.ToMinutes(movimentoBancoHoras.MBH_HOR_MTO);
                                }
                                encontrado = true;
                            }

                            // Only days with movements get a row. The balance is passed by ref so
                            // each row continues from the previous one.
                            if (encontrado)
                            {
                                AdicionarListaBancoHoras(ref saldoAnteriorMinutos, listaBancoDeHora, movimentoDebito, movimentoCredito, diaFor);
                            }
                        }
                    }
                }
            }
            return listaBancoDeHora;
        }

        /// <summary>
        /// Makes the debit positive, applies debit and credit to the caller's running balance, and
        /// appends a dated row. Example: balance 100, debit -45 and credit 30 give a stored debit
        /// of 45 and a balance of 100 - 45 + 30 = 85.
        /// </summary>
        private static void AdicionarListaBancoHoras(ref decimal saldoAnteriorMinutos, IList<BancoDeHorasTemporaria> listaBancoDeHora, decimal movimentoDebito, decimal movimentoCredito, DateTime data)
        {
            if (movimentoDebito < decimal.Zero)
            {
                movimentoDebito = movimentoDebito * decimal.MinusOne;
            }

            saldoAnteriorMinutos = saldoAnteriorMinutos - movimentoDebito + movimentoCredito;

            listaBancoDeHora.Add(
                new BancoDeHorasTemporaria 
                { 
                    Data = data, 
                    CreditoMinutos = movimentoCredito, 
                    DebitoMinutos = movimentoDebito, 
                    SaldoMinutos = saldoAnteriorMinutos
                });
        }

        /// <summary>
        /// Only the first balance record, in repository order, whose BCH_DT_VEN is on or after
        /// dataInicio is used. From its BCH_DT_BCH to dataFinal the method adds time movements,
        /// bank-hour movements and the record's own balances, then nets them with
        /// RetornarSaldoPositivo. With no configuration or no matching record the result is empty.
        /// </summary>
        public IDictionary<decimal, decimal> RetornarSaldoTotal(decimal codigoEmpresa, decimal codigoEstabelecimento, decimal codigoFuncionario, DateTime dataInicio, DateTime dataFinal)
        {
            var configuracaoEmpresa = _configuracaoEmpresaRepositorio.RetornarConfiguracaoPorEmpresa(codigoEmpresa);
            var saldos = new Dictionary<decimal, decimal>();
            // Read before the configuration check and always passed to RetornarSaldoPositivo,
            // which uses its order for netting.
            var prioridade = _situacaoRepositorio.RetornarSituacaoComPrioridade();
            if (configuracaoEmpresa != null)
            {
                // The primary situation is the first prioritized entry, or a new Situacao when the
                // list is empty. Its SIT_COD_SIT receives every amount whose own situation code is
                // zero.
                var situacao = new Situacao();
                if (prioridade.Count > 0)
                {
                    situacao = prioridade[0];
                }

                var encontrado = false;
                var listaBancoDeHoras = _repositorio.RetonarBancoDeHorasFuncionario(codigoEmpresa, codigoEstabelecimento, codigoFuncionario);
                var dataInicioInt = (decimal) DateTimeUtils.Date.ToInt(dataInicio);
                foreach (var bancoDeHoras in listaBancoDeHoras)
                {
                    if (bancoDeHoras.BCH_DT_VEN >= dataInicioInt)
                    {
                        foreach (var movimento in _movimentoRepositorio.RetornarMovimentoSituacao(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, DateTimeUtils.Date.ToDateTime(bancoDeHoras.BCH_DT_BCH), dataFinal))
                        {
                            // CFG_SIT_SOMA_BCH movements add MTO_MIN_SIT; CFG_SIT_DIMI_BCH or
                            // CFG_SIT_DSR_BCH movements subtract it; other situations are ignored.
                            // The SOMA test runs first, so a code configured both ways adds.
                            if (configuracaoEmpresa.CFG_SIT_SOMA_BCH == movimento.MTO_COD_SIT)
                            {
                                AdicionarSaldo(saldos, situacao.SIT_COD_SIT, movimento.MTO_MIN_SIT, movimento.MTO_COD_SIT_EXT_BCO);
                            }
                            else if (configuracaoEmpresa.CFG_SIT_DIMI_BCH == movimento.MTO_COD_SIT || configuracaoEmpresa.CFG_SIT_DSR_BCH == movimento.MTO_COD_SIT)
                            {
                                AdicionarSaldo(saldos, situacao.SIT_COD_SIT, -movimento.MTO_MIN_SIT, movimento.MTO_COD_SIT_EXT_BCO);
                            }
                        }

                        if (encontrado)
                        {
                            break;
                        }

                        // Bank-hour movements over the same range are added with their own sign,
                        // keyed by MBH_COD_SIT_EXT.
                        foreach (var movimentoBancoHoras in _movimentoBancoDeHoraRepositorio.RetornarPorData(codigoEmpresa, codigoEstabelecimento, codigoFuncionario, DateTimeUtils.Date.ToDateTime(bancoDeHoras.BCH_DT_BCH), dataFinal))
                        {
                            AdicionarSaldo(saldos, situacao.SIT_COD_SIT, DateTimeUtils.Hour.ToMinutes(movimentoBancoHoras.MBH_HOR_MTO), movimentoBancoHoras.MBH_COD_SIT_EXT);
                        }

                        var adicionado = false;
                        // Adds a detail slot only when its situation code is positive, and records
                        // that at least one slot was used.
                        void AdicionarSaldoBancoDeHoras(decimal codigoSituacao, decimal valor)
                        {
                            if (codigoSituacao > decimal.Zero)
                            {
                                AdicionarSaldo(saldos, situacao.SIT_COD_SIT, DateTimeUtils.Hour.ToMinutes(valor), codigoSituacao);
                                adicionado = true;
                            }
                        }
                        AdicionarSaldoBancoDeHoras(bancoDeHoras.BCH_DET_COD_SIT_1, bancoDeHoras.BCH_DET_SDO_SIT_1);
                        AdicionarSaldoBancoDeHoras(bancoDeHoras.BCH_DET_COD_SIT_2, bancoDeHoras.BCH_DET_SDO_SIT_2);
                        AdicionarSaldoBancoDeHoras(bancoDeHoras.BCH_DET_COD_SIT_3, bancoDeHoras.BCH_DET_SDO_SIT_3);
                        AdicionarSaldoBancoDeHoras(bancoDeHoras.BCH_DET_COD_SIT_4, bancoDeHoras.BCH_DET_SDO_SIT_4);
                        AdicionarSaldoBancoDeHoras(bancoDeHoras.BCH_DET_COD_SIT_5, bancoDeHoras.BCH_DET_SDO_SIT_5);
                        // With no usable slot the whole BCH_SDO_ANT goes under the primary code,
                        // so either the slots or the single total is added, never both.
                        if (!adicionado)
                        {
                            AdicionarSaldo(saldos, situacao.SIT_COD_SIT, DateTimeUtils.Hour.ToMinutes(bancoDeHoras.BCH_SDO_ANT));
                        }

                        encontrado = true;
                        break;
                    }
                }
            }

            return RetornarSaldoPositivo(saldos, prioridade);
        }
        /// <summary>
        /// Codes missing from the priority list are dropped. The first positive and first negative
        /// are combined, and opposite-side entries keep being added. A net above zero goes under
        /// the last positive code taken, otherwise under the last negative; untouched entries are
        /// copied. Example: A +100, B -30, C +50 give A+B = 70 with no negatives left, so the
        /// result is A 70 and C 50.
        /// </summary>
        private IDictionary<decimal, decimal> RetornarSaldoPositivo(IDictionary<decimal, decimal> saldos, IList<Situacao> prioridade)
        {
            var saldoPositivo = new Dictionary<decimal, decimal>();
            var negativos = new Queue<decimal[]>();
            var positivos = new Queue<decimal[]>();
            var qtdAchada = 0;
            // Scanning stops once as many codes are found as saldos holds.
            foreach (var situacao in prioridade)
            {
                var valor = decimal.Zero;
                if (saldos.TryGetValue(situacao.SIT_COD_SIT, out valor))
                {
                    // Zero counts as positive.
                    if (valor >= decimal.Zero)
                    {
                        positivos.Enqueue(new[] { situacao.SIT_COD_SIT, valor });
                    }
                    else
                    {
                        negativos.Enqueue(new[] { situacao.SIT_COD_SIT, valor });
                    }
                    qtdAchada++;
                }
                
                if (saldos.Count <= qtdAchada)
                {
                    break;
                }
            }

            // Netting needs both signs present; with one sign every entry passes straight through
            // the loops below.
            if (positivos.Count > 0 && negativos.Count > 0)
            {
                var atualNegativo = negativos.Dequeue();
                var atualPositivo = positivos.Dequeue();
                var valorSaldo = (atualPositivo[1] + atualNegativo[1]);
                //compensa enquanto houver saldo do lado oposto ao do saldo atual
                while (valorSaldo > decimal.Zero ? negativos.Count > 0 : positivos.Count > 0)
                {
                    if (valorSaldo > decimal.Zero)
                    {
                        atualNegativo = negativos.Dequeue();
                        valorSaldo += atualNegativo[1];
                    }
                    else
                    {
                        atualPositivo = positivos.Dequeue();
                        valorSaldo += atualPositivo[1];
                    }
                }

                // A net of exactly zero is kept under the negative code.
                if (valorSaldo > decimal.Zero)
                {
                    AdicionarSaldo(saldoPositivo, atualPositivo[0], valorSaldo, decimal.Zero);
                }
                else
                {
                    AdicionarSaldo(saldoPositivo, atualNegativo[0], valorSaldo, decimal.Zero);
                }
            }

            // A zero key makes AdicionarSaldo use the code itself as key.
            foreach (var negativo in negativos)
            {
                AdicionarSaldo(saldoPositivo, negativo[0], negativo[1], decimal.Zero);
            }

            foreach (var positivo in positivos)
            {
                AdicionarSaldo(saldoPositivo, positivo[0], positivo[1], decimal.Zero);
            }

            return saldoPositivo;
        }

        /// <summary>
        /// Accumulates valor under chave, creating the entry if missing. A zero chave, the default,
        /// falls back to situacaoPrimaria: chave 0 with situacaoPrimaria 5 adds to key 5.
        /// </summary>
        private static void AdicionarSaldo(Dictionary<decimal, decimal> saldos, decimal situacaoPrimaria, decimal valor, decimal chave = decimal.Zero)
        {
            if (chave == decimal.Zero)
            {
                chave = situacaoPrimaria;
            }

            if (saldos.ContainsKey(chave))
            {
                saldos[chave] += valor;
            }
            else
            {
                saldos.Add(chave, valor);
            }
        }
    }
}
