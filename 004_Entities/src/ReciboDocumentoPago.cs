/*
 * Links a Recibo to a Documento used as payment. It holds the paid amount, discount, exchange
 * rate, audit fields and spare data slots, all serialized through DataContract. Each scalar setter
 * records the old value with the ObjectChangeTracker and calls OnPropertyChanged, which marks the
 * entity Modified unless it is Added or Deleted. The two navigation setters store the new
 * reference and then run a fixup. The fixup keeps the other side's collection, the matching
 * foreign key and the recorded original references in step. While deserializing, the fixups and
 * the clearing of stale references are skipped, and tracking is switched on once deserialization
 * ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference = true makes the DataContractSerializer keep object identity, so the cycle
    /// between this row and its Documento and Recibo serializes without repeating objects; the
    /// KnownType entries let the serializer accept those types in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Recibo))]
    public class ReciboDocumentoPago : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties
    
        /// <summary>
        /// The private setter throws away whatever is assigned, so ID always reflects
        /// _iDReciboDocumentoPago, which only changes through IDReciboDocumentoPago.
        /// </summary>
        [DataMember]
        public long ID{get { return _iDReciboDocumentoPago; } private set { }}
        
        /// <summary>
        /// Gives the key column name without needing an instance; it returns the same text as
        /// IDPropertyName.
        /// </summary>
        [DataMember]
        public static string StaticIDPropertyName{get { return "IDReciboDocumentoPago"; }}
    
        [DataMember]
        public string IDPropertyName{get { return "IDReciboDocumentoPago"; } private set { }}
    
        [DataMember]
        public static bool StaticHasOnePropertyID{get { return true; }}
    
        /// <summary>
        /// Always true: the key is the single column IDReciboDocumentoPago.
        /// </summary>
        [DataMember]
        public bool HasOnePropertyID{get { return true; } private set { }}
        
    	[DataMember]
    	public long IDReciboDocumentoPago
    	{
    	    get { return _iDReciboDocumentoPago; }
    	    set
    	    {
    	        if(_iDReciboDocumentoPago != value)
                {
                    // The key may change only while tracking is off or the entity is Added; for
                    // example, once tracking is on for an Unchanged row with key 3, assigning 5
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDReciboDocumentoPago' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
    	            _iDReciboDocumentoPago = value;
                    OnPropertyChanged("IDReciboDocumentoPago");
                }
            }
    	}
    	private long _iDReciboDocumentoPago;
    
    	[DataMember]
    	public long IDRecibo
    	{
    	    get { return _iDRecibo; }
    	    set
    	    {
    	        if(_iDRecibo != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker receives the value that was there before the change.
                    ChangeTracker.RecordOriginalValue("IDRecibo", _iDRecibo);
                    // Skipped during deserialization, so a key arriving from the stream does not
                    // drop a Recibo reference restored from the same stream.
                    if (!IsDeserializing)
                    {
                        // A loaded Recibo whose IDDocumento no longer matches is detached. For
                        // example, with Recibo.IDDocumento 10, setting IDRecibo to 12 sets Recibo
                        // to null, and FixupRecibo then removes this row from that Recibo's
                        // DocumentosPagos.
                        if (Recibo != null && Recibo.IDDocumento != value)
                        {
                            Recibo = null;
                        }
                    }
    	            _iDRecibo = value;
                    OnPropertyChanged("IDRecibo");
                }
            }
    	}
    	private long _iDRecibo;
    
    	[DataMember]
    	public long IDDocumentoPago
    	{
    	    get { return _iDDocumentoPago; }
    	    set
    	    {
    	        if(_iDDocumentoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumentoPago", _iDDocumentoPago);
                    if (!IsDeserializing)
                    {
                        // Same rule as IDRecibo: a DocumentoPago whose IDDocumento differs from
                        // the new key is set to null, which detaches this row from its
                        // PagoEnRecibos.
                        if (DocumentoPago != null && DocumentoPago.IDDocumento != value)
                        {
                            DocumentoPago = null;
                        }
                    }
    	            _iDDocumentoPago = value;
                    OnPropertyChanged("IDDocumentoPago");
                }
            }
    	}
    	private long _iDDocumentoPago;
    
    	/// <summary>
    	/// Validate rejects zero here, but negative amounts pass.
    	/// </summary>
    	[DataMember]
    	public decimal MontoPago
    	{
    	    get { return _montoPago; }
    	    set
    	    {
    	        if(_montoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoPago", _montoPago);
    	            _montoPago = value;
                    OnPropertyChanged("MontoPago");
                }
            }
    	}
    	private decimal _montoPago;
    
    	[DataMember]
    	public decimal ImporteDescuento
    	{
    	    get { return _importeDescuento; }
    	    set
    	    {
    	        if(_importeDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteDescuento", _importeDescuento);
    	            _importeDescuento = value;
                    OnPropertyChanged("ImporteDescuento");
                }
            }
    	}
    	private decimal _importeDescuento;
    
    	/// <summary>
    	/// Validate requires this to be strictly greater than zero.
    	/// </summary>
    	[DataMember]
    	public decimal ValorCotizacion
    	{
    	    get { return _valorCotizacion; }
    	    set
    	    {
    	        if(_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
    	            _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
    	}
    	private decimal _valorCotizacion;
    
    	[DataMember]
    	public long UsrCreacion
    	{
    	    get { return _usrCreacion; }
    	    set
    	    {
    	        if(_usrCreacion != value)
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
    	        if(_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
    	            _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
    	}
    	private System.DateTime _fechaCreacion;
    
    	[DataMember]
    	public long? UsrModificacion
    	{
    	    get { return _usrModificacion; }
    	    set
    	    {
    	        if(_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
    	            _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
    	}
    	private long? _usrModificacion;
    
    	[DataMember]
    	public System.DateTime? FechaModificacion
    	{
    	    get { return _fechaModificacion; }
    	    set
    	    {
    	        if(_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
    	            _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
    	}
    	private System.DateTime? _fechaModificacion;
    
    	[DataMember]
    	public byte[] RowVersion
    	{
    	    get { return _rowVersion; }
    	    set
    	    {
    	        // Arrays are compared by reference here, so assigning a new array with identical
    	        // bytes still records an original value and marks the entity Modified.
    	        if(_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
    	            _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
    	}
    	private byte[] _rowVersion;
    
    	[DataMember]
    	public double? Dato1
    	{
    	    get { return _dato1; }
    	    set
    	    {
    	        // Lifted comparison on double?: null against a number counts as a change, and null
    	        // against null does not.
    	        if(_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
    	            _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
    	}
    	private double? _dato1;
    
    	[DataMember]
    	public double? Dato2
    	{
    	    get { return _dato2; }
    	    set
    	    {
    	        if(_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
    	            _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
    	}
    	private double? _dato2;
    
    	[DataMember]
    	public double? Dato3
    	{
    	    get { return _dato3; }
    	    set
    	    {
    	        if(_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
    	            _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
    	}
    	private double? _dato3;
    
    	[DataMember]
    	public string Dato4
    	{
    	    get { return _dato4; }
    	    set
    	    {
    	        // String != compares text, so assigning an equal string does nothing.
    	        if(_dato4 != value)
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
    	        if(_dato5 != value)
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
    	        if(_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
    	            _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
    	}
    	private string _dato6;

        #endregion

        #region Navigation Properties
    
    	[DataMember]
    	public Documento DocumentoPago
    	{
    	    get { return _documentoPago; }
    	    set
    	    {
    	        // Compared by reference, so a different Documento instance counts as a change even
    	        // if it represents the same row.
    	        if(!ReferenceEquals(_documentoPago, value))
                {
                    var previousValue = _documentoPago;
                    _documentoPago = value;
                    // When ManualPropertySet is true, only the field is replaced. The other side's
                    // collection, IDDocumentoPago and the recorded original reference are left
                    // untouched, and no event is raised.
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // Runs after _documentoPago has been assigned, so the IDDocumentoPago
                        // setter called inside the fixup sees a matching IDDocumento and keeps the
                        // new reference.
                        FixupDocumentoPago(previousValue);
                        // Unlike OnPropertyChanged, this does not change the tracker state; the
                        // entity becomes Modified only if the fixup actually changes
                        // IDDocumentoPago.
                        OnNavigationPropertyChanged("DocumentoPago");
                    }
                }
            }
    	}
    	private Documento _documentoPago;
    
    	[DataMember]
    	public Recibo Recibo
    	{
    	    get { return _recibo; }
    	    set
    	    {
    	        if(!ReferenceEquals(_recibo, value))
                {
                    var previousValue = _recibo;
                    _recibo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupRecibo(previousValue);
                        OnNavigationPropertyChanged("Recibo");
                    }
                }
            }
    	}
    	private Recibo _recibo;

        #endregion

        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
    
        private event PropertyChangedEventHandler _propertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged moves to Modified. Added stays Added, so it is still inserted, and Deleted
            // stays Deleted. This happens whether or not ChangeTrackingEnabled is set.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #endregion
    
        #region IObjectWithChangeTracker Members
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // The tracker is created on first access and immediately wired to
            // HandleObjectStateChanging, so every instance reacts to its own deletion.
            get
            {
                if(_changeTracker == null) 
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the outgoing tracker so it no longer calls back
                // into this entity, then attached to the replacement if one is given.
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null) 
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        #endregion
     
        #region ObjectState Management
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On deletion, both references are cleared. Through the fixups, this removes the row
            // from the Documento's PagoEnRecibos and the Recibo's DocumentosPagos, unless
            // ManualPropertySet suppresses the fixups.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        #endregion
        
        #region Association Fixup
    
        /// <summary>
        /// Read by the key setters and both fixups to skip graph maintenance while the serializer
        /// fills members in an arbitrary order.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every deserialized instance starts tracking at this point, so later edits on the
            // receiving side are recorded against what arrived.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Virtual so a derived type can clear extra references; it goes through the public setters
        /// so the fixups run.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            DocumentoPago = null;
            Recibo = null;
        }
    
        private void FixupDocumentoPago(Documento previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Detaches this row from the old Documento's collection first, so the row never sits
            // in two collections.
            if (previousValue != null && previousValue.PagoEnRecibos.Contains(this))
            {
                previousValue.PagoEnRecibos.Remove(this);
            }
    
            if (DocumentoPago != null)
            {
                // The Contains check prevents a second entry when the row is already in the
                // collection.
                if (!DocumentoPago.PagoEnRecibos.Contains(this))
                {
                    DocumentoPago.PagoEnRecibos.Add(this);
                }
                // Copies the key from the new Documento, for example IDDocumento 7 gives
                // IDDocumentoPago 7. Setting the reference to null leaves the previous key value
                // in place.
                IDDocumentoPago = DocumentoPago.IDDocumento;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The == here compares references. If the reference is set back to the recorded
                // original (A to B to A), the entry is removed, so the net change disappears;
                // otherwise the previous reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("DocumentoPago")
                    && ChangeTracker.OriginalValues["DocumentoPago"] == DocumentoPago)
                {
                    ChangeTracker.OriginalValues.Remove("DocumentoPago");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DocumentoPago", previousValue);
                }
                // Starts tracking on a newly linked Documento that is not yet tracked, so its
                // later changes are recorded too.
                if (DocumentoPago != null && !DocumentoPago.ChangeTracker.ChangeTrackingEnabled)
                {
                    DocumentoPago.StartTracking();
                }
            }
        }
    
        private void FixupRecibo(Recibo previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.DocumentosPagos.Contains(this))
            {
                previousValue.DocumentosPagos.Remove(this);
            }
    
            if (Recibo != null)
            {
                if (!Recibo.DocumentosPagos.Contains(this))
                {
                    Recibo.DocumentosPagos.Add(this);
                }
                // Recibo exposes its key as IDDocumento, which is copied into IDRecibo. Because
                // _recibo is already assigned, the IDRecibo setter keeps the reference.
                IDRecibo = Recibo.IDDocumento;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same reset as for DocumentoPago: restoring the originally recorded Recibo
                // removes its original-value entry instead of recording it again.
                if (ChangeTracker.OriginalValues.ContainsKey("Recibo")
                    && ChangeTracker.OriginalValues["Recibo"] == Recibo)
                {
                    ChangeTracker.OriginalValues.Remove("Recibo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Recibo", previousValue);
                }
                if (Recibo != null && !Recibo.ChangeTracker.ChangeTrackingEnabled)
                {
                    Recibo.StartTracking();
                }
            }
        }

        #endregion
    
        #endregion
        
    	#region Methods
    
        public void Validate()
        {
            // Either the key or the reference is enough. A new, unsaved Documento with IDDocumento
            // 0 that is attached still passes; both missing throws for DocumentoPago.
            if (this.IDDocumentoPago == 0 && this.DocumentoPago == null)
                throw new InvalidPropertyValueException(this, "DocumentoPago");

            // The same either-key-or-reference rule applies to Recibo; the checks run in order, so
            // only the first failing property is reported.
            if (this.IDRecibo == 0 && this.Recibo == null)
                throw new InvalidPropertyValueException(this, "Recibo");
            
            if (this.MontoPago == 0)
                throw new InvalidPropertyValueException(this, "MontoPago");

            // Zero and negative exchange rates are both rejected; MontoPago is checked before
            // this, so a zero amount is reported first.
            if (this.ValorCotizacion <= 0)
                throw new InvalidPropertyValueException(this, "ValorCotizacion");
        }

    	public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // One constraint over the pair of Recibo and DocumentoPago, meaning a given payment
            // document may appear only once per receipt.
            var uniqueConstraints = new List<UniqueConstraint>
                                        {                                                
                                            new UniqueConstraint<ReciboDocumentoPago>(
                                                null,                                                
                                                x => x.Recibo,
                                                x => x.DocumentoPago)
                                        };            
            return uniqueConstraints;
        }

        public override string ToString()
        {
            // C2 formats MontoPago as currency for the current culture with two decimals, for
            // example "$150.50 Doc: 7" under en-US. When DocumentoPago is not loaded, the bare
            // IDDocumentoPago is shown instead.
            return string.Format("{0:C2} Doc: {1}", MontoPago, DocumentoPago != null ? DocumentoPago.ToString() : IDDocumentoPago.ToString());
        }

        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            // Entities with a positive key hash to that key cast to int. Unsaved entities with ID
            // 0 fall back to the object's default hash.
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        #endregion
    }
}
