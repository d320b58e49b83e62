/*
 * Completes ISTEntity for nineteen partial entity types by giving each the same pair of members: a
 * Validate that does nothing and a GetUniqueKeyProperties that returns null. Because the classes
 * are partial, the compiler merges these members with each type's other declarations, where ID and
 * the rest of the type live; a type that also declared either member elsewhere would not compile.
 * The pairs are independent, so one type can get its own validation by removing its block here and
 * defining the members in its own file.
 */
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

// Members of ISTEntity that these entities (M-Z) do not define in their own files:
// they have no validation and no unique key of their own.
namespace MileLio.Entities
{
    public partial class OrdenInsumoConsumido : ISTEntity
    {
        /// <summary>
        /// Returns at once, so no state of this entity is ever rejected by Validate.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so a caller gets null for this type.
            return null;
        }
    }

    public partial class VWFacturas : ISTEntity
    {
        /// <summary>
        /// Same no-op as above; VWFacturas is never checked here.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class VWControlFormularios : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class PackingListLinea : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class Surtido : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class TipoCarton : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class SurtidoLinea : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class RemitoLineaUF : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class VWNotificaciones : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class ReservaMercaderiaSKU : ISTEntity
    {
        /// <summary>
        /// Same empty validation as the other types in this group.
        /// </summary>
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class VWFacturasCompra : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class UnidadFisica : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class OrdenInsumo : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class ReservaMercaderia : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class VW_Movimientos_Caja : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class ProductoRestriccion : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class ObjetivoUsuario : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class Mailing : ISTEntity
    {
        public void Validate()
        {
        }

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }

    public partial class SKUSucLugarExhib : ISTEntity
    {
        public void Validate()
        {
        }

        /// <summary>
        /// Null like every other type here.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
    }
}
