/*
 * Maps table FOL101 rows with just the decimals CFG_COD_EMP and CFG_PER_REF, using default
 * reference equality.
 */
using System;

namespace Cyvafen.Dominio.Entidades
{
    public class ConfiguracaoEmpresaWgep
    {
        // Constantes
        public const String nomeTabela = "FOL101";

        // Propriedades
        public virtual decimal CFG_COD_EMP { get; set; }
        public virtual decimal CFG_PER_REF { get; set; }
        
        // Métodos
        public ConfiguracaoEmpresaWgep() { }
    }
}
