/*
 * Exposes a single Version value named AppUpdateingVersion.
 */
using System;

namespace MileLio.Commons.Interfaces
{
    public interface IPrincipalUtil
    {
        Version AppUpdateingVersion { get; }
    }
}
