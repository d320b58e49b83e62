/*
 * Client-side model types for ordering, stock, printers and permissions. ArticuloPedido wraps a
 * PedidoSKU line for data binding: it raises change notifications and runs a five-second
 * DispatcherTimer that clears IsAddingCant once it has been set. ConsultaStock holds six stock
 * counters for one SKU, branch and deposit, derives a theoretical available quantity, and can zero
 * all six counters or test them. MapeoImpresoraLocal maps a document-type ID to printer settings,
 * with three negative IDs marking special printers, and packages those settings into
 * ParametrosAccesoImpresora. PermisoFuncionUsuario is a plain record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using MileLio.Entities;
using System.Threading;
using System.Windows.Threading;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL.Model
{
    public class ArticuloPedido : INotifyPropertyChanged
    {
        private double _stockActual;

        /// <summary>
        /// Backing delegate for PropertyChanged. Notify invokes it directly.
        /// </summary>
        private PropertyChangedEventHandler handle;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // This is a lock-free compare-and-swap loop. It combines the new handler with a
            // snapshot of handle and writes the result only if handle still equals that snapshot.
            // If another thread changed it in between, CompareExchange returns the newer value,
            // and the loop retries with it so that concurrent subscriptions are not lost.
            add
            {
                PropertyChangedEventHandler handler = handle;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = handler;
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref handle, (PropertyChangedEventHandler)Delegate.Combine(assumed, value), assumed);

                } while (handler != assumed);
            }
            // The same retry loop, using Delegate.Remove. Removing a handler that was never added
            // leaves the list as it was.
            remove
            {
                PropertyChangedEventHandler handler = handle;
                PropertyChangedEventHandler assumed;

                do
                {
                    assumed = handler;
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref handle, (PropertyChangedEventHandler)Delegate.Remove(assumed, value), assumed);

                } while (handler != assumed);
            }
        }

        private PedidoSKU pedido;

        /// <summary>
        /// The constructor sets this from its argument. CantidadPedida reads through it without a
        /// null check, so a null line makes that property throw.
        /// </summary>
        public PedidoSKU LineaPedidoSKU
        {
            get { return pedido; }
            set { pedido = value; }
        }

        /// <summary>
        /// DispatcherTimer binds to the dispatcher of the thread that creates the object. Tick runs
        /// on that thread, and it fires only while that dispatcher is processing messages.
        /// </summary>
        DispatcherTimer cantHighlight = new DispatcherTimer();
        public ArticuloPedido(PedidoSKU p)
        {
            LineaPedidoSKU = p;
            cantHighlight.Interval = TimeSpan.FromSeconds(5);
            cantHighlight.Tick += cantHighlight_Tick;
        }

        public double CantidadPedida
        {
            get
            {
                return LineaPedidoSKU.CantidadPedida;
            }
            set
            {
                LineaPedidoSKU.CantidadPedida = value;
                // The change is raised under the name LineaPedidoSKU, so listeners must watch that
                // name to see quantity edits.
                Notify("LineaPedidoSKU");
            }
        }

        public double StockActual
        {
            get
            {
                return _stockActual;
            }
            set
            {
                _stockActual = value;
                Notify("StockActual");
            }
        }

        private decimal precio;
        /// <summary>
        /// Unlike StockActual, Precio raises no change notification, so bound views do not refresh
        /// when it changes.
        /// </summary>
        public decimal Precio
        {
            get { return precio; }
            set { precio = value; }
        }

        bool _IsAddingCant = false;
        public bool IsAddingCant
        {
            get
            {
                return _IsAddingCant;
            }
            // Assigning either true or false starts the timer, so the tick later forces the flag
            // back to false in both cases.
            set
            {
                _IsAddingCant = value;
                Notify("IsAddingCant");
                cantHighlight.Start();
            }
        }

        /// <summary>
        /// Stopping makes each start fire once. The flag is cleared through the field rather than
        /// the setter, because the setter would start the timer again.
        /// </summary>
        void cantHighlight_Tick(object sender, EventArgs e)
        {
            cantHighlight.Stop();
            _IsAddingCant = false;
            Notify("IsAddingCant");
        }

        /// <summary>
        /// Raises PropertyChanged synchronously on the calling thread with this object as sender,
        /// and does nothing when there are no subscribers.
        /// </summary>
        void Notify(string prop)
        {
            if(handle != null)
                handle(this, new PropertyChangedEventArgs(prop));
        }
    }

    public partial class ConsultaStock
    {
        private SKUEmpresaSelectionData _SKUEmpresaData;
        public SKUEmpresaSelectionData SKUEmpresaData
        {
            get { return _SKUEmpresaData; }
            set
            {
                _SKUEmpresaData = value;
                // A null assignment stores null but leaves IDSkuEmpresa at its last value.
                // Sucursal and Deposito below follow the same rule.
                if (value != null)
                {
                    IDSkuEmpresa = value.ID;
                }
            }
        }

        private Sucursal _Sucursal;
        public Sucursal Sucursal
        {
            get { return _Sucursal; }
            set
            {
                _Sucursal = value;
                if (value != null)
                {
                    IDSucursal = value.ID;
                }
            }
        }

        private Deposito _Deposito;
        public Deposito Deposito
        {
            get { return _Deposito; }
            set
            {
                _Deposito = value;
                if (value != null)
                {
                    IDDeposito = value.ID;
                }
            }
        }

        /// <summary>
        /// Ubicacion has no ID counterpart and is set independently.
        /// </summary>
        private DepositoUbicacion ubicacion;
        public DepositoUbicacion Ubicacion
        {
            get { return ubicacion; }
            set { ubicacion = value; }
        }

        private long idSkuEmpresa;
        public long IDSkuEmpresa
        {
            get { return idSkuEmpresa; }
            set { idSkuEmpresa = value; }
        }

        private long idSucursal;
        public long IDSucursal
        {
            get { return idSucursal; }
            set { idSucursal = value; }
        }

        private long idDeposito;
        public long IDDeposito
        {
            get { return idDeposito; }
            set { idDeposito = value; }
        }

        private double cantDeposito;
        public double CantDeposito
        {
            get
            {
                return cantDeposito;
            }
            set
            {
                cantDeposito = value;
            }
        }

        private double cantReservada;
        public double CantReservada
        {
            get
            {
                return cantReservada;
            }
            set
            {
                cantReservada = value;
            }
        }

        private double cantPedida;
        public double CantPedida
        {
            get
            {
                return cantPedida;
            }
            set
            {
                cantPedida = value;
            }
        }

        private double cantARemitir;
        public double CantARemitir
        {
            get
            {
                return cantARemitir;
            }
            set
            {
                cantARemitir = value;
            }
        }

        private double cantEnTransitoRecibir;
        public double CantEnTransitoRecibir
        {
            get
            {
                return cantEnTransitoRecibir;
            }
            set
            {
                cantEnTransitoRecibir = value;
            }
        }

        private double cantEnTransitoEnviada;
        public double CantEnTransitoEnviada
        {
            get
            {
                return cantEnTransitoEnviada;
            }
            set
            {
                cantEnTransitoEnviada = value;
            }
        }

        /// <summary>
        /// Example: deposit 10, to remit 3, reserved 2 and ordered 4 give 10 - 3 - 2 + 4 = 9. The
        /// two in-transit counters and CantidadAMover do not enter this figure.
        /// </summary>
        public double CantDisponibleTeorica { get { return CantDeposito - CantARemitir - CantReservada + CantPedida; } }

        /// <summary>
        /// Produces the code followed by the deposit quantity, for example "A1 (10)". It throws
        /// NullReferenceException if SKUEmpresaData is null.
        /// </summary>
        public override string ToString()
        {
            return this.SKUEmpresaData.CodigoInterno + " ("+ this.CantDeposito +")";
        }

        private double cantidadAMover;
        public double CantidadAMover
        {
            get
            {
                return cantidadAMover;
            }
            set
            {
                cantidadAMover = value;
            }
        }

        /// <summary>
        /// Resets only the six stock counters. IDs, linked objects and CantidadAMover keep their
        /// values.
        /// </summary>
        public void SetAllZero()
        {
            CantDeposito = 0;
            CantReservada = 0;
            CantPedida = 0;
            CantARemitir = 0;
            CantEnTransitoRecibir = 0;
            CantEnTransitoEnviada = 0;
        }

        /// <summary>
        /// Checks the same six counters that SetAllZero resets, so it returns true right after that
        /// call. The comparisons are exact on doubles, so a leftover such as 1e-15 counts as
        /// non-zero.
        /// </summary>
        public bool AreAllZero()
        {
            if (CantDeposito != 0) return false;
            if (CantReservada != 0) return false;
            if (CantPedida != 0) return false;
            if (CantARemitir != 0) return false;
            if (CantEnTransitoRecibir != 0) return false;
            if (CantEnTransitoEnviada != 0) return false;
            return true;
        }
    }

    public class MapeoImpresoraLocal
    {
        /// <summary>
        /// IsImpresoraEspecial and the three Is…-printer properties compare IDTipoDocumento against
        /// these three negative values.
        /// </summary>
        public const long ID_IMPRESORA_TICKET_CAMBIO = -1000;
        public const long ID_IMPRESORA_VOUCHER_TC = -2000;
        public const long ID_IMPRESORA_ETIQUETAS = -3000;
        public const string NOMBRE_IMPRESORA_FISCAL = "Impresora Fiscal";

        /// <summary>
        /// ID de Tipo de Doc (en clase de valores)
        /// </summary>
        private long idTipoDoc;
        public long IDTipoDocumento
        {
            get { return idTipoDoc; }
            set { idTipoDoc = value; }
        }

        /// <summary>
        /// ID de Impresora (local)
        /// </summary>
        private long? idImpresoraVirtual;
        public  long? IDImpresoraVirtual
        {
            get { return idImpresoraVirtual; }
            set { idImpresoraVirtual = value; }
        }

        private string impresoraSistema;
        public string NombreImpresoraSistema
        {
            get { return impresoraSistema; }
            set { impresoraSistema = value; }
        }

        private string modeloImpresora;
        public string ModeloImpresora
        {
            get { return modeloImpresora; }
            set { modeloImpresora = value; }
        }

        private string numeroSerieImpresora;
        public string NumeroSerieImpresora
        {
            get { return numeroSerieImpresora; }
            set { numeroSerieImpresora = value; }
        }

        private string direccionIPImpresora;
        public string DireccionIPImpresora
        {
            get { return direccionIPImpresora; }
            set { direccionIPImpresora = value; }
        }

        private string puertoImpresora;
        public string PuertoImpresora
        {
            get { return puertoImpresora; }
            set { puertoImpresora = value; }
        }

        private string imprimibleOpciones;
        public string ImprimibleOpciones
        {
            get { return imprimibleOpciones; }
            set { imprimibleOpciones = value; }
        }

        private long? implImprimible;
        public long? ImplImprimible
        {
            get { return implImprimible; }
            set { implImprimible = value; }
        }

        private long? idReporteLayout;
        public long? IDReporteLayout
        {
            get { return idReporteLayout; }
            set { idReporteLayout = value; }
        }

        /// <summary>
        /// Both flags depend only on whether the value is present. A mapping may have both, either
        /// or neither, and nothing here chooses between them.
        /// </summary>
        public bool IsImpresionCustomizada { get { return ImplImprimible.HasValue; } }
        public bool IsImpresionReporte { get { return IDReporteLayout.HasValue; } }

        public bool IsImpresoraEspecial { get { return IsImpresoraEspecialIDTipoDoc(this.IDTipoDocumento); } }

        public bool IsImpresoraTicketCambio { get { return this.IDTipoDocumento == ID_IMPRESORA_TICKET_CAMBIO; } }
        public bool IsImpresoraVoucherTC { get { return this.IDTipoDocumento == ID_IMPRESORA_VOUCHER_TC; } }
        public bool IsImpresoraEtiquetas { get { return this.IDTipoDocumento == ID_IMPRESORA_ETIQUETAS; } }

        public MapeoImpresoraLocal() { }

        /// <summary>
        /// Copies each argument straight into its property without checks, so null strings and null
        /// IDs are stored as given.
        /// </summary>
        public MapeoImpresoraLocal(long idTipoDoc, long? idImpresora, string impresoraSistema, string modelo, string numeroSerie, string direccionIP, string puerto, string imprimiblesOpciones, long? implImprimible, long? idReporteLayout)
        {
            this.IDTipoDocumento = idTipoDoc;
            this.IDImpresoraVirtual = idImpresora;
            this.NombreImpresoraSistema = impresoraSistema;
            this.ModeloImpresora = modelo;
            this.NumeroSerieImpresora = numeroSerie;
            this.DireccionIPImpresora = direccionIP;
            this.PuertoImpresora = puerto;

            this.ImprimibleOpciones = imprimiblesOpciones;
            this.ImplImprimible = implImprimible;

            this.IDReporteLayout = idReporteLayout;
        }


        /// <summary>
        /// Static so a raw ID can be tested without building a mapping. For example, -2000 returns
        /// true and any value other than the three constants returns false.
        /// </summary>
        public static bool IsImpresoraEspecialIDTipoDoc(long IDTipoDocumento) { return IDTipoDocumento == ID_IMPRESORA_TICKET_CAMBIO || IDTipoDocumento == ID_IMPRESORA_VOUCHER_TC || IDTipoDocumento == ID_IMPRESORA_ETIQUETAS; }
        /// <summary>
        /// Builds a new object on each call from the five connection fields only.
        /// IDImpresoraVirtual, ImprimibleOpciones, ImplImprimible and IDReporteLayout are not
        /// passed along.
        /// </summary>
        public MileLio.Commons.Interfaces.ParametrosAccesoImpresora GetParamsImpresora() { return new MileLio.Commons.Interfaces.ParametrosAccesoImpresora() { PinrterIP = this.DireccionIPImpresora, PrinterModelo = this.ModeloImpresora, PrinterNroSerie = this.NumeroSerieImpresora, PrinterPuerto = this.PuertoImpresora, PrinterName = this.NombreImpresoraSistema }; }
    }

    /// <summary>
    /// IDUnidadGestion is nullable, so a permission may carry none. Entidad and IDEntidad are
    /// separate fields, and no setter copies one into the other.
    /// </summary>
    public class PermisoFuncionUsuario
    {
        private long idUsuario;
        public long IDUsuario
        {
            get { return idUsuario; }
            set { idUsuario = value; }
        }

        private long? idUnidadGestion;
        public long? IDUnidadGestion
        {
            get { return idUnidadGestion; }
            set { idUnidadGestion = value; }
        }

        private long idEntidad;
        public long IDEntidad
        {
            get { return idEntidad; }
            set { idEntidad = value; }
        }

        private Entidad entidad;
        public Entidad Entidad
        {
            get { return entidad; }
            set { entidad = value; }
        }

        private long idFuncion;
        public long IDFuncion
        {
            get { return idFuncion; }
            set { idFuncion = value; }
        }

        private string nombreFuncion;
        public string NombreFuncion
        {
            get { return nombreFuncion; }
            set { nombreFuncion = value; }
        }
    }
}
