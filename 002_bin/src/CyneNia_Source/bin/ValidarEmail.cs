namespace CyneNia
{
    class ValidarEmail
    {
    }
}
