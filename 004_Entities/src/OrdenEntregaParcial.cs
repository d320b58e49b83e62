/*
 * Represents one partial delivery of an order as a self-tracking entity that carries its own
 * change state through serialization. Scalar setters ignore unchanged values and pass the old
 * value to the ObjectChangeTracker. They then raise PropertyChanged, which also moves an Unchanged
 * entity to Modified. The Fixup methods keep the Orden, Proveedor and DepositoUbicacionIngreso
 * references and the SKUs and MovimientosStock collections in step with the inverse collections
 * and foreign-key fields, and every one of them stands down while IsDeserializing is set. CopyTo
 * pushes this entity's values and SKU lines onto another instance and reports which lines were
 * added and which were removed.
 */
using System.Linq;

namespace MileLio.Entities
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it afterwards, which the two-way links between this entity, its Orden and its SKU lines
    /// need. The KnownType entries let the related entity types appear in the serialized graph.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MovimientoStock))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DepositoUbicacion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Orden))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrdenEntregaParcialSKU))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Proveedor))]
    public class OrdenEntregaParcial : MileLio.Commons.Interfaces.ISTEntity, IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity
    {
        /// <summary>
        /// Backs both ID and IDOrdenEntregaParcial. Only the IDOrdenEntregaParcial setter writes
        /// it, and that setter refuses changes once the entity is tracked and not Added.
        /// </summary>
        private long _iDOrdenEntregaParcial;
        
        private System.Nullable<System.DateTime> _fechaEstimadaEntrega;
        
        private long _iDOrden;
        
        private System.Nullable<long> _iDProveedor;
        
        private System.Nullable<long> _iDFacturaTerceros;
        
        private string _comentarios;
        
        private string _nroDespachoAduana;
        
        private long _usrCreacion;
        
        private System.DateTime _fechaCreacion;
        
        private System.Nullable<long> _usrModificacion;
        
        private System.Nullable<System.DateTime> _fechaModificacion;
        
        private System.Nullable<double> _dato1;
        
        private System.Nullable<double> _dato2;
        
        private System.Nullable<double> _dato3;
        
        private string _dato4;
        
        private string _dato5;
        
        private string _dato6;
        
        /// <summary>
        /// Compared by reference in its setter, so assigning a new array with the same bytes still
        /// counts as a change. CopyTo leaves it out, so a destination keeps its own value.
        /// </summary>
        private byte[] _rowVersion;
        
        private string _nroDocProveedor;
        
        private System.Nullable<System.DateTime> _fechaRecepcionReal;
        
        private System.Nullable<long> _iDDepositoUbicacionIngreso;
        
        private System.Nullable<System.DateTime> _fechaDocProveedor;
        
        /// <summary>
        /// Normalizes Comentarios before checking that an Orden is referenced. Whatever TrimOrEmpty
        /// returns is written back through the Comentarios setter, which records and marks the
        /// entity Modified only when the result differs from the stored text.
        /// </summary>
        public void Validate()
        {
            this.Comentarios = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(this.Comentarios);
            // The Orden reference is resolved through IDsHelper from this entity and its Orden
            // navigation. An empty result fails validation with the property name "Orden".
            System.Nullable<long> refId = IDsHelper.ReferenceNulleableID<OrdenEntregaParcial, Orden>(this, x => x.Orden);
            if ((refId.HasValue == false))
            {
                throw new MileLio.Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Orden");
            }
        }
        
        /// <summary>
        /// Returns null rather than a list, so callers receive no unique-key constraints for this
        /// entity.
        /// </summary>
        public System.Collections.Generic.List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        
        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual. GetHashCode is overridden
        /// separately further down and keys on ID once it is positive.
        /// </summary>
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }
        
        /// <summary>
        /// Alias over the same field as IDOrdenEntregaParcial. The empty private setter discards
        /// anything assigned, so the key value arrives only through IDOrdenEntregaParcial.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return this._iDOrdenEntregaParcial;
            }
            private set { }
        }
        
        /// <summary>
        /// Returns the same name as the instance property IDPropertyName, so the two must change
        /// together if the key property is renamed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName
        {
            get
            {
                return "IDOrdenEntregaParcial";
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName
        {
            get
            {
                return "IDOrdenEntregaParcial";
            }
            private set { }
        }
        
        /// <summary>
        /// Paired with HasOnePropertyID. Both report true, meaning the key is the single
        /// IDOrdenEntregaParcial property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID
        {
            get
            {
                return true;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID
        {
            get
            {
                return true;
            }
            private set { }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOrdenEntregaParcial
        {
            get
            {
                return this._iDOrdenEntregaParcial;
            }
            set
            {
                // Unlike the other scalar setters, no original value is recorded here. A change is
                // refused while tracking is on and the state is anything but Added, so the key can
                // be assigned only before tracking starts or while the entity is Added.
                if ((this._iDOrdenEntregaParcial != value))
                {
                    if (((this.ChangeTracker.ChangeTrackingEnabled 
                                && (this.ChangeTracker.State != ObjectState.Added))))
                    {
                        throw new System.InvalidOperationException("The property \'IDOrdenEntregaParcial\' is part of the object\'s key and cannot " +
                                "be changed. Changes to key properties can only be made when the object is not" +
                                " being tracked or is in the Added state.");
                    }
                    this._iDOrdenEntregaParcial = value;
                    this.OnPropertyChanged("IDOrdenEntregaParcial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaEstimadaEntrega
        {
            get
            {
                return this._fechaEstimadaEntrega;
            }
            set
            {
                System.Nullable<System.DateTime> prev = this._fechaEstimadaEntrega;
                System.Nullable<System.DateTime> val = value;
                // Two nullable dates differ when exactly one has a value, or when both have values
                // whose ticks differ. DateTime equality ignores Kind, so swapping a local value
                // for a UTC value with the same ticks is not a change.
                if ((prev.HasValue != val.HasValue || (prev.HasValue && !(prev.Value == val.Value))))
                {
                    // The tracker receives the value held before the assignment, since the field
                    // is overwritten only on the next line.
                    this.ChangeTracker.RecordOriginalValue("FechaEstimadaEntrega", this._fechaEstimadaEntrega);
                    this._fechaEstimadaEntrega = value;
                    this.OnPropertyChanged("FechaEstimadaEntrega");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOrden
        {
            get
            {
                return this._iDOrden;
            }
            set
            {
                if ((this._iDOrden != value))
                {
                    // Records the previous key before the reference check below may clear Orden.
                    this.ChangeTracker.RecordOriginalValue("IDOrden", this._iDOrden);
                    // Skipped while deserializing, when Orden and IDOrden are filled one after the
                    // other and may not yet agree.
                    if ((this.IsDeserializing == false))
                    {
                        // A loaded Orden whose key differs from the new value is dropped, so the
                        // reference and IDOrden can't disagree. Unless ManualPropertySet is on,
                        // dropping it runs FixupOrden, which takes this entity out of that Orden's
                        // EntregasParciales.
                        if (((this.Orden != null) 
                                    && (this.Orden.IDOrden != value)))
                        {
                            this.Orden = null;
                        }
                    }
                    this._iDOrden = value;
                    this.OnPropertyChanged("IDOrden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IDProveedor
        {
            get
            {
                return this._iDProveedor;
            }
            set
            {
                System.Nullable<long> prev = this._iDProveedor;
                System.Nullable<long> val = value;
                // The values are equal only when both hold the same number or both are null. For
                // example, prev null and value 0 give equal GetValueOrDefault results (0 and 0)
                // but a different HasValue, so the change goes through.
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("IDProveedor", this._iDProveedor);
                    if ((this.IsDeserializing == false))
                    {
                        // Clearing a mismatched Proveedor runs FixupProveedor, which finds no
                        // Proveedor and sets IDProveedor to null, re-entering this setter. Moving
                        // from 5 to 7 therefore records 5, stores null and notifies; this outer
                        // call then stores 7 and notifies again, so 7 is what remains.
                        if (((this.Proveedor != null) 
                                    && (this.Proveedor.IDProveedor != value)))
                        {
                            this.Proveedor = null;
                        }
                    }
                    this._iDProveedor = value;
                    this.OnPropertyChanged("IDProveedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IDFacturaTerceros
        {
            get
            {
                return this._iDFacturaTerceros;
            }
            set
            {
                System.Nullable<long> prev = this._iDFacturaTerceros;
                System.Nullable<long> val = value;
                // Uses the same null-aware comparison as IDProveedor, but this key has no
                // navigation property, so only the value and its original are tracked.
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("IDFacturaTerceros", this._iDFacturaTerceros);
                    this._iDFacturaTerceros = value;
                    this.OnPropertyChanged("IDFacturaTerceros");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comentarios
        {
            get
            {
                return this._comentarios;
            }
            set
            {
                // String inequality compares content ordinally, so null and an empty string differ
                // and switching between them counts as a change.
                if ((this._comentarios != value))
                {
                    this.ChangeTracker.RecordOriginalValue("Comentarios", this._comentarios);
                    this._comentarios = value;
                    this.OnPropertyChanged("Comentarios");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NroDespachoAduana
        {
            get
            {
                return this._nroDespachoAduana;
            }
            set
            {
                if ((this._nroDespachoAduana != value))
                {
                    this.ChangeTracker.RecordOriginalValue("NroDespachoAduana", this._nroDespachoAduana);
                    this._nroDespachoAduana = value;
                    this.OnPropertyChanged("NroDespachoAduana");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UsrCreacion
        {
            get
            {
                return this._usrCreacion;
            }
            set
            {
                if ((this._usrCreacion != value))
                {
                    this.ChangeTracker.RecordOriginalValue("UsrCreacion", this._usrCreacion);
                    this._usrCreacion = value;
                    this.OnPropertyChanged("UsrCreacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaCreacion
        {
            get
            {
                return this._fechaCreacion;
            }
            set
            {
                // FechaCreacion is not nullable, so a plain tick comparison decides whether the
                // value changed.
                if ((this._fechaCreacion != value))
                {
                    this.ChangeTracker.RecordOriginalValue("FechaCreacion", this._fechaCreacion);
                    this._fechaCreacion = value;
                    this.OnPropertyChanged("FechaCreacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UsrModificacion
        {
            get
            {
                return this._usrModificacion;
            }
            set
            {
                System.Nullable<long> prev = this._usrModificacion;
                System.Nullable<long> val = value;
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("UsrModificacion", this._usrModificacion);
                    this._usrModificacion = value;
                    this.OnPropertyChanged("UsrModificacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaModificacion
        {
            get
            {
                return this._fechaModificacion;
            }
            set
            {
                System.Nullable<System.DateTime> prev = this._fechaModificacion;
                System.Nullable<System.DateTime> val = value;
                if ((prev.HasValue != val.HasValue || (prev.HasValue && !(prev.Value == val.Value))))
                {
                    this.ChangeTracker.RecordOriginalValue("FechaModificacion", this._fechaModificacion);
                    this._fechaModificacion = value;
                    this.OnPropertyChanged("FechaModificacion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato1
        {
            get
            {
                return this._dato1;
            }
            set
            {
                System.Nullable<double> prev = this._dato1;
                System.Nullable<double> val = value;
                // Same null-aware test as the nullable keys: 0.0 replacing null counts as a change
                // because HasValue differs even though both defaults are 0.
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato1", this._dato1);
                    this._dato1 = value;
                    this.OnPropertyChanged("Dato1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato2
        {
            get
            {
                return this._dato2;
            }
            set
            {
                System.Nullable<double> prev = this._dato2;
                System.Nullable<double> val = value;
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato2", this._dato2);
                    this._dato2 = value;
                    this.OnPropertyChanged("Dato2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Dato3
        {
            get
            {
                return this._dato3;
            }
            set
            {
                System.Nullable<double> prev = this._dato3;
                System.Nullable<double> val = value;
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato3", this._dato3);
                    this._dato3 = value;
                    this.OnPropertyChanged("Dato3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato4
        {
            get
            {
                return this._dato4;
            }
            set
            {
                if ((this._dato4 != value))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato4", this._dato4);
                    this._dato4 = value;
                    this.OnPropertyChanged("Dato4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato5
        {
            get
            {
                return this._dato5;
            }
            set
            {
                if ((this._dato5 != value))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato5", this._dato5);
                    this._dato5 = value;
                    this.OnPropertyChanged("Dato5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato6
        {
            get
            {
                return this._dato6;
            }
            set
            {
                if ((this._dato6 != value))
                {
                    this.ChangeTracker.RecordOriginalValue("Dato6", this._dato6);
                    this._dato6 = value;
                    this.OnPropertyChanged("Dato6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                // Reference comparison: the same array instance is ignored, while any other
                // instance is recorded and notified, whatever its bytes.
                if ((this._rowVersion != value))
                {
                    this.ChangeTracker.RecordOriginalValue("RowVersion", this._rowVersion);
                    this._rowVersion = value;
                    this.OnPropertyChanged("RowVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NroDocProveedor
        {
            get
            {
                return this._nroDocProveedor;
            }
            set
            {
                if ((this._nroDocProveedor != value))
                {
                    this.ChangeTracker.RecordOriginalValue("NroDocProveedor", this._nroDocProveedor);
                    this._nroDocProveedor = value;
                    this.OnPropertyChanged("NroDocProveedor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaRecepcionReal
        {
            get
            {
                return this._fechaRecepcionReal;
            }
            set
            {
                System.Nullable<System.DateTime> prev = this._fechaRecepcionReal;
                System.Nullable<System.DateTime> val = value;
                if ((prev.HasValue != val.HasValue || (prev.HasValue && !(prev.Value == val.Value))))
                {
                    this.ChangeTracker.RecordOriginalValue("FechaRecepcionReal", this._fechaRecepcionReal);
                    this._fechaRecepcionReal = value;
                    this.OnPropertyChanged("FechaRecepcionReal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> IDDepositoUbicacionIngreso
        {
            get
            {
                return this._iDDepositoUbicacionIngreso;
            }
            set
            {
                System.Nullable<long> prev = this._iDDepositoUbicacionIngreso;
                System.Nullable<long> val = value;
                // Uses the same null-aware test as IDProveedor.
                if ((((prev.GetValueOrDefault() == val.GetValueOrDefault()) 
                            && (prev.HasValue == val.HasValue)) 
                            == false))
                {
                    this.ChangeTracker.RecordOriginalValue("IDDepositoUbicacionIngreso", this._iDDepositoUbicacionIngreso);
                    // Mirrors IDProveedor: a mismatched DepositoUbicacionIngreso is cleared
                    // outside deserialization. Its fixup nulls this key through a re-entrant call
                    // before this call stores the new value.
                    if ((this.IsDeserializing == false))
                    {
                        if (((this.DepositoUbicacionIngreso != null) 
                                    && (this.DepositoUbicacionIngreso.IDDepositoUbicacion != value)))
                        {
                            this.DepositoUbicacionIngreso = null;
                        }
                    }
                    this._iDDepositoUbicacionIngreso = value;
                    this.OnPropertyChanged("IDDepositoUbicacionIngreso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FechaDocProveedor
        {
            get
            {
                return this._fechaDocProveedor;
            }
            set
            {
                System.Nullable<System.DateTime> prev = this._fechaDocProveedor;
                System.Nullable<System.DateTime> val = value;
                if ((prev.HasValue != val.HasValue || (prev.HasValue && !(prev.Value == val.Value))))
                {
                    this.ChangeTracker.RecordOriginalValue("FechaDocProveedor", this._fechaDocProveedor);
                    this._fechaDocProveedor = value;
                    this.OnPropertyChanged("FechaDocProveedor");
                }
            }
        }
        
        /// <summary>
        /// Backing field for the Orden reference. It is changed only through the Orden setter, so
        /// FixupOrden sees each switch.
        /// </summary>
        private Orden _orden;

        /// <summary>
        /// Indica la Orden a la que corresponde este Ingreso Parcial
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Orden Orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                // The ReferenceEquals guard ends any round trip in which the inverse side assigns
                // the same instance back, so fixups don't loop.
                if ((object.ReferenceEquals(this._orden, value) == false))
                {
                    Orden previousValue = null;
                    // With ManualPropertySet on, the field is swapped without fixup,
                    // original-value recording or notification. This leaves the inverse collection
                    // and IDOrden untouched.
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        previousValue = this._orden;
                    }
                    this._orden = value;
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        this.FixupOrden(previousValue);
                        this.OnNavigationPropertyChanged("Orden");
                    }
                }
            }
        }
        
        private TrackableCollection<OrdenEntregaParcialSKU> _sKUs;

        /// <summary>
        /// Coleccion de SKUs que fueron expedidos
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<OrdenEntregaParcialSKU> SKUs
        {
            get
            {
                // Created on first read and wired to FixupSKUs, so SKUs is never null when read
                // and its additions and removals are routed through the fixup.
                if ((this._sKUs == null))
                {
                    this._sKUs = new TrackableCollection<OrdenEntregaParcialSKU>();
                    this._sKUs.CollectionChanged += FixupSKUs;
                }
                return this._sKUs;
            }
            set
            {
                if ((object.ReferenceEquals(this._sKUs, value) == false))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set. The items in a swapped-in collection never pass
                    // through FixupSKUs, so they get no back-reference and their addition is not
                    // recorded.
                    if (((this.ChangeTracker.ChangeTrackingEnabled == true) 
                                && (this.ChangeTracker.ManualPropertySet == false)))
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves from the old collection to the new one, so a discarded
                    // collection no longer writes into this entity.
                    if ((this._sKUs != null))
                    {
                        this._sKUs.CollectionChanged -= FixupSKUs;
                    }
                    this._sKUs = value;
                    if ((this._sKUs != null))
                    {
                        this._sKUs.CollectionChanged += FixupSKUs;
                    }
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        this.OnNavigationPropertyChanged("SKUs");
                    }
                }
            }
        }
        
        private Proveedor _proveedor;

        /// <summary>
        /// Proveedor al que pertenece el Detalle de la Entrega Parcial
        /// BL: Se deja en la entrega parcial y no en la orden parcial porque
        ///  las ordenes parciales se instalaron al final y habra ordenes viejas
        ///  sin el proveedor informado
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Proveedor Proveedor
        {
            get
            {
                return this._proveedor;
            }
            set
            {
                // Same pattern as Orden. FixupProveedor keeps Proveedor.EntregasParcialesOrden and
                // IDProveedor in step unless ManualPropertySet is on.
                if ((object.ReferenceEquals(this._proveedor, value) == false))
                {
                    Proveedor previousValue = null;
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        previousValue = this._proveedor;
                    }
                    this._proveedor = value;
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        this.FixupProveedor(previousValue);
                        this.OnNavigationPropertyChanged("Proveedor");
                    }
                }
            }
        }
        
        private TrackableCollection<MovimientoStock> _movimientosStock;

        /// <summary>
        /// Movimientos de stock asociados con este parcial
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<MovimientoStock> MovimientosStock
        {
            get
            {
                // Lazily created and hooked to FixupMovimientosStock, as with SKUs.
                if ((this._movimientosStock == null))
                {
                    this._movimientosStock = new TrackableCollection<MovimientoStock>();
                    this._movimientosStock.CollectionChanged += FixupMovimientosStock;
                }
                return this._movimientosStock;
            }
            set
            {
                if ((object.ReferenceEquals(this._movimientosStock, value) == false))
                {
                    // Same rule as SKUs: a whole-collection swap is only accepted while tracking
                    // is off or ManualPropertySet is on.
                    if (((this.ChangeTracker.ChangeTrackingEnabled == true) 
                                && (this.ChangeTracker.ManualPropertySet == false)))
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._movimientosStock != null))
                    {
                        this._movimientosStock.CollectionChanged -= FixupMovimientosStock;
                    }
                    this._movimientosStock = value;
                    if ((this._movimientosStock != null))
                    {
                        this._movimientosStock.CollectionChanged += FixupMovimientosStock;
                    }
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        this.OnNavigationPropertyChanged("MovimientosStock");
                    }
                }
            }
        }
        
        private DepositoUbicacion _depositoUbicacionIngreso;

        /// <summary>
        /// Deposito y ubicacion en los que ingresó la mercadería de este Lote
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DepositoUbicacion DepositoUbicacionIngreso
        {
            get
            {
                return this._depositoUbicacionIngreso;
            }
            set
            {
                // Same pattern as Orden and Proveedor. FixupDepositoUbicacionIngreso maintains
                // OrdenesEntregaParcialIngreso on the location and IDDepositoUbicacionIngreso
                // here.
                if ((object.ReferenceEquals(this._depositoUbicacionIngreso, value) == false))
                {
                    DepositoUbicacion previousValue = null;
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        previousValue = this._depositoUbicacionIngreso;
                    }
                    this._depositoUbicacionIngreso = value;
                    if ((this.ChangeTracker.ManualPropertySet == false))
                    {
                        this.FixupDepositoUbicacionIngreso(previousValue);
                        this.OnNavigationPropertyChanged("DepositoUbicacionIngreso");
                    }
                }
            }
        }
        
        /// <summary>
        /// Listeners are kept in a plain field with no DataMember attribute, so they aren't part of
        /// the serialized graph.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        
        /// <summary>
        /// Any scalar change moves an entity that is neither Added nor Deleted to Modified, even
        /// when change tracking is off. Added and Deleted are kept, so a scalar edit can't turn a
        /// new or deleted entity into a plain modification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (((this.ChangeTracker.State != ObjectState.Added) 
                        && (this.ChangeTracker.State != ObjectState.Deleted)))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Navigation changes only notify listeners and leave ChangeTracker.State alone. When a
        /// fixup writes the matching foreign key, that write goes through OnPropertyChanged
        /// instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Explicit implementation: subscribers attach through the INotifyPropertyChanged
        /// interface, and both raising methods read the same delegate.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                this._propertyChanged += value;
            }
            remove
            {
                this._propertyChanged -= value;
            }
        }
        
        private ObjectChangeTracker _changeTracker;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first use and hooked to HandleObjectStateChanging, so a move to Deleted
            // always reaches ClearNavigationProperties.
            get
            {
                if ((this._changeTracker == null))
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            // A tracker assigned from outside, such as one read during deserialization, replaces
            // the current one. The handler moves with it, so only the current tracker can trigger
            // the clearing of navigation properties.
            set
            {
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        
        /// <summary>
        /// When the entity moves to Deleted, every navigation link is cut. The reference setters'
        /// fixups then take this entity out of the related entities' inverse collections, provided
        /// ManualPropertySet is off.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                this.ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// When attached to another object's ObjectStateChanging event, this handler marks this
        /// entity deleted as soon as that object moves to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                ObjectWithChangeTrackerExtensions.MarkAsDeleted(this);
            }
        }
        
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        private bool _Deserializing;
        
        protected bool IsDeserializing
        {
            get
            {
                return this._Deserializing;
            }
            private set
            {
                this._Deserializing = value;
            }
        }
        
        /// <summary>
        /// Runs before members are read. While the flag is set, all five Fixup methods return at
        /// once and the key setters skip their reference checks.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            this.IsDeserializing = true;
        }
        
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // The flag is cleared and tracking switched on once the graph is complete, so edits
            // made after deserialization are recorded.
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// References are nulled through their setters and collections emptied, so each
        /// relationship is unwound through its own fixup or collection handler.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Orden = null;
            this.SKUs.Clear();
            this.Proveedor = null;
            this.MovimientosStock.Clear();
            this.DepositoUbicacionIngreso = null;
        }
        
        /// <summary>
        /// Keeps both sides of the Orden relationship and the original-value record consistent
        /// after the Orden setter has stored its new field value.
        /// </summary>
        private void FixupOrden(Orden previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            // Takes this entity out of the previous Orden's EntregasParciales, checking Contains
            // first so an absent entry is not removed twice.
            if (((previousValue != null) 
                        && previousValue.EntregasParciales.Contains(this)))
            {
                previousValue.EntregasParciales.Remove(this);
            }
            // IDOrden follows the new Orden's key. When Orden becomes null, the non-nullable
            // IDOrden keeps its last value, whereas the Proveedor and DepositoUbicacionIngreso
            // fixups clear their keys.
            if ((this.Orden != null))
            {
                if ((this.Orden.EntregasParciales.Contains(this) == false))
                {
                    this.Orden.EntregasParciales.Add(this);
                }
                this.IDOrden = this.Orden.IDOrden;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has returned to the value held as original, the entry is
                // dropped. For example, with A then B then A, the first change passes A to
                // RecordOriginalValue, and the second finds the original equal to the current
                // Orden and removes it, so the reference no longer shows as changed.
                if ((this.ChangeTracker.OriginalValues.ContainsKey("Orden") 
                            && (this.ChangeTracker.OriginalValues["Orden"] == this.Orden)))
                {
                    this.ChangeTracker.OriginalValues.Remove("Orden");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Orden", previousValue);
                }
                // A newly linked Orden that isn't tracking yet is started, so its own later edits
                // are recorded too.
                if (((this.Orden != null) 
                            && (this.Orden.ChangeTracker.ChangeTrackingEnabled == false)))
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.Orden);
                }
            }
        }
        
        /// <summary>
        /// When skipKeys is true and Proveedor is null, IDProveedor is left as it is. With the
        /// default false, it is cleared to null.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            // Detaches this entity from the previous supplier's EntregasParcialesOrden before
            // attaching it to the new one.
            if (((previousValue != null) 
                        && previousValue.EntregasParcialesOrden.Contains(this)))
            {
                previousValue.EntregasParcialesOrden.Remove(this);
            }
            if ((this.Proveedor != null))
            {
                if ((this.Proveedor.EntregasParcialesOrden.Contains(this) == false))
                {
                    this.Proveedor.EntregasParcialesOrden.Add(this);
                }
                // Assigning through the IDProveedor setter records the old key and notifies. That
                // setter's mismatch check passes, because Proveedor already holds the supplier
                // whose key is being copied.
                this.IDProveedor = this.Proveedor.IDProveedor;
            }
            else
            {
                if ((skipKeys == false))
                {
                    this.IDProveedor = default(System.Nullable<long>);
                }
            }
            // Same original-value bookkeeping as FixupOrden: a reference that returns to its
            // original loses its entry, and otherwise the previous supplier is recorded.
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if ((this.ChangeTracker.OriginalValues.ContainsKey("Proveedor") 
                            && (this.ChangeTracker.OriginalValues["Proveedor"] == this.Proveedor)))
                {
                    this.ChangeTracker.OriginalValues.Remove("Proveedor");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                }
                if (((this.Proveedor != null) 
                            && (this.Proveedor.ChangeTracker.ChangeTrackingEnabled == false)))
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.Proveedor);
                }
            }
        }
        
        /// <summary>
        /// Works like FixupProveedor for the entry location. skipKeys only matters when the new
        /// location is null.
        /// </summary>
        private void FixupDepositoUbicacionIngreso(DepositoUbicacion previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (((previousValue != null) 
                        && previousValue.OrdenesEntregaParcialIngreso.Contains(this)))
            {
                previousValue.OrdenesEntregaParcialIngreso.Remove(this);
            }
            if ((this.DepositoUbicacionIngreso != null))
            {
                if ((this.DepositoUbicacionIngreso.OrdenesEntregaParcialIngreso.Contains(this) == false))
                {
                    this.DepositoUbicacionIngreso.OrdenesEntregaParcialIngreso.Add(this);
                }
                // Copies the location's IDDepositoUbicacion into the nullable key through its
                // setter, so the key change is recorded and notified.
                this.IDDepositoUbicacionIngreso = this.DepositoUbicacionIngreso.IDDepositoUbicacion;
            }
            else
            {
                if ((skipKeys == false))
                {
                    this.IDDepositoUbicacionIngreso = default(System.Nullable<long>);
                }
            }
            // Drops the original-value entry if the location has returned to its original;
            // otherwise records the previous location and starts tracking a newly linked one.
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if ((this.ChangeTracker.OriginalValues.ContainsKey("DepositoUbicacionIngreso") 
                            && (this.ChangeTracker.OriginalValues["DepositoUbicacionIngreso"] == this.DepositoUbicacionIngreso)))
                {
                    this.ChangeTracker.OriginalValues.Remove("DepositoUbicacionIngreso");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("DepositoUbicacionIngreso", previousValue);
                }
                if (((this.DepositoUbicacionIngreso != null) 
                            && (this.DepositoUbicacionIngreso.ChangeTracker.ChangeTrackingEnabled == false)))
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(this.DepositoUbicacionIngreso);
                }
            }
        }
        
        /// <summary>
        /// Handles SKUs collection events. NewItems and OldItems are checked separately, so a
        /// replace event is processed as both an addition and a removal.
        /// </summary>
        private void FixupSKUs(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                
                #region NewItems
                foreach (OrdenEntregaParcialSKU item in e.NewItems)
                {
                    // Each added line is pointed back at this entity. During tracking, the line is
                    // also started if needed and the addition recorded under "SKUs".
                    item.EntregaParcial = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
                #endregion
            }
            if ((e.OldItems != null))
            {
                
                #region OldItems
                foreach (OrdenEntregaParcialSKU item in e.OldItems)
                {
                    // A removed line loses its back-reference only if it still points here, so a
                    // line already moved to another EntregaParcial keeps its new owner.
                    if (object.ReferenceEquals(item.EntregaParcial, this))
                    {
                        item.EntregaParcial = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded under "SKUs" only while this entity is tracking.
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                    }
                }
                #endregion
            }
        }
        
        /// <summary>
        /// Mirrors FixupSKUs for stock movements, using each movement's OrdenEntregaParcial as the
        /// back-reference and "MovimientosStock" as the recorded collection name.
        /// </summary>
        private void FixupMovimientosStock(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                
                #region NewItems
                foreach (MovimientoStock item in e.NewItems)
                {
                    // Setting the back-reference ties the movement to this delivery, even if it
                    // belonged to another one before.
                    item.OrdenEntregaParcial = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        if ((item.ChangeTracker.ChangeTrackingEnabled == false))
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("MovimientosStock", item);
                    }
                }
                #endregion
            }
            if ((e.OldItems != null))
            {
                
                #region OldItems
                foreach (MovimientoStock item in e.OldItems)
                {
                    // Same ownership check as for SKU lines: a movement that now points elsewhere
                    // is left alone.
                    if (object.ReferenceEquals(item.OrdenEntregaParcial, this))
                    {
                        item.OrdenEntregaParcial = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("MovimientosStock", item);
                    }
                }
                #endregion
            }
        }
        
        /// <summary>
        /// Devuelve el Hashcode real cuando la entidad está persistida.
        /// </summary>
        public override int GetHashCode()
        {
            // Persisted entities (ID above 0) hash by their ID cast to int, so ID 42 gives 42.
            // Unsaved ones use the object's base hash, so an instance's hash changes when it
            // receives its ID.
            if (ID > 0)
            {
                return (int)ID;
            }
            else
            {
                return base.GetHashCode();
            }
        }
        
        /// <summary>
        /// Copia los valores de esta entidad al destino pasado como parámetro. Además, copia la lista de partes (SKU).
        /// </summary>
        /// <param name="destino">Entidad a la cual se le copiarán los valores de esta.</param>
        /// <returns>Tupla <listaNuevos, listaEliminados></returns>
        /// <remarks>STLanguageTemplate.tt</remarks>
        public System.Tuple<System.Collections.Generic.List<OrdenEntregaParcialSKU>, System.Collections.Generic.List<OrdenEntregaParcialSKU>> CopyTo(OrdenEntregaParcial destino)
        {
            // destino is required; the copy runs entirely through its public setters and its SKUs
            // collection.
            if ((destino == null))
            {
                throw new System.ArgumentNullException("destino");
            }
            // Scalars go through destino's setters, so destino records original values and raises
            // notifications as if edited by hand. Navigation references and RowVersion are not
            // copied.
            destino.Comentarios = this.Comentarios;
            destino.Dato1 = this.Dato1;
            destino.Dato2 = this.Dato2;
            destino.Dato3 = this.Dato3;
            destino.Dato4 = this.Dato4;
            destino.Dato5 = this.Dato5;
            destino.Dato6 = this.Dato6;
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaDocProveedor = this.FechaDocProveedor;
            destino.FechaEstimadaEntrega = this.FechaEstimadaEntrega;
            destino.FechaModificacion = this.FechaModificacion;
            destino.FechaRecepcionReal = this.FechaRecepcionReal;
            destino.IDDepositoUbicacionIngreso = this.IDDepositoUbicacionIngreso;
            destino.IDFacturaTerceros = this.IDFacturaTerceros;
            // Copying IDOrden can drop destino.Orden when its loaded Orden has a different key;
            // IDProveedor and IDDepositoUbicacionIngreso do the same for their references.
            destino.IDOrden = this.IDOrden;
            // Throws InvalidOperationException when destino is tracking, is not Added and holds a
            // different key. Equal keys pass because the setter ignores unchanged values.
            destino.IDOrdenEntregaParcial = this.IDOrdenEntregaParcial;
            destino.IDProveedor = this.IDProveedor;
            destino.NroDespachoAduana = this.NroDespachoAduana;
            destino.NroDocProveedor = this.NroDocProveedor;
            destino.UsrCreacion = this.UsrCreacion;
            destino.UsrModificacion = this.UsrModificacion;
            #region Partes
            // definición de lista de nuevos
            var nuevos = new System.Collections.Generic.List<OrdenEntregaParcialSKU>();
            // Each source line is matched to a destination line and then copied onto it. Matching
            // is tried by ID, then by IDSKUEmpresa, and otherwise a fresh line is created.
            foreach (var linea in this.SKUs)
            {
                // revisamos si es un entidad nueva o existente
                OrdenEntregaParcialSKU destinoLinea = null;
                // Lines that report themselves new always get a fresh destination line, which is
                // also reported in nuevos.
                if (linea.IsNewEntity())
                {
                    destinoLinea = new OrdenEntregaParcialSKU();
                    destino.SKUs.Add(destinoLinea);
                    nuevos.Add(destinoLinea);
                }
                else
                {
                    // SingleOrDefault throws InvalidOperationException if destino holds two lines
                    // with this ID.
                    destinoLinea = destino.SKUs.SingleOrDefault(x => x.ID == linea.ID);
                    // no existe, la tomamos por SKU (ya que una entrega parcial debe tener un unico sku para un item histórico)
                    if (destinoLinea == null)
                    {
                        // The first destination line with the same IDSKUEmpresa is reused when no
                        // ID matches.
                        destinoLinea = destino.SKUs.FirstOrDefault(x => x.IDSKUEmpresa == linea.IDSKUEmpresa);
                    }

                    // Lines found by neither ID nor IDSKUEmpresa get a fresh destination line that
                    // is not added to nuevos.
                    if (destinoLinea == null)
                    {
                        destinoLinea = new OrdenEntregaParcialSKU();
                        destino.SKUs.Add(destinoLinea);
                    }
                }
                // Values are copied only after the target line is in destino.SKUs, so the copy
                // lands on a line FixupSKUs has already attached to destino, unless destino is
                // deserializing.
                linea.CopyTo(destinoLinea);
            }
            //ahora vemos los que quedaron afuera y los sacamos (en lugar de borrarlos, los quito de la lista)
            var eliminados = (from x in destino.SKUs where x.ID != 0 && !(from y in SKUs select y.ID).Contains(x.ID) select x).ToList();
            // Destination lines with a nonzero ID that no source line carries are removed with
            // RemoveWithDelete. For example, source IDs {10, 11} against destination IDs {10, 12,
            // 0} select only 12, and lines with ID 0 are never picked. ToList builds the list
            // first, so removing from destino.SKUs doesn't disturb the query.
            eliminados.ForEach(x => destino.SKUs.RemoveWithDelete(x));

            #endregion
            #region resultado
            // Item1 lists the lines created for new source lines, and Item2 lists the destination
            // lines removed because no source line matched.
            var result = new System.Tuple<System.Collections.Generic.List<OrdenEntregaParcialSKU>, System.Collections.Generic.List<OrdenEntregaParcialSKU>>(nuevos, eliminados);
            return result;
            #endregion
        }
    }
}
