using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Association entity between a SKUEmpresa and a FallaMercaderia. Its key is the pair
    /// (IDSKUEmpresa, IDFallaMercaderia). IsReference = true lets an instance reached from both
    /// parents be serialized once and come back as one shared object.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(SKUEmpresa))]
	[KnownType(typeof(FallaMercaderia))]
		
    public class SKUEmpresaFalla : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity
	{
		
		#region Primitive Properties
	
		[IgnoreDataMember]
		public long ID 
		{ 
			get {
                // The key is composite, so there is no single ID. Generic code must check
                // HasOnePropertyID, which is false here, before reading ID or IDPropertyName.
                throw new ErrorDeProgramacionException("La entidad 'SKUEmpresaFalla' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }
        
		[DataMember]
		public static bool StaticHasOnePropertyID 
		{
            get { return false; }
        }
        
		public bool HasOnePropertyID 
		{
            get { return false; }
        }
        
		public string IDPropertyName
		{
			get
			{
                throw new ErrorDeProgramacionException("La entidad 'SKUEmpresaFalla' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
			}
		}
		
		[DataMember]
		public double Cantidad
		{
			get { return _cantidad; }
			set
			{
				// Doubles are compared with !=. Because NaN never equals itself, assigning NaN
				// always records an original value and raises a change, even when the field
				// already holds NaN.
				if (_cantidad != value)
				{
					ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
					_cantidad = value;
					OnPropertyChanged("Cantidad");
				}
			}
		}
		private double _cantidad;
	
		[DataMember]
		public long IDFallaMercaderia
		{
			get { return _iDFallaMercaderia; }
			set
			{
				if (_iDFallaMercaderia != value)
				{
					// This is a key column. Once the entity is tracked and not Added, any
					// different value throws. Unlike the non-key setters, it records no original
					// value.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						
						throw new InvalidOperationException("The property 'IDFallaMercaderia' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					// During deserialization the navigation may not be attached yet, so it is left
					// alone. Otherwise a loaded FallaMercaderia whose IDFallaSKU disagrees is
					// dropped, so the key and the reference never point at different rows.
					if (!IsDeserializing)
					{
					if (this.FallaMercaderia != null && this.FallaMercaderia.IDFallaSKU != value)
					{
						// Setting the navigation to null runs FixupFallaMercaderia, which also
						// takes this row out of the old parent's FallasSKUsEmpresa.
						this.FallaMercaderia = null;
					}
					}
					_iDFallaMercaderia = value;
					OnPropertyChanged("IDFallaMercaderia");
				}
			}
		}
		private long _iDFallaMercaderia;
		
		[DataMember]
		public long IDSKUEmpresa
		{
			get { return _iDSKUEmpresa; }
			set
			{
				if (_iDSKUEmpresa != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						
						throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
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
		public DateTime FechaCreacion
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
		private DateTime _fechaCreacion;
		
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
			get { return _rowVersion; }
			set
			{
				// Arrays are compared by reference. A new array with the same bytes still records
				// an original value and marks the entity Modified.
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
		public FallaMercaderia FallaMercaderia
		{
			get { return _fallaMercaderia; }
			set
			{
				// The test is by reference. A different instance with the same key still counts as
				// a change and goes through fixup.
				if (!ReferenceEquals(_fallaMercaderia, value))
				{
					// For a tracked entity that is not Added, a new principal is accepted only if
					// its IDFallaSKU already equals IDFallaMercaderia. The fixup then assigns the
					// same value and the key setter does not throw. With ManualPropertySet, both
					// this check and the fixup are skipped.
					if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
					{
						// This the dependent and it is being associated with a different principal so the
						// dependent foreign key property (IDFallaMercaderia) must be modified. Since it is part of the key,
						// it can only be changed if the dependent is being tracked and in the added state. If the dependent is being
						// tracked and in another state, then an exception is thrown. If the dependent is not being tracked then
						// it will be added later after the dependent foreign key property has been manually set.
						if (!(IDFallaMercaderia == value.IDFallaSKU))
							throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
					}
					FallaMercaderia oldValue = !ChangeTracker.ManualPropertySet ? _fallaMercaderia : null;
					_fallaMercaderia = value;
					// Fixup runs before the notification, so listeners see the key and both parent
					// collections already updated. Setting the reference to null does not reset
					// IDFallaMercaderia.
					if (!ChangeTracker.ManualPropertySet)
					{	FixupFallaMercaderia(oldValue);
						OnNavigationPropertyChanged("FallaMercaderia");
					}
				}
			}
		}
		private FallaMercaderia _fallaMercaderia;
		
		[DataMember]
		public SKUEmpresa SKUEmpresa
		{
			get { return _sKUEmpresa; }
			set
			{
				if (!ReferenceEquals(_sKUEmpresa, value))
				{
					// Same rule as for FallaMercaderia: a tracked, non-Added row can only be given
					// a principal with the same IDSKUEmpresa.
					if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
					{
						// This the dependent and it is being associated with a different principal so the
						// dependent foreign key property (IDSKUEmpresa) must be modified. Since it is part of the key,
						// it can only be changed if the dependent is being tracked and in the added state. If the dependent is being
						// tracked and in another state, then an exception is thrown. If the dependent is not being tracked then
						// it will be added later after the dependent foreign key property has been manually set.
						if (!(IDSKUEmpresa == value.IDSKUEmpresa))
							throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
					}
					SKUEmpresa oldValue = !ChangeTracker.ManualPropertySet ? _sKUEmpresa : null;
					_sKUEmpresa = value;
					if (!ChangeTracker.ManualPropertySet)
					{	FixupSKUEmpresa(oldValue);
						OnNavigationPropertyChanged("SKUEmpresa");
					}
				}
			}
		}
		private SKUEmpresa _sKUEmpresa;

		#endregion
		#region ChangeTracking
	
		/// <summary>
		/// This event is raised when a property value has changed.
		/// </summary>
		protected virtual void OnPropertyChanged(String propertyName)
		{
			// If this object is attached to a change tracker and it is not currently applying original and current values to itself
			if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
				ChangeTracker.State = ObjectState.Modified;
			// If anyone is listening to the PropertyChanged event then raise it.
			if (_propertyChanged != null)
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		///<summary>
		/// This event is raised every time a navigation property value has changed.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName)
		{
			// If anyone is listening to the PropertyChanged event then raise it.
			if (_propertyChanged != null)
				_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
		{ add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
		private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
	
		/// <summary>
		/// This class is used as a container for the original values of the entity.
		/// </summary>
		[DataMember]
		public ObjectChangeTracker ChangeTracker 
		{
			get
			{
				// The tracker is created on first use, and every setter reads it. Touching any
				// property therefore creates a tracker and subscribes the delete handler.
				if (_changeTracker == null)
				{
					_changeTracker = new ObjectChangeTracker();
				_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
				}
				return _changeTracker;
			}
			set
			{
				// Unsubscribe from the old tracker before swapping, so a discarded tracker can no
				// longer clear this entity's navigations.
				if (_changeTracker != null)
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
				_changeTracker = value;
				if (_changeTracker != null)
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging;
			}
		}
		private ObjectChangeTracker _changeTracker;
		
		/// <summary>
		/// State change handling
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
		{
			// On delete, both references are cleared, which removes this row from
			// SKUEmpresa.Fallas and FallaMercaderia.FallasSKUsEmpresa.
			if (e.NewState == ObjectState.Deleted)
			{
				ClearNavigationProperties();
			}
		}
		
		/// <summary>
		/// Called by the change tracker when the state is set to deleted.
		/// </summary>
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
		{
			if (e.NewState == ObjectState.Deleted)
			{
            // Runs when a parent is deleted, so the dependent row is marked deleted with it.
            ObjectWithChangeTrackerExtensions.MarkAsDeleted<SKUEmpresaFalla>(this);
			}
		}
			
		#endregion
		#region Association Fixup
		
		/// <summary>
		/// This flag specifies if the object is currently being deserialized.  When
		/// true is indicates that the object was created by the deserializer and that
		/// relationship are not being managed based upon deserialization of the complete
		/// object graph.  This means that each object is deserialized without the
		/// context of the related objects.
		/// </summary>
		protected bool IsDeserializing { get; private set; }
		
		/// <summary>
		/// This method is called just before the deserialization process begins
		/// and it disables certain features like change tracking.  This works in
		/// conjunction with some special sauce in the T4 template that sets up the
		/// syncronizaton of related objects.
		/// </summary>
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context)
		{
			// Configures the behaviour of association fixup routines that are called
			// when reference properties are set.
			IsDeserializing = true;
		}
		
		/// <summary>
		/// This method is called after the object has been completely deserialized
		/// and is the opposite of the OnDeserializingMethod.  It reconfigures the
		/// object and reenables the change tracking.
		/// </summary>
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context)
		{
			// Configures the behaviour of association fixup routines that are called
			// when reference properties are set.
			IsDeserializing = false;
			// Re-enables change tracking.
			ChangeTracker.ChangeTrackingEnabled = true;
		}
	
		/// <summary>
		///  Clears all of the reference properties to remove all relationships and
		///  fixes up the collection properties to removed related entities.
		/// </summary>
		protected virtual void ClearNavigationProperties()
		{
			// Clear all of the reference properties so that they manage their FK's and related collections.
			this.FallaMercaderia = null;
			// Clearing SKUEmpresa also goes through FixupSKUEmpresa, so the key values stay as
			// they were and only the collections change.
			this.SKUEmpresa = null;
		}

		public override int GetHashCode()
		{
			// XOR of the two key parts. For small positive ids a long hashes to its own value, so
			// (5, 3) gives 5 ^ 3 = 6. The swapped pair (3, 5) gives the same 6, and unsaved rows
			// with both keys 0 all hash to 0. The hash changes when the fixup assigns a key.
			return IDSKUEmpresa.GetHashCode() ^ IDFallaMercaderia.GetHashCode();
		}
		
		/// <summary>
		/// This method is called when the FallaMercaderia reference navigation property on this object has been changed.
		/// </summary>
		/// <param name="previousValue">The previous value of the reference</param>
		private void FixupFallaMercaderia(FallaMercaderia previousValue)
		{
			// Do nothing when the object is being deserialized, the fixup will be handled later in the 
			// context of the complete object graph rather than the in context of the a single object.
			if (IsDeserializing)
        	{
        		return;
        	}
			
			// This is the principal end in an association where foreign keys are used and the dependent has not been loaded.
			// Therefore the related objects must be updated now so that the related objects collection is correctly populated.
			if (previousValue != null && previousValue.FallasSKUsEmpresa.Contains(this))
				previousValue.FallasSKUsEmpresa.Remove(this);
							
			if (FallaMercaderia != null)
			{
				if (!FallaMercaderia.FallasSKUsEmpresa.Contains(this))
				{
					FallaMercaderia.FallasSKUsEmpresa.Add(this);
				}
				// The foreign key always follows the principal. For tracked rows the navigation
				// setter has already ensured the value is unchanged, so the key setter does not
				// throw.
				IDFallaMercaderia = FallaMercaderia.IDFallaSKU;
			}
			
			// change tracking for the dependent and related entities to keep the change trackers
			// synchronized when the related entities are loaded
			// Since this the dependent and the values are being sourced from the principal
			// we don't need to set the original values in the original values container.
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the original value is set then we are setting it back to its original value so should remove it
				if (ChangeTracker.OriginalValues.ContainsKey("FallaMercaderia") && (ChangeTracker.OriginalValues["FallaMercaderia"] == FallaMercaderia))
				{
					ChangeTracker.OriginalValues.Remove("FallaMercaderia");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("FallaMercaderia", previousValue);
				}
                // Newly attached principals start tracking too, so their later changes are
                // captured with this row's.
                if (FallaMercaderia != null && !FallaMercaderia.ChangeTracker.ChangeTrackingEnabled)
                    ObjectWithChangeTrackerExtensions.StartTracking(FallaMercaderia);
			}
		}
		/// <summary>
		/// This method is called when the SKUEmpresa reference navigation property on this object has been changed.
		/// </summary>
		/// <param name="previousValue">The previous value of the reference</param>
		private void FixupSKUEmpresa(SKUEmpresa previousValue)
		{
			// Do nothing when the object is being deserialized, the fixup will be handled later in the 
			// context of the complete object graph rather than the in context of the a single object.
			if (IsDeserializing)
        	{
        		return;
        	}
			
			// This is the principal end in an association where foreign keys are used and the dependent has not been loaded.
			// Therefore the related objects must be updated now so that the related objects collection is correctly populated.
			if (previousValue != null && previousValue.Fallas.Contains(this))
				previousValue.Fallas.Remove(this);
							
			if (SKUEmpresa != null)
			{
				if (!SKUEmpresa.Fallas.Contains(this))
				{
					SKUEmpresa.Fallas.Add(this);
				}
				IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
			}
			
			// change tracking for the dependent and related entities to keep the change trackers
			// synchronized when the related entities are loaded
			// Since this the dependent and the values are being sourced from the principal
			// we don't need to set the original values in the original values container.
			if (ChangeTracker.ChangeTrackingEnabled)
			{
				// If the original value is set then we are setting it back to its original value so should remove it
				if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && (ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa))
				{
					ChangeTracker.OriginalValues.Remove("SKUEmpresa");
				}
				else
				{
					ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
				}
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled)
                    ObjectWithChangeTrackerExtensions.StartTracking(SKUEmpresa);
			}
		}

		#endregion

		void ISTEntity.Validate()
		{
			// Each relationship needs either a nonzero foreign key or a navigation. An id of 0
			// counts as unset.
			if (IDFallaMercaderia == default(long) && FallaMercaderia == null) throw new InvalidPropertyValueException(this, "FallaMercaderia");
            if (IDSKUEmpresa == default(long) && SKUEmpresa == null) throw new InvalidPropertyValueException(this, "SKUEmpresa");
		}

        #region Campos auxiliares

        List<UniqueConstraint> ISTEntity.GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must treat null as "no unique
            // constraints".
            return null;
        }
        #endregion

        public override bool Equals(object o)
        {
            SKUEmpresaFalla otro = o as SKUEmpresaFalla;
            if (otro == null)
                return false;
            // Only this instance's keys are checked. If either is 0, equality falls back to
            // reference identity, so two unsaved rows with the same parents are never equal.
            if (this.IDSKUEmpresa == default(long) || this.IDFallaMercaderia == default(long))
                return ReferenceEquals(this, otro);
            return (this.IDSKUEmpresa == otro.IDSKUEmpresa && this.IDFallaMercaderia == otro.IDFallaMercaderia);
        }

        public override string ToString()
        {
            // Produces "Falla - CodigoBarras". A missing part concatenates as empty, so with
            // neither navigation loaded the result is " - ".
            return (this.FallaMercaderia != null ? (object)this.FallaMercaderia.Falla : null) + " - " + (this.SKUEmpresa != null && this.SKUEmpresa.CodigoInterno != null ? (object)this.SKUEmpresa.CodigoInterno.CodigoBarras : null);
        }
    }
}
