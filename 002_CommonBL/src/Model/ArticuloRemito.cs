/*
 * View-model row wrapping one RemitoLinea: the quantity properties read and write straight through
 * to the line and raise PropertyChanged for bindings. Each row keeps a reference to the collection
 * of its sibling rows so TotalCantEnviarProducto can add up quantities per product across it. A
 * DispatcherTimer turns the IsAddingCant flag back off five seconds after it is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Windows.Threading;
namespace MileLio.Common.BL.Model
{
    public class ArticuloRemito : INotifyPropertyChanged
    {
        public double Control { get; set; }
        
        /// <summary>
        /// Called last by every constructor; it wires the timer and creates the empty
        /// UbicacionesSinStockAdded list.
        /// </summary>
        private void Init()
        {
            cantHighlight.Interval = TimeSpan.FromSeconds(5);
            cantHighlight.Tick += new EventHandler(cantHighlight_Tick);
            UbicacionesSinStockAdded = new List<long>();
        }

        /// <summary>
        /// Created when the row is built, so it belongs to the dispatcher of the constructing
        /// thread and its Tick runs there.
        /// </summary>
        private DispatcherTimer cantHighlight = new DispatcherTimer();
        private IEnumerable<ArticuloRemito> Lineas;

        private bool _IsAddingCant = false;

        public ArticuloRemito(RemitoLinea l ,IEnumerable<ArticuloRemito> list)
        {
            Lineas = list;
            Linea = l;
            Init();
        }

        public ArticuloRemito(RemitoLinea l, DepositoUbicacion u, IEnumerable<ArticuloRemito> list)
        {
            Lineas = list;
            Linea = l;
            Ubicacion = u;
            Init();
        }

        public ArticuloRemito(RemitoLinea l, AccionesDiferenciasRemito accion, IEnumerable<ArticuloRemito> list)
        {
            Lineas = list;
            Linea = l;
            AccionDiferencia = accion;
            Init();
        }

        private RemitoLinea _articulo;

        public RemitoLinea Linea
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// AccionesDiferenciasRemitoLabelConverter pairs labels with these members by array
        /// position, in this same order.
        /// </summary>
        public enum AccionesDiferenciasRemito
        {
            //PARA FALTANTES
            GENERAR_ABONO_FALTA = 0,
            GENERAR_ABONO_Y_ENVIAR = 1,
            RECHAZAR_FALTA = 2,

            //PARA SOBRANTES
            GENERAR_REMITO_SOBRA = 3,
            DEVOLVER_MERCADERIA = 4,
            RECHAZAR_SOBRANTE = 5
            
        }

        

        private AccionesDiferenciasRemito? _accionDiferencia;
        public AccionesDiferenciasRemito? AccionDiferencia
        {
            get { return _accionDiferencia; }
            set { _accionDiferencia = value; }
        }

        private DepositoUbicacion _ubicacion;

        public DepositoUbicacion Ubicacion
        {
            get { return _ubicacion; }
            set { _ubicacion = value; Notify("Ubicacion"); }
        }


        public double CantidadEnviar
        {
            get
            { return Linea.CantidadEnviar; }
            // Raises both Linea and this row's TotalCantEnviarProducto so bindings to either
            // refresh.
            set { Linea.CantidadEnviar = value; Notify("Linea"); Notify("TotalCantEnviarProducto"); }
        }

        private double _cantidadDividir;

        public double CantidadDividir
        {
            get { return _cantidadDividir; }
            set { _cantidadDividir = value; }
        }



        public double CantidadRecibida
        {
            get
            { return Linea.CantidadRecibida; }
            set { Linea.CantidadRecibida = value; Notify("Linea"); }
        }

        public double CantidadNoEncontrada
        {
            get
            { return Linea.CantidadNoEncontrada; }
            set { Linea.CantidadNoEncontrada = value; Notify("Linea"); }
        }


        private double _stockActual;
        public double StockActual
        {
            get { return _stockActual; }
            set { _stockActual = value; Notify("StockActual"); }
        }

        public bool IsAddingCant
        {
            get { return _IsAddingCant; }
            // Setting the flag, true or false, starts the timer; after 5 s cantHighlight_Tick
            // stops it, clears the field directly and raises IsAddingCant, so the highlight turns
            // off by itself.
            set { _IsAddingCant = value; Notify("IsAddingCant");  cantHighlight.Start(); }
        }

        private void cantHighlight_Tick(object sender, EventArgs e)
        {
            cantHighlight.Stop();
            _IsAddingCant = false;
            Notify("IsAddingCant");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Notify(string prop)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public List<long> UbicacionesSinStockAdded { get; set; }

        public double TotalCantEnviarProducto
        {
            get
            {
                if (Linea == null) return 0;
                // Sums CantidadEnviar over every row in Lineas with the same IDProductoEmpresa,
                // this row included when it is in the list: two rows of one product sending 2 and
                // 3 both report 5.
                return Lineas.Where(x => x.Linea.SKUEmpresa.IDProductoEmpresa == Linea.SKUEmpresa.IDProductoEmpresa).SumIfAny(x => x.CantidadEnviar);
            }
        }

        public long? IDPedidoSKU_UnidadesPendientes { get; set; }
    }
    
}
