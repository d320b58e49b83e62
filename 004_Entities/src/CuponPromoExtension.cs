/*
 * Adds construction, validation, equality and a reversible display code to CuponPromo. GetCodigo
 * turns the numeric ID into a letter code by string substitution, GetIDFromCodigo reverses it, and
 * ToString and CodigoEncriptado both expose that code.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public partial class CuponPromo:Object
    {
        //replicacion - no replicar
        private bool _activeForReplication = true;
        public CuponPromo()
        {
            // The field already holds true, so the setter returns early and a new coupon starts
            // with no recorded change.
            this.ActiveForReplication = true;

        }

        public List<MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so no unique constraints are reported for
            // this entity.
            return null;
        }

        public void Validate()
        {
            if (!Vencimiento.HasValue)
                throw new InvalidPropertyValueException(this, "Vencimiento");
            // A null branch key passes. Only a key of 0 with no Sucursal object attached is
            // rejected.
            if (IDSucursalEmision == 0 && IDSucursalEmision != null)
                if (Sucursal == null)
                    throw new InvalidPropertyValueException(this, "Sucursal");
            
        }
        public override bool Equals(object o)
        {
            // Equality is delegated to STEntityExtensions.IsEntityEqual; the hash code, in the
            // other part of the class, is based on ID.
            return STEntityExtensions.IsEntityEqual(this, o);
        }
        public override string ToString()
        {
            return this.CodigoEncriptado;
        }
        private static Dictionary<string, string> GetListaConversion()
        {
            Dictionary<string, string> lista = new Dictionary<string, string>                 
			{ { "0000", "XX" },
                { "1", "F" },
                { "2", "L" },
                { "3", "R" },
                { "4", "X" },
                { "5", "D" },
                { "6", "J" },
                { "7", "P" },
                { "8", "V" },
                { "9", "B" },
            };
            return lista;
        }
        public static string GetCodigo(long numero)
        {
            string nro =  numero.ToString();
            Dictionary<string, string> lista = GetListaConversion();
            // Substitutions run in dictionary insertion order, so a run of four zeros is replaced
            // before single digits, and lone zeros stay as "0". Example: 12 becomes "FL", then is
            // padded to "AFLH" because it is shorter than 3; 10000 becomes "FXX".
            foreach (var item in lista)
                nro = nro.Replace(item.Key, item.Value);

            if (nro.Length < 3)
                nro = "A" + nro + "H";

            return nro.ToUpper();
        }
        public static long GetIDFromCodigo(string codigoEncriptado)
        {
            var lista = GetListaConversion();
            codigoEncriptado = codigoEncriptado.ToUpper();
            // The padding letters are stripped first, then each letter is mapped back in the same
            // order, so "XX" becomes "0000" before a single "X" becomes 4. Example: "aflh" becomes
            // "AFLH", then "FL", then 12.
            codigoEncriptado = codigoEncriptado.Replace("A", "").Replace("H","");

            foreach (var item in lista)
                codigoEncriptado = codigoEncriptado.Replace(item.Value, item.Key);
           
            long id;
            // Input that does not parse as a long yields 0.
            if (long.TryParse(codigoEncriptado, out id))
                return id;
            else
                return 0;
        }
        /// <summary>
        /// Troncal para mostrar codigo barra en reporte.
        /// </summary>
        public string CodigoEncriptado { get { return GetCodigo(ID); } }
        /// <summary>
        /// Null when no amount is set.
        /// </summary>
        public string MontoAsText { get { return this.ValorImporte.HasValue ? StringUtils.FromDecimalToText(this.ValorImporte.Value) : null; } }
    }
}
