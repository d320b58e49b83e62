using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Metadata;
using MileLio.Commons.ObjectEquality;
using MileLio.Commons.Utils;
using MileLio.Entities.Engine;
using MileLio.Entities.Interfaces;
using MileLio.Entities.Entities.Maestros.Ventas;
using MileLio.Entities.Entities.MaestroPersonas;
using MileLio.Entities.Entities.CuentasCorrientes;


#pragma warning disable 1591

namespace MileLio.Entities
{
	public partial class VendedorMayorista
	{
		#region ISTEntity members

		public void Validate()
		{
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
