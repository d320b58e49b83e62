/*
 * Observer callback that receives the changed object and a flag saying whether it is a creation.
 */
using System;
using System.Windows;

namespace MileLio.Commons.Utils
{     
    public interface IObserver
    {
        void Update(object anObject, bool isCreation);
    }
}
