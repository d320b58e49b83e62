/*
 * Turns typed field selector expressions into one string, which is passed with the message to the
 * base constraint.
 */
using System.Linq.Expressions;

namespace MileLio.Commons.Utils
{
    public class UniqueConstraint<T> : UniqueConstraint {
        public UniqueConstraint(string message, params Expression<System.Func<T, object>>[] fields)
            : base(message, StringUtils.ParamsAsString(fields))
        {}
    }
}
