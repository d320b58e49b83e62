/*
 * Declares one plain EventHandler event, ComplexPropertyChanging, for implementers to raise.
 */
using System;

namespace MileLio.Entities
{
    public interface INotifyComplexPropertyChanging
    {
        event EventHandler ComplexPropertyChanging;
    }
}
