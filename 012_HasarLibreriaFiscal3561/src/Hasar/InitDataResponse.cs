/*
 * Holds the printer's initialization data as returned by the driver's GetInitData. Its setters are
 * internal, so only the assembly fills it in.
 */
using System;
namespace Hasar
{
    public class InitDataResponse
    {
        public string CUIT { get; internal set; }
        public string Razon_Social { get; internal set; }
        public string NumeroSerie { get; internal set; }
        public string FechaInicialización { get;  internal set; }
        private int nroPtoVenta;
        public int PuntoVenta
        {
            get {return nroPtoVenta;}
            internal set { nroPtoVenta = value;}
        }
        public string NumIngresosBrutos { get; internal set; }
        public string FechaInicioActividades { get; internal set; }
        public string ResponsabilidadIVA { get; internal set; }
        public override string ToString()
        {
            // Sums up point of sale, serial number, business name and CUIT on one line.
            return String.Format("PV: {0} Serie: {1} - {2} CUIT: {3}",PuntoVenta, NumeroSerie, Razon_Social, CUIT);
        }    
    }
}
