/*
 * Defines the retail customer entity and its final-consumer subtype as self-tracking objects that
 * keep both sides of their relationships in step. Each scalar setter ignores writes of an equal
 * value, passes the old value to the change tracker and raises a property-changed notice.
 * Navigation setters and collection event handlers run fixup methods that update the other end of
 * each link, copy the document type ID, start tracking on newly linked entities and record
 * additions and removals. Every fixup returns at once while IsDeserializing is set, so loading a
 * serialized graph does not rewire links or log changes. The validation and unique-key overrides
 * add retail-specific rules on top of the base Cliente checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;

using MileLio.Commons;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System.Linq.Expressions;

namespace MileLio.Entities {
    /// <summary>
    /// Cliente de un comercio retail
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TipoDocumentoIdentidad))]
    [KnownType(typeof(FidelizacionCliente))]
    [KnownType(typeof(Direccion))]
    [KnownType(typeof(ClienteFinalRetail))]
    [KnownType(typeof(Empleado))]
    [KnownType(typeof(CreditoGenerado))]
    public class ClienteRetail : Cliente {
        #region Primitive Properties

        [DataMember]
        public string Apellido {
            get { return _apellido; }
            set {
                if (_apellido != value) {
                    ChangeTracker.RecordOriginalValue("Apellido", _apellido);
                    _apellido = value;
                    OnPropertyChanged("Apellido");
                }
            }
        }
        private string _apellido;


        [DataMember]
        public string Celular {
            get { return _celular; }
            set {
                if (_celular != value) {
                    ChangeTracker.RecordOriginalValue("Celular", _celular);
                    _celular = value;
                    OnPropertyChanged("Celular");
                }
            }
        }
        private string _celular;


        [DataMember]
        public Nullable<decimal> Credito {
            get { return _credito; }
            set {
                if (_credito != value) {
                    ChangeTracker.RecordOriginalValue("Credito", _credito);
                    _credito = value;
                    OnPropertyChanged("Credito");
                }
            }
        }
        private Nullable<decimal> _credito;


        /// <summary>
        /// Foreign key for TipoDocIdentidad; the setter and FixupTipoDocIdentidad both keep the key
        /// and the navigation reference in agreement.
        /// </summary>
        [DataMember]
        public long IDTipoDocIdentidad {
            get { return _iDTipoDocIdentidad; }
            set {
                if (_iDTipoDocIdentidad != value) {
                    ChangeTracker.RecordOriginalValue("IDTipoDocIdentidad", _iDTipoDocIdentidad);
                    // During deserialization the key and the reference arrive separately, so the
                    // mismatch check is skipped and the navigation is left alone.
                    if (!IsDeserializing) {
                        // When the new key differs from the loaded document type's ID, the stale
                        // reference is cleared before the key is stored; clearing it runs
                        // FixupTipoDocIdentidad, which removes this client from the old type's
                        // ClientesRetail.
                        if (TipoDocIdentidad != null && TipoDocIdentidad.IDTipoDocumentoIdentidad != value) {
                            TipoDocIdentidad = null;
                        }
                    }
                    _iDTipoDocIdentidad = value;
                    OnPropertyChanged("IDTipoDocIdentidad");
                }
            }
        }
        private long _iDTipoDocIdentidad;


        [DataMember]
        public string DocumentoIdentidad {
            get { return _documentoIdentidad; }
            set {
                if (_documentoIdentidad != value) {
                    ChangeTracker.RecordOriginalValue("DocumentoIdentidad", _documentoIdentidad);
                    _documentoIdentidad = value;
                    OnPropertyChanged("DocumentoIdentidad");
                }
            }
        }
        private string _documentoIdentidad;


        /// <summary>
        /// Raw storage for EstadoCivil; the setter is internal, so code outside the assembly
        /// changes it through the EstadoCivil enum property.
        /// </summary>
        [DataMember]
        public int tEstadoCivil {
            get { return _tEstadoCivil; }
            internal set {
                if (_tEstadoCivil != value) {
                    ChangeTracker.RecordOriginalValue("tEstadoCivil", _tEstadoCivil);
                    _tEstadoCivil = value;
                    OnPropertyChanged("tEstadoCivil");
                }
            }
        }
        private int _tEstadoCivil;


        [DataMember]
        public Nullable<DateTime> FechaNacimiento {
            get { return _fechaNacimiento; }
            set {
                if (_fechaNacimiento != value) {
                    ChangeTracker.RecordOriginalValue("FechaNacimiento", _fechaNacimiento);
                    _fechaNacimiento = value;
                    OnPropertyChanged("FechaNacimiento");
                }
            }
        }
        private Nullable<DateTime> _fechaNacimiento;


        /// <summary>
        /// Raw storage for Sexo, written from outside the assembly through the Sexo enum property.
        /// </summary>
        [DataMember]
        public int tSexo {
            get { return _tSexo; }
            internal set {
                if (_tSexo != value) {
                    ChangeTracker.RecordOriginalValue("tSexo", _tSexo);
                    _tSexo = value;
                    OnPropertyChanged("tSexo");
                }
            }
        }
        private int _tSexo;

        #endregion
        #region Navigation Properties

        [DataMember]
        public TipoDocumentoIdentidad TipoDocIdentidad {
            get { return _tipoDocIdentidad; }
            set {

                // Reference comparison means reassigning the same instance does nothing; with
                // ManualPropertySet on, the field is stored without fixup or notification.
                if (!ReferenceEquals(_tipoDocIdentidad, value)) {
                    var previousValue = _tipoDocIdentidad;
                    _tipoDocIdentidad = value;
                    if (!ChangeTracker.ManualPropertySet) {
                        FixupTipoDocIdentidad(previousValue);
                        OnNavigationPropertyChanged("TipoDocIdentidad");
                    }
                }
            }
        }
        private TipoDocumentoIdentidad _tipoDocIdentidad;


        [DataMember]
        public TrackableCollection<CreditoGenerado> CreditosGenerados {
            // The collection is created on first read and its fixup handler attached, so callers
            // never see null and additions always reach FixupCreditosGenerados.
            get {
                if (_creditosGenerados == null) {
                    _creditosGenerados = new TrackableCollection<CreditoGenerado>();
                    _creditosGenerados.CollectionChanged += FixupCreditosGenerados;
                }
                return _creditosGenerados;
            }
            set {
                if (!ReferenceEquals(_creditosGenerados, value)) {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is setting it manually.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler is moved from the old collection to the new one so that only the
                    // current collection drives fixups.
                    if (_creditosGenerados != null) {
                        _creditosGenerados.CollectionChanged -= FixupCreditosGenerados;
                    }
                    _creditosGenerados = value;
                    if (_creditosGenerados != null) {
                        _creditosGenerados.CollectionChanged += FixupCreditosGenerados;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CreditosGenerados");
                }
            }
        }
        private TrackableCollection<CreditoGenerado> _creditosGenerados;


        [DataMember]
        public TrackableCollection<FidelizacionCliente> Fidelizaciones {
            // Same lazy creation and handler wiring as CreditosGenerados, routed to
            // FixupFidelizaciones.
            get {
                if (_fidelizaciones == null) {
                    _fidelizaciones = new TrackableCollection<FidelizacionCliente>();
                    _fidelizaciones.CollectionChanged += FixupFidelizaciones;
                }
                return _fidelizaciones;
            }
            set {
                if (!ReferenceEquals(_fidelizaciones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_fidelizaciones != null) {
                        _fidelizaciones.CollectionChanged -= FixupFidelizaciones;
                    }
                    _fidelizaciones = value;
                    if (_fidelizaciones != null) {
                        _fidelizaciones.CollectionChanged += FixupFidelizaciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Fidelizaciones");
                }
            }
        }
        private TrackableCollection<FidelizacionCliente> _fidelizaciones;
        

        [DataMember]
        public TrackableCollection<Direccion> Direcciones {
            // Same lazy creation and handler wiring as CreditosGenerados, routed to
            // FixupDirecciones.
            get {
                if (_direcciones == null) {
                    _direcciones = new TrackableCollection<Direccion>();
                    _direcciones.CollectionChanged += FixupDirecciones;
                }
                return _direcciones;
            }
            set {
                if (!ReferenceEquals(_direcciones, value)) {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet) {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_direcciones != null) {
                        _direcciones.CollectionChanged -= FixupDirecciones;
                    }
                    _direcciones = value;
                    if (_direcciones != null) {
                        _direcciones.CollectionChanged += FixupDirecciones;
                    }
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Direcciones");
                }
            }
        }
        private TrackableCollection<Direccion> _direcciones;

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Detaches this client from every related entity: the reference goes through its setter
        /// and each collection is cleared through the collection itself, so the fixup handlers run
        /// instead of the fields being overwritten.
        /// </summary>
        protected override void ClearNavigationProperties() {
            base.ClearNavigationProperties();
            TipoDocIdentidad = null;
            CreditosGenerados.Clear();
            Fidelizaciones.Clear();
            Direcciones.Clear();
        }

        /// <summary>
        /// Called by the TipoDocIdentidad setter after the field already holds the new value, so
        /// TipoDocIdentidad here is the new reference and previousValue the old one.
        /// </summary>
        private void FixupTipoDocIdentidad(TipoDocumentoIdentidad previousValue) {
            if (IsDeserializing) {
                return;
            }
            // Removes this client from the old type's ClientesRetail and adds it to the new one;
            // the Contains checks stop duplicates when the other side has already done its part.
            if (previousValue != null && previousValue.ClientesRetail.Contains(this)) {
                previousValue.ClientesRetail.Remove(this);
            }
            if (TipoDocIdentidad != null) {
                if (!TipoDocIdentidad.ClientesRetail.Contains(this)) {
                    TipoDocIdentidad.ClientesRetail.Add(this);
                }
                // Copying the ID goes through the IDTipoDocIdentidad setter; since the key now
                // equals the new reference's ID, that setter does not clear the reference again.
                IDTipoDocIdentidad = TipoDocIdentidad.IDTipoDocumentoIdentidad;
            }
            if (ChangeTracker.ChangeTrackingEnabled) {
                // If the reference has been set back to its recorded original, the entry is
                // removed so the property no longer counts as changed; otherwise the previous
                // reference is passed to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocIdentidad")
                    && ChangeTracker.OriginalValues["TipoDocIdentidad"] == TipoDocIdentidad) {
                    ChangeTracker.OriginalValues.Remove("TipoDocIdentidad");
                } else {
                    ChangeTracker.RecordOriginalValue("TipoDocIdentidad", previousValue);
                }
                // A newly linked document type starts tracking too, so its own later changes are
                // recorded.
                if (TipoDocIdentidad != null && !TipoDocIdentidad.ChangeTracker.ChangeTrackingEnabled) {
                    TipoDocIdentidad.StartTracking();
                }
            }
        }
        /// <summary>
        /// Runs on each CollectionChanged of CreditosGenerados and sets each credit's ClienteRetail
        /// back-reference.
        /// </summary>
        private void FixupCreditosGenerados(object sender, NotifyCollectionChangedEventArgs e) {
            if (IsDeserializing) {
                return;
            }
            if (e.NewItems != null) {
                foreach (CreditoGenerado item in e.NewItems) {
                    // Each added credit points back to this client, and while tracking is on it is
                    // made to track as well and logged as an addition.
                    item.ClienteRetail = this;
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("CreditosGenerados", item);
                    }
                }
            }
            if (e.OldItems != null) {
                foreach (CreditoGenerado item in e.OldItems) {
                    // A removed credit is only detached if it still points here, so a credit
                    // already moved to another client keeps its new owner.
                    if (ReferenceEquals(item.ClienteRetail, this)) {
                        item.ClienteRetail = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CreditosGenerados", item);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as FixupCreditosGenerados, applied to loyalty records through their
        /// ClienteRetail reference.
        /// </summary>
        private void FixupFidelizaciones(object sender, NotifyCollectionChangedEventArgs e) {
            if (IsDeserializing) {
                return;
            }
            if (e.NewItems != null) {
                foreach (FidelizacionCliente item in e.NewItems) {
                    item.ClienteRetail = this;
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Fidelizaciones", item);
                    }
                }
            }
            if (e.OldItems != null) {
                foreach (FidelizacionCliente item in e.OldItems) {
                    if (ReferenceEquals(item.ClienteRetail, this)) {
                        item.ClienteRetail = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Fidelizaciones", item);
                    }
                }
            }
        }
        /// <summary>
        /// Addresses link both ways through collections, so instead of setting a single reference
        /// this handler adds or removes this client in each address's ClientesRetail list.
        /// </summary>
        private void FixupDirecciones(object sender, NotifyCollectionChangedEventArgs e) {
            if (IsDeserializing) {
                return;
            }
            if (e.NewItems != null) {
                foreach (Direccion item in e.NewItems) {
                    // The Contains check keeps the link from being added twice when the address
                    // side already holds this client.
                    if (!item.ClientesRetail.Contains(this)) {
                        item.ClientesRetail.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Direcciones", item);
                    }
                }
            }
            if (e.OldItems != null) {
                foreach (Direccion item in e.OldItems) {
                    if (item.ClientesRetail.Contains(this)) {
                        item.ClientesRetail.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled) {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Direcciones", item);
                    }
                }
            }
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Calcula el hash code a partir del ID
        /// </summary>
        public override int GetHashCode() {
            // Saved entities hash by ID, for example ID 42 gives 42; with ID 0 or less the base
            // hash is used.
            if (this.ID > 0) return (int)this.ID;
            return base.GetHashCode();
        }
        #endregion

        #region Funciones

        /// <summary>
        /// Typed view of tSexo; reading casts the stored int to the enum and writing stores the
        /// enum's int value.
        /// </summary>
        public Sexo Sexo {
            get { return (MileLio.Commons.Utils.Sexo)this.tSexo; }
            set { this.tSexo = (int)value; }
        }

        public EstadoCivil EstadoCivil {
            get { return (MileLio.Commons.Utils.EstadoCivil)this.tEstadoCivil; }
            set { this.tEstadoCivil = (int)value; }
        }

        /// <summary>
        /// New clients start as SOLTERO and Masculino; the writes go through the enum wrappers into
        /// the tracked int properties.
        /// </summary>
        public ClienteRetail()
            : base() {
            this.EstadoCivil = MileLio.Commons.Utils.EstadoCivil.SOLTERO;
            this.Sexo = Commons.Utils.Sexo.Masculino;
        }

        /// <summary>
        /// Dirección del cliente, si existe
        /// </summary>
        public Direccion Direccion {
            // Returns the first address in Direcciones, or null when the collection is empty.
            get { return this.Direcciones.FirstOrDefault(); }
        }

        public String NombreApellido
        {
            get
            {
                // A null Apellido concatenates as empty text, so Nombre "Ana" with no surname
                // gives "Ana " with a trailing space.
                return this.Nombre + " " + this.Apellido;
            }
        }

        public override void Validate() {
            base.Validate();
            // A missing birth date passes; a date before 1 January 1900 throws, while exactly 1
            // January 1900 is accepted.
            if (FechaNacimiento != null && FechaNacimiento < new DateTime(1900, 1, 1)) 
                throw new InvalidPropertyValueException(this, "FechaNacimiento", this.FechaNacimiento, "> 1/1/1900");
       
        }

        /// <summary>
        /// Devuelve las restricciones a validar de unicidad del modelo
        /// </summary>        
        public override List<UniqueConstraint> GetUniqueKeyProperties() {
            // Adds no constraint of its own and returns the base list unchanged.
            List<UniqueConstraint> res = base.GetUniqueKeyProperties();
            return res;
        }

        #endregion

        #region Util

        /// <summary>
        /// Whole days from today to the birthday falling in the current year, or null when no birth
        /// date is set.
        /// </summary>
        public int? DiasParaCumpleanos {
            get {
                if (!this.FechaNacimiento.HasValue) return null;
                var hoy = DateTime.Today;
                var dia = this.FechaNacimiento.Value.Day;
                // A 29 February birthday becomes 28 February in a non-leap year, since that date
                // cannot be built otherwise.
                if (this.FechaNacimiento.Value.Month == 2 && dia == 29 && !DateTime.IsLeapYear(hoy.Year)) dia = 28;
                var cumple = new DateTime(hoy.Year, this.FechaNacimiento.Value.Month, dia);
                // Example: born 10 March, today 1 March, gives 9; a birthday today gives 0.
                var ts = cumple - hoy;
                return ts.Days;
            }
        }
        #endregion
    }

    /// <summary>
    /// Cliente final (Consumidor final). No se puede eliminar
    /// </summary>
    [DataContract(IsReference = true)]
    public class ClienteFinalRetail : ClienteRetail {

        #region Change Tracking

        /// <summary>
        /// Only calls the base version, so the cleared links are the same as for ClienteRetail.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();           
        }

        /// <summary>
        /// Calcula el hash code a partir del ID
        /// </summary>
        public override int GetHashCode()
        {
            // Same ID-based hash as ClienteRetail.
            if (this.ID > 0) return (int)this.ID;
            return base.GetHashCode();
        }

        #endregion

        public override void Validate() {
            // Base checks run first, on the values as they stand before the normalization below.
            base.Validate();

            // Each text field is passed through TrimOrEmpty and then FixTildesInvertidos, and the
            // result is written back through the tracked setter.
            Nombre = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(this.Nombre));
            Apellido = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(this.Apellido));
            DocumentoIdentidad = StringUtils.FixTildesInvertidos(StringUtils.TrimOrEmpty(this.DocumentoIdentidad));
            // Iterates over a copy from ToList so entries can be removed from CuentasSistExterno
            // during the loop; accounts whose IdentificadorExterno is null or whitespace are
            // dropped.
            foreach (var ce in this.CuentasSistExterno.ToList()) {
                if (StringUtils.IsNullOrWhiteSpace(ce.IdentificadorExterno)) this.CuentasSistExterno.Remove(ce);
            }
            // These checks follow the normalization, so they test the values that were written
            // back.
            if (String.IsNullOrEmpty(this.Nombre)) throw new InvalidPropertyValueException(this, "Nombre");
            if (String.IsNullOrEmpty(this.Apellido)) throw new InvalidPropertyValueException(this, "Apellido");
            if (String.IsNullOrEmpty(this.DocumentoIdentidad)) throw new InvalidPropertyValueException(this, "DocumentoIdentidad");
            // The document type passes if either the key is set or a TipoDocIdentidad reference is
            // attached.
            if (this.IDTipoDocIdentidad==0 && this.TipoDocIdentidad==null) throw new InvalidPropertyValueException(this, "TipoDocIdentidad");
        }

        /// <summary>
        /// Devuelve las restricciones a validar de unicidad del modelo
        /// </summary>        
        public override List<UniqueConstraint> GetUniqueKeyProperties() {
            List<UniqueConstraint> res = base.GetUniqueKeyProperties();
            // Adds a constraint keyed on the document number together with the document type's ID;
            // its message text is built from DocumentoIdentidad.
            res.Add(new UniqueConstraint<ClienteFinalRetail>(UniqueConstraints.ClienteFinalRetail_DocIdentidad.FormatString(DocumentoIdentidad),
                    x => x.DocumentoIdentidad, x => x.TipoDocIdentidad.IDTipoDocumentoIdentidad));
            return res;
        }
    }
}
