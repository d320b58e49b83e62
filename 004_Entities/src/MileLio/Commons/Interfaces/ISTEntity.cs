/*
 * Base contract that requires every entity to expose a Validate method.
 */
using System.Linq.Expressions;

using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface ISTEntity
    {
        #region Service methods

        void Validate();
        
        #endregion
    }
}
