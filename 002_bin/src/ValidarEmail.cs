/*
 * Declares an empty internal class with no members or behavior.
 */
namespace CyneNia
{
    class ValidarEmail
    {
    }
}
