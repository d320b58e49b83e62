using System.Windows;
using System.Windows.Controls;

namespace MileLio.Commons.Interfaces
{
    public interface IPropiedadExternaFacturaReader
    {
        IPropiedadExternaFactura Result { get; }
                        
        string Sistema { get; }
        long IDReader { get; }

        // para la imagen embebida del nuevo container gadget
        string ImageAdress { get; }

        // los datos de conexion se setearan durante la creacion de la conexion
        string ConnectionData { get; set; }
                
        /// <summary>
        /// Returns a success flag; Result holds the outcome afterwards.
        /// </summary>
        bool RequestData();
    }
}
