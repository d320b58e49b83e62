using System;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Estado de la ultima sesion de sincronizacion de la base de la sucursal con la casa central.
    /// </summary>
    [Serializable]
    public class MyMergeSessionStatus
    {
        public string Suscripcion { get; set; }
        public bool Habilitada { get; set; }
        public DateTime? InicioSesion { get; set; }
        public DateTime? UltimoMensaje { get; set; }
        public string Estado { get; set; }
    }
}
