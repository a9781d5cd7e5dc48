namespace Cyvafen.Dominio.Entidades
{
    /// <summary>
    /// Maps table FOL104. A schedule is identified by company and schedule code alone, so changes
    /// to the description or the hours never alter equality.
    /// </summary>
    public class Escala
    {
        #region Propriedades

        public const string nomeTabela = "FOL104";

        /// <summary>
        /// Empresa da escala
        /// </summary>
        public virtual decimal ESC_COD_EMP { get; set; }

        /// <summary>
        /// Código da escala
        /// </summary>
        public virtual decimal ESC_COD_ESC { get; set; }

        /// <summary>
        /// Descrição da escala
        /// </summary>
        public virtual string ESC_DES_ESC { get; set; }

        /// <summary>
        /// Horas mensais da escala
        /// </summary>
        public virtual decimal ESC_HOR_MES { get; set; }

        /// <summary>
        /// Horas da escala para cálculo do repouso semanal (litig. Trab.)
        /// </summary>
        public virtual decimal ESC_HOR_REP { get; set; }

        /// <summary>
        /// Horas Noturnas da escala
        /// </summary>
        public virtual decimal ESC_HOR_NOT { get; set; }

        /// <summary>
        /// Horas semanais da escala
        /// </summary>
        public virtual decimal ESC_HOR_SEM { get; set; }

        /// <summary>
        /// Horas dsr da escala
        /// </summary>
        public virtual decimal ESC_HOR_DSR { get; set; }

        /// <summary>
        /// Horas diárias da escala
        /// </summary>
        public virtual decimal ESC_HOR_DIA { get; set; }

        /// <summary>
        /// Indica se as horas da escala serão consideradas em turnos de 5 horas
        /// </summary>
        public virtual decimal ESC_INT_FOL { get; set; }

        /// <summary>
        /// Percentual para redução do adicional noturno em escalas 12x36
        /// </summary>
        public virtual char ESC_PER_FER_RED { get; set; }

        /// <summary>
        /// Parâmetros para montagem de uma escala em revezamento de horario
        /// </summary>
        public virtual string ESC_DES_REVEZ { get; set; }

        /// <summary>
        /// Código da insalubridade da escala
        /// </summary>
        public virtual char ESC_INSAL_INT { get; set; }

        /// <summary>
        /// Tipo da escala:
        ///  1= Mensalista
        ///  2= Diarista
        /// </summary>
        public virtual char ESC_TPO_ESC { get; set; }

        /// <summary>
        /// Turno da escala: N= noturno
        ///  D = diurno
        /// </summary>
        public virtual char ESC_TPO_CLA { get; set; }

        /// <summary>
        /// Indica se a escala controlará feriados
        /// </summary>
        public virtual char ESC_MARC_FOLGA { get; set; }

        /// <summary>
        /// Indica se a escala possui revezamento de horário
        /// (S=Sim ou N=Não)
        /// </summary>
        public virtual char ESC_REVEZAMENTO { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Hashes only the two key fields that Equals compares. XOR cancels when both are equal:
        /// company 3 with schedule 3 hashes to 0. That is still valid, but all such pairs share one
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0
                 ^ this.ESC_COD_EMP.GetHashCode()
                 ^ this.ESC_COD_ESC.GetHashCode()
                ;
        }

        /// <summary>
        /// Any object that is not an Escala, including null, is unequal. Decimal equality ignores
        /// scale, so codes 1.0 and 1 match.
        /// </summary>
        public override bool Equals(object obj)
        {
            Escala temp = obj as Escala;
            if (temp == null)
            {
                return false;
            }
            return (this.ESC_COD_EMP == temp.ESC_COD_EMP && this.ESC_COD_ESC == temp.ESC_COD_ESC);
        }

        #endregion
    }
}
