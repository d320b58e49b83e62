using System;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// Metodos de extension para que todos los DTOs pueden crear un entityID a partir de si mismo.
    /// el entityID puede usarse para compara dos DTOs  .. por ejemplo
    /// </summary>
    public static class EntitySelectionDataExtenstion
    {
        public static EntityID<T> GetSelectionEntityID<T>(this EntitySelectionData<T> entity) where T : ISTEntity
        {
            // A null entity yields a null EntityID instead of throwing.
            if (entity == null) 
                return null;
            else return new EntityID<T>(entity.ID);
        }
    }


    /// <summary>
    /// Base para todas las clases de selección
    /// </summary>
    public class EntitySelectionData<T> : EntitySelectionData, IComparable where T: ISTEntity
    {
        /// <summary>
        /// ID principal de la Entity
        /// </summary>
        private long _ID = 0;
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Identifica si el DTO fue seleccionado por el usuario en una lista cuando la ventana es abierta en modo multi selección
        /// </summary>
        private bool _IsMultiSelected;
        public bool IsMultiSelected
        {
            get { return _IsMultiSelected; }
            set { _IsMultiSelected = value; }
        }

        #region Standard Overrides
        /// <summary>
        /// ID 0 marks data with no stored entity, so such an instance equals only itself; otherwise
        /// equal nonzero IDs of the same T mean equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EntitySelectionData<T>)) return false;
            else
                if (this.ID == 0)
                    return obj == this;
                else 
                    return this.ID == (obj as EntitySelectionData<T>).ID;
        }

        /// <summary>
        /// Mirrors Equals: nonzero IDs hash by value, ID 0 by reference. The long is truncated to
        /// int, so IDs 1 and 4294967297 share a hash, though Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.ID != 0)
                return (int)this.ID;
            else return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Para evitar hacer un reflection .. cada de quien custom sabe como crearse a si mismo desde una entity.
        /// </summary>
        public virtual EntitySelectionData<T> CreateSelectionDataFromEntity(T entity)
        {
            // Every subclass a selection window uses must override this; the base always throws.
            throw new NotImplementedException("No se paso el metodo 'CreateDataFromEntity' de la UI (selection window) --> pasarlo!");
        }

        #region IComparable Members

        /// <summary>
        /// Orders by ID alone, so two instances with ID 0 compare as equal even though Equals says
        /// they differ.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Si son distintos
            var othrObj = obj as EntitySelectionData;
            if (othrObj == null)
                return -1; // Manda al final
            // Si son iguales, intentamos sortear por ID, asumiendo que tenemos una propiedad de este nombre ID como long ..
            return this.ID.CompareTo(othrObj.ID);
        }

        #endregion
    }
}
