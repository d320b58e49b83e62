using System;
using System.Diagnostics;
using MileLio.Commons.Interfaces;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Clase que permite guardar un long tipado con una entidad. De esta forma nos aseguramos que los id de tipos distintos nunca se comparen entre sí. Ej: EntityID(Producto) != EntityID(Marca).
    /// IMPORTANTE: No se necesitan versiones para entidades anónimas porque los ID de las entidades anónimas son inicializadas como KeyWordGenerator.COMMON_ID_PREFIX + ++NEW_ID
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityID<T> where T : ISTEntity
    {
        public long ID { get; set; }

        [DebuggerStepThrough]
        public EntityID(long id)
        {
            this.ID = id;
        }

        [DebuggerStepThrough]
        public EntityID(ISTEntity entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            this.ID = entity.ID;
        }

        public override bool Equals(object obj)
        {
            // `as` yields null for an EntityID of another entity type, so IDs of different T never
            // compare equal even with the same number.
            var entityID = obj as EntityID<T>;
            if (entityID == null) return false;
            return this.ID == entityID.ID;
        }

        public override int GetHashCode()
        {
            if (this.ID == 0) return 0;
            // Truncates to int, so IDs differing only above 32 bits share a hash; Equals still
            // tells them apart.
            return (int)this.ID;
        }

        public override string ToString()
        {
            return typeof(T).Name + "[" + this.ID + "]";
        }
    }
}
