/*
 * Adds to GadgetUsuario an enum view of its stored integer gadget type, empty validation and
 * unique-key hooks, constructor defaults, key-based hashing and a scalar copy to another instance.
 */
namespace MileLio.Entities {
    using System.Collections.Generic;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;


    public partial class GadgetUsuario
    {


        /// <summary>
        /// Casts to and from tGadgetType, so setting it goes through that setter's change
        /// recording.
        /// </summary>
        public MileLio.Commons.Interfaces.GadgetType GadgetType
        { 
            get
            {
                return (MileLio.Commons.Interfaces.GadgetType)this.tGadgetType;
            }
            set
            {
                tGadgetType = (int)value;
            }
        }
    }

    public partial class GadgetUsuario : ISTEntity
    {
        #region ISTEntity

        public void Validate()
        {
        }

       #endregion
        #region Metadata

        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public GadgetUsuario()
        {
            this.GadgetType = default(MileLio.Commons.Interfaces.GadgetType);
            // New instances start on page 1 rather than 0.
            this.Pagina = 1;
        }
        public override bool Equals(object obj)
        {
            return this.IsEntityEqual(obj);
        }

        public override int GetHashCode()
        {
            // Saved rows hash by key (ID 42 gives 42); unsaved ones with ID 0 fall back to the
            // object's own hash.
            if (ID > 0L) return (int)ID;
            return base.GetHashCode();
        }

        public void CopyTo(GadgetUsuario destino)
        {

            // Copies scalar values only; GadgetWindow and Usuario are not copied.
            destino.FechaCreacion = this.FechaCreacion;
            destino.FechaModificacion = this.FechaModificacion;
            destino.GadgetType = this.GadgetType;
            destino.Height = this.Height;
            // Throws if destino is tracked, not Added and holds a different key.
            destino.IDGadgetUsuario = this.IDGadgetUsuario;
            destino.IDGadgetWindow = this.IDGadgetWindow;
            destino.IDUsuario = this.IDUsuario;
            destino.ImplGadget = this.ImplGadget;
            destino.Pagina = this.Pagina;
            destino.PosicionX = this.PosicionX;
            destino.PosicionY = this.PosicionY;
            destino.RowVersion = this.RowVersion;
            destino.Settings = this.Settings;
            destino.UsrCreacion = this.UsrCreacion;
            destino.UsrModificacion = this.UsrModificacion;
            destino.Width = this.Width;

        }
        #endregion

        
    }
}
