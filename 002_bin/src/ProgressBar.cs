using System;
using System.Windows.Forms;

namespace CyneNia
{
    /// <summary>
    /// All state is static, so only one progress sequence can run at a time in the process.
    /// </summary>
    public class ProgressBar
    {
        // Armazena a quantidade total de busca a ser realizada
        private static decimal _totalItens = 0;
        // Armazena valor do item atual para usar o calculo de percentual
        private static decimal _atual = 0;
        // Armazena percentual a ser usado na logica da Progress Bar
        private static decimal _percentual = 0;
        // Armazena percentual a ser usado na logica da Progress Bar
        private static Int32 _intPercentual = 0;

        /// <summary>
        /// Metodo responsavel por setar total de Items a serem Processados e Atribuir 0 para as proximas variaveis
        /// </summary>
        /// <param name="totalItens"></param>
        public static void ProgressBarSetarTotalItens(decimal totalItens)
        {
            // Zero or negative totals are stored as 0, which makes every later call return 0.
            if (totalItens > 0)
                _totalItens = totalItens;
            else
                _totalItens = 0;


            _atual = 0;
            _percentual = 0;
            _intPercentual = 0;


        }
        /// <summary>
        /// Calcula percentual de uso da Progress Bar em utilização
        /// </summary>
        /// <returns></returns>
        public static Int32 ProgressBarRetornarPercentualAndamento()
        {
            // Each call advances one item. With a total of 4, successive calls return 25, 50, 75,
            // 100.
            _atual++;
            if (!_totalItens.Equals(0))
            {
                _percentual = 100 * (_atual / _totalItens);
                // Convert.ToInt32 rounds half to even: 1 of 8 gives 12.5 and becomes 12.
                _intPercentual = Convert.ToInt32(_percentual);
            }
            else
            {
                _intPercentual = 0;
            }

            // Calls beyond the total keep returning 100.
            return (_intPercentual <= 100) ? _intPercentual : 100;
        }
    }
}
