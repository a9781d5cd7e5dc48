/*
 * Returns true only when more than one process has the trimmed name, so a single instance, such as
 * the caller itself, gives false.
 */
using System;
using System.Diagnostics;

namespace CyneNia
{
    public class VerificarProgramaEmExecucao
    {
        public static bool ProgramaEstaEmExecucao(string nomePrograma)
        {
            bool retorno = false;

            if (Process.GetProcessesByName(nomePrograma.Trim()).Length > 1)
            {
                retorno = true;
            }

            return retorno;
        }
    }
}
