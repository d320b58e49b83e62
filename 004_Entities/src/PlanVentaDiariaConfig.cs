/*
 * Keyed by Orden, this entity links each order to a CategoriaProducto and keeps the
 * IDCategoriaProducto key and the Categoria_Producto reference in step. Setting the reference runs
 * FixupCategoria_Producto, which moves this entity between the categories'
 * PLAN_VENTA_DIARIA_CONFIG collections, copies the category ID into the key field and hands the
 * old reference to the tracker. Setting a different ID drops a reference that no longer matches.
 * Both paths pause while IsDeserializing is true, so members may arrive in any order, and a move
 * to Deleted clears the reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [KnownType(typeof(CategoriaProducto))]
    [DataContract(IsReference = true)]
    public partial class PlanVentaDiariaConfig : IObjectWithChangeTracker, INotifyPropertyChanged, ISTEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID widens the int Orden key to long; the empty private setter discards deserialized
        /// values.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _orden; }
            private set { }
        }

        [DataMember]
        public static string StaticIDPropertyName { get { return "Orden"; } }
        [DataMember]
        public string IDPropertyName { get { return "Orden"; } private set { } }
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        /// <summary>
        /// Orden is the key: once tracking is on, only an Added entity may change it; otherwise the
        /// setter throws.
        /// </summary>
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set
            {
                if (_orden != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Orden' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }
        private int _orden;

        [DataMember]
        public long IDCategoriaProducto
        {
            get { return _iDCategoriaProducto; }
            set
            {
                if (_iDCategoriaProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoriaProducto", _iDCategoriaProducto);
                    // Outside deserialization, a category reference with a different ID is
                    // dropped, so the key and reference never disagree; for example, with category
                    // 5 attached, assigning 8 sets Categoria_Producto to null and then stores 8.
                    if (!IsDeserializing)
                    {
                        if (Categoria_Producto != null && Categoria_Producto.ID != value)
                        {
                            Categoria_Producto = null;
                        }
                    }
                    _iDCategoriaProducto = value;
                    OnPropertyChanged("IDCategoriaProducto");
                }
            }
        }
        private long _iDCategoriaProducto;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The setter compares by reference, so an equal but distinct category object still counts
        /// as a change.
        /// </summary>
        [DataMember]
        public CategoriaProducto Categoria_Producto
        {
            get { return _categoria_Producto; }
            set
            {
                if (!ReferenceEquals(_categoria_Producto, value))
                {
                    CategoriaProducto previousValue = null;
                    // Under ManualPropertySet, previousValue stays null and neither the fixup nor
                    // the notification runs; only the field changes.
                    if (!ChangeTracker.ManualPropertySet) previousValue = _categoria_Producto;
                    _categoria_Producto = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCategoria_Producto(previousValue);
                        OnNavigationPropertyChanged("Categoria_Producto");
                    }
                }
            }
        }
        private CategoriaProducto _categoria_Producto;

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified before listeners are told.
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
        /// Raised for Categoria_Producto; it notifies without touching the tracked state, which
        /// changes through the key setter instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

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
                // The previous tracker is unhooked before the new one is hooked, so only the
                // current tracker reaches HandleObjectStateChanging.
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Setting Categoria_Producto to null runs the fixup, which removes this entity
                // from the category's collection and leaves IDCategoriaProducto as it was.
                ClearNavigationProperties();
            }
        }

        // This event handler will process notifications that occur when the principal end is deleted.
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
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Categoria_Producto = null;
        }

        private void FixupCategoria_Producto(CategoriaProducto previousValue)
        {
            // While deserializing, collections and keys are left as the serializer builds them.
            if (IsDeserializing)
            {
                return;
            }

            // Removes this entity from the old category's collection, so it is listed under one
            // category only.
            if (previousValue != null && previousValue.PLAN_VENTA_DIARIA_CONFIG.Contains(this))
            {
                previousValue.PLAN_VENTA_DIARIA_CONFIG.Remove(this);
            }

            // A null reference leaves IDCategoriaProducto unchanged, since that key cannot hold
            // null.
            if (Categoria_Producto != null)
            {
                if (!Categoria_Producto.PLAN_VENTA_DIARIA_CONFIG.Contains(this))
                {
                    Categoria_Producto.PLAN_VENTA_DIARIA_CONFIG.Add(this);
                }
                // Copies the category ID into the key; the key setter then sees a matching
                // reference and keeps it, so there is no loop. Example: key 3 with a new category
                // of ID 7 gives key 7.
                if (IDCategoriaProducto != Categoria_Producto.ID)
                {
                    IDCategoriaProducto = Categoria_Producto.ID;
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original reference is the one now assigned, the change is undone
                // and the entry is removed; otherwise previousValue is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Categoria_Producto")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Categoria_Producto"], Categoria_Producto))
                {
                    ChangeTracker.OriginalValues.Remove("Categoria_Producto");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Categoria_Producto", previousValue);
                }
                // A newly attached category that is not yet tracked starts tracking as well.
                if (Categoria_Producto != null && !Categoria_Producto.ChangeTracker.ChangeTrackingEnabled)
                {
                    Categoria_Producto.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// The hash is Orden when positive; an Orden of 0 or less uses the object hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0) return (int)ID;
            return base.GetHashCode();
        }

        public void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list; no unique constraints are declared.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}
