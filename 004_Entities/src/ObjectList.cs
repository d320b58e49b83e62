/*
 * An untyped object list that the data contract serializer writes with each element named
 * ObjectValue.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    [CollectionDataContract(ItemName = "ObjectValue")]
    public class ObjectList : List<object>
    {
    }
}
