/*
 * User status stored as an int in Usuario.Liberado.
 */
using System;

namespace Cyvafen.Seguranca.Enum
{
    public enum StatusUsuario
    {
        Liberado = 1,
        Bloqueado = 0
    }
}
