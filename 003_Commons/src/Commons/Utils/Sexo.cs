namespace MileLio.Commons.Utils
{
    public enum Sexo
    {
        MASCULINO, 
        FEMENINO
        , Masculino = MASCULINO
    }
}
