/*
 * Adds to the Proveedor entity an ID and key-name metadata fixed to IDProveedor, a text form of
 * NumRegImpositivo, a pre-save check and uniqueness rules. Validate trims Nombre and Codigo before
 * it rejects empty values, so it also rewrites the entity, and those writes go through the tracked
 * setters. GetUniqueKeyProperties makes Codigo and Nombre each unique on its own. Equality,
 * hashing and text output rest on the key and on Codigo and Nombre.
 */
namespace MileLio.Entities
{
    using System;
    using System.Data;
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Exceptions;

    public partial class Proveedor : ISTEntity, INotifyPropertyChanged
    {

        #region Additional De/Serialization Members
    
        public string NumRegImpositivoStr
        {
            get { return NumRegImpositivo.ToString(); }
            set
            {
                // The value goes through QuitSpaces_Dots_Dash before Int64.Parse, which throws on
                // text that is not an integer or does not fit in a long.
                NumRegImpositivo = Int64.Parse(
                    Commons.Utils.StringUtils.QuitSpaces_Dots_Dash(value));
            }
        }
    
        #endregion
	
        #region ISTEntity members

        [DataMember]
        public long ID
        {
            get { return IDProveedor; }
            // Assignments are discarded, so ID always mirrors IDProveedor.
            private set { }
        }

        // static ID Property Name
        [DataMember]
        public static string StaticIDPropertyName
        {
            get { return "IDProveedor"; }
        }

        // Current ID Property Name
        [DataMember]
        public string IDPropertyName
        {
            get { return "IDProveedor"; }
            private set { }
        }

        // tells if has one primary key
        [DataMember]
        public static bool StaticHasOnePropertyID
        {
            get { return true; }
        }

        // tells if has one primary key
        [DataMember]
        public bool HasOnePropertyID
        {
            get { return true;  }
            private set { }
        }

        #endregion
    
        #region Object Validation
        public void Validate()
        {
            Nombre = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Nombre);
            Codigo = MileLio.Commons.Utils.StringUtils.TrimOrEmpty(Codigo);
    	    
            if (String.IsNullOrEmpty(Nombre))
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Nombre");
    
            if (String.IsNullOrEmpty(Codigo))
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "Codigo");
    	    
            // A company that is only attached as an object, with IDDatosEmpresa still 0, passes;
            // the check fails only when neither the key nor the reference is set.
            if (IDDatosEmpresa == 0 && DatosEmpresa == null)
                throw new Commons.Exceptions.Validation.InvalidPropertyValueException(this, "DatosEmpresa");
        }

        // calculate unique searching constraint properties
        public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            var constraints = new List<MileLio.Commons.Utils.UniqueConstraint>();
            
            // Re Definiendo el control de Unicidad
            constraints.Add(new Commons.Utils.UniqueConstraint<Proveedor>(null, x => x.Codigo));
            // Two separate constraints, so a second row that repeats just the Codigo or just the
            // Nombre conflicts.
            constraints.Add(new Commons.Utils.UniqueConstraint<Proveedor>(null, x => x.Nombre));

            return constraints;
        }
        #endregion

        public override bool Equals(Object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved entity hashes to its ID, e.g. ID 42 gives 42; an unsaved one with ID 0 uses
            // the object hash.
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // A null Codigo or Nombre concatenates as empty text, e.g. Codigo "A1" and Nombre null
            // give "A1 - ".
            return Codigo + " - " + Nombre;
        }
    }
}
