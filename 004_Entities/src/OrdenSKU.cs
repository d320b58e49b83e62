/*
 * Represents one SKU line of an order as a self-tracking entity that can be serialized as a data
 * contract, holding a quantity, six free data fields and audit stamps. Each primitive setter
 * ignores an equal value, records the old value in the lazily created ChangeTracker and calls
 * OnPropertyChanged, which turns an unchanged entity into a Modified one. The Orden and SKUEmpresa
 * setters run a fixup that keeps the parent's collection, the foreign key and the tracker's
 * original values in step. The foreign-key setters in turn drop a navigation that points at a
 * different key. Deserialization callbacks switch this fixup off while the graph is rebuilt and
 * switch tracking on afterwards.
 */
namespace MileLio.Entities
{   
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using MileLio.Commons.Exceptions.Validation;
	using MileLio.Commons.Interfaces;
	using MileLio.Commons.Utils;

	/// <summary>
	/// KnownType lets the serializer resolve the related entity types reached through the
	/// navigation properties, and IsReference keeps shared or cyclic references, such as an order
	/// and its lines, as references instead of copies.
	/// </summary>
	[KnownType(typeof(MileLio.Entities.SKUEmpresa))]
	[KnownType(typeof(MileLio.Entities.Orden))]
	[DataContract(IsReference = true)]
	public class OrdenSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
	{	
		/// <summary>
		/// Read-only alias of IDOrdenSKU; the empty private setter lets the member take part in
		/// serialization while discarding any incoming value.
		/// </summary>
		[DataMember]
		public long ID
		{
			get { return IDOrdenSKU; }
			private set { }
		}
		
		[DataMember]
		public static string StaticIDPropertyName { get { return "IDOrdenSKU"; } }
		
		[DataMember]
		public string IDPropertyName { get { return "IDOrdenSKU"; } private set { } }
		
		[DataMember]
		public static bool StaticHasOnePropertyID { get { return true; } }
		
		[DataMember]
		public bool HasOnePropertyID { get { return true; } private set { } }
		
		#region Entity Functions
		
		/// <summary>
		/// Method to perform and entity validation
		/// </summary>
		public void Validate()
		{
			// Rejects zero and negative quantities, e.g. 0 or -2.5; "[>0]" is passed along as the
			// allowed range.
			if(Cantidad <= 0)
				throw new InvalidPropertyValueException(this, "Cantidad", Cantidad, "[>0]");
			// Requires IDsHelper to resolve an order ID through the Orden navigation; if it yields
			// no value, the line has no order and validation fails.
			if(!IDsHelper.ReferenceNulleableID<OrdenSKU, Orden>(this, x => x.Orden).HasValue)
				throw new InvalidPropertyValueException(this, "Orden");
			if(!IDsHelper.ReferenceNulleableID<OrdenSKU, SKUEmpresa>(this, x => x.SKUEmpresa).HasValue)
				throw new InvalidPropertyValueException(this, "SKUEmpresa");
		}
		
		/// <summary>
		/// Returns null, so no unique-key constraints are declared for this entity.
		/// </summary>
		public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
		{
			return null;
		}
		
		/// <summary>
		/// Implementation to support semantic Equals
		/// </summary>
		public override bool Equals(object o)
		{
			// Equality is delegated to STEntityExtensions.IsEntityEqual; GetHashCode at the end of
			// the class is overridden to pair with it.
			return STEntityExtensions.IsEntityEqual(this, o);
		} 
		
		/// <summary>
		/// Method to simplify cloning the entity
		/// </summary>
		public void CopyTo(OrdenSKU destino)
		{
			// Copies every primitive and audit field, including the key, but not the navigations,
			// RowVersion or the tracker. Each value goes through the destination's setters, so the
			// destination records original values and may become Modified. A differing key throws
			// on a tracked destination that is not Added, and a differing IDOrden or IDSKUEmpresa
			// can detach the destination's loaded navigation.
			if (destino == null) throw new ArgumentNullException ("destino");
			destino.Cantidad = Cantidad;
			destino.Dato1 = Dato1;
			destino.Dato2 = Dato2;
			destino.Dato3 = Dato3;
			destino.Dato4 = Dato4;
			destino.Dato5 = Dato5;
			destino.Dato6 = Dato6;
			destino.FechaCreacion = FechaCreacion;
			destino.FechaModificacion = FechaModificacion;
			destino.IDOrden = IDOrden;
			destino.IDOrdenSKU = IDOrdenSKU;
			destino.IDSKUEmpresa = IDSKUEmpresa;
			destino.UsrCreacion = UsrCreacion;
			destino.UsrModificacion = UsrModificacion;
		}
		#endregion
		
		#region Primitive Properties
	
		
		[DataMember]
		public long IDOrdenSKU
		{
			get { return _iDOrdenSKU; }
			set
			{
				if (_iDOrdenSKU != value)
				{
					// The key may change only while tracking is off or the entity is still Added;
					// unlike the other setters, no original value is recorded for it.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new InvalidOperationException("The property 'IDOrdenSKU' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_iDOrdenSKU = value;
					OnPropertyChanged("IDOrdenSKU");
				}
			}
		}
		private long _iDOrdenSKU;
		
		[DataMember]
		public double Cantidad
		{
			get { return _cantidad; }
			set
			{
				// Skipping equal values keeps a no-op assignment from marking the entity Modified
				// or raising PropertyChanged.
				if (_cantidad != value)
				{
					// The old value is recorded before the overwrite, so the tracker sees the
					// value as it was before this change.
					ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
					_cantidad = value;
					OnPropertyChanged("Cantidad");
				}
			}
		}
		private double _cantidad;
		
		[DataMember]
		public long IDOrden
		{
			get { return _iDOrden; }
			set
			{
				if (_iDOrden != value)
				{
					ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
					// While deserializing, the navigation may not match yet, so it is left alone.
					// Otherwise a loaded Orden with a different key is detached, and that setter's
					// fixup removes this line from the old order's SKUs. Example: Orden has
					// IDOrden 5, and setting IDOrden to 7 sets Orden to null.
					if (!IsDeserializing)
					{
						if (this.Orden != null && this.Orden.IDOrden != value)
						{
							this.Orden = null;
						}
					}
					_iDOrden = value;
					OnPropertyChanged("IDOrden");
				}
			}
		}
		private long _iDOrden;
		
		[DataMember]
		public long IDSKUEmpresa
		{
			get { return _iDSKUEmpresa; }
			set
			{
				if (_iDSKUEmpresa != value)
				{
					ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
					// Same rule as IDOrden: a loaded SKUEmpresa with another key is dropped, so
					// the navigation and the foreign key never disagree.
					if (!IsDeserializing)
					{
						if (this.SKUEmpresa != null && this.SKUEmpresa.IDSKUEmpresa != value)
						{
							this.SKUEmpresa = null;
						}
					}
					_iDSKUEmpresa = value;
					OnPropertyChanged("IDSKUEmpresa");
				}
			}
		}
		private long _iDSKUEmpresa;
		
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
		
        [DataMember]
		public byte[] RowVersion
        {
            get	{ return _rowVersion; }
            set
            {
			    // Arrays are compared by reference here, so assigning a new array with the same
			    // bytes still counts as a change.
			    if (_rowVersion != value)
				{
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion = value;
					OnPropertyChanged("RowVersion");
				}
			}
        }
        private byte[] _rowVersion;
		
		#endregion
		
		#region Navigation Properties
		
		[DataMember]
		public Orden Orden
		{
			get { return _orden; }
			set
			{
				// Reference comparison: assigning the same instance does nothing, which also stops
				// the fixup from looping back into this setter.
				if (!object.ReferenceEquals(this._orden, value))
				{
                    Orden oldValue = null;
                    // With ManualPropertySet on, only the field is replaced: there is no fixup, no
                    // original-value record and no notification, so the collections and the key
                    // stay untouched.
                    if (!ChangeTracker.ManualPropertySet)
						oldValue = _orden;
					_orden = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupOrden(oldValue);
					    OnNavigationPropertyChanged("Orden");
					}
				}
			}
		}
		private Orden _orden;
		
		[DataMember]
		public SKUEmpresa SKUEmpresa
		{
			get { return _sKUEmpresa; }
			set
			{
				// Same pattern as Orden, with FixupSKUEmpresa keeping the SKUEmpresa side in step.
				if (!object.ReferenceEquals(this._sKUEmpresa, value))
				{
                    SKUEmpresa oldValue = null;
                    if (!ChangeTracker.ManualPropertySet)
						oldValue = _sKUEmpresa;
					_sKUEmpresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupSKUEmpresa(oldValue);
					    OnNavigationPropertyChanged("SKUEmpresa");
					}
				}
			}
		}
		private SKUEmpresa _sKUEmpresa;
		
		#endregion
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized]
    	private event PropertyChangedEventHandler _propertyChanged;
    	/// <summary>
    	/// Explicit implementation, so subscribers must go through INotifyPropertyChanged; the
    	/// backing event is marked NonSerialized, so handlers are not carried with the entity.
    	/// </summary>
    	event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
	    {
	        add { _propertyChanged += value; }
	        remove { _propertyChanged -= value; }
	    }
   				
		protected virtual void OnPropertyChanged(string propertyName)
        {
			// Any primitive change moves the entity from any state other than Added or Deleted to
			// Modified; Added and Deleted are kept, so a new or removed entity is not
			// reclassified.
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
		/// Navigation changes only notify; any state change comes from the foreign-key setter that
		/// the fixup calls. Assigning an Orden with the same IDOrden therefore leaves the state as
		/// it is.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
					
		#region ChangeTracking
		
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
			{
				// The tracker is created on first access and hooked to HandleObjectStateChanging,
				// so the first setter that touches ChangeTracker also wires up the deletion
				// clean-up.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
                	_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
            set
			{
				// The old tracker is unhooked before the swap, so a replaced tracker no longer
				// drives this entity's deletion handling.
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
		
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted clears both navigations, and their fixups remove this line from
            // the order's SKUs and from the SKUEmpresa's SKUsOrden.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Matches the ObjectStateChanging signature, so it can be subscribed to a parent's
        /// tracker; when that parent moves to Deleted, this line is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

		protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read, so the foreign-key setters and the fixups skip
            // navigation work on partly built objects.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only once the object is fully populated, so deserialized values are
            // not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
		
        protected virtual void ClearNavigationProperties()
        {
			this.Orden = null;
			this.SKUEmpresa = null;
        }

		#endregion
		
		#region Association Fixup
		
        private void FixupOrden(Orden previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // The line is removed from the previous order first, so it sits in only one order's
            // collection.
            if (previousValue != null && previousValue.SKUs.Contains(this))
            {
                previousValue.SKUs.Remove(this);
            }

            if (Orden != null)
            {
                if (!Orden.SKUs.Contains(this))
                {
                    Orden.SKUs.Add(this);
                }
                // The foreign key follows the navigation, and setting Orden to null leaves IDOrden
                // unchanged. The new Orden carries this key, so the IDOrden setter will not clear
                // Orden again.
                IDOrden = Orden.IDOrden;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the change is undone and the
                // entry removed; otherwise the previous reference is recorded. Example: going from
                // A to B records A, and going from B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Orden")
                    && (ChangeTracker.OriginalValues["Orden"] == Orden))
                {
                    ChangeTracker.OriginalValues.Remove("Orden");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                }
                // An order that joins a tracked line is made tracked as well.
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled)
                {
                    Orden.StartTracking();
                }
            }
        }
        
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            // Mirrors FixupOrden for the SKUEmpresa side, using its SKUsOrden collection and the
            // IDSKUEmpresa key.
            if (previousValue != null && previousValue.SKUsOrden.Contains(this))
            {
                previousValue.SKUsOrden.Remove(this);
            }

            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.SKUsOrden.Contains(this))
                {
                    SKUEmpresa.SKUsOrden.Add(this);
                }
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa")
                    && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
                {
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                }
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    SKUEmpresa.StartTracking();
                }
            }
        }
		
		/// <summary>
		/// A saved entity hashes by key: ID 42 gives 42, and the int cast keeps only the low 32
		/// bits of larger keys. An unsaved entity with ID 0 or less falls back to the
		/// reference-based default hash.
		/// </summary>
		public override int GetHashCode()
		{
			if(ID > 0)
				return (int)ID;
			
			return base.GetHashCode();
		}
		#endregion

	}
}
