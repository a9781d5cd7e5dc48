/*
 * Token usage flag stored as an int in Token.Utilizado.
 */
using System;

namespace Cyvafen.Seguranca.Enum
{
    public enum TokenUtilizado
    {
        Utilizado = 1,
        NaoUtilizado = 0
    }
}
