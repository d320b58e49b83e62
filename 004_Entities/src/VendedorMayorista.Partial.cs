/*
 * Checks that a wholesale seller has a zone and an employee before it is saved, reports no unique
 * keys, prints as its employee, and compares through IsEntityEqual.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;


#pragma warning disable 1591

namespace MileLio.Entities
{
	public partial class VendedorMayorista
	{
		#region ISTEntity members

		public void Validate()
		{
			// A zone counts as set if either the key is non-zero or a Zona object is attached, so
			// a new Zona that has no key yet still passes.
			if (IDZona == 0 && this.Zona == null)
				throw new InvalidPropertyValueException(this, "Zona");

			if (this.Empleado == null)
				throw new InvalidPropertyValueException(this, "Empleado");
		}

		public List<UniqueConstraint> GetUniqueKeyProperties()
		{
			return null;
		}

		#endregion

		public override string ToString()
		{
			return this.Empleado == null ? "" : this.Empleado.ToString();
		}

		public override bool Equals(Object o)
		{
			return this.IsEntityEqual(o);
		}
	}
}

#pragma warning restore 1591
