/*
 * Models a voucher as a document that holds amounts with and without VAT, an optional expiry date,
 * a use date and a cancellation record. It also serves as a single invoice line through
 * IFacturaLinea: the getters map voucher amounts and the setters throw. The class follows the
 * self-tracking entity pattern. Each primitive setter records the old value in ChangeTracker
 * before writing and then raises a change notification. Each navigation setter calls a Fixup
 * method that keeps the inverse collection on the related entity and the matching foreign-key ID
 * in step. Collection properties are created on first read and route CollectionChanged into
 * handlers that set the back reference on every added or removed item.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using MileLio.Commons.Properties;

namespace MileLio.Entities
{
    #region Vale

    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so the back
    /// references between a voucher, its client and its invoices serialize as shared references
    /// instead of repeated copies. The KnownType list names the related entity types that can
    /// appear in the serialized graph.
    /// </summary>
    [DataContractAttribute(IsReference = true)]
    [KnownType(typeof(Cliente))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(Factura))]
    [KnownType(typeof(FacturaMedioPago))]
    [KnownType(typeof(ReciboMedioPago))]
    public class Vale : Documento, ISTEntity, IFacturaLinea, IVale, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        /// <summary>
        /// Backing fields for the tracked properties below; each setter compares against its field
        /// first, so assigning an equal value records nothing and raises no event.
        /// </summary>
        private decimal _montoIVAInc;
        private Nullable<System.DateTime> _vencimiento;
        private Nullable<System.DateTime> _fechaUso;
        private long _iDCliente;
        private Nullable<long> _iDUsuarioCancelacion;
        private Nullable<System.DateTime> _fechaCancelacion;
        private string _comentariosCancelacion;
        private string _comentarios;
        private decimal _montoSinIVA;
        private Nullable<long> _iDFacturaMedioPagoUso;
        private Cliente _cliente;
        /// <summary>
        /// Left null until the matching property getter first runs, which creates the collection
        /// and hooks its fixup handler.
        /// </summary>
        private TrackableCollection<Factura> _facturasAutoGenerado;
        private TrackableCollection<Factura> _facturasVendido;
        private Usuario _usuarioCancelacion;
        private TrackableCollection<FacturaMedioPago> _facturaMediosPagoUso;
        private FacturaMedioPago _facturaMedioPagoUso;
        private TrackableCollection<ReciboMedioPago> _recibo_Medio_Pago;

        #region New Custom Properties
        /// <summary>
        /// Indica si un vale fue utilizado o no
        /// </summary>
        public bool Utilizado { get { return FechaUso.HasValue; } }
        /// <summary>
        /// Indica si el vale fue cancelado
        /// </summary>
        public bool Cancelado { get { return FechaCancelacion.HasValue; } }
        /// <summary>
        /// Indica si el vale está vencido
        /// </summary>
        public bool Vencido
        {
            // A voucher without an expiry date is never expired. The strict "<" on the floored
            // dates means a voucher whose floored expiry equals floored today still counts as not
            // expired; only a later day turns it expired.
            get
            {
                if (Vencimiento == null)
                    return false;

                return DateTimeUtil.GetDateFloor(Vencimiento.Value) < DateTimeUtil.GetDateFloor(DateTime.Today);
            }
        }
        /// <summary>
        /// Indica los días que paso desde que el vale se vencoió
        /// </summary>
        public int DiasVencidos
        {
            get
            {
                // Returns 0 whenever Vencido is false, including when Vencimiento is null, so
                // Vencimiento.Value below is only read after Vencido has confirmed a value exists.
                if (!Vencido)
                    return 0;

                var hoy = DateTimeUtil.GetDateFloor(DateTime.Today);
                // Uses the whole-day component of the difference; if both floors fall at midnight,
                // an expiry on the 1st with today on the 4th gives 3.
                return hoy.Subtract(DateTimeUtil.GetDateFloor(Vencimiento.Value)).Days;
            }
        }
        /// <summary>
        /// Indica en caso de que un vale esté vencido y se utilee, quien autorizó este uso
        /// </summary>
        public Nullable<long> UsoValeVencidoAutorizadoPor { get; set; }

        /// <summary>
        /// A voucher always counts as exactly one document line.
        /// </summary>
        public override int CantLineas { get { return 1; } }

        public decimal MontoImpuestos
        {
            // Tax is the gap between the two stored amounts, for example MontoIVAInc 122 and
            // MontoSinIVA 100 give 22; nothing here checks that MontoIVAInc is the larger.
            get { return this.MontoIVAInc - this.MontoSinIVA; }
        }

        /// <summary>
        /// These two temporary values and UsoValeVencidoAutorizadoPor have no DataMember attribute,
        /// so the data-contract serializer leaves them out; Clone still copies them.
        /// </summary>
        public string SeriePreImpresaTemp { get; set; }
        public long NumeroPreImpresoTemp { get; set; }
        #endregion

        /// <summary>
        /// Runs the voucher's own checks before base.Validate, so a missing POS or client is
        /// reported before any base-class rule.
        /// </summary>
        public override void Validate()
        {
            var posId = this.IDPOS;
            // IDPOS is nullable: a null ID passes, and only an ID of 0 with no POS reference
            // loaded is rejected.
            if (posId == 0 && posId != null && this.POS == null)
                throw new InvalidPropertyValueException(this, "POS");

            // A client counts as present if either the key is non-zero or the Cliente navigation
            // is set, since FixupCliente fills the key from the reference later.
            if (IDCliente == 0 && this.Cliente == null)
                throw new InvalidPropertyValueException(this, "Cliente");

            base.Validate();
        }

        #region IFacturaLinea Members
        /// <summary>
        /// The IFacturaLinea members expose the voucher as a fixed line; every setter here throws
        /// ErrorDeProgramacionException, so generic line-editing code must not write to a voucher
        /// through this interface.
        /// </summary>
        public decimal PrecioUnitarioImpuestoInc
        {
            get { return this.MontoIVAInc; }
            set { throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "PrecioUnitarioImpuestoInc")); }
        }
        /// <summary>
        /// The unit price is the amount without VAT, while PrecioUnitarioImpuestoInc and
        /// PrecioLineaImpuestoInc give the amount with VAT.
        /// </summary>
        public decimal PrecioUnitario
        {
            get 
            {
                return this.MontoSinIVA;
            }
            set 
            { 
                throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "PrecioUnitario")); 
            }
        }
        /// <summary>
        /// With quantity fixed at 1 and discount at 0, the line amount, the discounted amount and
        /// the unit price are all MontoSinIVA.
        /// </summary>
        public decimal ImporteLinea { get { return this.PrecioUnitario; } }

        public decimal ImporteLineaDescIncludios { get { return this.ImporteLinea; } }

        public decimal PrecioLineaImpuestoInc { get { return this.MontoIVAInc; } }
        public double Cantidad
        {
            get { return 1; }
            set { throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "Cantidad")); }
        }
        public decimal Descuento
        {
            get { return 0; }
            set { throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "Descuento")); }
        }
        /// <summary>
        /// Plain auto-property, not tracked and not a DataMember; TotalImpuestos and TotalImpuesto
        /// derive the tax from it, and Clone copies it.
        /// </summary>
        public decimal TotalLinea { get; set; }

        public decimal Impuesto
        {
            get
            {
                // The rate comes from ImpuestoIVA.Tasa only when the document type computes taxes,
                // otherwise it is 0. TipoDocumento must be loaded, and ImpuestoIVA too when
                // CalculaImpuestos is true.
                return TipoDocumento.CalculaImpuestos ? (decimal)ImpuestoIVA.Tasa : 0;
            }
        }
        public Nullable<long> IDFacturaOrigenVenta
        {
            get { return null; }
            set { throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "IDFacturaOrigenVenta")); }
        }
        /// <summary>
        /// Fixed flags that tell line-handling code this line is a voucher being issued, not a
        /// voucher used as a payment means.
        /// </summary>
        public bool IsVale { get { return true; } }
        public bool IsValeMedioPago { get { return false; } }
        /// <summary>
        /// The two origin flags are plain settable properties with no tracking; TextoLinea and
        /// TipoVale read IsValeAutoGenerado, and Clone copies only IsValeAutoGenerado.
        /// </summary>
        public bool IsValeAutoGenerado { get; set; }
        public bool IsValeVendido { get; set; }
        public string TextoLinea
        {
            get
            {
                if (IsValeAutoGenerado)
                    return TipoDocumento.Nombre + ". Ref: " + IDDocumento + " (" + EntitiesFields.Vale_AutoGenerado_Nombre + ")";
                else
                    return TipoDocumento.Nombre + ". Ref: " + IDDocumento;
            }
            // The text is always derived, so writing it throws.
            set { throw new ErrorDeProgramacionException("No se puede setear el TextoLinea de un vale."); }
        }
        public string TextoLote
        {
            get { return null; }
            set { throw new ErrorDeProgramacionException("No se puede setear el TextoLote de un vale."); }
        }
        public bool CambiarPrecio { get { return false; } }
        public bool CambiarDescripcion { get { return false; } }
        /// <summary>
        /// Product-related line fields are empty strings for a voucher.
        /// </summary>
        public string Talle { get { return ""; } }
        public string CodigoSKU { get { return ""; } }
        public string NombreProducto { get { return ""; } }
        public string CodigoProducto { get { return ""; } }
        /// <summary>
        /// Falls back to an empty string when no currency is loaded.
        /// </summary>
        public string MonedaSimbolo { get { return Moneda != null ? Moneda.Simbolo : ""; } }
        public double FactorPuntosGeneradosPromociones { get { return 1; } }
        public string TipoDocumentoNombre { get { return this.TipoDocumento.Nombre; } }
        public long Referencia { get { return ID; } }
        /// <summary>
        /// These three read through Cliente, Sucursal and Empresa with no null check, so those
        /// navigations must be loaded before the properties are used.
        /// </summary>
        public string ClienteString { get { return this.Cliente.FullNombre; } }
        public string SucursalNombre { get { return this.Sucursal.Nombre; } }
        public string EmpresaNombre { get { return this.Empresa.Nombre; } }
        public string SerieYNroPreimpreso
        {
            get
            {
                // Returns null when there are no forms; otherwise it takes the series and number
                // of the first form only.
                if (!Formularios.Any())
                    return null;
                return Formularios.First().SerieYNroPreimpreso;
            }
        }

        public decimal TotalImpuestos
        {
            get
            {
                // Extracts the tax contained in a tax-inclusive total: with TotalLinea 122 and
                // Impuesto 22, 122 - 122 / 1.22 = 122 - 100 = 22. When Impuesto is 0 the divisor
                // is 1 and the result is 0.
                return TotalLinea - TotalLinea / ((Impuesto / 100) + 1);
            }
        }
        #endregion

        public override string ToString()
        {
            // Appends the currency symbol, or a space when there is no currency, followed by
            // MontoIVAInc rounded to 2 decimals. Math.Round on a decimal rounds to even by
            // default, so 10.125 becomes 10.12.
            return base.ToString() + " " + (Moneda != null ? Moneda.Simbolo : " ") + Math.Round(MontoIVAInc, 2);
        }
        /// <summary>
        /// Builds a new Vale from this one's scalar values and foreign-key IDs, taking each ID
        /// through IDsHelper from the matching navigation. The referenced entities are assigned
        /// only when cloneWithNavigations is true. ID, IsValeVendido, IDFacturaMedioPagoUso and the
        /// collections are not copied.
        /// </summary>
        public Vale Clone(bool cloneWithNavigations = false)
        {
            var self = this;

            var nObj = new Vale();
            // The key is set before the navigation. Setting Cliente afterwards runs FixupCliente
            // unless ManualPropertySet is on, and that call adds the clone to the shared client's
            // Vales and rewrites IDCliente from the reference.
            nObj.IDCliente = IDsHelper.ReferenceID<Vale, Cliente>(self, x => x.Cliente);
            if (cloneWithNavigations)
                nObj.Cliente = self.Cliente;

            nObj.ComentariosCancelacion = self.ComentariosCancelacion;
            nObj.Comentarios = self.Comentarios;
            nObj.Dato1 = self.Dato1;
            nObj.Dato2 = self.Dato2;
            nObj.Dato3 = self.Dato3;
            nObj.Dato4 = self.Dato4;
            nObj.Dato5 = self.Dato5;
            nObj.Dato6 = self.Dato6;
            nObj.IDEmpresa = IDsHelper.ReferenceID<Vale, Empresa>(self, x => x.Empresa);
            if (cloneWithNavigations)
                nObj.Empresa = self.Empresa;

            nObj.FechaCancelacion = self.FechaCancelacion;
            nObj.FechaDocumento = self.FechaDocumento;
            nObj.FechaImpresion = self.FechaImpresion;
            nObj.FechaUso = self.FechaUso;
            nObj.IDImpuestoIVA = IDsHelper.ReferenceNulleableID<Vale, Impuesto>(self, x => x.ImpuestoIVA);
            if (cloneWithNavigations)
                nObj.ImpuestoIVA = self.ImpuestoIVA;

            nObj.Index = self.Index;
            nObj.IsValeAutoGenerado = self.IsValeAutoGenerado;
            nObj.IDMoneda = IDsHelper.ReferenceNulleableID<Vale, Moneda>(self, x => x.Moneda);
            if (cloneWithNavigations)
                nObj.Moneda = self.Moneda;

            nObj.MontoIVAInc = self.MontoIVAInc;
            nObj.MontoSinIVA = self.MontoSinIVA;
            nObj.NumeroInterno = self.NumeroInterno;
            nObj.NumeroPreImpresoTemp = self.NumeroPreImpresoTemp;
            nObj.IDPOS = IDsHelper.ReferenceNulleableID<Vale, POS>(self, x => x.POS);
            if (cloneWithNavigations)
                nObj.POS = self.POS;

            nObj.SerieInterna = self.SerieInterna;
            nObj.SeriePreImpresaTemp = self.SeriePreImpresaTemp;
            nObj.IDSucursal = IDsHelper.ReferenceID<Vale, Sucursal>(self, x => x.Sucursal);
            if (cloneWithNavigations)
                nObj.Sucursal = self.Sucursal;

            nObj.IDTipoDocumento = IDsHelper.ReferenceID<Vale, TipoDocumento>(self, x => x.TipoDocumento);
            if (cloneWithNavigations)
                nObj.TipoDocumento = self.TipoDocumento;

            nObj.TotalLinea = self.TotalLinea;
            nObj.UsoValeVencidoAutorizadoPor = self.UsoValeVencidoAutorizadoPor;
            // With navigations, assigning UsuarioCancelacion likewise runs
            // FixupUsuarioCancelacion, which adds the clone to that user's ValesCancelacion.
            nObj.IDUsuarioCancelacion = IDsHelper.ReferenceNulleableID<Vale, Usuario>(self, x => x.UsuarioCancelacion);
            if (cloneWithNavigations)
                nObj.UsuarioCancelacion = self.UsuarioCancelacion;
            nObj.Vencimiento = self.Vencimiento;

            return nObj;
        }

        #region Custom Imports For Reports
        /// <summary>
        /// Report-facing members that reshape voucher data for printing.
        /// </summary>
        public string Comentario
        {
            get { return Comentarios; }
        }
        public string DocumentoEmision
        {
            get 
            {
                if (FacturasVendido.Any())
                    return FacturasVendido.First().SerieYNroInterno;
                else if (FacturasAutoGenerado.Any())
                    return FacturasAutoGenerado.First().SerieYNroInterno;
                
                return null;
            }
        }
        public decimal TotalImpuesto
        {
            get
            {
                // Same calculation as TotalImpuestos, from TotalLinea and the Impuesto rate.
                return TotalLinea - TotalLinea / ((Impuesto / 100) + 1);
            }
        }

        /// <summary>
        /// A voucher carries no promotion-rule discount, so the getter returns 0 and the setter
        /// throws.
        /// </summary>
        public double DescuentoPromoReglas
        {
            get { return 0; }
            set { throw new ErrorDeProgramacionException(string.Format("No se puede llamar al Set {0} de Vale.", "DescuentoPromoReglas")); }
        }
        public decimal DescuentoUsuarioYPromoReglas
        {
            // Combines the user discount and the promotion discount through
            // Factura.MultipicarDescuentos; for a voucher both inputs are fixed at 0.
            get { return Factura.MultipicarDescuentos(this.Descuento, (decimal)this.DescuentoPromoReglas); }
        }
        public string TipoVale
        {
            get
            {
                if (IsValeAutoGenerado)
                    return "Autogenerado";
                else if (IsValeVendido)
                    return "Venta Valor";

                return null;
            }
        }
        public byte[] LogoSucursal
        {
            // Needs Sucursal and its ImagenReportes loaded; neither is null-checked.
            get { return Sucursal.ImagenReportes.Img; }
        }
        /// <summary>
        /// Plain position value, copied by Clone.
        /// </summary>
        public int Index { get; set; }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// Pattern for every tracked primitive below: on a real change, record the old value in
        /// ChangeTracker before overwriting it, then raise the change notification, so the tracker
        /// holds the pre-change value.
        /// </summary>
        [DataMember]
        public decimal MontoIVAInc
        {
            get { return _montoIVAInc; }
            set
            {
                if (_montoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoIVAInc", _montoIVAInc);
                    _montoIVAInc = value;
                    OnPropertyChanged("MontoIVAInc");
                }
            }
        }
        [DataMember]
        public Nullable<System.DateTime> Vencimiento
        {
            get { return _vencimiento; }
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
        [DataMember]
        public Nullable<System.DateTime> FechaUso
        {
            get { return _fechaUso; }
            set
            {
                if (_fechaUso != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaUso", _fechaUso);
                    _fechaUso = value;
                    OnPropertyChanged("FechaUso");
                }
            }
        }
        /// <summary>
        /// When the key changes outside deserialization, a loaded Cliente whose IDCliente differs
        /// is dropped. Setting Cliente to null runs FixupCliente, which removes this voucher from
        /// the old client's Vales, so key and reference never disagree. During deserialization the
        /// reference is kept, because the order in which members arrive is not controlled.
        /// </summary>
        [DataMember]
        public long IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing)
                    {
                        if (this.Cliente != null && this.Cliente.IDCliente != value)
                        {
                            this.Cliente = null;
                        }
                    }
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }
        /// <summary>
        /// Dropping a mismatched UsuarioCancelacion runs FixupUsuarioCancelacion, which writes null
        /// to this key while the field still holds the old value. Example: setting 7 while
        /// UsuarioCancelacion has IDUsuario 5 first nests a write of null to IDUsuarioCancelacion,
        /// then the outer setter stores 7.
        /// </summary>
        [DataMember]
        public Nullable<long> IDUsuarioCancelacion
        {
            get { return _iDUsuarioCancelacion; }
            set
            {
                if (_iDUsuarioCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioCancelacion", _iDUsuarioCancelacion);
                    if (!IsDeserializing)
                    {
                        if (UsuarioCancelacion != null && UsuarioCancelacion.IDUsuario != value)
                        {
                            UsuarioCancelacion = null;
                        }
                    }
                    _iDUsuarioCancelacion = value;
                    OnPropertyChanged("IDUsuarioCancelacion");
                }
            }
        }
        [DataMember]
        public Nullable<System.DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set
            {
                if (_fechaCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCancelacion", _fechaCancelacion);
                    _fechaCancelacion = value;
                    OnPropertyChanged("FechaCancelacion");
                }
            }
        }
        [DataMember]
        public string ComentariosCancelacion
        {
            get { return _comentariosCancelacion; }
            set
            {
                if (_comentariosCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosCancelacion", _comentariosCancelacion);
                    _comentariosCancelacion = value;
                    OnPropertyChanged("ComentariosCancelacion");
                }
            }
        }
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }
        [DataMember]
        public decimal MontoSinIVA
        {
            get { return _montoSinIVA; }
            set
            {
                if (_montoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoSinIVA", _montoSinIVA);
                    _montoSinIVA = value;
                    OnPropertyChanged("MontoSinIVA");
                }
            }
        }
        /// <summary>
        /// Same key and reference sync as IDUsuarioCancelacion: a mismatched FacturaMedioPagoUso is
        /// dropped, its fixup briefly writes null to this key, and then the outer setter stores the
        /// requested value.
        /// </summary>
        [DataMember]
        public Nullable<long> IDFacturaMedioPagoUso
        {
            get { return _iDFacturaMedioPagoUso; }
            set
            {
                if (_iDFacturaMedioPagoUso != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaMedioPagoUso", _iDFacturaMedioPagoUso);
                    if (!IsDeserializing)
                    {
                        if (FacturaMedioPagoUso != null && FacturaMedioPagoUso.IDFacturaMediopago != value)
                        {
                            FacturaMedioPagoUso = null;
                        }
                    }
                    _iDFacturaMedioPagoUso = value;
                    OnPropertyChanged("IDFacturaMedioPagoUso");
                }
            }
        }
        #endregion

        #region Navigation Properties
        /// <summary>
        /// Navigation setter. Outside ManualPropertySet it keeps the previous reference, so
        /// FixupCliente can detach this voucher from the old client and attach it to the new one,
        /// and then it raises the navigation change. With ManualPropertySet on, only the field is
        /// written.
        /// </summary>
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                if (!ReferenceEquals(_cliente, value))
                {
                    Cliente previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _cliente;
                    _cliente = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCliente(previousValue);
                        OnNavigationPropertyChanged("Cliente");
                    }
                }
            }
        }
        /// <summary>
        /// Created empty on first read, with the fixup handler attached, so callers can add to it
        /// without a null check.
        /// </summary>
        [DataMember]
        public TrackableCollection<Factura> FacturasAutoGenerado
        {
            get
            {
                if (_facturasAutoGenerado == null)
                {
                    _facturasAutoGenerado = new TrackableCollection<Factura>();
                    _facturasAutoGenerado.CollectionChanged += FixupFacturasAutoGenerado;
                }
                return _facturasAutoGenerado;
            }
            set
            {
                // Replacing the collection is rejected while tracking is on, unless
                // ManualPropertySet is set. The handler moves from the old collection to the new
                // one, so the old collection stops driving fixups. Items already in the new
                // collection get no fixup, because the handler only reacts to later
                // CollectionChanged events.
                if (!ReferenceEquals(_facturasAutoGenerado, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasAutoGenerado != null)
                    {
                        _facturasAutoGenerado.CollectionChanged -= FixupFacturasAutoGenerado;
                    }
                    _facturasAutoGenerado = value;
                    if (_facturasAutoGenerado != null)
                    {
                        _facturasAutoGenerado.CollectionChanged += FixupFacturasAutoGenerado;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasAutoGenerado");
                }
            }
        }
        [DataMember]
        public TrackableCollection<Factura> FacturasVendido
        {
            get
            {
                if (_facturasVendido == null)
                {
                    _facturasVendido = new TrackableCollection<Factura>();
                    _facturasVendido.CollectionChanged += FixupFacturasVendido;
                }
                return _facturasVendido;
            }
            set
            {
                if (!ReferenceEquals(_facturasVendido, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturasVendido != null)
                    {
                        _facturasVendido.CollectionChanged -= FixupFacturasVendido;
                    }
                    _facturasVendido = value;
                    if (_facturasVendido != null)
                    {
                        _facturasVendido.CollectionChanged += FixupFacturasVendido;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturasVendido");
                }
            }
        }
        /// <summary>
        /// Same previous-value and fixup sequence as Cliente, kept in sync with
        /// IDUsuarioCancelacion and the user's ValesCancelacion.
        /// </summary>
        [DataMember]
        public Usuario UsuarioCancelacion
        {
            get { return _usuarioCancelacion; }
            set
            {
                if (!ReferenceEquals(_usuarioCancelacion, value))
                {
                    Usuario previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _usuarioCancelacion;
                    _usuarioCancelacion = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupUsuarioCancelacion(previousValue);
                        OnNavigationPropertyChanged("UsuarioCancelacion");
                    }
                }
            }
        }
        /// <summary>
        /// Lazily created like FacturasAutoGenerado; its handler sets each added payment's Vale to
        /// this voucher.
        /// </summary>
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturaMediosPagoUso
        {
            get
            {
                if (_facturaMediosPagoUso == null)
                {
                    _facturaMediosPagoUso = new TrackableCollection<FacturaMedioPago>();
                    _facturaMediosPagoUso.CollectionChanged += FixupFacturaMediosPagoUso;
                }
                return _facturaMediosPagoUso;
            }
            set
            {
                if (!ReferenceEquals(_facturaMediosPagoUso, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_facturaMediosPagoUso != null)
                    {
                        _facturaMediosPagoUso.CollectionChanged -= FixupFacturaMediosPagoUso;
                    }
                    _facturaMediosPagoUso = value;
                    if (_facturaMediosPagoUso != null)
                    {
                        _facturaMediosPagoUso.CollectionChanged += FixupFacturaMediosPagoUso;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("FacturaMediosPagoUso");
                }
            }
        }
        /// <summary>
        /// Single payment reference, kept in sync with IDFacturaMedioPagoUso and with that
        /// payment's ValesUso through FixupFacturaMedioPagoUso.
        /// </summary>
        [DataMember]
        public FacturaMedioPago FacturaMedioPagoUso
        {
            get { return _facturaMedioPagoUso; }
            set
            {
                if (!ReferenceEquals(_facturaMedioPagoUso, value))
                {
                    FacturaMedioPago previousValue = null;
                    if (!ChangeTracker.ManualPropertySet)
                        previousValue = _facturaMedioPagoUso;
                    _facturaMedioPagoUso = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupFacturaMedioPagoUso(previousValue);
                        OnNavigationPropertyChanged("FacturaMedioPagoUso");
                    }
                }
            }
        }
        /// <summary>
        /// Lazily created like the other collections; its handler sets each added receipt payment's
        /// Vale to this voucher.
        /// </summary>
        [DataMember]
        public TrackableCollection<ReciboMedioPago> Recibo_Medio_Pago
        {
            get
            {
                if (_recibo_Medio_Pago == null)
                {
                    _recibo_Medio_Pago = new TrackableCollection<ReciboMedioPago>();
                    _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                }
                return _recibo_Medio_Pago;
            }
            set
            {
                if (!ReferenceEquals(_recibo_Medio_Pago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged -= FixupRecibo_Medio_Pago;
                    }
                    _recibo_Medio_Pago = value;
                    if (_recibo_Medio_Pago != null)
                    {
                        _recibo_Medio_Pago.CollectionChanged += FixupRecibo_Medio_Pago;
                    }
                    if (!ChangeTracker.ManualPropertySet)
                        OnNavigationPropertyChanged("Recibo_Medio_Pago");
                }
            }
        }
        #endregion

        #region Association Fixup
        /// <summary>
        /// Runs the base clearing first, then nulls each reference through its setter, so the
        /// fixups detach this voucher from the inverse collections. Clearing through the getters
        /// creates an empty collection where none existed.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            this.Cliente = null;
            FacturasAutoGenerado.Clear();
            FacturasVendido.Clear();
            UsuarioCancelacion = null;
            FacturaMediosPagoUso.Clear();
            FacturaMedioPagoUso = null;
            Recibo_Medio_Pago.Clear();
        }

        /// <summary>
        /// Returns early while deserializing, because the serialized graph already carries both
        /// sides. Otherwise it removes this voucher from the previous client's Vales, adds it to
        /// the new client's Vales without duplicating it, and copies the client's ID into
        /// IDCliente. When the reference becomes null, IDCliente keeps its value, since the key is
        /// a non-nullable long.
        /// </summary>
        private void FixupCliente(Cliente previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Vales.Contains(this))
            {
                previousValue.Vales.Remove(this);
            }

            if (this.Cliente != null)
            {
                if (!this.Cliente.Vales.Contains(this))
                {
                    this.Cliente.Vales.Add(this);
                }
                IDCliente = this.Cliente.IDCliente;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the new reference, the property has been set back
                // to its original, so the entry is removed. Otherwise the previous reference is
                // recorded. A newly attached client that is not tracking yet starts tracking, so
                // its later changes are recorded too.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente")
                    && ChangeTracker.OriginalValues["Cliente"] == (object)this.Cliente)
                {
                    ChangeTracker.OriginalValues.Remove("Cliente");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                }
                if (this.Cliente != null && !this.Cliente.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Cliente.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCliente, but because the key is nullable, clearing the reference also
        /// nulls IDUsuarioCancelacion unless skipKeys is true.
        /// </summary>
        private void FixupUsuarioCancelacion(Usuario previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.ValesCancelacion.Contains(this))
            {
                previousValue.ValesCancelacion.Remove(this);
            }

            if (UsuarioCancelacion != null)
            {
                if (!UsuarioCancelacion.ValesCancelacion.Contains(this))
                {
                    UsuarioCancelacion.ValesCancelacion.Add(this);
                }
                IDUsuarioCancelacion = UsuarioCancelacion.IDUsuario;
            }
            else if (!skipKeys)
            {
                // This write re-enters the IDUsuarioCancelacion setter; UsuarioCancelacion is
                // already null at this point, so that setter does not call back into this method.
                IDUsuarioCancelacion = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioCancelacion")
                    && ChangeTracker.OriginalValues["UsuarioCancelacion"] == (object)UsuarioCancelacion)
                {
                    ChangeTracker.OriginalValues.Remove("UsuarioCancelacion");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("UsuarioCancelacion", previousValue);
                }
                if (UsuarioCancelacion != null && !UsuarioCancelacion.ChangeTracker.ChangeTrackingEnabled)
                {
                    UsuarioCancelacion.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps FacturaMedioPagoUso, its ValesUso collection and IDFacturaMedioPagoUso in step,
        /// with the same original-value bookkeeping as the other reference fixups; skipKeys true
        /// leaves the key untouched when the reference is cleared.
        /// </summary>
        private void FixupFacturaMedioPagoUso(FacturaMedioPago previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.ValesUso.Contains(this))
            {
                previousValue.ValesUso.Remove(this);
            }

            if (FacturaMedioPagoUso != null)
            {
                if (!FacturaMedioPagoUso.ValesUso.Contains(this))
                {
                    FacturaMedioPagoUso.ValesUso.Add(this);
                }
                IDFacturaMedioPagoUso = FacturaMedioPagoUso.IDFacturaMediopago;
            }
            else if (!skipKeys)
            {
                IDFacturaMedioPagoUso = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaMedioPagoUso")
                    && ChangeTracker.OriginalValues["FacturaMedioPagoUso"] == (object)FacturaMedioPagoUso)
                {
                    ChangeTracker.OriginalValues.Remove("FacturaMedioPagoUso");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FacturaMedioPagoUso", previousValue);
                }
                if (FacturaMedioPagoUso != null && !FacturaMedioPagoUso.ChangeTracker.ChangeTrackingEnabled)
                {
                    FacturaMedioPagoUso.StartTracking();
                }
            }
        }

        /// <summary>
        /// Each added invoice gets ValeAutoGenerado pointed here and, while tracking is on, is made
        /// to track and logged as an addition. A removed invoice is only unlinked if it still
        /// points to this voucher, so one already moved to another voucher keeps its new link.
        /// </summary>
        private void FixupFacturasAutoGenerado(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.ValeAutoGenerado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasAutoGenerado", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.ValeAutoGenerado, this))
                    {
                        item.ValeAutoGenerado = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasAutoGenerado", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove handling for the sold-through invoices, using ValeVendido as the
        /// back reference.
        /// </summary>
        private void FixupFacturasVendido(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Factura item in e.NewItems)
                {
                    item.ValeVendido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasVendido", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Factura item in e.OldItems)
                {
                    if (ReferenceEquals(item.ValeVendido, this))
                    {
                        item.ValeVendido = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturasVendido", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for invoice payments, using FacturaMedioPago.Vale as the back reference.
        /// </summary>
        private void FixupFacturaMediosPagoUso(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.Vale = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturaMediosPagoUso", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Vale, this))
                    {
                        item.Vale = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FacturaMediosPagoUso", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling for receipt payments, using ReciboMedioPago.Vale as the back reference.
        /// </summary>
        private void FixupRecibo_Medio_Pago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (ReciboMedioPago item in e.NewItems)
                {
                    item.Vale = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ReciboMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Vale, this))
                    {
                        item.Vale = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Recibo_Medio_Pago", item);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Persisted vouchers hash by ID, so two instances with the same positive ID share a hash
        /// code; others fall back to the base hash. The hash changes once an ID is first assigned.
        /// The cast keeps the low 32 bits in the default unchecked context, so 4294967297 hashes to
        /// 1.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }
    }
    #endregion
}
