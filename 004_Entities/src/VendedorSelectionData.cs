/*
 * Builds on EntitySelectionData<Usuario> like UsuarioSelectionData, adding TipoEmpleado and a long
 * NumeroEmpleado that stays 0 unless set.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class VendedorSelectionData : EntitySelectionData<Usuario>
    {
        public string NombreUsuario { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string TipoEmpleado { get; set; }
        public long NumeroEmpleado { get; set; }
    }
}
