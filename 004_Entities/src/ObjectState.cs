/*
 * Tracking states where each member is a distinct bit, so the Flags attribute lets values be
 * OR-combined.
 */
using System;

namespace MileLio.Entities
{
    [Flags]
    public enum ObjectState : int
    {
        Unchanged = 1,
        Added = 2,
        Modified = 4,
        Deleted = 8,
    }
}
