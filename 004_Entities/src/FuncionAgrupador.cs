/*
 * Defines a serializable tree node that groups Funcion entities and child nodes of its own type,
 * and keeps each parent link and child collection in step while recording changes for a
 * self-tracking change tracker. Setting a parent reference or adding to or removing from either
 * child collection runs a fixup method that mirrors the edit on the other side of the relationship
 * and records it. The fixups are skipped while DataContract deserialization is under way, and
 * tracking is switched on once it finishes. A separate group of members computes a three-state
 * EnRol selection for the node from the EnRol values of the Funcion items beneath it.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(FuncionAgrupador))]
    [KnownType(typeof(Funcion))]
    public class FuncionAgrupador : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
    
        /// <summary>
        /// Read-only alias of the key that shares its backing field with IDFuncionAgrupador; its
        /// private setter bypasses the key-change guard.
        /// </summary>
        [DataMember]
        public long ID
        {
            get { return _iDFuncionAgrupador; }
            private set { _iDFuncionAgrupador = value; }
        }
        private long _iDFuncionAgrupador;
    
        // ID property metadata
        [DataMember]
        public static string StaticIDPropertyName { get { return "IDFuncionAgrupador"; } }
        /// <summary>
        /// Instance mirror of StaticIDPropertyName; the empty private setter lets it be marked as a
        /// data member without storing anything.
        /// </summary>
        [DataMember]
        public string IDPropertyName { get { return "IDFuncionAgrupador"; } private set { } }
    
        [DataMember]
        public static bool StaticHasOnePropertyID { get { return true; } }
        [DataMember]
        public bool HasOnePropertyID { get { return true; } private set { } }

        [DataMember]
        public long IDFuncionAgrupador
        {
            get { return _iDFuncionAgrupador; }
            set
            {
                // Assigning the current value does nothing, so it neither throws nor raises a
                // notification.
                if (_iDFuncionAgrupador != value)
                {
                    // A new key is accepted only while tracking is off or the entity is still in
                    // the Added state; in any other state the key is treated as fixed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDFuncionAgrupador' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDFuncionAgrupador = value;
                    OnPropertyChanged("IDFuncionAgrupador");
                }
            }
        }
    
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    // Records the previous name with the tracker before overwriting it, so the
                    // tracker can still see the value held before the edit.
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }
        private string _nombre;
    
        [DataMember]
        public Nullable<long> IDFuncionAgrupadorPadre
        {
            get { return _iDFuncionAgrupadorPadre; }
            set
            {
                if (_iDFuncionAgrupadorPadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFuncionAgrupadorPadre", _iDFuncionAgrupadorPadre);
                    // During deserialization the foreign key and the reference arrive separately,
                    // so they are not reconciled here.
                    if (!IsDeserializing)
                    {
                        // A loaded parent whose key differs from the new value is detached. That
                        // detach runs FixupFuncionAgrupadorPadre, which writes null through this
                        // setter before the outer call stores the new value. For example, going
                        // from 5 to 7 passes through null and ends at 7.
                        if (FuncionAgrupadorPadre != null && FuncionAgrupadorPadre.IDFuncionAgrupador != value)
                        {
                            FuncionAgrupadorPadre = null;
                        }
                    }
                    _iDFuncionAgrupadorPadre = value;
                    OnPropertyChanged("IDFuncionAgrupadorPadre");
                }
            }
        }
        private Nullable<long> _iDFuncionAgrupadorPadre;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<Funcion> Funciones
        {
            get
            {
                // Created on first read and subscribed to FixupFunciones, so every later add or
                // remove goes through the fixup.
                if (_funciones == null)
                {
                    _funciones = new TrackableCollection<Funcion>();
                    _funciones.CollectionChanged += FixupFunciones;
                }
                return _funciones;
            }
            set
            {
                if (!ReferenceEquals(_funciones, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off, or
                    // while the tracker's ManualPropertySet flag is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

                    // Moves the fixup handler from the old collection to the new one. Items
                    // already in the new collection are not passed through FixupFunciones.
                    if (_funciones != null)
                    {
                        _funciones.CollectionChanged -= FixupFunciones;
                    }
                    _funciones = value;
                    if (_funciones != null)
                    {
                        _funciones.CollectionChanged += FixupFunciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Funciones");
                }
            }
        }
        private TrackableCollection<Funcion> _funciones;
    
        [DataMember]
        public TrackableCollection<FuncionAgrupador> FuncionesAgrupadoresHijos
        {
            get
            {
                // Created and subscribed on first read, in the same way as Funciones.
                if (_funcionesAgrupadoresHijos == null)
                {
                    _funcionesAgrupadoresHijos = new TrackableCollection<FuncionAgrupador>();
                    _funcionesAgrupadoresHijos.CollectionChanged += FixupFuncionesAgrupadoresHijos;
                }
                return _funcionesAgrupadoresHijos;
            }
            set
            {
                if (!ReferenceEquals(_funcionesAgrupadoresHijos, value))
                {
                    // Same replacement rule as Funciones: rejected while tracking is on unless
                    // ManualPropertySet is raised.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");

                    if (_funcionesAgrupadoresHijos != null)
                    {
                        _funcionesAgrupadoresHijos.CollectionChanged -= FixupFuncionesAgrupadoresHijos;
                    }
                    _funcionesAgrupadoresHijos = value;
                    if (_funcionesAgrupadoresHijos != null)
                    {
                        _funcionesAgrupadoresHijos.CollectionChanged += FixupFuncionesAgrupadoresHijos;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FuncionesAgrupadoresHijos");
                }
            }
        }
        private TrackableCollection<FuncionAgrupador> _funcionesAgrupadoresHijos;
    
        [DataMember]
        public FuncionAgrupador FuncionAgrupadorPadre
        {
            get { return _funcionAgrupadorPadre; }
            set
            {
                if (!ReferenceEquals(_funcionAgrupadorPadre, value))
                {
                    // Under ManualPropertySet only the field is stored; no fixup runs and no
                    // notification is raised.
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _funcionAgrupadorPadre;
                    _funcionAgrupadorPadre = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        // The fixup needs the previous parent to remove this node from that
                        // parent's child collection.
                        FixupFuncionAgrupadorPadre(previousValue);
                        OnNavigationPropertyChanged("FuncionAgrupadorPadre");
                    }
                }
            }
        }
        private FuncionAgrupador _funcionAgrupadorPadre;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change moves an Unchanged or Modified entity to Modified. Added and
            // Deleted states are kept.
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
        /// Only notifies listeners. Unlike OnPropertyChanged, it leaves the tracker state
        /// unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation, so handlers can be attached only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;


        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily, so any property setter can consult the tracker before one has
                // been assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribes from the outgoing tracker so that only the current tracker's state
                // changes reach HandleObjectStateChanging.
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
        /// Handler to enable the change tracker to cascade a change to the 
        /// state of itself to any contained objects when its state changes to Delete. 
        /// We do this to mark the contained objects for Delete when the containing object is deleted.
        /// Without this the childre objects become orphaned in the EF.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Detaches both child collections and the parent link when this node is marked
                // Deleted.
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Marks this entity Deleted when the object raising the event is about to become Deleted;
        /// it is internal so another entity can subscribe it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Raised between the OnDeserializing and OnDeserialized callbacks; every fixup checks it
        /// and returns early.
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
            // A node that arrives by deserialization starts out with tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Clearing goes through the collection-changed fixups, which is how the inverse links
            // on the removed items are reset.
            Funciones.Clear();
            FuncionesAgrupadoresHijos.Clear();
            FuncionAgrupadorPadre = null;
        }

        #endregion
    
        #region Association Fixup
    
        private void FixupFuncionAgrupadorPadre(FuncionAgrupador previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // This method will be called after all properties have been deserialized.
                return;
            }
    
            // Removing this node from the old parent's children triggers that parent's fixup. That
            // fixup leaves this node's parent alone, because it already points somewhere else.
            if (previousValue != null && previousValue.FuncionesAgrupadoresHijos.Contains(this))
            {
                previousValue.FuncionesAgrupadoresHijos.Remove(this);
            }
    
            if (FuncionAgrupadorPadre != null)
            {
                // The Contains check avoids a duplicate entry. Adding triggers the parent's fixup,
                // which assigns this same parent back and so stops at the ReferenceEquals check.
                if (!FuncionAgrupadorPadre.FuncionesAgrupadoresHijos.Contains(this))
                {
                    FuncionAgrupadorPadre.FuncionesAgrupadoresHijos.Add(this);
                }
                // Copies the parent's key so the foreign key matches the reference.
                IDFuncionAgrupadorPadre = FuncionAgrupadorPadre.IDFuncionAgrupador;
            }
            else if (!skipKeys)
            {
                IDFuncionAgrupadorPadre = null;
            }
            
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new parent equals the recorded original, the edit has been undone and the
                // entry is dropped. Otherwise the previous parent is recorded as the original
                // value.
                if (ChangeTracker.OriginalValues.ContainsKey("FuncionAgrupadorPadre")
                    && (ChangeTracker.OriginalValues["FuncionAgrupadorPadre"] 
                        == FuncionAgrupadorPadre))
                {
                    // Restore the original value in _ChangeTracker.OriginalValues
                    ChangeTracker.OriginalValues.Remove("FuncionAgrupadorPadre");
                }
                else
                {
                    // Save the old fk in _ChangeTracker.OriginalValues
                    ChangeTracker.RecordOriginalValue("FuncionAgrupadorPadre", previousValue);
                }
                // A parent attached to a tracked node is made to track as well, so changes on both
                // sides are recorded.
                if (FuncionAgrupadorPadre != null && !FuncionAgrupadorPadre.ChangeTracker.ChangeTrackingEnabled)
                {
                    FuncionAgrupadorPadre.StartTracking();
                }
            }
        }

        private void FixupFunciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called after all properties have been deserialized.
                return;
            }
    
            if (e.NewItems != null)
            {
                // Each added Funcion is pointed at this node. Untracked items start tracking, and
                // the addition is recorded under Funciones.
                foreach (Funcion item in e.NewItems)
                {
                    item.FuncionAgrupador = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Funciones", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Funcion item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so an item
                    // already moved to another node keeps its new owner.
                    if (ReferenceEquals(item.FuncionAgrupador, this))
                    {
                        item.FuncionAgrupador = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Funciones", item);
                    }
                }
            }
        }
    
        private void FixupFuncionesAgrupadoresHijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // This method will be called after all properties have been deserialized.
                return;
            }
    
            if (e.NewItems != null)
            {
                // Same process as FixupFunciones, applied to child nodes. Setting
                // item.FuncionAgrupadorPadre runs that child's own fixup, which finds this node
                // already in the collection and does not add it twice.
                foreach (FuncionAgrupador item in e.NewItems)
                {
                    item.FuncionAgrupadorPadre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FuncionesAgrupadoresHijos", item);
                    }
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (FuncionAgrupador item in e.OldItems)
                {
                    // Clears the child's parent only if it is still this node. That assignment
                    // also resets the child's IDFuncionAgrupadorPadre to null.
                    if (ReferenceEquals(item.FuncionAgrupadorPadre, this))
                    {
                        item.FuncionAgrupadorPadre = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FuncionesAgrupadoresHijos", item);
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Obtiene el valor del HashCode del Objeto
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A positive key is narrowed to int, so ID 42 hashes to 42. A key of zero or less
            // falls back to the default object hash, so the hash of a node changes once it gets a
            // positive key.
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        #region MiniTreeForRol

        /// <summary>
        /// Obtiene la lista de Elementos que representan el árbol de Funciones y Funciones Agrupadores de una
        /// entidad FuncionAgrupador
        /// </summary>
        public IList Hijos
        {
            get
            {
                // Builds a new list on each read, Funcion items first and then child nodes.
                // Editing the returned list does not change the entity.
                List<object> res = new List<object>();
                foreach (Funcion f in this.Funciones)
                    res.Add(f);
                foreach (FuncionAgrupador fa in this.FuncionesAgrupadoresHijos)
                    res.Add(fa);
                return res;
            }
        }

        /// <summary>
        /// Indica si todos los Hijos directos del Nodo en cuestión están seleccionados, deseleccionados o son desconocidos
        /// (Nuevamente debería tratarse de una propiedad auto calculada, pero por optimización se guarda por ser de nivel FuncionAgrupador)
        /// </summary>
        public bool? EnRol { get; set; }

        /// <summary>
        /// Indica que el estado de Selección del nodo (EnRol) ha cambiado, y recalcula los estados en todo su árbol de hijos
        /// </summary>
        public void RaiseEnRol()
        {
            // AllChecked is tested first. A node with no children passes both tests and therefore
            // ends up true.
            if (this.AllChecked())
                this.EnRol = true;
            else
                if (this.AllNotChecked())
                    this.EnRol = false;
                else
                    this.EnRol = null;

            // Goes through OnPropertyChanged, so recalculating the selection also marks an
            // Unchanged entity as Modified.
            OnPropertyChanged("EnRol");
            // Walks the direct children. Each child node is recalculated and then recurses through
            // its own RaiseEnRol, so the whole subtree below is refreshed. Funcion items handle
            // the call themselves.
            foreach (object o in this.Hijos)
            {
                if (o is FuncionAgrupador)
                {
                    if ((o as FuncionAgrupador).AllChecked())
                        (o as FuncionAgrupador).EnRol = true;
                    else if ((o as FuncionAgrupador).AllNotChecked())
                        (o as FuncionAgrupador).EnRol = false;
                    else
                        (o as FuncionAgrupador).EnRol = null;
                    (o as FuncionAgrupador).RaiseEnRol();
                }
                else
                    if (o is Funcion)
                        (o as Funcion).RaiseEnRol();
            }
        }

        /// <summary>
        /// Indica si todos los hijos del nodo están Seleccionados (Marcados en true)
        /// </summary>
        /// <returns></returns>
        public bool AllChecked()
        {
            // Short-circuits on the first failure. A Funcion whose EnRol is null counts as
            // unchecked. Child nodes are judged by recursing into their own children, not by their
            // stored EnRol.
            foreach (object o in Hijos)
            {
                if (o is Funcion)
                    if (!((o as Funcion).EnRol ?? false))
                        return false;
                if (o is FuncionAgrupador)
                    if (!((o as FuncionAgrupador).AllChecked()))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Indica si todos los hijos del nodo están seleccionados (Marcados en falso)
        /// </summary>
        /// <returns></returns>
        public bool AllNotChecked()
        {
            // Mirror of AllChecked: a Funcion whose EnRol is true or null breaks the test. For
            // example, children true and false fail both tests, so RaiseEnRol stores null.
            foreach (object o in Hijos)
            {
                if (o is Funcion)
                    if ((o as Funcion).EnRol ?? true)
                        return false;
                if (o is FuncionAgrupador)
                    if (!((o as FuncionAgrupador).AllNotChecked()))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Descripción del nodo (Nombre de la opción)
        /// </summary>
        public string Descripcion { get { return Nombre; } }

        #endregion
    }
}
