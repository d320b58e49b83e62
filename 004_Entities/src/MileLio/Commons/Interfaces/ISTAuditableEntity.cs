/*
 * Contract for entities that carry a creating user and time, plus an optional last-modifying user
 * and time.
 */
using System;

namespace MileLio.Commons.Interfaces
{
    public interface ISTAuditableEntity : ISTEntity
    {
        long UsrCreacion { get; set; }
        DateTime FechaCreacion { get; set; }
        long? UsrModificacion { get; set; }
        DateTime? FechaModificacion { get; set; }
    }
}
