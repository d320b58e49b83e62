/*
 * Gives every ISTEntity an ID-based equality test, where another object matches only if it is an
 * ISTEntity with the same ID.
 */
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public static class STEntityExtensions
    {
        public static bool IsEntityEqual(this ISTEntity stEntity, object o)
        {
            var result = false;

            if (o is ISTEntity)
            {
                result = stEntity.ID == ((ISTEntity)o).ID;
            }
            return result;
        }
    }
}
