/*
 * Adds business rules to the PlanPagos entity. Validate checks and normalizes the fields before
 * the entity is accepted. The derived properties split the interest among bank, company and
 * customer. IsEnableForPay, CompareTo, Equals, GetHashCode and ToString give the plan amount
 * matching, ordering, identity and display text. The name is never entered freely: Validate always
 * rebuilds Nombre from the card name and the installment count before checking it.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;


namespace MileLio.Entities
{
    public partial class PlanPagos : ISTEntity
    {

        /// <summary>
        /// Plain in-memory flag with no DataMember attribute, so under the class's DataContract it
        /// is not serialized; nothing in this class reads it.
        /// </summary>
        public bool IsUsed { get; set; }

        #region Ctor

        /// <summary>
        /// Starts with one installment and zero interest, so a fresh plan already passes the Cuotas
        /// [1..100] and Interes &gt;= 0 checks in Validate; both assignments go through the tracked
        /// setters like any other change.
        /// </summary>
        public PlanPagos()
            : base()
        {
            this.Cuotas = 1;
            this.Interes = 0.0;
        } 
        #endregion

        #region ISTEntity Members

        public void Validate()
        {
            // Nombre is always replaced by TarjetaCuotas (card name plus installment count), so a
            // name set earlier is lost. With no TarjetaCredito loaded, TarjetaCuotas yields an
            // empty string.
            this.Nombre = this.TarjetaCuotas;
            this.Nombre = this.Nombre.TrimOrEmpty();
            if (string.IsNullOrEmpty(this.Nombre))
                throw new InvalidPropertyValueException(this, "Nombre");

            // Either a nonzero IVA tax id or a loaded Impuesto object satisfies this rule; the
            // check fails only when both are missing.
            if (this.IDImpuestoIvaInteres == 0 && this.ImpuestoIvaInteres == null)
                throw new InvalidPropertyValueException(this, "ImpuestoIvaInteres");

            if (this.Cuotas <= 0 || this.Cuotas > 100)
                throw new InvalidPropertyValueException(this, "Cuotas", this.Cuotas, "[1..100]");

            // A lifted comparison on nullable decimals is false when either bound is null, so the
            // order check applies only with both bounds set. For example, desde 500 and hasta 200
            // fails.
            if (ImporteDesde > ImporteHasta && ImporteDesde != null && ImporteHasta != null)
                throw new InvalidPropertyValueException(this, "ImporteHasta",  this.ImporteHasta,">" + this.ImporteDesde);

            if (this.ImporteDesde != null && this.ImporteDesde < 0)
                throw new InvalidPropertyValueException(this, "ImporteDesde" , this.ImporteDesde, ">= 0");

            if (this.ImporteHasta != null && this.ImporteHasta <= 0)
                throw new InvalidPropertyValueException(this, "ImporteHasta", this.ImporteHasta, "> 0");

            if (this.PorcentajeInteresAbsorcionBanco < 0 || this.PorcentajeInteresAbsorcionBanco > 100)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionBanco", this.PorcentajeInteresAbsorcionBanco, "[0..100]");

            if (this.PorcentajeInteresAbsorcionEmpresa < 0 || this.PorcentajeInteresAbsorcionEmpresa > 100)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionEmpresa", this.PorcentajeInteresAbsorcionEmpresa, "[0..100]");

            if (this.Interes < 0)
                throw new InvalidPropertyValueException(this, "Interes", this.Interes, ">=0");

            if (this.Arancel < 0 || this.Arancel > 100 )
                throw new InvalidPropertyValueException(this, "Arancel", this.Arancel, "[0..100]");

            // The customer share is derived, not stored, and goes negative only when bank plus
            // company exceed 100. For example, 60 + 50 gives -10, and the message reports the sum
            // 110.
            if (this.PorcentajeInteresAbsorcionCliente < 0)
                throw new InvalidPropertyValueException(this, "PorcentajeInteresAbsorcionCliente",
                        this.PorcentajeInteresAbsorcionCliente, "Suma Absorción Intereses (" + (this.PorcentajeInteresAbsorcionBanco + this.PorcentajeInteresAbsorcionEmpresa) + ") <= 100%");

        } //end; Validate

        /// <summary>
        /// Declares a single uniqueness rule: no two plans may share the same combination of
        /// Cuotas, TarjetaCredito and Empresa.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return new List<UniqueConstraint> 
            { 
                new UniqueConstraint<PlanPagos>(null, x => x.Cuotas, x => x.TarjetaCredito, x => x.Empresa)
            };
        } //end; GetUniqueKeyProperties 

        #endregion
     
        #region Calculated properties

        public double PorcentajeInteresAbsorcionCliente
        {
            // Whatever the bank and company do not absorb falls on the customer; for example, bank
            // 30 and company 50 leave 20.
            get { return 100.0 - PorcentajeInteresAbsorcionBanco - PorcentajeInteresAbsorcionEmpresa; }
        }

        public double InteresPagaCliente
        {
            // With Interes 10 and a customer share of 20, this gives 10 * 20 / 100 = 2.
            get { return Interes * PorcentajeInteresAbsorcionCliente / 100.0; }
        }

        /// <summary>
        /// Returns an empty string when no card is loaded, which makes Validate reject the plan's
        /// name.
        /// </summary>
        public string TarjetaCuotas
        {
            get
            {
                if (this.TarjetaCredito != null)
                    return this.TarjetaCredito.Nombre + " " + this.Cuotas;
                return "";
            }
        }

        #endregion

        public bool IsEnableForPay(decimal importePago)
        {
            // A missing lower bound acts as 0 and a missing upper bound as decimal.MaxValue, and
            // both ends are inclusive. With desde 100 and no hasta, a payment of 100 matches and
            // 99.99 does not.
            return importePago >= (this.ImporteDesde ?? 0) && importePago <= (this.ImporteHasta ?? decimal.MaxValue);
        }

        #region IComparable Members

        /// <summary>
        /// A null or non-PlanPagos argument returns -1, placing this instance first. Without a
        /// loaded card only the card ids are compared and Cuotas is ignored; otherwise card order
        /// decides first and installments break ties.
        /// </summary>
        public int CompareTo(object obj)
        {
            PlanPagos planPago = obj as PlanPagos;
            if (planPago == null)
                return -1;
            
            if (this.TarjetaCredito == null)
                return this.IDTarjetaCredito.CompareTo(planPago.IDTarjetaCredito);

            int comp = this.TarjetaCredito.CompareTo(planPago.TarjetaCredito);
            if (comp != 0)
                return comp;

            return this.Cuotas.CompareTo(planPago.Cuotas);
        }

        #endregion
        public override bool Equals(object o)
        {
            return STEntityExtensions.IsEntityEqual(this, o);
        }

        /// <summary>
        /// Saved entities hash by their ID cast to int. Unsaved ones (ID 0) fall back to the
        /// object's default hash, so the hash changes once an ID is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        /// <summary>
        /// Uses the singular label for exactly one installment and the plural otherwise; without a
        /// card, the text shows a NULL placeholder and always uses the plural label.
        /// </summary>
        public override string ToString()
        {
            if (TarjetaCredito == null)
                return "Tarjeta: NULL " + Cuotas + ' ' + EntitiesFields.Property_Cuotas;
            
            else if (Cuotas == 1)
                return TarjetaCredito.Codigo + " - " + Cuotas + ' ' + EntitiesFields.Property_Cuota;

            else
                return TarjetaCredito.Codigo + " - " + Cuotas + ' ' + EntitiesFields.Property_Cuotas;
        }
    }
}
