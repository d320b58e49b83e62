/*
 * Flattened, list-friendly view of an AnulacionFormulario. CreateSelectionDataFromEntity builds a
 * new instance that copies seven values from the entity under shorter names. It does not set
 * Motivo, POS, Sucursal, UsuarioID or UsuarioNombre.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class AnulacionFormularioSelectionData : EntitySelectionData<AnulacionFormulario>
    {
        public string Comentario { get; set; }

        public DateTime Fecha { get; set; }

        public long? IDFormulario { get; set; }

        public long IDPos { get; set; }

        public string Motivo { get; set; }

        public int NumeroOriginal { get; set; }

        public int POS { get; set; }

        public string SerieOriginal { get; set; }

        public string Sucursal { get; set; }

        public long UsuarioID { get; set; }

        public string UsuarioNombre { get; set; }

        public override EntitySelectionData<AnulacionFormulario> CreateSelectionDataFromEntity(AnulacionFormulario entity)
        {
            // FechaHora becomes Fecha, IDPOS becomes IDPos, and the entity's non-nullable
            // IDFormulario widens to the nullable property here.
            return new AnulacionFormularioSelectionData
            {
                ID = entity.ID,
                Comentario = entity.Comentario,
                Fecha = entity.FechaHora,
                IDFormulario = entity.IDFormulario,
                IDPos = entity.IDPOS,
                NumeroOriginal = entity.NumeroPreImpOriginal,
                SerieOriginal = entity.SeriePreImpOriginal
            };
        }
    }
}
