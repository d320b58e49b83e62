/*
 * Base entity contract: ID, ID property info, a Validate call and the list of unique constraints.
 */
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface ISTEntity
    {
        long ID { get; }
        bool HasOnePropertyID { get; }
        string IDPropertyName { get; }
                
        void Validate();
        List<UniqueConstraint> GetUniqueKeyProperties();
    }
}
