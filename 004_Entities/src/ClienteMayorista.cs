/*
 * Defines the wholesale client as a serializable data contract whose scalar keys, single
 * references and child collections are kept consistent with each other and with the inverse
 * collections on the related objects. Setting a key drops a loaded reference whose own key no
 * longer matches. Setting a reference runs a Fixup method that moves this client between the
 * related objects' collections, copies the related key back and records original values through
 * ChangeTracker. Child collections notify handlers that set or clear each item's ClienteMayorista.
 * All fixups return at once while IsDeserializing is true, and reference setters skip them while
 * ChangeTracker.ManualPropertySet is true.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using MileLio.Commons.Interfaces;
    using System.Linq;
    using MileLio.Commons.Utils;

    [KnownType(typeof(DatosEmpresa))]
    [KnownType(typeof(ListaPrecio))]
    [KnownType(typeof(TerminoPago))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(Empleado))]
    [KnownType(typeof(ProductoRestriccion))]
    [KnownType(typeof(TarjetaCredito))]
    [DataContract(IsReference = true)]
    public partial class ClienteMayorista : Cliente
    {
        #region Primitive Properties

        /// <summary>
        /// Plain string code: string != compares by value, so assigning an equal string does
        /// nothing and raises no PropertyChanged.
        /// </summary>
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    // The old value is passed to RecordOriginalValue before the field is
                    // overwritten, so the tracker receives the value being replaced.
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }
        private string _codigo;

        /// <summary>
        /// Same pattern as Codigo, with no related object to keep in step.
        /// </summary>
        [DataMember]
        public string NroClienteContabilidad
        {
            get { return _nroClienteContabilidad; }
            set
            {
                if (_nroClienteContabilidad != value)
                {
                    ChangeTracker.RecordOriginalValue("NroClienteContabilidad", _nroClienteContabilidad);
                    _nroClienteContabilidad = value;
                    OnPropertyChanged("NroClienteContabilidad");
                }
            }
        }
        private string _nroClienteContabilidad;

        /// <summary>
        /// Foreign key for DatosEmpresa; a loaded DatosEmpresa whose IDDatosEmpresa differs from
        /// the new key is dropped, so key and reference never disagree, while a matching one is
        /// kept.
        /// </summary>
        [DataMember]
        public long? IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDatosEmpresa", _iDDatosEmpresa);
                    // The check is skipped while IsDeserializing, so a key read from the stream
                    // does not drop a reference that was read earlier.
                    if (!IsDeserializing)
                    {
                        // Example with ManualPropertySet false: key 5 and DatosEmpresa 5, set to
                        // 7. DatosEmpresa = null runs FixupDatosEmpresa, which removes this client
                        // from the old ClientesMayoristas and, with no reference left, re-enters
                        // this setter with null; that inner call stores null, then the outer call
                        // stores 7, so PropertyChanged for IDDatosEmpresa fires twice.
                        if (DatosEmpresa != null && DatosEmpresa.IDDatosEmpresa != value)
                        {
                            DatosEmpresa = null;
                        }
                    }
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }
        private long? _iDDatosEmpresa;

        /// <summary>
        /// Same rule as IDDatosEmpresa, matched against ListaPrecios.IDListaPrecio.
        /// </summary>
        [DataMember]
        public long? IDListaPrecios
        {
            get { return _iDListaPrecios; }
            set
            {
                if (_iDListaPrecios != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecios", _iDListaPrecios);
                    if (!IsDeserializing)
                    {
                        if (ListaPrecios != null && ListaPrecios.IDListaPrecio != value)
                        {
                            ListaPrecios = null;
                        }
                    }
                    _iDListaPrecios = value;
                    OnPropertyChanged("IDListaPrecios");
                }
            }
        }
        private long? _iDListaPrecios;

        /// <summary>
        /// Same rule, matched against TerminoPagoDefault.IDTerminoPago.
        /// </summary>
        [DataMember]
        public long? IDTerminoPagoDefault
        {
            get { return _iDTerminoPagoDefault; }
            set
            {
                if (_iDTerminoPagoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTerminoPagoDefault", _iDTerminoPagoDefault);
                    if (!IsDeserializing)
                    {
                        if (TerminoPagoDefault != null && TerminoPagoDefault.IDTerminoPago != value)
                        {
                            TerminoPagoDefault = null;
                        }
                    }
                    _iDTerminoPagoDefault = value;
                    OnPropertyChanged("IDTerminoPagoDefault");
                }
            }
        }
        private long? _iDTerminoPagoDefault;

        /// <summary>
        /// Same rule, matched against TipoDocRemitoDefault.IDTipoDocumento; it is independent of
        /// IDTipoDocumentoDefault even though both refer to TipoDocumento.
        /// </summary>
        [DataMember]
        public long? IDTipoDocRemitoDefault
        {
            get { return _iDTipoDocRemitoDefault; }
            set
            {
                if (_iDTipoDocRemitoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocRemitoDefault", _iDTipoDocRemitoDefault);
                    if (!IsDeserializing)
                    {
                        if (TipoDocRemitoDefault != null && TipoDocRemitoDefault.IDTipoDocumento != value)
                        {
                            TipoDocRemitoDefault = null;
                        }
                    }
                    _iDTipoDocRemitoDefault = value;
                    OnPropertyChanged("IDTipoDocRemitoDefault");
                }
            }
        }
        private long? _iDTipoDocRemitoDefault;

        /// <summary>
        /// Same rule, matched against TipoDocumentoDefault.IDTipoDocumento.
        /// </summary>
        [DataMember]
        public long? IDTipoDocumentoDefault
        {
            get { return _iDTipoDocumentoDefault; }
            set
            {
                if (_iDTipoDocumentoDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumentoDefault", _iDTipoDocumentoDefault);
                    if (!IsDeserializing)
                    {
                        if (TipoDocumentoDefault != null && TipoDocumentoDefault.IDTipoDocumento != value)
                        {
                            TipoDocumentoDefault = null;
                        }
                    }
                    _iDTipoDocumentoDefault = value;
                    OnPropertyChanged("IDTipoDocumentoDefault");
                }
            }
        }
        private long? _iDTipoDocumentoDefault;

        /// <summary>
        /// Same rule; the salesperson's key is read from Vendedor.IDCliente, so IDVendedor holds
        /// that Empleado's IDCliente.
        /// </summary>
        [DataMember]
        public long? IDVendedor
        {
            get { return _iDVendedor; }
            set
            {
                if (_iDVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedor", _iDVendedor);
                    if (!IsDeserializing)
                    {
                        if (Vendedor != null && Vendedor.IDCliente != value)
                        {
                            Vendedor = null;
                        }
                    }
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
        }
        private long? _iDVendedor;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Compared with ReferenceEquals, so assigning an equal but distinct object still counts as
        /// a change. With ManualPropertySet true only the field changes: previousValue is null, no
        /// fixup runs, IDDatosEmpresa is not updated and no notification is raised.
        /// </summary>
        [DataMember]
        public DatosEmpresa DatosEmpresa
        {
            get { return _datosEmpresa; }
            set
            {
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    // The old reference is captured before the field is overwritten so the fixup
                    // can detach this client from the old object's collection.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _datosEmpresa;
                    _datosEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup runs before OnNavigationPropertyChanged, so listeners already
                        // see the updated IDDatosEmpresa and inverse collections.
                        FixupDatosEmpresa(previousValue);
                        OnNavigationPropertyChanged("DatosEmpresa");
                    }
                }
            }
        }
        private DatosEmpresa _datosEmpresa;

        /// <summary>
        /// Same pattern as DatosEmpresa; FixupListaPrecios keeps IDListaPrecios in step.
        /// </summary>
        [DataMember]
        public ListaPrecio ListaPrecios
        {
            get { return _listaPrecios; }
            set
            {
                if (!ReferenceEquals(_listaPrecios, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _listaPrecios;
                    _listaPrecios = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupListaPrecios(previousValue);
                        OnNavigationPropertyChanged("ListaPrecios");
                    }
                }
            }
        }
        private ListaPrecio _listaPrecios;

        /// <summary>
        /// Same pattern; FixupTerminoPagoDefault keeps IDTerminoPagoDefault in step.
        /// </summary>
        [DataMember]
        public TerminoPago TerminoPagoDefault
        {
            get { return _terminoPagoDefault; }
            set
            {
                if (!ReferenceEquals(_terminoPagoDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _terminoPagoDefault;
                    _terminoPagoDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTerminoPagoDefault(previousValue);
                        OnNavigationPropertyChanged("TerminoPagoDefault");
                    }
                }
            }
        }
        private TerminoPago _terminoPagoDefault;

        /// <summary>
        /// TipoDocRemitoDefault and TipoDocumentoDefault have the same type but are fixed up
        /// through different inverse collections, Cliente_Mayorista and
        /// ClientesMayoristasTipoDocDefault, so setting one never touches the other.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocRemitoDefault
        {
            get { return _tipoDocRemitoDefault; }
            set
            {
                if (!ReferenceEquals(_tipoDocRemitoDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocRemitoDefault;
                    _tipoDocRemitoDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocRemitoDefault(previousValue);
                        OnNavigationPropertyChanged("TipoDocRemitoDefault");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocRemitoDefault;

        /// <summary>
        /// Same pattern; FixupTipoDocumentoDefault keeps IDTipoDocumentoDefault in step.
        /// </summary>
        [DataMember]
        public TipoDocumento TipoDocumentoDefault
        {
            get { return _tipoDocumentoDefault; }
            set
            {
                if (!ReferenceEquals(_tipoDocumentoDefault, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocumentoDefault;
                    _tipoDocumentoDefault = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocumentoDefault(previousValue);
                        OnNavigationPropertyChanged("TipoDocumentoDefault");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocumentoDefault;

        /// <summary>
        /// Same pattern; FixupVendedor copies the Empleado's IDCliente into IDVendedor.
        /// </summary>
        [DataMember]
        public Empleado Vendedor
        {
            get { return _vendedor; }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _vendedor;
                    _vendedor = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupVendedor(previousValue);
                        OnNavigationPropertyChanged("Vendedor");
                    }
                }
            }
        }
        private Empleado _vendedor;

        /// <summary>
        /// Created on first read and wired to FixupProductosRestricciones, so the getter never
        /// returns null and each add or remove reaches the fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoRestriccion> ProductosRestricciones
        {
            get
            {
                if (_productosRestricciones == null)
                {
                    _productosRestricciones = new TrackableCollection<ProductoRestriccion>();
                    _productosRestricciones.CollectionChanged += FixupProductosRestricciones;
                }
                return _productosRestricciones;
            }
            set
            {
                if (!ReferenceEquals(_productosRestricciones, value))
                {
                    // Replacing the whole collection throws InvalidOperationException while
                    // tracking is enabled, unless ManualPropertySet is true; under tracking,
                    // changes must go through the collection itself so the fixup can record them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_productosRestricciones != null)
                    {
                        // The handler moves from the old collection to the new one, so later edits
                        // to the detached collection no longer affect this client; items already
                        // in the new collection are not passed through the fixup.
                        _productosRestricciones.CollectionChanged -= FixupProductosRestricciones;
                    }
                    // Null may be stored here; the next read of the getter then creates a fresh
                    // empty collection.
                    _productosRestricciones = value;
                    if (_productosRestricciones != null)
                    {
                        _productosRestricciones.CollectionChanged += FixupProductosRestricciones;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("ProductosRestricciones");
                }
            }
        }
        private TrackableCollection<ProductoRestriccion> _productosRestricciones;

        /// <summary>
        /// Same lazy creation and replacement rules as ProductosRestricciones, handled by
        /// FixupTarjetasCreditoDevIVA.
        /// </summary>
        [DataMember]
        public TrackableCollection<TarjetaCredito> TarjetasCreditoDevIVA
        {
            get
            {
                if (_tarjetasCreditoDevIVA == null)
                {
                    _tarjetasCreditoDevIVA = new TrackableCollection<TarjetaCredito>();
                    _tarjetasCreditoDevIVA.CollectionChanged += FixupTarjetasCreditoDevIVA;
                }
                return _tarjetasCreditoDevIVA;
            }
            set
            {
                if (!ReferenceEquals(_tarjetasCreditoDevIVA, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tarjetasCreditoDevIVA != null)
                    {
                        _tarjetasCreditoDevIVA.CollectionChanged -= FixupTarjetasCreditoDevIVA;
                    }
                    _tarjetasCreditoDevIVA = value;
                    if (_tarjetasCreditoDevIVA != null)
                    {
                        _tarjetasCreditoDevIVA.CollectionChanged += FixupTarjetasCreditoDevIVA;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("TarjetasCreditoDevIVA");
                }
            }
        }
        private TrackableCollection<TarjetaCredito> _tarjetasCreditoDevIVA;

        #endregion

        #region Association Fixup

        /// <summary>
        /// Clears the base references first, then each single reference through its setter, so each
        /// fixup detaches this client from the related collection and, since skipKeys is false,
        /// sets the matching key to null; with ManualPropertySet true the setters skip fixups and
        /// the keys stay. Both child collections are then emptied with Clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            DatosEmpresa = null;
            ListaPrecios = null;
            TerminoPagoDefault = null;
            TipoDocRemitoDefault = null;
            TipoDocumentoDefault = null;
            Vendedor = null;
            ProductosRestricciones.Clear();
            TarjetasCreditoDevIVA.Clear();
        }

        /// <summary>
        /// Brings DatosEmpresa.ClientesMayoristas, IDDatosEmpresa and the tracker's original value
        /// in line with the reference just set; previousValue is the old reference, or null.
        /// </summary>
        private void FixupDatosEmpresa(DatosEmpresa previousValue, bool skipKeys = false)
        {
            // Nothing is adjusted while deserializing; collections and keys are kept as read.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make removal and addition idempotent, so this client is never
            // listed twice even if the other side already added it.
            if (previousValue != null && previousValue.ClientesMayoristas.Contains(this))
            {
                previousValue.ClientesMayoristas.Remove(this);
            }

            if (DatosEmpresa != null)
            {
                if (!DatosEmpresa.ClientesMayoristas.Contains(this))
                {
                    DatosEmpresa.ClientesMayoristas.Add(this);
                }
                // Copying the key re-enters the IDDatosEmpresa setter; its mismatch check passes
                // because the reference now holds that same key, so the reference survives.
                IDDatosEmpresa = DatosEmpresa.IDDatosEmpresa;
            }
            else if (!skipKeys)
            {
                // skipKeys true would let a caller null the reference but keep the stored key;
                // with the default false, clearing the reference also clears the key.
                IDDatosEmpresa = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference was set back to the value recorded as original, that entry is
                // removed, so A to B to A leaves no recorded change; otherwise previousValue is
                // recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa")
                    && (ChangeTracker.OriginalValues["DatosEmpresa"] == DatosEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                }
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A newly attached company starts tracking when this client tracks, so both
                    // sides of the relation are tracked together.
                    DatosEmpresa.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupDatosEmpresa, using ListaPrecio.ClientesMayoristas and
        /// IDListaPrecios.
        /// </summary>
        private void FixupListaPrecios(ListaPrecio previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ClientesMayoristas.Contains(this))
            {
                previousValue.ClientesMayoristas.Remove(this);
            }

            if (ListaPrecios != null)
            {
                if (!ListaPrecios.ClientesMayoristas.Contains(this))
                {
                    ListaPrecios.ClientesMayoristas.Add(this);
                }
                IDListaPrecios = ListaPrecios.IDListaPrecio;
            }
            else if (!skipKeys)
            {
                IDListaPrecios = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecios")
                    && (ChangeTracker.OriginalValues["ListaPrecios"] == ListaPrecios))
                {
                    ChangeTracker.OriginalValues.Remove("ListaPrecios");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ListaPrecios", previousValue);
                }
                if (ListaPrecios != null && !ListaPrecios.ChangeTracker.ChangeTrackingEnabled)
                {
                    ListaPrecios.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps, using TerminoPago.ClientesMayoristasDefault and IDTerminoPagoDefault.
        /// </summary>
        private void FixupTerminoPagoDefault(TerminoPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ClientesMayoristasDefault.Contains(this))
            {
                previousValue.ClientesMayoristasDefault.Remove(this);
            }

            if (TerminoPagoDefault != null)
            {
                if (!TerminoPagoDefault.ClientesMayoristasDefault.Contains(this))
                {
                    TerminoPagoDefault.ClientesMayoristasDefault.Add(this);
                }
                IDTerminoPagoDefault = TerminoPagoDefault.IDTerminoPago;
            }
            else if (!skipKeys)
            {
                IDTerminoPagoDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPagoDefault")
                    && (ChangeTracker.OriginalValues["TerminoPagoDefault"] == TerminoPagoDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TerminoPagoDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoDefault", previousValue);
                }
                if (TerminoPagoDefault != null && !TerminoPagoDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TerminoPagoDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps, using the Cliente_Mayorista collection of TipoDocumento and
        /// IDTipoDocRemitoDefault.
        /// </summary>
        private void FixupTipoDocRemitoDefault(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cliente_Mayorista.Contains(this))
            {
                previousValue.Cliente_Mayorista.Remove(this);
            }

            if (TipoDocRemitoDefault != null)
            {
                if (!TipoDocRemitoDefault.Cliente_Mayorista.Contains(this))
                {
                    TipoDocRemitoDefault.Cliente_Mayorista.Add(this);
                }
                IDTipoDocRemitoDefault = TipoDocRemitoDefault.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocRemitoDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocRemitoDefault")
                    && (ChangeTracker.OriginalValues["TipoDocRemitoDefault"] == TipoDocRemitoDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocRemitoDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocRemitoDefault", previousValue);
                }
                if (TipoDocRemitoDefault != null && !TipoDocRemitoDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocRemitoDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps, using ClientesMayoristasTipoDocDefault of TipoDocumento and
        /// IDTipoDocumentoDefault; the distinct collection keeps this relation apart from the
        /// remito default.
        /// </summary>
        private void FixupTipoDocumentoDefault(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ClientesMayoristasTipoDocDefault.Contains(this))
            {
                previousValue.ClientesMayoristasTipoDocDefault.Remove(this);
            }

            if (TipoDocumentoDefault != null)
            {
                if (!TipoDocumentoDefault.ClientesMayoristasTipoDocDefault.Contains(this))
                {
                    TipoDocumentoDefault.ClientesMayoristasTipoDocDefault.Add(this);
                }
                IDTipoDocumentoDefault = TipoDocumentoDefault.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocumentoDefault = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumentoDefault")
                    && (ChangeTracker.OriginalValues["TipoDocumentoDefault"] == TipoDocumentoDefault))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocumentoDefault");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoDefault", previousValue);
                }
                if (TipoDocumentoDefault != null && !TipoDocumentoDefault.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocumentoDefault.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps for the salesperson, using Empleado.ClientesMayoristas and copying
        /// Vendedor.IDCliente into IDVendedor.
        /// </summary>
        private void FixupVendedor(Empleado previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.ClientesMayoristas.Contains(this))
            {
                previousValue.ClientesMayoristas.Remove(this);
            }

            if (Vendedor != null)
            {
                if (!Vendedor.ClientesMayoristas.Contains(this))
                {
                    Vendedor.ClientesMayoristas.Add(this);
                }
                IDVendedor = Vendedor.IDCliente;
            }
            else if (!skipKeys)
            {
                IDVendedor = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor")
                    && (ChangeTracker.OriginalValues["Vendedor"] == Vendedor))
                {
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                }
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled)
                {
                    Vendedor.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles CollectionChanged: added items are pointed back to this client and, under
        /// tracking, start tracking and are recorded as additions; removed items lose the
        /// back-reference and are recorded as removals.
        /// </summary>
        private void FixupProductosRestricciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductoRestriccion item in e.NewItems)
                {
                    // The back-reference is set for every added item whatever the tracking state;
                    // only tracking start and recording depend on ChangeTrackingEnabled.
                    item.ClienteMayorista = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Tracking is started on the item before its addition is recorded.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosRestricciones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProductoRestriccion item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another client keeps its new owner.
                    if (ReferenceEquals(item.ClienteMayorista, this))
                    {
                        item.ClienteMayorista = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded even when the item's back-reference pointed
                        // elsewhere.
                        ChangeTracker.RecordRemovalFromCollectionProperties("ProductosRestricciones", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as FixupProductosRestricciones, for TarjetaCredito items and the
        /// TarjetasCreditoDevIVA collection.
        /// </summary>
        private void FixupTarjetasCreditoDevIVA(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TarjetaCredito item in e.NewItems)
                {
                    item.ClienteMayorista = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TarjetasCreditoDevIVA", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (TarjetaCredito item in e.OldItems)
                {
                    // Only a back-reference still pointing here is cleared, as for
                    // ProductosRestricciones.
                    if (ReferenceEquals(item.ClienteMayorista, this))
                    {
                        item.ClienteMayorista = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TarjetasCreditoDevIVA", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Uses the ID when it is positive, so ID 42 hashes to 42; entities with ID 0 or less fall
        /// back to base.GetHashCode, so the hash changes once a positive ID is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Primera dirección de facturación de los datos de empresa del cliente
        /// </summary>
        public Direccion FirstDireccionFacturacion
        {
            get
            {
                if (DatosEmpresa == null) return null;
                // Returns null when there is no company data or no matching entry; otherwise the
                // Direccion of the first entry, in Direcciones order, whose tTipo equals
                // TipoDireccion.FACTURACION cast to int.
                var dir = DatosEmpresa.Direcciones.FirstOrDefault(x => x.tTipo == (int)TipoDireccion.FACTURACION);
                return dir != null ? dir.Direccion : null;
            }
        }
    }
}
