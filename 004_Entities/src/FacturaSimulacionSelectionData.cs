using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
  /// <summary>
  /// Contiene los datos requeridos por el cliente (EAD)
  /// para la simulaci贸n de una factura antes de ser grabada
  /// </summary>
  public class FacturaSimulacionSelectionData : EntitySelectionData<Factura>
  {
    #region Propiedades Instancia

    /// <summary>
    /// Plain storage with no validation; stays null until the caller assigns the invoice being
    /// simulated.
    /// </summary>
    private Factura factura;
    /// <summary>
    /// Devuelve la factura que estamos simulando
    /// </summary>
    public Factura Factura
    {
      get { return factura; }
      set { factura = value; }
    }

    #endregion Propiedades Instancia

  }
}
