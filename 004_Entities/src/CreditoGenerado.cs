/*
 * Holds one CreditoGenerado row for a ClienteRetail, with CreditoActual and CreditoOriginal
 * amounts, Descripcion, Fecha, Vencimiento, the Usado and Borrado flags, creation and modification
 * columns and Dato fields, as a data contract that tracks its own changes. Scalar setters record
 * the old value in ChangeTracker and call OnPropertyChanged, which marks the entity Modified
 * unless it is Added or Deleted. The client link is held twice, as IDClienteRetail and as the
 * ClienteRetail object. FixupClienteRetail keeps both of these and the client's CreditosGenerados
 * collection in step. Deserialization sets IsDeserializing so that fixup and the link check in
 * IDClienteRetail are skipped while the serializer rebuilds the graph.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// KnownType lets the serializer accept a ClienteRetail reached through the ClienteRetail
    /// member. IsReference keeps a client shared by several credits as one object.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(ClienteRetail))]
    public class CreditoGenerado : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Key backing field shared by ID and IDCreditoGenerado.
        /// </summary>
        private long _iDCreditoGenerado;
    
        /// <summary>
        /// The private setter writes the field directly, skipping the key check and change
        /// notification of IDCreditoGenerado.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDCreditoGenerado; }
            private set { _iDCreditoGenerado = value; }
        }
    
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDCreditoGenerado"; } }
    
        [DataMember]
        public string IDPropertyName { get { return "IDCreditoGenerado"; } private set { } }

        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
    
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }
    
    	/// <summary>
    	/// A key change is refused once tracking is on and the entity is not Added, so a loaded
    	/// credit keeps its key. No original value is recorded for the key.
    	/// </summary>
    	[DataMember]
    	public long IDCreditoGenerado
    	{
    	    get
    	    {
    	        return _iDCreditoGenerado;
    	    }
    	    set
    	    {
    	        if (_iDCreditoGenerado != value)
    	        {
    	            if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
    	            {
    	                throw new InvalidOperationException("The property 'IDCreditoGenerado' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
    	            }
    	                _iDCreditoGenerado = value;
    	            OnPropertyChanged("IDCreditoGenerado");
    	        }
    	    }
    	}

        /// <summary>
        /// Nullable amounts: the lifted comparison treats null and 0 as different, so clearing a
        /// zero amount is recorded as a change.
        /// </summary>
        private decimal? _creditoActual;
    
    	[DataMember]
    	public decimal? CreditoActual
    	{
    	    get
    	    {
    	        return _creditoActual;
    	    }
    	    set
    	    {
    	        if (_creditoActual != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("CreditoActual", _creditoActual);
    	                _creditoActual = value;
    	            OnPropertyChanged("CreditoActual");
    	        }
    	    }
    	}

        private decimal? _creditoOriginal;
    
    	[DataMember]
    	public decimal? CreditoOriginal
    	{
    	    get
    	    {
    	        return _creditoOriginal;
    	    }
    	    set
    	    {
    	        if (_creditoOriginal != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("CreditoOriginal", _creditoOriginal);
    	                _creditoOriginal = value;
    	            OnPropertyChanged("CreditoOriginal");
    	        }
    	    }
    	}

        private String _descripcion;
    
    	[DataMember]
    	public String Descripcion
    	{
    	    get
    	    {
    	        return _descripcion;
    	    }
    	    set
    	    {
    	        if (_descripcion != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
    	                _descripcion = value;
    	            OnPropertyChanged("Descripcion");
    	        }
    	    }
    	}

        private DateTime? _fecha;
    
    	[DataMember]
    	public DateTime? Fecha
    	{
    	    get
    	    {
    	        return _fecha;
    	    }
    	    set
    	    {
    	        if (_fecha != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Fecha", _fecha);
    	                _fecha = value;
    	            OnPropertyChanged("Fecha");
    	        }
    	    }
    	}

        private bool _usado;
    
    	[DataMember]
    	public bool Usado
    	{
    	    get
    	    {
    	        return _usado;
    	    }
    	    set
    	    {
    	        if (_usado != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Usado", _usado);
    	                _usado = value;
    	            OnPropertyChanged("Usado");
    	        }
    	    }
    	}

        private DateTime _vencimiento;
    
    	[DataMember]
    	public DateTime Vencimiento
    	{
    	    get
    	    {
    	        return _vencimiento;
    	    }
    	    set
    	    {
    	        if (_vencimiento != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Vencimiento", _vencimiento);
    	                _vencimiento = value;
    	            OnPropertyChanged("Vencimiento");
    	        }
    	    }
    	}

        /// <summary>
        /// Foreign key to the client. It must agree with ClienteRetail.IDCliente whenever a client
        /// object is attached.
        /// </summary>
        private long _iDClienteRetail;
    
    	[DataMember]
    	public long IDClienteRetail
    	{
    	    get
    	    {
    	        return _iDClienteRetail;
    	    }
    	    set
    	    {
    	        if (_iDClienteRetail != value)
    	        {
    	            // The old key is recorded before the client check, so it is kept even when the
    	            // check below detaches the client.
    	            ChangeTracker.RecordOriginalValue("IDClienteRetail", _iDClienteRetail);
    	            // Outside deserialization, a linked client that does not match the new key is
    	            // detached. Example: ClienteRetail.IDCliente is 10 and the key is set to 12;
    	            // ClienteRetail becomes null, FixupClienteRetail removes this credit from
    	            // client 10's CreditosGenerados, then the field takes 12. During
    	            // deserialization the pair is left as the serializer restores it.
    	            if (!IsDeserializing)
    	            {
    	                if (ClienteRetail != null && ClienteRetail.IDCliente != value)
    	                {
    	                    ClienteRetail = null;
    	                }
    	            }
    	                _iDClienteRetail = value;
    	            OnPropertyChanged("IDClienteRetail");
    	        }
    	    }
    	}

        private long _usrCreacion;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
    	                _usrCreacion = value;
    	            OnPropertyChanged("UsrCreacion");
    	        }
    	    }
    	}

        private DateTime _fechaCreacion;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
    	                _fechaCreacion = value;
    	            OnPropertyChanged("FechaCreacion");
    	        }
    	    }
    	}

        private long? _usrModificacion;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
    	                _usrModificacion = value;
    	            OnPropertyChanged("UsrModificacion");
    	        }
    	    }
    	}

        private DateTime? _fechaModificacion;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
    	                _fechaModificacion = value;
    	            OnPropertyChanged("FechaModificacion");
    	        }
    	    }
    	}

        private double? _dato1;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato1", _dato1);
    	                _dato1 = value;
    	            OnPropertyChanged("Dato1");
    	        }
    	    }
    	}

        private double? _dato2;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato2", _dato2);
    	                _dato2 = value;
    	            OnPropertyChanged("Dato2");
    	        }
    	    }
    	}

        private double? _dato3;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato3", _dato3);
    	                _dato3 = value;
    	            OnPropertyChanged("Dato3");
    	        }
    	    }
    	}

        private string _dato4;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato4", _dato4);
    	                _dato4 = value;
    	            OnPropertyChanged("Dato4");
    	        }
    	    }
    	}

        private string _dato5;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato5", _dato5);
    	                _dato5 = value;
    	            OnPropertyChanged("Dato5");
    	        }
    	    }
    	}

        private string _dato6;
    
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
    	        {
    	            ChangeTracker.RecordOriginalValue("Dato6", _dato6);
    	                _dato6 = value;
    	            OnPropertyChanged("Dato6");
    	        }
    	    }
    	}

        private byte[] _rowVersion;
    
    	[DataMember]
    	public byte[] RowVersion
    	{
    	    get
    	    {
    	        return _rowVersion;
    	    }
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

        /// <summary>
        /// A flag column like any other: setting it records and notifies but does not call
        /// MarkAsDeleted or change the link to the client.
        /// </summary>
        private bool _borrado;
    
    	[DataMember]
    	public bool Borrado
    	{
    	    get
    	    {
    	        return _borrado;
    	    }
    	    set
    	    {
    	        if (_borrado != value)
    	        {
    	            ChangeTracker.RecordOriginalValue("Borrado", _borrado);
    	                _borrado = value;
    	            OnPropertyChanged("Borrado");
    	        }
    	    }
    	}
    
    
        /// <summary>
        /// Navigation backing field. When it is set, FixupClienteRetail puts this credit into that
        /// client's CreditosGenerados.
        /// </summary>
        private ClienteRetail _clienteRetail;
    
    	[DataMember]
    	public ClienteRetail ClienteRetail
    	{
    	    get
    	    {
    	        return _clienteRetail;
    	    }
    	    set
    	    {
    	        // Identity comparison: another instance carrying the same IDCliente still counts
    	        // as a change and goes through fixup.
    	        if (!ReferenceEquals(_clienteRetail, value))
    	        {
    				ClienteRetail previousValue = null;
    				// When ChangeTracker.ManualPropertySet is true, only the field is swapped,
    				// with no fixup, key sync, original value or notification.
    				if (!ChangeTracker.ManualPropertySet)
    		            previousValue = _clienteRetail;
    			    // The field is assigned before fixup because FixupClienteRetail reads
    			    // ClienteRetail as the new client. It also sets IDClienteRetail, whose setter
    			    // keeps the link only when ClienteRetail.IDCliente matches.
    			    _clienteRetail = value;
    				if (!ChangeTracker.ManualPropertySet)
    	            {
    	                FixupClienteRetail(previousValue);
    	                // Only PropertyChanged is raised here. The state turns Modified through
    	                // the IDClienteRetail set in fixup, for example when linking client 12 to
    	                // a credit holding 10. Setting null leaves the key as it is.
    	                OnNavigationPropertyChanged("ClienteRetail");
    	            }
    	        }
    	    }
    	}


        /// <summary>
        /// Same state rule as for any scalar edit: Added and Deleted stay, other states become
        /// Modified, then listeners are raised.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Leaves the tracker state untouched, so ClienteRetail changes reach the state only
        /// through IDClienteRetail.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Created on first read and wired to HandleObjectStateChanging. Replacing it moves that
        /// subscription to the new tracker.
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
            set
            {
                if (_changeTracker != null)
                {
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
        /// A move to Deleted detaches the client through ClearNavigationProperties, which takes
        /// this credit out of that client's CreditosGenerados.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// When the state change it receives goes to Deleted, this credit calls MarkAsDeleted on
        /// itself as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; IDClienteRetail and
        /// FixupClienteRetail read it to skip link handling.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on once every member is restored, so edits made after
        /// deserialization are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Setting null runs the full ClienteRetail setter, so FixupClienteRetail removes this
        /// credit from the old client's collection. IDClienteRetail keeps its value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ClienteRetail = null;
        }

        /// <summary>
        /// Brings the reverse side and the key in line with the current ClienteRetail. It removes
        /// this credit from the previous client's collection, adds it to the new one, copies
        /// IDCliente into IDClienteRetail and records the previous client as an original value.
        /// </summary>
        private void FixupClienteRetail(ClienteRetail previousValue)
        {
            // During deserialization both ends of the link come from the stream, so nothing is
            // adjusted here.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep CreditosGenerados free of repeats and avoid removing a
            // credit that is not there.
            if (previousValue != null && previousValue.CreditosGenerados.Contains(this))
            {
                previousValue.CreditosGenerados.Remove(this);
            }
    
            if (ClienteRetail != null)
            {
                if (!ClienteRetail.CreditosGenerados.Contains(this))
                {
                    ClienteRetail.CreditosGenerados.Add(this);
                }
                // Example: attaching a client whose IDCliente is 10 sets IDClienteRetail to 10.
                // That setter sees a matching client and keeps the link.
                IDClienteRetail = ClienteRetail.IDCliente;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original drops the entry instead of recording again:
                // moving from client A to B records A, and moving back to A removes the
                // ClienteRetail entry. The == here compares references.
                if (ChangeTracker.OriginalValues.ContainsKey("ClienteRetail") && (ChangeTracker.OriginalValues["ClienteRetail"] == ClienteRetail))
                {
                    ChangeTracker.OriginalValues.Remove("ClienteRetail");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ClienteRetail", previousValue);
                }
                // A newly linked client whose tracker reports tracking disabled gets StartTracking
                // called on it.
                if (ClienteRetail != null && !ClienteRetail.ChangeTracker.ChangeTrackingEnabled)
                {
                    ClienteRetail.StartTracking();
                }
            }
        }

        /// <summary>
        /// Saved credits hash by key; for example, ID 7 gives 7. An ID of 0 or less uses the
        /// reference-based hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)this.ID;
            else
                return base.GetHashCode();
        }
    }
}
