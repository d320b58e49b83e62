/*
 * Holds one journal-entry line: account, auxiliary name and code, CC, currency code, side flag,
 * and the two amounts ImporteMO and ImporteML. AsientoContable groups, sums, exports and parses
 * lines by these fields, and Cotizacion derives a four-decimal ratio from the two amounts.
 */
using System;

namespace MileLio.AsientosCommon
{
    /// <summary>
    /// Representa una linea de un asiento contable
    /// </summary>
    public class AsientoContableLN
    {
        private string _cta;
        private string _auxiliar;
        private string _cc;
        private string _comentarios;
        /// <summary>
        /// True is exported as "D" and false as "C", and false sorts first in both ordering and
        /// totals.
        /// </summary>
        private bool _esDebe;
        private decimal _importeMO;
        private decimal _importeML;
        private string _codMoneda;
        private string _nombreAuxiliar;

        #region propiedades

	    public string Cta
	    {
		    get { return _cta;}
		    set { _cta = value;}
	    }

        public string Auxiliar
	    {
		    get { return _auxiliar;}
		    set { _auxiliar = value;}
	    }

        public string CC
	    {
		    get { return _cc;}
		    set { _cc = value;}
	    }

        public string Comentarios
	    {
		    get { return _comentarios;}
		    set { _comentarios = value;}
	    }

        public bool EsDebe
	    {
		    get { return _esDebe;}
		    set { _esDebe = value;}
	    }

        public decimal ImporteMO
	    {
		    get { return _importeMO;}
		    set { _importeMO = value;}
	    }

        public decimal ImporteML
	    {
		    get { return _importeML;}
		    set { _importeML = value;}
	    }

        public string CodMoneda
	    {
		    get { return _codMoneda;}
		    set { _codMoneda = value;}
	    }

        public string NombreAuxiliar
        {
            get { return _nombreAuxiliar; }
            set { _nombreAuxiliar = value; }
        }

        #endregion
        public AsientoContableLN() { }

        /// <summary>
        /// A debit line prints like "(D)" + currency, account, auxiliary name, auxiliary, CC,
        /// comments, then ImporteMO in brackets.
        /// </summary>
        public override string ToString()
        {
            return (this.EsDebe ? "(D)" : "(C)") + this.CodMoneda + " " + this.Cta + " " + this.NombreAuxiliar + ": " + this.Auxiliar + " " + this.CC + " " + this.Comentarios + " [" + this.ImporteMO + "]";
        }
        /// <summary>
        /// Returns ImporteML divided by ImporteMO, rounded to 4 decimals half-to-even; for example,
        /// 1234.50 / 10 gives 123.45. A zero ImporteMO returns 0 instead of throwing
        /// DivideByZeroException.
        /// </summary>
        public decimal Cotizacion
        {
            get
            {
                if (this.ImporteMO == 0)
                    return 0;
                else
                    return Math.Round(this.ImporteML / this.ImporteMO, 4);
            }
        }
    }
}
