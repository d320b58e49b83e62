/*
 * Sex: Masculino is an alias of MASCULINO (0), and Indefinido is 2.
 */
namespace MileLio.Commons.Utils
{
    public enum Sexo
    {
        MASCULINO, 
        FEMENINO
        , Masculino = MASCULINO
        , Indefinido = 2
    }
}
