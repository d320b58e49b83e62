/*
 * Extends EntitySelectionData<Usuario> with three settable strings that stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class UsuarioSelectionData : EntitySelectionData<Usuario>
    {
        public string NombreUsuario { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
    }
}
