/*
 * Exposes ID, a RowVersion byte array and audit fields. The modification user and date are
 * nullable, unlike the creation ones.
 */
using System;

namespace MileLio.Commons.Interfaces
{
    public interface ISTAuditableEntity
    {
        long ID { get; }
        byte[] RowVersion { get; }
        long UsrCreacion { get; set; }
        DateTime FechaCreacion { get; set; }
        long? UsrModificacion { get; set; }
        DateTime? FechaModificacion { get; set; }
    }
}
