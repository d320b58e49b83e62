/*
 * Defines two serializable entities whose setters keep a per-object change tracker and both sides
 * of each relation in step. A scalar setter hands the old value to the tracker, stores the new one
 * and calls OnPropertyChanged, which marks the object Modified and raises PropertyChanged. A
 * foreign-key setter also drops a loaded related object whose key no longer matches. A navigation
 * setter calls its Fixup method, which moves this object between the old and new related object's
 * collections, copies the key, records the original reference and starts tracking the new related
 * object. While deserializing, these cross-updates are suspended, and a move to Deleted clears
 * every navigation reference.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions.Validation;

namespace MileLio.Entities
{
	/// <summary>
	/// IsReference keeps object identity in the serialized graph, so this entity and the related
	/// Transporte that lists it in HojaRuta can refer to each other without duplicating objects or
	/// looping forever.
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Transporte))]
	public class HojaRuta : Documento, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{
		#region Primitive Properties
		private decimal _monto = default(decimal);
		[DataMember]
		public decimal Monto
		{
		    get
		    {
		        return _monto;
		    }
		    set
		    {
		        // The old value goes to the tracker before the field is overwritten; swapping
		        // these two lines would record the new value as the original.
		        if (_monto != value)
		        {ChangeTracker.RecordOriginalValue("Monto", _monto);
		            _monto = value;
		                OnPropertyChanged("Monto");
		        }
		    }
		}
		
		private double _unidades = default(double);
		[DataMember]
		public double Unidades
		{
		    get
		    {
		        return _unidades;
		    }
		    set
		    {
		        // Plain != on double means assigning NaN counts as a change every time, because
		        // NaN never equals itself.
		        if (_unidades != value)
		        {ChangeTracker.RecordOriginalValue("Unidades", _unidades);
		            _unidades = value;
		                OnPropertyChanged("Unidades");
		        }
		    }
		}
		
		private string _observaciones = default(string);
		[DataMember]
		public string Observaciones
		{
		    get
		    {
		        return _observaciones;
		    }
		    set
		    {
		        // String != compares contents, so assigning an equal but distinct string is not a
		        // change.
		        if (_observaciones != value)
		        {ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
		            _observaciones = value;
		                OnPropertyChanged("Observaciones");
		        }
		    }
		}
		
		private double _cantCajas = default(double);
		[DataMember]
		public double CantCajas
		{
		    get
		    {
		        return _cantCajas;
		    }
		    set
		    {
		        if (_cantCajas != value)
		        {ChangeTracker.RecordOriginalValue("CantCajas", _cantCajas);
		            _cantCajas = value;
		                OnPropertyChanged("CantCajas");
		        }
		    }
		}
		
		private long _iDTransporte = default(long);
		[DataMember]
		public long IDTransporte
		{
		    get
		    {
		        return _iDTransporte;
		    }
		    set
		    {
		        if (_iDTransporte != value)
		        {ChangeTracker.RecordOriginalValue("IDTransporte", _iDTransporte);
		            // During deserialization the key and the Transporte object arrive separately
		            // in no set order, so the mismatch check is skipped to avoid discarding a
		            // reference that is about to match.
		            if (!IsDeserializing)
		            {
		                // Example: Transporte has IDTransporte 5 and this is set to 8; Transporte
		                // is cleared first, its fixup runs with a null Transporte and leaves the
		                // key alone, and then 8 is stored.
		                if (Transporte != null && Transporte.IDTransporte != value)
		                {
		                    Transporte = null;
		                }
		            }
		            _iDTransporte = value;
		                OnPropertyChanged("IDTransporte");
		        }
		    }
		}
		
		#endregion
		
		#region Navigation Properties
		private Transporte _transporte;
		[DataMember]
		public Transporte Transporte
		{
		    get
		    {
		        return _transporte;
		    }
		    set
		    {
		        // Identity comparison, so assigning the same instance again is a no-op, and a
		        // different instance with equal data still counts as a change.
		        if (!ReferenceEquals(_transporte, value))
		        {
		            // With ManualPropertySet on, only the field is replaced: no fixup, no recorded
		            // original value and no notification.
		            var previousValue = ChangeTracker.ManualPropertySet?null:_transporte;
		            _transporte = value;
		            if (!ChangeTracker.ManualPropertySet)
		            {
		                FixupTransporte(previousValue);
		                OnNavigationPropertyChanged("Transporte");
		            }
		        }
		    }
		}
		/// <summary>
		/// Calls the base first so inherited references are cleared too; assigning null through the
		/// setter removes this object from the old Transporte's HojasRuta.
		/// </summary>
		protected override void	ClearNavigationProperties()
		{
		    base.ClearNavigationProperties();
		    Transporte = null;
		}
		/// <summary>
		/// Runs after _transporte already holds the new value, so Transporte here is the new object
		/// and previousValue the old one.
		/// </summary>
		private void FixupTransporte(Transporte previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		
		    // The Contains checks keep this step idempotent and prevent adding this object twice
		    // when the collection's own fixup calls back into this setter.
		    if (previousValue != null && previousValue.HojasRuta.Contains(this))
		    {
		        previousValue.HojasRuta.Remove(this);
		    }
		
		    if (Transporte != null)
		    {
		        if (!Transporte.HojasRuta.Contains(this))
		        {
		            Transporte.HojasRuta.Add(this);
		        }
		
		        // Goes through the IDTransporte setter, which records and notifies; since the new
		        // Transporte's key equals the value, that setter does not clear Transporte again.
		        IDTransporte = Transporte.IDTransporte;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled) {
		        // If the recorded original reference is the one just assigned, the change has been
		        // undone and the entry is dropped; otherwise the previous reference is recorded as
		        // original.
		        if (ChangeTracker.OriginalValues.ContainsKey("Transporte")
		            && (ChangeTracker.OriginalValues["Transporte"] == Transporte))
		        {
		            ChangeTracker.OriginalValues.Remove("Transporte");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("Transporte", previousValue);
		        }
		        // A related object attached to a tracked entity gets its own tracking switched on
		        // so its later edits are recorded too.
		        if (Transporte != null && !Transporte.ChangeTracker.ChangeTrackingEnabled)
		        {
		            Transporte.StartTracking();
		        }
		    }
		}
		#endregion
	
		#region ISTIdentifiableEntity Members
		#endregion
	
	    /// <summary>
	    /// A positive ID is the hash, e.g. ID 42 hashes to 42; ID 0 or below falls back to the base
	    /// hash, so the hash of a new entity changes once it receives its ID.
	    /// </summary>
	    public override int GetHashCode()
	    {
	        if (this.ID > 0)
	            return (int) this.ID;
	        return base.GetHashCode();
	    }
	}
	
	/// <summary>
	/// The KnownType entries let the serializer resolve the three related types reached through the
	/// navigation properties.
	/// </summary>
	[DataContract(IsReference = true)]
	[KnownType(typeof(Banco))]
	[KnownType(typeof(Pais))]
	[KnownType(typeof(TarjetaCredito))]
	public class IdentificacionTarjetaBanco : IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, ISTEntity
	{
		#region Primitive Properties
		/// <summary>
		/// ID and IDIdentificacionTarjetaBanco share this field, so both always return the same
		/// value.
		/// </summary>
		private long _iDIdentificacionTarjetaBanco = default(long);
		[DataMember]
		public long ID
		{
			get { return _iDIdentificacionTarjetaBanco; }
			// The private ID setter writes the field directly, skipping the key guard, the tracker
			// and change notification.
			private set { _iDIdentificacionTarjetaBanco = value; }
		}			
		[DataMember]
		public static string StaticIDPropertyName { get { return "IDIdentificacionTarjetaBanco"; } }
		/// <summary>
		/// The name is constant; the empty setter discards any value a deserializer supplies.
		/// </summary>
		[DataMember]
		public string IDPropertyName { get { return "IDIdentificacionTarjetaBanco"; } private set { } }

		[DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } }
		[DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }
		[DataMember]
		public long IDIdentificacionTarjetaBanco
		{
		    get { return _iDIdentificacionTarjetaBanco; }
		    set
		    {
		        if (_iDIdentificacionTarjetaBanco != value)
		        {
		            // The key may change only while tracking is off or the object is Added; note
		            // no original value is recorded for it.
		            if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
		            {
		                 throw new InvalidOperationException("The property 'IDIdentificacionTarjetaBanco' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
		            }
		            _iDIdentificacionTarjetaBanco = value;
		            OnPropertyChanged("IDIdentificacionTarjetaBanco");
		        }
		    }
		}
		
		private string _bINTarjeta = default(string);
		[DataMember]
		public string BINTarjeta
		{
		    get
		    {
		        return _bINTarjeta;
		    }
		    set
		    {
		        if (_bINTarjeta != value)
		        {ChangeTracker.RecordOriginalValue("BINTarjeta", _bINTarjeta);
		            _bINTarjeta = value;
		                OnPropertyChanged("BINTarjeta");
		        }
		    }
		}
		
		private int _largoNumero = default(int);
		[DataMember]
		public int LargoNumero
		{
		    get
		    {
		        return _largoNumero;
		    }
		    set
		    {
		        if (_largoNumero != value)
		        {ChangeTracker.RecordOriginalValue("LargoNumero", _largoNumero);
		            _largoNumero = value;
		                OnPropertyChanged("LargoNumero");
		        }
		    }
		}
		
		private long _iDTarjeta = default(long);
		[DataMember]
		public long IDTarjeta
		{
		    get
		    {
		        return _iDTarjeta;
		    }
		    set
		    {
		        if (_iDTarjeta != value)
		        {ChangeTracker.RecordOriginalValue("IDTarjeta", _iDTarjeta);
		            // The mismatch is checked against TarjetaCredito.IDTarjetaCredito, a
		            // differently named key on the related side.
		            if (!IsDeserializing)
		            {
		                if (TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value)
		                {
		                    TarjetaCredito = null;
		                }
		            }
		            _iDTarjeta = value;
		                OnPropertyChanged("IDTarjeta");
		        }
		    }
		}
		
		private long _iDBanco = default(long);
		[DataMember]
		public long IDBanco
		{
		    get
		    {
		        return _iDBanco;
		    }
		    set
		    {
		        if (_iDBanco != value)
		        {ChangeTracker.RecordOriginalValue("IDBanco", _iDBanco);
		            if (!IsDeserializing)
		            {
		                if (Banco != null && Banco.IDBanco != value)
		                {
		                    Banco = null;
		                }
		            }
		            _iDBanco = value;
		                OnPropertyChanged("IDBanco");
		        }
		    }
		}
		
		private long _iDPais = default(long);
		[DataMember]
		public long IDPais
		{
		    get
		    {
		        return _iDPais;
		    }
		    set
		    {
		        if (_iDPais != value)
		        {ChangeTracker.RecordOriginalValue("IDPais", _iDPais);
		            if (!IsDeserializing)
		            {
		                if (Pais != null && Pais.IDPais != value)
		                {
		                    Pais = null;
		                }
		            }
		            _iDPais = value;
		                OnPropertyChanged("IDPais");
		        }
		    }
		}
		
		private long _usrCreacion = default(long);
		[DataMember]
		public long UsrCreacion
		{
		    get
		    {
		        return _usrCreacion;
		    }
		    set
		    {
		        if (_usrCreacion != value)
		        {ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
		            _usrCreacion = value;
		                OnPropertyChanged("UsrCreacion");
		        }
		    }
		}
		
		private DateTime _fechaCreacion = default(DateTime);
		[DataMember]
		public DateTime FechaCreacion
		{
		    get
		    {
		        return _fechaCreacion;
		    }
		    set
		    {
		        if (_fechaCreacion != value)
		        {ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
		            _fechaCreacion = value;
		                OnPropertyChanged("FechaCreacion");
		        }
		    }
		}
		
		/// <summary>
		/// Lifted != on a nullable treats null and null as equal, and null and any number as
		/// different.
		/// </summary>
		private long? _usrModificacion = default(long?);
		[DataMember]
		public long? UsrModificacion
		{
		    get
		    {
		        return _usrModificacion;
		    }
		    set
		    {
		        if (_usrModificacion != value)
		        {ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
		            _usrModificacion = value;
		                OnPropertyChanged("UsrModificacion");
		        }
		    }
		}
		
		private DateTime? _fechaModificacion = default(DateTime?);
		[DataMember]
		public DateTime? FechaModificacion
		{
		    get
		    {
		        return _fechaModificacion;
		    }
		    set
		    {
		        if (_fechaModificacion != value)
		        {ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
		            _fechaModificacion = value;
		                OnPropertyChanged("FechaModificacion");
		        }
		    }
		}
		
		private double? _dato1 = default(double?);
		[DataMember]
		public double? Dato1
		{
		    get
		    {
		        return _dato1;
		    }
		    set
		    {
		        if (_dato1 != value)
		        {ChangeTracker.RecordOriginalValue("Dato1", _dato1);
		            _dato1 = value;
		                OnPropertyChanged("Dato1");
		        }
		    }
		}
		
		private double? _dato2 = default(double?);
		[DataMember]
		public double? Dato2
		{
		    get
		    {
		        return _dato2;
		    }
		    set
		    {
		        if (_dato2 != value)
		        {ChangeTracker.RecordOriginalValue("Dato2", _dato2);
		            _dato2 = value;
		                OnPropertyChanged("Dato2");
		        }
		    }
		}
		
		private double? _dato3 = default(double?);
		[DataMember]
		public double? Dato3
		{
		    get
		    {
		        return _dato3;
		    }
		    set
		    {
		        if (_dato3 != value)
		        {ChangeTracker.RecordOriginalValue("Dato3", _dato3);
		            _dato3 = value;
		                OnPropertyChanged("Dato3");
		        }
		    }
		}
		
		private string _dato4 = default(string);
		[DataMember]
		public string Dato4
		{
		    get
		    {
		        return _dato4;
		    }
		    set
		    {
		        if (_dato4 != value)
		        {ChangeTracker.RecordOriginalValue("Dato4", _dato4);
		            _dato4 = value;
		                OnPropertyChanged("Dato4");
		        }
		    }
		}
		
		private string _dato5 = default(string);
		[DataMember]
		public string Dato5
		{
		    get
		    {
		        return _dato5;
		    }
		    set
		    {
		        if (_dato5 != value)
		        {ChangeTracker.RecordOriginalValue("Dato5", _dato5);
		            _dato5 = value;
		                OnPropertyChanged("Dato5");
		        }
		    }
		}
		
		private string _dato6 = default(string);
		[DataMember]
		public string Dato6
		{
		    get
		    {
		        return _dato6;
		    }
		    set
		    {
		        if (_dato6 != value)
		        {ChangeTracker.RecordOriginalValue("Dato6", _dato6);
		            _dato6 = value;
		                OnPropertyChanged("Dato6");
		        }
		    }
		}
		
		private byte[] _rowVersion = default(byte[]);
		[DataMember]
		public byte[] RowVersion
		{
		    get
		    {
		        return _rowVersion;
		    }
		    set
		    {
		        // Arrays compare by reference, so a new array with identical bytes still counts as
		        // a change and marks the object Modified.
		        if (_rowVersion != value)
		        {ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
		            _rowVersion = value;
		                OnPropertyChanged("RowVersion");
		        }
		    }
		}
		
		#endregion
		
		#region Navigation Properties
		private Banco _banco;
		[DataMember]
		public Banco Banco
		{
		    get
		    {
		        return _banco;
		    }
		    set
		    {
		        if (!ReferenceEquals(_banco, value))
		        {
		            // Same pattern as the other navigation setters: capture the old reference,
		            // store the new one, then fix up both sides unless ManualPropertySet is on.
		            var previousValue = ChangeTracker.ManualPropertySet?null:_banco;
		            _banco = value;
		            if (!ChangeTracker.ManualPropertySet)
		            {
		                FixupBanco(previousValue);
		                OnNavigationPropertyChanged("Banco");
		            }
		        }
		    }
		}
		private Pais _pais;
		[DataMember]
		public Pais Pais
		{
		    get
		    {
		        return _pais;
		    }
		    set
		    {
		        if (!ReferenceEquals(_pais, value))
		        {
		            var previousValue = ChangeTracker.ManualPropertySet?null:_pais;
		            _pais = value;
		            if (!ChangeTracker.ManualPropertySet)
		            {
		                FixupPais(previousValue);
		                OnNavigationPropertyChanged("Pais");
		            }
		        }
		    }
		}
		private TarjetaCredito _tarjetaCredito;
		[DataMember]
		public TarjetaCredito TarjetaCredito
		{
		    get
		    {
		        return _tarjetaCredito;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tarjetaCredito, value))
		        {
		            var previousValue = ChangeTracker.ManualPropertySet?null:_tarjetaCredito;
		            _tarjetaCredito = value;
		            if (!ChangeTracker.ManualPropertySet)
		            {
		                FixupTarjetaCredito(previousValue);
		                OnNavigationPropertyChanged("TarjetaCredito");
		            }
		        }
		    }
		}
		/// <summary>
		/// Added and Deleted are kept, since Modified would hide an insert or a delete; any other
		/// state becomes Modified before listeners are told.
		/// </summary>
		protected virtual void	OnPropertyChanged(String propertyName)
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
		/// Only notifies and does not touch the state; a state change for a reference comes from
		/// the key setter the fixup calls.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(String propertyName)
		{
		    if (_propertyChanged != null)
		    {
		        _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}
		#endregion
		#region ChangeTracking
		
		#region INotifyPropertyChanged Members
		/// <summary>
		/// Explicit implementation, so handlers can subscribe only through an
		/// INotifyPropertyChanged reference.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
		{
		    add
		    {
		        _propertyChanged += value;
		    }
		    remove
		    {
		        _propertyChanged -= value;
		    }
		}
		private event PropertyChangedEventHandler _propertyChanged;
		#endregion
		
		#region IObjectWithChangeTracker Members
		/// <summary>
		/// Created on first use and subscribed at once, so the delete hook is in place before any
		/// setter records a value through it.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker
		{
		    get
		    {
		        if (_changeTracker == null)
		        {
		            _changeTracker = new ObjectChangeTracker();
		            _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
		        }
		        return _changeTracker;
		    }
		    // Unsubscribing the old tracker stops it from clearing this object's references;
		    // subscribing the new one, e.g. a deserialized tracker, restores the delete hook.
		    set
		    {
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
		
		/// <summary>
		/// On a move to Deleted, clearing references removes this object from the related
		/// collections before the delete takes effect.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
		    if (e.NewState == ObjectState.Deleted)
		    {
		        ClearNavigationProperties();
		    }
		}
		#endregion
		
		
		/// <summary>
		/// Matches the ObjectStateChanging signature; when the observed object moves to Deleted,
		/// this object is marked deleted too.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
		    if (e.NewState == ObjectState.Deleted)
		    {
		        this.MarkAsDeleted();
		    }
		}
		/// <summary>
		/// True only between the two serialization callbacks below; the key setters and Fixup
		/// methods check it to suspend cross-updates.
		/// </summary>
		protected bool IsDeserializing { get; private set; }
		
		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
		    IsDeserializing = true;
		}
		
		[System.Runtime.Serialization.OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
		    // Tracking is switched on after every member is read, so values restored by the
		    // serializer are not recorded as edits.
		    IsDeserializing = false;
		    ChangeTracker.ChangeTrackingEnabled = true;
		}
		
		/// <summary>
		/// Each assignment goes through its setter, so each fixup removes this object from the old
		/// related collection; the key values are left as they were.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			Banco = null;
			Pais = null;
			TarjetaCredito = null;
		}
		
		#endregion

		/// <summary>
		/// Banco, Pais and TarjetaCredito each expose a collection named
		/// IdentificacionesTarjetaBanco, which the three fixups keep in step with this object's
		/// references in the same way as FixupTransporte.
		/// </summary>
		private void FixupBanco(Banco previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		
		    if (previousValue != null && previousValue.IdentificacionesTarjetaBanco.Contains(this))
		    {
		        previousValue.IdentificacionesTarjetaBanco.Remove(this);
		    }
		
		    if (Banco != null)
		    {
		        if (!Banco.IdentificacionesTarjetaBanco.Contains(this))
		        {
		            Banco.IdentificacionesTarjetaBanco.Add(this);
		        }
		
		        // Copying the key through the setter records the old IDBanco and marks this object
		        // Modified.
		        IDBanco = Banco.IDBanco;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled) {
		        if (ChangeTracker.OriginalValues.ContainsKey("Banco")
		            && (ChangeTracker.OriginalValues["Banco"] == Banco))
		        {
		            ChangeTracker.OriginalValues.Remove("Banco");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("Banco", previousValue);
		        }
		        if (Banco != null && !Banco.ChangeTracker.ChangeTrackingEnabled)
		        {
		            Banco.StartTracking();
		        }
		    }
		}
		private void FixupPais(Pais previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		
		    if (previousValue != null && previousValue.IdentificacionesTarjetaBanco.Contains(this))
		    {
		        previousValue.IdentificacionesTarjetaBanco.Remove(this);
		    }
		
		    if (Pais != null)
		    {
		        if (!Pais.IdentificacionesTarjetaBanco.Contains(this))
		        {
		            Pais.IdentificacionesTarjetaBanco.Add(this);
		        }
		
		        IDPais = Pais.IDPais;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled) {
		        if (ChangeTracker.OriginalValues.ContainsKey("Pais")
		            && (ChangeTracker.OriginalValues["Pais"] == Pais))
		        {
		            ChangeTracker.OriginalValues.Remove("Pais");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("Pais", previousValue);
		        }
		        if (Pais != null && !Pais.ChangeTracker.ChangeTrackingEnabled)
		        {
		            Pais.StartTracking();
		        }
		    }
		}
		private void FixupTarjetaCredito(TarjetaCredito previousValue)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		
		    if (previousValue != null && previousValue.IdentificacionesTarjetaBanco.Contains(this))
		    {
		        previousValue.IdentificacionesTarjetaBanco.Remove(this);
		    }
		
		    if (TarjetaCredito != null)
		    {
		        if (!TarjetaCredito.IdentificacionesTarjetaBanco.Contains(this))
		        {
		            TarjetaCredito.IdentificacionesTarjetaBanco.Add(this);
		        }
		
		        // The key comes from IDTarjetaCredito and is stored in IDTarjeta, matching the
		        // check in the IDTarjeta setter.
		        IDTarjeta = TarjetaCredito.IDTarjetaCredito;
		    }
		    if (ChangeTracker.ChangeTrackingEnabled) {
		        if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito")
		            && (ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito))
		        {
		            ChangeTracker.OriginalValues.Remove("TarjetaCredito");
		        }
		        else
		        {
		            ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
		        }
		        if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled)
		        {
		            TarjetaCredito.StartTracking();
		        }
		    }
		}
		#region ISTIdentifiableEntity Members
		#endregion
	
	    /// <summary>
	    /// Same rule as HojaRuta: a positive ID is the hash, anything else uses the base hash.
	    /// </summary>
	    public override int GetHashCode()
	    {
	        if (this.ID > 0)
	            return (int) this.ID;
	        return base.GetHashCode();
	    }
	
		#region ISTSelfValidatingEntity Members
		public void Validate()
		{
		    // The trim goes through the setter, so a BIN that changes on trimming is recorded as
		    // an edit and marks the object Modified.
		    BINTarjeta = BINTarjeta.TrimOrEmpty();
		    if (BINTarjeta.IsNullOrWhiteSpace()) throw new InvalidPropertyValueException(this, "BINTarjeta");
		    // A reference passes with either a nonzero key or a loaded object: IDBanco 7 with
		    // Banco null passes, while IDBanco 0 with Banco null throws naming Banco.
		    if (IDBanco == 0 && Banco == null) throw new InvalidPropertyValueException(this, "Banco");
		    if (IDPais == 0 && Pais == null) throw new InvalidPropertyValueException(this, "Pais");
		    if (IDTarjeta == 0 && TarjetaCredito == null) throw new InvalidPropertyValueException(this, "TarjetaCredito");
		}
		#endregion
		#region ISTUniqueKeyEntity Members
		/// <summary>
		/// Returns a new list on each call, so callers may alter it without affecting later calls.
		/// </summary>
		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
		    var list = new List<UniqueConstraint>();
		    // BINTarjeta on its own must be unique among these entities.
		    list.Add(new UniqueConstraint<IdentificacionTarjetaBanco>(null, x => x.BINTarjeta));
		    // Banco, Pais and TarjetaCredito together form a second unique combination, checked as
		    // a unit rather than one by one.
		    list.Add(new UniqueConstraint<IdentificacionTarjetaBanco>(null, x => x.Banco, x => x.Pais, x => x.TarjetaCredito));
		    return list;
		}
		#endregion
	}
}
