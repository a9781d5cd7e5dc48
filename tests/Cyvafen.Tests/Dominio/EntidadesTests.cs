/*
 * Guards value equality for each domain entity. Every listed type gets a pair of instances with
 * key values swapped or changed together, and each pair must compare unequal. The last check is
 * the other direction: two instances with the same keys but different non-key data must compare
 * equal.
 */
using Cyvafen.Dominio.Entidades;
using Xunit;

namespace Cyvafen.Tests.Dominio
{
    /// <summary>
    /// Entities are equal by their key: records whose key values are swapped, or that differ in one key field only, are distinct.
    /// </summary>
    public class EntidadesTests
    {
        [Fact]
        public void ChavesTrocadasOuDiferentesNumCampoNaoSaoIguais()
        {
            // Company and establishment trade values while the employee code stays 3, so an
            // equality that combines key fields without regard to their position fails here.
            Assert.NotEqual(new JustificativaFuncionario { JFU_COD_EMP = 1, JFU_COD_EST = 2, JFU_COD_FUN = 3 }, new JustificativaFuncionario { JFU_COD_EMP = 2, JFU_COD_EST = 1, JFU_COD_FUN = 3 });
            // Only the event code differs (1 against 50) while the period is the same, so the
            // period alone must not decide equality.
            Assert.NotEqual(new MovimentoCartaoFolha { MCF_PER_MTO = 202401, MCF_COD_EVE = 1 }, new MovimentoCartaoFolha { MCF_PER_MTO = 202401, MCF_COD_EVE = 50 });
            Assert.NotEqual(new PeriodoEfetivo { EFE_COD_EMP = 1, EFE_PER_EFE = 2 }, new PeriodoEfetivo { EFE_COD_EMP = 2, EFE_PER_EFE = 1 });
            Assert.NotEqual(new StatusDia { STA_COD_EST = 1, STA_COD_FUN = 2 }, new StatusDia { STA_COD_EST = 2, STA_COD_FUN = 1 });
            Assert.NotEqual(new Escala { ESC_COD_EMP = 1, ESC_COD_ESC = 2 }, new Escala { ESC_COD_EMP = 2, ESC_COD_ESC = 1 });
            Assert.NotEqual(new EventoFolha { EVE_COD_EMP = 1, EVE_COD_EVE = 2 }, new EventoFolha { EVE_COD_EMP = 2, EVE_COD_EVE = 1 });
            // Company and establishment both move from 1 to 2 together while the employee stays 5.
            Assert.NotEqual(new FuncionarioDados { DFU_COD_EMP = 1, DFU_COD_EST = 1, DFU_COD_FUN = 5 }, new FuncionarioDados { DFU_COD_EMP = 2, DFU_COD_EST = 2, DFU_COD_FUN = 5 });
            Assert.NotEqual(new GrupoSupervisorFuncionario { GSF_COD_EMP = 1, GSF_COD_EST = 2 }, new GrupoSupervisorFuncionario { GSF_COD_EMP = 2, GSF_COD_EST = 1 });
            // This type is checked on a single key field only.
            Assert.NotEqual(new Batida { BAT_COD_EST = 1 }, new Batida { BAT_COD_EST = 2 });
            Assert.NotEqual(new Marcacao { MCO_COD_EMP = 1, MCO_COD_EST = 2 }, new Marcacao { MCO_COD_EMP = 2, MCO_COD_EST = 1 });
            Assert.NotEqual(new Estabelecimento { EST_COD_EMP = 1, EST_COD_EST = 2 }, new Estabelecimento { EST_COD_EMP = 2, EST_COD_EST = 1 });
            Assert.NotEqual(new Funcao { CBO_COD_CBO = 1, CBO_SEQ_CBO = 2 }, new Funcao { CBO_COD_CBO = 2, CBO_SEQ_CBO = 1 });
            Assert.NotEqual(new FuncionarioFoto { FFN_COD_EMP = 1, FFN_COD_EST = 2 }, new FuncionarioFoto { FFN_COD_EMP = 2, FFN_COD_EST = 1 });
            Assert.NotEqual(new Afastamento { AFA_COD_EMP = 1, AFA_COD_EST = 2 }, new Afastamento { AFA_COD_EMP = 2, AFA_COD_EST = 1 });
            Assert.NotEqual(new Local { LOC_COD_EMP = 1, LOC_COD_LOC = 2 }, new Local { LOC_COD_EMP = 2, LOC_COD_LOC = 1 });
            Assert.NotEqual(new Movimento { MTO_COD_EMP = 1, MTO_COD_EST = 2 }, new Movimento { MTO_COD_EMP = 2, MTO_COD_EST = 1 });
            Assert.NotEqual(new TrocaDeEscala { TRE_COD_EMP = 1, TRE_COD_EST = 2 }, new TrocaDeEscala { TRE_COD_EMP = 2, TRE_COD_EST = 1 });
            // All three key values are rotated, 1,2,3 against 3,1,2, so the same set of numbers in
            // another order must still be a different entity.
            Assert.NotEqual(new Funcionario { FUN_COD_EMP = 1, FUN_COD_EST = 2, FUN_COD_FUN = 3 }, new Funcionario { FUN_COD_EMP = 3, FUN_COD_EST = 1, FUN_COD_FUN = 2 });
            // Both key fields change together and stay equal to each other inside each instance.
            Assert.NotEqual(new GeoLocalizacao { GEO_COD_EMP = 1, GEO_COD_EST = 1 }, new GeoLocalizacao { GEO_COD_EMP = 2, GEO_COD_EST = 2 });
            Assert.NotEqual(new BancoDeHoras { BCH_COD_EMP = 1, BCH_COD_FUN = 2 }, new BancoDeHoras { BCH_COD_EMP = 2, BCH_COD_FUN = 1 });
            Assert.NotEqual(new MovimentoBancoDeHora { MBH_COD_EMP = 1, MBH_COD_EST = 2 }, new MovimentoBancoDeHora { MBH_COD_EMP = 2, MBH_COD_EST = 1 });
            Assert.NotEqual(new TrocaDeHorario { TRH_COD_EMP = 1, TRH_COD_EST = 2 }, new TrocaDeHorario { TRH_COD_EMP = 2, TRH_COD_EST = 1 });
            // As above, 7,7 against 9,9, so a comparison that only checks the two fields against
            // each other would wrongly match.
            Assert.NotEqual(new Horario { HOR_COD_EMP = 7, HOR_COD_HOR = 7 }, new Horario { HOR_COD_EMP = 9, HOR_COD_HOR = 9 });
            Assert.NotEqual(new AfastamentoTemporario { AFA_COD_EMP = 1, AFA_COD_EST = 2 }, new AfastamentoTemporario { AFA_COD_EMP = 2, AFA_COD_EST = 1 });
            Assert.NotEqual(new MovimentoFolha { MFO_COD_EMP = 1, MFO_COD_EST = 2 }, new MovimentoFolha { MFO_COD_EMP = 2, MFO_COD_EST = 1 });
            // Swapping 202401 and 1 between PeriodoId and TipoMovimento must give unequal
            // instances.
            Assert.NotEqual(new MovimentoFolhaStatus { PeriodoId = 202401, TipoMovimento = 1 }, new MovimentoFolhaStatus { PeriodoId = 1, TipoMovimento = 202401 });

            // The name is set on one side only and the two still compare equal, so non-key data
            // plays no part in equality.
            Assert.Equal(new Funcionario { FUN_COD_EMP = 1, FUN_COD_EST = 2, FUN_COD_FUN = 3, FUN_NOME_FUN = "A" }, new Funcionario { FUN_COD_EMP = 1, FUN_COD_EST = 2, FUN_COD_FUN = 3 });
        }
    }
}
