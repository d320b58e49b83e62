/*
 * Gives callers access to an object's ObjectChangeTracker through one read-only property.
 */
namespace MileLio.Entities
{
    public interface IObjectWithChangeTracker
    {
        ObjectChangeTracker ChangeTracker { get; }
    }
}
