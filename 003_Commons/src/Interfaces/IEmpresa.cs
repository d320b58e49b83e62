/*
 * Identifies a company by ID, code and name.
 */
namespace MileLio.Commons.Interfaces
{
    public interface IEmpresa
    {
        long ID { get; }
        string Codigo{get;}
        string Nombre { get; }               
    }
}
