/*
 * Represents one cash movement as a self-tracking entity that can be serialized by data contract.
 * Scalar setters save the old value in a shared ObjectChangeTracker and mark the object Modified.
 * Foreign-key properties and navigation references are kept in step in both directions. Setting a
 * reference runs its Fixup method, which moves this object between the related entities' inverse
 * collections, copies the related key, records the original reference and starts tracking on the
 * related entity. Setting a key to a value that differs from the loaded reference drops that
 * reference. While IsDeserializing is true, both directions of syncing are suspended; Validate
 * checks required relations and Clone copies values into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lists the related entity types so the data-contract serializer can resolve them
    /// when they appear in navigation properties. IsReference = true preserves object identity, so
    /// the cycles formed by the inverse collections that the Fixup methods fill are written as
    /// references instead of being serialized again.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Caja))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Moneda))]
    [KnownType(typeof(TipoMovimientoCaja))]
    [KnownType(typeof(TipoMedioPago))]
    [KnownType(typeof(ArqueoCaja))]
    [KnownType(typeof(TipoDocumento))]
    [KnownType(typeof(PlanPagos))]
    [KnownType(typeof(FacturaMedioPago))]
    public class MovimientoCaja : IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the primary key used through the ISTEntity contract. The empty
        /// private setter gives the data member a setter without the key ever being changed through
        /// this property.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDMovimientoCaja; }
            private set { }
        }
    
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDMovimientoCaja"; }
        }
    
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDMovimientoCaja"; }
            private set { }
        }
    
        /// <summary>
        /// A single-column key: IDMovimientoCaja is the only key property, as IDPropertyName also
        /// reports.
        /// </summary>
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }
    
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true; }
            private set { }
        }
        /// <summary>
        /// Primary key. Once tracking is on, the key may change only while the object is in the
        /// Added state; in any other tracked state a new value throws before it is stored. Unlike
        /// the other scalars, no original value is recorded for it. Example: a row that is loaded
        /// and tracked as Unchanged throws on any new key, while a freshly added row can still
        /// receive its key.
        /// </summary>
        [DataMember]
        public long IDMovimientoCaja
        {
            get { return _iDMovimientoCaja; }
            set
            {
                // Assigning the current key is ignored, so copying back the same value never
                // reaches the state check.
                if (_iDMovimientoCaja != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDMovimientoCaja' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDMovimientoCaja = value;
                    OnPropertyChanged("IDMovimientoCaja");
                }
            }
        }
        private long _iDMovimientoCaja;
    
        /// <summary>
        /// Every scalar setter below follows this pattern. An equal value is ignored. Otherwise the
        /// old value goes to RecordOriginalValue before the field is overwritten, and
        /// OnPropertyChanged marks the object Modified. Strings compare by content here, so
        /// assigning an equal string changes nothing in tracking.
        /// </summary>
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    // The old value must be recorded before the assignment; once the field is
                    // overwritten it can no longer be read.
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }
        private string _descripcion;
    
        [DataMember]
        public System.DateTime FechaHora
        {
            get { return _fechaHora; }
            set
            {
                if (_fechaHora != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }
        private System.DateTime _fechaHora;
    
        /// <summary>
        /// Stored amount; MontoConSigno negates it for credit movement types, and Validate reads it
        /// when checking movements tied to a Documento.
        /// </summary>
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }
        private decimal _monto;
    
        /// <summary>
        /// Foreign key to Caja. If a loaded Caja carries a different IDCaja, the reference is
        /// cleared first so that key and reference never disagree. Example: with a Caja whose
        /// IDCaja is 5 loaded, setting IDCaja to 7 sets Caja to null. FixupCaja then removes this
        /// movement from that Caja's MovimientosCaja, and only then does the field become 7.
        /// </summary>
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCaja", _iDCaja);
                    // While IsDeserializing is true, the reference is left exactly as read, so the
                    // order in which members are read cannot clear it.
                    if (!IsDeserializing)
                    {
                        if (Caja != null && Caja.IDCaja != value)
                        {
                            Caja = null;
                        }
                    }
                    // The field is written after the reference check, so a Caja that is cleared
                    // above never sees this movement carrying the new key while still in its
                    // collection.
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }
        private long _iDCaja;
    
        [DataMember]
        public long IDTipoMovimientoCaja
        {
            get { return _iDTipoMovimientoCaja; }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoCaja", _iDTipoMovimientoCaja);
                    if (!IsDeserializing)
                    {
                        if (TipoMovimientoCaja != null && TipoMovimientoCaja.IDTipoMovimientoCaja != value)
                        {
                            TipoMovimientoCaja = null;
                        }
                    }
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
                }
            }
        }
        private long _iDTipoMovimientoCaja;
    
        /// <summary>
        /// Clearing a mismatched TipoMedioPago runs FixupTipoMedioPago, which only updates key and
        /// tracking and touches no collection on the related object.
        /// </summary>
        [DataMember]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    if (!IsDeserializing)
                    {
                        if (TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value)
                        {
                            TipoMedioPago = null;
                        }
                    }
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }
        private long _iDTipoMedioPago;
    
        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    if (!IsDeserializing)
                    {
                        if (Moneda != null && Moneda.IDMoneda != value)
                        {
                            Moneda = null;
                        }
                    }
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }
        private long _iDMoneda;
    
        /// <summary>
        /// Optional foreign key. In the check below, Documento.IDDocumento != value is true when
        /// value is null, so setting IDDocumento to null always drops a loaded Documento.
        /// </summary>
        [DataMember]
        public Nullable<long> IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    if (!IsDeserializing)
                    {
                        if (Documento != null && Documento.IDDocumento != value)
                        {
                            Documento = null;
                        }
                    }
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }
        private Nullable<long> _iDDocumento;
    
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }
        private long _usrCreacion;
    
        [DataMember]
        public System.DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }
        private System.DateTime _fechaCreacion;
    
        [DataMember]
        public Nullable<long> UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }
        private Nullable<long> _usrModificacion;
    
        [DataMember]
        public Nullable<System.DateTime> FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }
        private Nullable<System.DateTime> _fechaModificacion;
    
        [DataMember]
        public Nullable<double> Dato1
        {
            get { return _dato1; }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private Nullable<double> _dato1;
    
        [DataMember]
        public Nullable<double> Dato2
        {
            get { return _dato2; }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private Nullable<double> _dato2;
    
        [DataMember]
        public Nullable<double> Dato3
        {
            get { return _dato3; }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private Nullable<double> _dato3;
    
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        [DataMember]
        public string Dato5
        {
            get { return _dato5; }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        [DataMember]
        public string Dato6
        {
            get { return _dato6; }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;
    
        /// <summary>
        /// Arrays compare by reference here, not by content. Assigning a new array with the same
        /// bytes still records an original value and marks the object Modified.
        /// </summary>
        [DataMember]
        public byte[] RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [DataMember]
        public bool Manual
        {
            get { return _manual; }
            set
            {
                if (_manual != value)
                {
                    ChangeTracker.RecordOriginalValue("Manual", _manual);
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
        }
        private bool _manual;
    
        [DataMember]
        public bool Extornado
        {
            get { return _extornado; }
            set
            {
                if (_extornado != value)
                {
                    ChangeTracker.RecordOriginalValue("Extornado", _extornado);
                    _extornado = value;
                    OnPropertyChanged("Extornado");
                }
            }
        }
        private bool _extornado;
    
        /// <summary>
        /// Validate rejects zero, so a default-constructed movement fails validation until a rate
        /// is assigned.
        /// </summary>
        [DataMember]
        public decimal Cotizacion
        {
            get { return _cotizacion; }
            set
            {
                if (_cotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("Cotizacion", _cotizacion);
                    _cotizacion = value;
                    OnPropertyChanged("Cotizacion");
                }
            }
        }
        private decimal _cotizacion;
    
        /// <summary>
        /// The matching check compares against IDArqueoCaja on the related ArqueoCaja, because that
        /// entity names its key differently from this property.
        /// </summary>
        [DataMember]
        public Nullable<long> IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    if (!IsDeserializing)
                    {
                        if (ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value)
                        {
                            ArqueoApertura = null;
                        }
                    }
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }
        private Nullable<long> _iDArqueoApertura;
    
        /// <summary>
        /// Validate requires either this key or a loaded PlanPagos when the loaded TipoMedioPago is
        /// of card type.
        /// </summary>
        [DataMember]
        public Nullable<long> IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPlanPagos", _iDPlanPagos);
                    if (!IsDeserializing)
                    {
                        if (PlanPagos != null && PlanPagos.IDPlanPagos != value)
                        {
                            PlanPagos = null;
                        }
                    }
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }
        private Nullable<long> _iDPlanPagos;
    
        /// <summary>
        /// Foreign key to a TipoDocumento, compared against its IDTipoDocumento. Its backing field
        /// is declared further down, after NroComprobante.
        /// </summary>
        [DataMember]
        public Nullable<long> IDTipoDocVale
        {
            get { return _iDTipoDocVale; }
            set
            {
                if (_iDTipoDocVale != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocVale", _iDTipoDocVale);
                    if (!IsDeserializing)
                    {
                        if (TipoDocVale != null && TipoDocVale.IDTipoDocumento != value)
                        {
                            TipoDocVale = null;
                        }
                    }
                    _iDTipoDocVale = value;
                    OnPropertyChanged("IDTipoDocVale");
                }
            }
        }
        /// <summary>
        /// Backing field for NroComprobante, declared ahead of its property; the IDTipoDocVale
        /// field follows the property.
        /// </summary>
        private string _nroComprobante;

        [DataMember]
        public string NroComprobante
        {
            get { return _nroComprobante; }
            set
            {
                if (_nroComprobante != value)
                {
                    ChangeTracker.RecordOriginalValue("NroComprobante", _nroComprobante);
                    _nroComprobante = value;
                    OnPropertyChanged("NroComprobante");
                }
            }
        }
        private Nullable<long> _iDTipoDocVale;
    
        [DataMember]
        public string BatchID
        {
            get { return _batchID; }
            set
            {
                if (_batchID != value)
                {
                    ChangeTracker.RecordOriginalValue("BatchID", _batchID);
                    _batchID = value;
                    OnPropertyChanged("BatchID");
                }
            }
        }
        private string _batchID;
    
        /// <summary>
        /// The mismatch check reads IDFacturaMediopago, spelled with a lower-case p, on the related
        /// FacturaMedioPago.
        /// </summary>
        [DataMember]
        public Nullable<long> IDFacturaMedioPago
        {
            get { return _iDFacturaMedioPago; }
            set
            {
                if (_iDFacturaMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaMedioPago", _iDFacturaMedioPago);
                    if (!IsDeserializing)
                    {
                        if (FacturaMedioPago != null && FacturaMedioPago.IDFacturaMediopago != value)
                        {
                            FacturaMedioPago = null;
                        }
                    }
                    _iDFacturaMedioPago = value;
                    OnPropertyChanged("IDFacturaMedioPago");
                }
            }
        }
        private Nullable<long> _iDFacturaMedioPago;
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Navigation setters compare by reference. With ManualPropertySet on, only the field is
        /// assigned: no fixup, no key sync and no event, so the caller must keep key and
        /// collections consistent. Otherwise the fixup rewires the inverse collections and the key,
        /// and a navigation change event is raised.
        /// </summary>
        [DataMember]
        public Caja Caja
        {
            get { return _caja; }
            set
            {
                if (!ReferenceEquals(_caja, value))
                {
                    // In manual mode previousValue stays null, because only the fixup consumes it
                    // and the fixup is skipped there.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _caja;
                    _caja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCaja(previousValue);
                        // The event is raised after the fixup, so handlers already see the updated
                        // key and collections.
                        OnNavigationPropertyChanged("Caja");
                    }
                }
            }
        }
        private Caja _caja;
    
        /// <summary>
        /// Optional reference: its fixup nulls IDDocumento when the reference is cleared. Caja
        /// behaves differently, because its non-nullable key keeps its last value.
        /// </summary>
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                if (!ReferenceEquals(_documento, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _documento;
                    _documento = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupDocumento(previousValue);
                        OnNavigationPropertyChanged("Documento");
                    }
                }
            }
        }
        private Documento _documento;
    
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _moneda;
                    _moneda = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupMoneda(previousValue);
                        OnNavigationPropertyChanged("Moneda");
                    }
                }
            }
        }
        private Moneda _moneda;
    
        [DataMember]
        public TipoMovimientoCaja TipoMovimientoCaja
        {
            get { return _tipoMovimientoCaja; }
            set
            {
                if (!ReferenceEquals(_tipoMovimientoCaja, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMovimientoCaja;
                    _tipoMovimientoCaja = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMovimientoCaja(previousValue);
                        OnNavigationPropertyChanged("TipoMovimientoCaja");
                    }
                }
            }
        }
        private TipoMovimientoCaja _tipoMovimientoCaja;
    
        /// <summary>
        /// Unlike the other references, this one has no inverse collection maintained by its fixup;
        /// only IDTipoMedioPago and the original value are updated.
        /// </summary>
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoMedioPago;
                    _tipoMedioPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoMedioPago(previousValue);
                        OnNavigationPropertyChanged("TipoMedioPago");
                    }
                }
            }
        }
        private TipoMedioPago _tipoMedioPago;
    
        /// <summary>
        /// The inverse collection on the related ArqueoCaja is MovimientosApertura, not
        /// MovimientosCaja.
        /// </summary>
        [DataMember]
        public ArqueoCaja ArqueoApertura
        {
            get { return _arqueoApertura; }
            set
            {
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _arqueoApertura;
                    _arqueoApertura = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupArqueoApertura(previousValue);
                        OnNavigationPropertyChanged("ArqueoApertura");
                    }
                }
            }
        }
        private ArqueoCaja _arqueoApertura;
    
        [DataMember]
        public PlanPagos PlanPagos
        {
            get { return _planPagos; }
            set
            {
                if (!ReferenceEquals(_planPagos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _planPagos;
                    _planPagos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupPlanPagos(previousValue);
                        OnNavigationPropertyChanged("PlanPagos");
                    }
                }
            }
        }
        private PlanPagos _planPagos;
    
        [DataMember]
        public TipoDocumento TipoDocVale
        {
            get { return _tipoDocVale; }
            set
            {
                if (!ReferenceEquals(_tipoDocVale, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _tipoDocVale;
                    _tipoDocVale = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupTipoDocVale(previousValue);
                        OnNavigationPropertyChanged("TipoDocVale");
                    }
                }
            }
        }
        private TipoDocumento _tipoDocVale;
    
        [DataMember]
        public FacturaMedioPago FacturaMedioPago
        {
            get { return _facturaMedioPago; }
            set
            {
                if (!ReferenceEquals(_facturaMedioPago, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _facturaMedioPago;
                    _facturaMedioPago = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaMedioPago(previousValue);
                        OnNavigationPropertyChanged("FacturaMedioPago");
                    }
                }
            }
        }
        private FacturaMedioPago _facturaMedioPago;
    
        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Called by scalar setters only. Added and Deleted are kept as they are, so a new object
        /// stays Added and a deleted one is not turned back into Modified; any other state becomes
        /// Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the event without touching State; reference changes are recorded instead as
        /// original values by the fixup methods.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation over a private event: subscribers attach through
        /// INotifyPropertyChanged, and the handler list is not a public member of the class.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Created on first access, so setters and fixups can call the tracker without a null
        /// check. The setter moves the state-changing subscription from the old tracker to the new
        /// one, so HandleObjectStateChanging stays attached to exactly the tracker in use.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // The subscription is attached together with creation, so even a lazily
                    // created tracker reports deletion back to this object.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // Detach from the old tracker before replacing it; otherwise the discarded
                    // tracker would still clear this object's references on its own state changes.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// When this movement moves to Deleted, every navigation reference is set to null. With
        /// ManualPropertySet off, the fixups then remove it from the related collections and null
        /// the optional keys; non-nullable keys keep their values.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Has the handler signature of ObjectStateChanging. When the reported new state is
        /// Deleted, this movement is marked deleted as well, which cascades the delete from
        /// whatever object raised the event.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. While it is true, key
        /// setters keep their references and every fixup returns at once, so the partially read
        /// graph is not rewired.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is read, so the setters invoked during reading already see it.
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are read: syncing resumes, and tracking is switched on so that
        /// edits made after deserialization are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Virtual so that a derived type can clear additional references. Each assignment goes
        /// through the public setter, so the fixups run in the listed order.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Caja = null;
            Documento = null;
            Moneda = null;
            TipoMovimientoCaja = null;
            TipoMedioPago = null;
            ArqueoApertura = null;
            PlanPagos = null;
            TipoDocVale = null;
            FacturaMedioPago = null;
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both sides of the Caja relation consistent after the reference changes. It removes
        /// this movement from the old Caja's MovimientosCaja, adds it to the new one's if missing,
        /// copies the key and updates the tracked original reference. A null new Caja leaves IDCaja
        /// unchanged because that key is not nullable.
        /// </summary>
        private void FixupCaja(Caja previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Contains is checked before Remove and Add, so a movement that is absent is not
            // removed and one already listed is not added twice.
            if (previousValue != null && previousValue.MovimientosCaja.Contains(this))
            {
                previousValue.MovimientosCaja.Remove(this);
            }
    
            if (Caja != null)
            {
                if (!Caja.MovimientosCaja.Contains(this))
                {
                    Caja.MovimientosCaja.Add(this);
                }
    
                // Copying the key here does not clear Caja again, because the IDCaja setter finds
                // the loaded reference already matching the new value.
                IDCaja = Caja.IDCaja;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value recorded as original, that entry is
                // dropped so the relation no longer reads as changed; otherwise previousValue is
                // recorded. Example: original A, set to B records A; set back to A removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Caja")
                    && (ChangeTracker.OriginalValues["Caja"] == Caja))
                {
                    ChangeTracker.OriginalValues.Remove("Caja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Caja", previousValue);
                }
                // A related entity that is not yet tracking is started, so later changes on the
                // attached object are recorded too.
                if (Caja != null && !Caja.ChangeTracker.ChangeTrackingEnabled)
                {
                    Caja.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// skipKeys defaults to false, and the Documento setter passes only previousValue, so
        /// clearing through the property always nulls IDDocumento. A caller passing true can clear
        /// the reference while keeping the key.
        /// </summary>
        private void FixupDocumento(Documento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientosCaja.Contains(this))
            {
                previousValue.MovimientosCaja.Remove(this);
            }
    
            if (Documento != null)
            {
                if (!Documento.MovimientosCaja.Contains(this))
                {
                    Documento.MovimientosCaja.Add(this);
                }
    
                IDDocumento = Documento.IDDocumento;
            }
            else if (!skipKeys)
            {
                // This assignment passes through the IDDocumento setter, whose mismatch check
                // finds Documento already null and so does not recurse into this fixup.
                IDDocumento = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Documento")
                    && (ChangeTracker.OriginalValues["Documento"] == Documento))
                {
                    ChangeTracker.OriginalValues.Remove("Documento");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                }
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled)
                {
                    Documento.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupCaja against Moneda.MovimientosCaja; a null Moneda leaves the
        /// non-nullable IDMoneda unchanged.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientosCaja.Contains(this))
            {
                previousValue.MovimientosCaja.Remove(this);
            }
    
            if (Moneda != null)
            {
                if (!Moneda.MovimientosCaja.Contains(this))
                {
                    Moneda.MovimientosCaja.Add(this);
                }
    
                IDMoneda = Moneda.IDMoneda;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda")
                    && (ChangeTracker.OriginalValues["Moneda"] == Moneda))
                {
                    ChangeTracker.OriginalValues.Remove("Moneda");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                }
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled)
                {
                    Moneda.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupCaja against TipoMovimientoCaja.MovimientosCaja; the key
        /// IDTipoMovimientoCaja is not nulled when the reference is cleared.
        /// </summary>
        private void FixupTipoMovimientoCaja(TipoMovimientoCaja previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientosCaja.Contains(this))
            {
                previousValue.MovimientosCaja.Remove(this);
            }
    
            if (TipoMovimientoCaja != null)
            {
                if (!TipoMovimientoCaja.MovimientosCaja.Contains(this))
                {
                    TipoMovimientoCaja.MovimientosCaja.Add(this);
                }
    
                IDTipoMovimientoCaja = TipoMovimientoCaja.IDTipoMovimientoCaja;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoCaja")
                    && (ChangeTracker.OriginalValues["TipoMovimientoCaja"] == TipoMovimientoCaja))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoCaja");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMovimientoCaja", previousValue);
                }
                if (TipoMovimientoCaja != null && !TipoMovimientoCaja.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMovimientoCaja.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Only key copy and original-value tracking run here. No collection on TipoMedioPago is
        /// updated, and clearing the reference keeps IDTipoMedioPago.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago")
                    && (ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago))
                {
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                }
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoMedioPago.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupDocumento against ArqueoCaja.MovimientosApertura. IDArqueoApertura
        /// takes IDArqueoCaja, and clearing the reference nulls the key unless skipKeys is true.
        /// </summary>
        private void FixupArqueoApertura(ArqueoCaja previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientosApertura.Contains(this))
            {
                previousValue.MovimientosApertura.Remove(this);
            }
    
            if (ArqueoApertura != null)
            {
                if (!ArqueoApertura.MovimientosApertura.Contains(this))
                {
                    ArqueoApertura.MovimientosApertura.Add(this);
                }
    
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }
            else if (!skipKeys)
            {
                IDArqueoApertura = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura")
                    && (ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura))
                {
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                }
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled)
                {
                    ArqueoApertura.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupDocumento against PlanPagos.MovimientosCaja. Clearing the reference
        /// nulls IDPlanPagos, which can make a card movement fail Validate.
        /// </summary>
        private void FixupPlanPagos(PlanPagos previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientosCaja.Contains(this))
            {
                previousValue.MovimientosCaja.Remove(this);
            }
    
            if (PlanPagos != null)
            {
                if (!PlanPagos.MovimientosCaja.Contains(this))
                {
                    PlanPagos.MovimientosCaja.Add(this);
                }
    
                IDPlanPagos = PlanPagos.IDPlanPagos;
            }
            else if (!skipKeys)
            {
                IDPlanPagos = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PlanPagos")
                    && (ChangeTracker.OriginalValues["PlanPagos"] == PlanPagos))
                {
                    ChangeTracker.OriginalValues.Remove("PlanPagos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("PlanPagos", previousValue);
                }
                if (PlanPagos != null && !PlanPagos.ChangeTracker.ChangeTrackingEnabled)
                {
                    PlanPagos.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupDocumento. The inverse collection on TipoDocumento is named
        /// Movimiento_Caja, and the key comes from IDTipoDocumento.
        /// </summary>
        private void FixupTipoDocVale(TipoDocumento previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.Movimiento_Caja.Contains(this))
            {
                previousValue.Movimiento_Caja.Remove(this);
            }
    
            if (TipoDocVale != null)
            {
                if (!TipoDocVale.Movimiento_Caja.Contains(this))
                {
                    TipoDocVale.Movimiento_Caja.Add(this);
                }
    
                IDTipoDocVale = TipoDocVale.IDTipoDocumento;
            }
            else if (!skipKeys)
            {
                IDTipoDocVale = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocVale")
                    && (ChangeTracker.OriginalValues["TipoDocVale"] == TipoDocVale))
                {
                    ChangeTracker.OriginalValues.Remove("TipoDocVale");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TipoDocVale", previousValue);
                }
                if (TipoDocVale != null && !TipoDocVale.ChangeTracker.ChangeTrackingEnabled)
                {
                    TipoDocVale.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same flow as FixupDocumento. The inverse collection on FacturaMedioPago is its
        /// MovimientoCaja property, and the key comes from IDFacturaMediopago.
        /// </summary>
        private void FixupFacturaMedioPago(FacturaMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.MovimientoCaja.Contains(this))
            {
                previousValue.MovimientoCaja.Remove(this);
            }
    
            if (FacturaMedioPago != null)
            {
                if (!FacturaMedioPago.MovimientoCaja.Contains(this))
                {
                    FacturaMedioPago.MovimientoCaja.Add(this);
                }
    
                IDFacturaMedioPago = FacturaMedioPago.IDFacturaMediopago;
            }
            else if (!skipKeys)
            {
                IDFacturaMedioPago = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaMedioPago")
                    && (ChangeTracker.OriginalValues["FacturaMedioPago"] == FacturaMedioPago))
                {
                    ChangeTracker.OriginalValues.Remove("FacturaMedioPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaMedioPago", previousValue);
                }
                if (FacturaMedioPago != null && !FacturaMedioPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaMedioPago.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// Saved rows (ID &gt; 0) hash by their key, so two instances of the same row hash alike;
        /// unsaved ones fall back to reference hashing.
        /// </summary>
        public override int GetHashCode()
        {
            // The cast drops the high bits of the long in an unchecked context; for example,
            // 4294967297 hashes as 1.
            if (this.ID > 0) return (int)this.ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Normalizes Descripcion, then checks the required relations. Each relation passes if
        /// either its foreign key is non-zero or its reference is loaded, so a new movement linked
        /// only by reference validates before the related keys exist. Failures throw
        /// InvalidPropertyValueException naming the property, or ErrorDeProgramacionException for
        /// inconsistent combinations.
        /// </summary>
        public void Validate()
        {
            // Null becomes empty before trimming, so TrimOrEmpty always receives a string; like
            // any change, this normalization marks a tracked object Modified.
            if (Descripcion == null) Descripcion = "";
            Descripcion = Descripcion.TrimOrEmpty();

            if (IDMoneda == 0 && this.Moneda == null) throw new InvalidPropertyValueException(this, "Moneda");
            if (IDTipoMovimientoCaja == 0 && this.TipoMovimientoCaja == null) throw new InvalidPropertyValueException(this, "TipoMovimientoCaja");
            if (IDTipoMedioPago == 0 && this.TipoMedioPago == null) throw new InvalidPropertyValueException(this, "TipoMedioPago");
            if (IDCaja == 0 && this.Caja == null) throw new InvalidPropertyValueException(this, "Caja");
            // The description is required only when the loaded TipoMovimientoCaja demands it; with
            // only IDTipoMovimientoCaja set, this check is not made.
            if (this.TipoMovimientoCaja != null && this.TipoMovimientoCaja.RequiereDescripcion && string.IsNullOrWhiteSpace(Descripcion)) throw new InvalidPropertyValueException(this, "Descripcion");
            // A zero exchange rate is rejected and reported with the rule [!=0]; negative rates
            // pass this check.
            if (Cotizacion == 0) throw new InvalidPropertyValueException(this, "Cotizacion", Cotizacion, "[!=0]");
            // Both null and 0 count as a missing opening ArqueoCaja unless the reference itself is
            // loaded.
            if ((IDArqueoApertura == 0 || IDArqueoApertura == null) && ArqueoApertura == null) throw new InvalidPropertyValueException(this, "ArqueoApertura");
            // Card movements must carry a payment plan, by reference or by key. The check runs
            // only when TipoMedioPago is loaded, and IDPlanPagos passes through
            // IDsHelper.CeroIfNull before it is compared to 0.
            if (this.TipoMedioPago != null && this.TipoMedioPago.TipoMPago == TipoMPago.Tarjeta)
            {
                if (this.PlanPagos == null && IDsHelper.CeroIfNull(IDPlanPagos) == 0) throw new ErrorDeProgramacionException("Plan de Pagos en NULL con un movimiento de tipo tarjeta");
            }
            if (this.Documento != null || IDDocumento != null)
            {
                if ((this.FacturaMedioPago == null && this.Monto > 0 && IDFacturaMedioPago == null && !(this.Documento is Recibo) && !(this.Documento is FacturaCompra)) && !Extornado) System.Windows.WindowExtensions.BreakIntoDebugger();
            }
            // A movement tied to a FacturaMedioPago, by reference or by key, must also be tied to
            // a Documento, by reference or by key.
            if (this.FacturaMedioPago != null || IDFacturaMedioPago != null)
            {
                if (this.Documento == null && IDDocumento == null) throw new ErrorDeProgramacionException("No se puede crear un movimiento de Caja de un Documento sin Factura Medio de Pago");
            }
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        #region Propiedades calculadas

        /// <summary>
        /// Credit movements return the negated amount and all others return the amount as stored;
        /// for example, Monto 150 with Signo.Credito yields -150. TipoMovimientoCaja must be
        /// loaded, because it is read without a null check.
        /// </summary>
        public decimal MontoConSigno
        {
            get
            {
                if (this.TipoMovimientoCaja.Signo == Signo.Credito) return -this.Monto;
                return this.Monto;
            }
        }

        #endregion

        #region Clonador

        /// <summary>
        /// Builds a new instance by assigning values through the public setters, so each assignment
        /// goes through the clone's own tracker. With cloneWithNavigations, the same related
        /// objects are assigned rather than copies, and each assignment runs a fixup that links the
        /// clone into their inverse collections.
        /// </summary>
        public MovimientoCaja Clone(bool cloneWithNavigations = false)
        {
            var ret = new MovimientoCaja();

            // The key is copied first, before any other setter has used the clone's tracker.
            ret.IDMovimientoCaja = this.IDMovimientoCaja;
            ret.Manual = this.Manual;
            ret.Cotizacion = this.Cotizacion;
            ret.Descripcion = this.Descripcion;
            ret.Dato1 = this.Dato1;
            ret.Dato2 = this.Dato2;
            ret.Dato3 = this.Dato3;
            ret.Dato4 = this.Dato4;
            ret.Dato5 = this.Dato5;
            ret.Dato6 = this.Dato6;
            ret.FechaCreacion = this.FechaCreacion;
            ret.UsrCreacion = this.UsrCreacion;
            ret.FechaModificacion = this.FechaModificacion;
            ret.UsrModificacion = this.UsrModificacion;
            ret.FechaHora = this.FechaHora;
            ret.Monto = this.Monto;
            ret.RowVersion = this.RowVersion;
            ret.IDCaja = this.IDCaja;
            ret.IDDocumento = this.IDDocumento;
            ret.IDFacturaMedioPago = this.IDFacturaMedioPago;
            ret.IDMoneda = this.IDMoneda;
            ret.IDPlanPagos = this.IDPlanPagos;
            ret.IDTipoMedioPago = this.IDTipoMedioPago;
            ret.IDTipoMovimientoCaja = this.IDTipoMovimientoCaja;
            ret.IDArqueoApertura = this.IDArqueoApertura;
            ret.IDTipoDocVale = this.IDTipoDocVale;
            ret.NroComprobante = this.NroComprobante;

            // References are assigned after the keys, so each fixup copies a key that already
            // matches, and the key setters' mismatch checks leave the references in place.
            if (cloneWithNavigations)
            {
                ret.Caja = this.Caja;
                ret.Documento = this.Documento;
                ret.Moneda = this.Moneda;
                ret.TipoMedioPago = this.TipoMedioPago;
                ret.TipoMovimientoCaja = this.TipoMovimientoCaja;
                ret.ArqueoApertura = this.ArqueoApertura;
                ret.PlanPagos = this.PlanPagos;
                ret.TipoDocVale = this.TipoDocVale;
                ret.FacturaMedioPago = this.FacturaMedioPago;
            }

            return ret;
        }

        #endregion
    }
}
