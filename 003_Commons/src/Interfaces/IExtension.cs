namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Marca las extensiones (DLLs customizadas) que se cargan en tiempo de ejecución:
    /// imprimibles, impuestos, shoppings, conciliaciones y gadgets.
    /// </summary>
    public interface IExtension
    {
    }
}
