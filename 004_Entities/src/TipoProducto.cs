/*
 * Defines a product-type entity with a key, Nombre and Codigo, creation and modification fields,
 * six Dato values, a row version, a Borrado flag and two child collections of Producto and
 * UnidadGestion objects. Each scalar setter records the previous value in the entity's
 * ObjectChangeTracker and then calls OnPropertyChanged, which moves the tracker to Modified unless
 * the entity is Added or Deleted. Changes to either collection go through fixup handlers that keep
 * each child's back reference pointing at this object and record the addition or removal in the
 * same tracker. Deserialization suspends fixup and switches tracking on once the graph is
 * complete, and moving to Deleted empties both collections.
 */
namespace MileLio.Entities {
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Linq.Expressions;
	using System.Data.Objects.DataClasses;
	using System.Xml.Serialization;
	using System.Collections.Specialized;
	using MileLio.Commons.Utils;
	/// <summary>
	/// IsReference = true makes the data contract serializer write each object once and refer back
	/// to it, so the cycle formed by a child pointing back to this type through its navigation
	/// property can be serialized.
	/// </summary>
	[KnownType(typeof (Producto))]
	[KnownType(typeof (UnidadGestion))]
	[DataContract(IsReference = true)]
	public class TipoProducto: IObjectWithChangeTracker, INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity, MileLio.Commons.Interfaces.ISTEntity {
		/// <summary>
		/// Backs both ID and IDTipoProducto, so the two always read the same key.
		/// </summary>
		private long _iDTipoProducto;
		private string _nombre;
		private string _codigo;
		private long _usrCreacion;
		private System.DateTime _fechaCreacion;
		private Nullable < long > _usrModificacion;
		private Nullable < System.DateTime > _fechaModificacion;
		private Nullable < double > _dato1;
		private Nullable < double > _dato2;
		private Nullable < double > _dato3;
		private string _dato4;
		private string _dato5;
		private string _dato6;
		private byte[] _rowVersion;
		private bool _borrado;
		private TrackableCollection < Producto > _productos;
		private TrackableCollection < UnidadGestion > _unidadesGestionTipoDefecto;
		/// <summary>
		/// Read-only mirror of the key: the empty private setter discards any value written to it,
		/// including one written during deserialization, so only IDTipoProducto can change the key.
		/// </summary>
		[DataMember]
		public long ID {
			get { return _iDTipoProducto; }
			private set { }
			}
		[DataMember]
		public static string StaticIDPropertyName {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Int64.ToString", Justification = "This code will never be localized.")]
			get { return "IDTipoProducto";}
			}
		/// <summary>
		/// Returns the same name as StaticIDPropertyName; the empty setter ignores assignments, so
		/// the value cannot be altered from outside.
		/// </summary>
		[DataMember]
		public string IDPropertyName {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Int64.ToString", Justification = "This code will never be localized.")]
			get { return "IDTipoProducto";}
			private set { }
			}
		[DataMember]
		public static bool StaticHasOnePropertyID {
			get { return true; }
			}
		[DataMember]
		public bool HasOnePropertyID {
			get { return true; }
			private set { }
			}
		/// <summary>
		/// Unlike the other setters, this one does not record an original value; it throws if
		/// tracking is on and the entity is in any state but Added, for example Unchanged after
		/// loading.
		/// </summary>
		[DataMember]
		public long IDTipoProducto {
			get { return _iDTipoProducto; }
			set {
				if(_iDTipoProducto != value) {
					if(ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added) {
						throw new InvalidOperationException("The property 'IDTipoProducto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
						}
					_iDTipoProducto = value; 
					OnPropertyChanged("IDTipoProducto"); 
					}
				}
			}
		/// <summary>
		/// Same pattern as every scalar setter below: nothing happens when the value is unchanged;
		/// otherwise the old value is recorded before it is overwritten, and then OnPropertyChanged
		/// updates the state and notifies listeners.
		/// </summary>
		[DataMember]
		public string Nombre {
			get { return _nombre; }
			set {
				if(_nombre != value) {
					ChangeTracker.RecordOriginalValue("Nombre", _nombre);
					_nombre = value; 
					OnPropertyChanged("Nombre"); 
					}
				}
			}
		[DataMember]
		public string Codigo {
			get { return _codigo; }
			set {
				if(_codigo != value) {
					ChangeTracker.RecordOriginalValue("Codigo", _codigo);
					_codigo = value; 
					OnPropertyChanged("Codigo"); 
					}
				}
			}
		[DataMember]
		public long UsrCreacion {
			get { return _usrCreacion; }
			set {
				if(_usrCreacion != value) {
					ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
					_usrCreacion = value; 
					OnPropertyChanged("UsrCreacion"); 
					}
				}
			}
		[DataMember]
		public System.DateTime FechaCreacion {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "These empty properties are needed for the serializer.")]
			get { return _fechaCreacion; }
			set {
				if(_fechaCreacion != value) {
					ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
					_fechaCreacion = value; 
					OnPropertyChanged("FechaCreacion"); 
					}
				}
			}
		[DataMember]
		public Nullable < long > UsrModificacion {
			get { return _usrModificacion; }
			set {
				if(_usrModificacion != value) {
					ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
					_usrModificacion = value; 
					OnPropertyChanged("UsrModificacion"); 
					}
				}
			}
		[DataMember]
		public Nullable < System.DateTime > FechaModificacion {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "These empty properties are needed for the serializer.")]
			get { return _fechaModificacion; }
			set {
				if(_fechaModificacion != value) {
					ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
					_fechaModificacion = value; 
					OnPropertyChanged("FechaModificacion"); 
					}
				}
			}
		[DataMember]
		public Nullable < double > Dato1 {
			get { return _dato1; }
			set {
				if(_dato1 != value) {
					ChangeTracker.RecordOriginalValue("Dato1", _dato1);
					_dato1 = value; 
					OnPropertyChanged("Dato1"); 
					}
				}
			}
		[DataMember]
		public Nullable < double > Dato2 {
			get { return _dato2; }
			set {
				if(_dato2 != value) {
					ChangeTracker.RecordOriginalValue("Dato2", _dato2);
					_dato2 = value; 
					OnPropertyChanged("Dato2"); 
					}
				}
			}
		[DataMember]
		public Nullable < double > Dato3 {
			get { return _dato3; }
			set {
				if(_dato3 != value) {
					ChangeTracker.RecordOriginalValue("Dato3", _dato3);
					_dato3 = value; 
					OnPropertyChanged("Dato3"); 
					}
				}
			}
		[DataMember]
		public string Dato4 {
			get { return _dato4; }
			set {
				if(_dato4 != value) {
					ChangeTracker.RecordOriginalValue("Dato4", _dato4);
					_dato4 = value; 
					OnPropertyChanged("Dato4"); 
					}
				}
			}
		[DataMember]
		public string Dato5 {
			get { return _dato5; }
			set {
				if(_dato5 != value) {
					ChangeTracker.RecordOriginalValue("Dato5", _dato5);
					_dato5 = value; 
					OnPropertyChanged("Dato5"); 
					}
				}
			}
		[DataMember]
		public string Dato6 {
			get { return _dato6; }
			set {
				if(_dato6 != value) {
					ChangeTracker.RecordOriginalValue("Dato6", _dato6);
					_dato6 = value; 
					OnPropertyChanged("Dato6"); 
					}
				}
			}
		/// <summary>
		/// The != check compares array references, so assigning a new array with identical bytes
		/// still counts as a change, records the old array and marks the entity Modified.
		/// </summary>
		[DataMember]
		public byte[] RowVersion {
			get { return _rowVersion; }
			set {
				if(_rowVersion != value) {
					ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
					_rowVersion = value; 
					OnPropertyChanged("RowVersion"); 
					}
				}
			}
		[DataMember]
		public bool Borrado {
			get { return _borrado; }
			set {
				if(_borrado != value) {
					ChangeTracker.RecordOriginalValue("Borrado", _borrado);
					_borrado = value; 
					OnPropertyChanged("Borrado"); 
					}
				}
			}
		/// <summary>
		/// The getter creates an empty collection on first access and hooks FixupProductos, so
		/// reading the property never returns null and adds to it are always fixed up.
		/// </summary>
		[DataMember]
		public TrackableCollection < Producto > Productos {
			get {
				if(_productos == null) {
					_productos = new TrackableCollection < Producto >(); 
					_productos.CollectionChanged += FixupProductos;
					}
				return _productos;
				}
			// Replacing the whole collection is allowed only while tracking is off or the tracker
			// is in a manual property set; the handler moves from the old collection to the new
			// one so only the current collection drives fixup, and no Modified state is set.
			set {
				if(!ReferenceEquals(_productos, value)) {
					if(ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet) {
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
						}
					if(_productos != null) {
						_productos.CollectionChanged -= FixupProductos; 
					}
					_productos = value; 
					if(_productos != null) {
						_productos.CollectionChanged += FixupProductos; 
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
					}
				}
			}
		/// <summary>
		/// Follows the same lazy creation and replacement rules as Productos, with
		/// FixupUnidadesGestionTipoDefecto as the handler.
		/// </summary>
		[DataMember]
		public TrackableCollection < UnidadGestion > UnidadesGestionTipoDefecto {
			get {
				if(_unidadesGestionTipoDefecto == null) {
					_unidadesGestionTipoDefecto = new TrackableCollection < UnidadGestion >(); 
					_unidadesGestionTipoDefecto.CollectionChanged += FixupUnidadesGestionTipoDefecto;
					}
				return _unidadesGestionTipoDefecto;
				}
			set {
				if(!ReferenceEquals(_unidadesGestionTipoDefecto, value)) {
					if(ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet) {
						throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
						}
					if(_unidadesGestionTipoDefecto != null) {
						_unidadesGestionTipoDefecto.CollectionChanged -= FixupUnidadesGestionTipoDefecto; 
					}
					_unidadesGestionTipoDefecto = value; 
					if(_unidadesGestionTipoDefecto != null) {
						_unidadesGestionTipoDefecto.CollectionChanged += FixupUnidadesGestionTipoDefecto; 
					}
					if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("UnidadesGestionTipoDefecto");
					}
				}
			}
		#region ChangeTracking
		/// <summary>
		/// Added and Deleted states are kept as they are, so editing a new entity leaves it Added;
		/// an Unchanged or already Modified entity ends up Modified.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			if(ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
				ChangeTracker.State = ObjectState.Modified;
				}
			if(_propertyChanged != null) {
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}
		
		/// <summary>
		/// Raises the notification without touching the tracker state, so replacing a collection
		/// does not by itself mark the entity Modified.
		/// </summary>
		protected virtual void OnNavigationPropertyChanged(string propertyName) {
			if(_propertyChanged != null) {
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}
		
		/// <summary>
		/// The event is exposed only through the interface, so subscribers must cast to
		/// INotifyPropertyChanged.
		/// </summary>
		event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged {
			add {
				_propertyChanged += value;
				}
			remove {
				_propertyChanged -= value;
				}
			}
		private event PropertyChangedEventHandler _propertyChanged;
		
		[DataMember]
		public ObjectChangeTracker ChangeTracker {
			// Created lazily, so every setter can use ChangeTracker without a null check; the new
			// tracker is subscribed to HandleObjectStateChanging.
			get {
				if(_changeTracker == null) {
						_changeTracker = new ObjectChangeTracker(); 
						_changeTracker.ObjectStateChanging += HandleObjectStateChanging; 
					}
				return _changeTracker;
				}
			// Swapping trackers moves the state-change subscription, so only the current tracker
			// can trigger the cleanup on delete; assigning null leaves the getter to create a
			// fresh tracker on next access.
			set {
				if(_changeTracker != null) {
					_changeTracker.ObjectStateChanging -= HandleObjectStateChanging; 
					}
				_changeTracker = value; 
				if(_changeTracker != null) {
					_changeTracker.ObjectStateChanging += HandleObjectStateChanging; 
					}
				}
			}
		
		private ObjectChangeTracker _changeTracker;
		
		/// <summary>
		/// On a move to Deleted, clearing both collections runs the fixup handlers, which detach
		/// each child still pointing here and record the removals.
		/// </summary>
		private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e) {
			if(e.NewState == ObjectState.Deleted) {
				ClearNavigationProperties();
				}
			}
		
		// This entity type is the dependent end in at least one association that performs cascade deletes. 
		// This event handler will process notifications that occur when the principal end is deleted.
		internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e) {
			if(e.NewState == ObjectState.Deleted) {
				(this as IObjectWithChangeTracker).MarkAsDeleted();
				}
			}
		
		/// <summary>
		/// While true, both fixup handlers return at once, so the collections filled by the
		/// serializer do not write back into children or the tracker.
		/// </summary>
		protected bool IsDeserializing { get; private set; }
		
		[OnDeserializing]
		public void OnDeserializingMethod(StreamingContext context) {
			IsDeserializing = true;
			}
		
		[OnDeserialized]
		public void OnDeserializedMethod(StreamingContext context) {
			// Tracking is switched on only after the whole graph has been read; changes made
			// before this point are not recorded.
			IsDeserializing = false;
			ChangeTracker.ChangeTrackingEnabled = true;
			}
		
		/// <summary>
		/// Clearing goes through the getters, so an absent collection is first created empty and
		/// then cleared.
		/// </summary>
		protected virtual void ClearNavigationProperties() {
			Productos.Clear();
			UnidadesGestionTipoDefecto.Clear();
			}

		// This entity implements a parent/child relationship, in which the child points back to the parent with a non-null FK. 
		// Pointing the child to a different parent will be detected as an update for the property, 
		// but we need to convert this into a change in the children collection of the new parent 
		// and a change in the children collection of the old parent.
		private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e) {
			if(IsDeserializing) {
				// no fixup is done while the object graph is being deserialized. 
				// Fixup will happen after the graph is fully deserialized
				return; 
				}
			// Each added child is pointed at this entity, given its own tracking if the parent is
			// tracking, and recorded as an addition under the property name.
			if(e.NewItems != null) {
				foreach(Producto item in e.NewItems) {
					item.TipoProducto = this; 
					if(ChangeTracker.ChangeTrackingEnabled) { 
						if(!item.ChangeTracker.ChangeTrackingEnabled) {
							item.StartTracking(); 
							}
						ChangeTracker.RecordAdditionToCollectionProperties("Productos", item); 
						}
					}
				}
			if(e.OldItems != null) {
				foreach(Producto item in e.OldItems) {
					// The back reference is cleared only if it still points here, so a child that
					// has already been given another TipoProducto keeps its new parent while the
					// removal is still recorded.
					if(ReferenceEquals(item.TipoProducto, this)) {
						item.TipoProducto = null; 
					}
					if(ChangeTracker.ChangeTrackingEnabled) {
						ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item); 
						}
					}
				}
			}
		
		// This entity implements a parent/child relationship, in which the child points back to the parent with a non-null FK. 
		// Pointing the child to a different parent will be detected as an update for the property, 
		// but we need to convert this into a change in the children collection of the new parent 
		// and a change in the children collection of the old parent.
		private void FixupUnidadesGestionTipoDefecto(object sender, NotifyCollectionChangedEventArgs e) {
			if(IsDeserializing) {
				// no fixup is done while the object graph is being deserialized. 
				// Fixup will happen after the graph is fully deserialized
				return; 
				}
			// Same handling as FixupProductos, applied to the TipoProductoDefault reference of
			// each UnidadGestion.
			if(e.NewItems != null) {
				foreach(UnidadGestion item in e.NewItems) {
					item.TipoProductoDefault = this; 
					if(ChangeTracker.ChangeTrackingEnabled) { 
						if(!item.ChangeTracker.ChangeTrackingEnabled) {
							item.StartTracking(); 
							}
						ChangeTracker.RecordAdditionToCollectionProperties("UnidadesGestionTipoDefecto", item); 
						}
					}
				}
			if(e.OldItems != null) {
				foreach(UnidadGestion item in e.OldItems) {
					if(ReferenceEquals(item.TipoProductoDefault, this)) {
						item.TipoProductoDefault = null; 
					}
					if(ChangeTracker.ChangeTrackingEnabled) {
						ChangeTracker.RecordRemovalFromCollectionProperties("UnidadesGestionTipoDefecto", item); 
						}
					}
				}
			}
		#endregion // ChangeTracking
		/// <summary>
		/// A positive ID is cast to int, which wraps values above int.MaxValue (an ID of 4294967297
		/// gives 1); an ID of zero or less, as on an unsaved entity, falls back to the
		/// reference-based hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (ID > 0)
				return (int)ID;
			return base.GetHashCode();
		}

		/// <summary>
		/// Nombre and Codigo are first written back through their setters, so if the result differs
		/// the original is recorded and the entity is marked Modified even when validation then
		/// fails; Nombre is checked before Codigo, so an entity with both empty reports Nombre.
		/// </summary>
		public void Validate()
		{
            Nombre = Nombre.TrimOrEmpty();
            Codigo = Codigo.TrimOrEmpty();

			if (string.IsNullOrEmpty(Nombre))
				throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");

            if (string.IsNullOrEmpty(Codigo))
				throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Codigo");

		}

		/// <summary>
		/// Codigo "A1" and Nombre "Tornillo" give "A1 - Tornillo"; a null part is concatenated as
		/// an empty string, so both null give " - ".
		/// </summary>
		public override string ToString()
		{
			return Codigo + " - " + Nombre;
		}

		/// <summary>
		/// Codigo and Nombre are returned as two separate single-property constraints, so each must
		/// be unique on its own rather than only as a pair.
		/// </summary>
		public List<Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
		{
			var unique = new List<Commons.Utils.UniqueConstraint>();
			unique.Add(new Commons.Utils.UniqueConstraint<TipoProducto>(null, x => x.Codigo));
			unique.Add(new Commons.Utils.UniqueConstraint<TipoProducto>(null, x => x.Nombre));
			return unique;
		}

		/// <summary>
		/// Equality is delegated to IsEntityEqual; since GetHashCode depends on ID, code that
		/// overrides one of them must keep both consistent.
		/// </summary>
		public override bool Equals(object o)
		{
			return this.IsEntityEqual(o);
		}
	}
}
