/*
 * Maps APO900 rows, each pairing a string VER_NUM_VERSAO with a decimal VER_DT_VERSAO, using
 * default reference equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ControleVersao
    {
        // Constantes
        public const String nomeTabela = "APO900";

        // Propriedades
        public virtual String VER_NUM_VERSAO { get; set; }
        public virtual decimal VER_DT_VERSAO { get; set; }
        
        // Metodos
        public ControleVersao() { }
    }
}
