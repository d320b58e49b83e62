/*
 * Declares a comparable item that exposes a read-write long ID and a read-write multi-selection
 * flag.
 */
using System;

namespace MileLio.Entities
{
    public interface EntitySelectionData : IComparable
    {
        long ID
        {
            get;
            set;
        }

        bool IsMultiSelected
        {
            get;
            set;
        }
    }
}
