/*
 * Holds one journal entry: a header (date, branch, cash-closing id, description, balance flag)
 * plus a list of AsientoContableLN lines. DiferenciaDebeHaber sums ImporteML per side and feeds
 * AsientoBalancea and NecesitaAjustarRedondeo. ExportToFile writes a header row and one row per
 * line. ReadFromFileFile parses that same layout back, but it always splits on ';'.
 * SumarizarLineas merges and nets the lines and then swaps in a new list, and RedondearLineas
 * rounds the amounts in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileLio.Commons.Utils;

namespace MileLio.AsientosCommon
{
    /// <summary>
    /// Representa un asiento contable generado por las ventas de la tienda en un mes completo, ordenado como lo interpreta la oficina
    /// </summary>
    public class AsientoContable
    {
        /// <summary>
        /// Zero marks an entry built for a month rather than a cash closing; ToString relies on
        /// this.
        /// </summary>
        private long _idCierreCaja;
        /// <summary>
        /// Both constructors start this as an empty list, but the Lineas setter can replace it.
        /// </summary>
        private List<AsientoContableLN> _lineas;
        private DateTime _fecha;
        private string _sucursal;
        private string _descripcion;
        /// <summary>
        /// Only ReadFromFileFile sets this, from the header's third field; ExportToFile ignores it
        /// and computes P or E again.
        /// </summary>
        private string _flagBalancea;

        #region propiedades

	    public long IDCierreCaja
	    {
		    get { return _idCierreCaja;}
		    set { _idCierreCaja = value;}
	    }

        public List<AsientoContableLN> Lineas
	    {
		    get { return _lineas;}
		    set { _lineas = value;}
	    }

        public DateTime Fecha
	    {
		    get { return _fecha;}
		    set { _fecha = value;}
	    }

        public string Sucursal
	    {
		    get { return _sucursal;}
		    set { _sucursal = value;}
	    }

        public string Descripcion
	    {
		    get { return _descripcion;}
		    set { _descripcion = value;}
	    }

        public string FlagBalancea
	    {
		    get { return _flagBalancea;}
		    set { _flagBalancea = value;}
	    }

        #endregion

        public AsientoContable(long idCierreCaja, DateTime fecha, string CodigoSucursal)
        {
            _lineas = new List<AsientoContableLN>();

            this.IDCierreCaja = idCierreCaja;
            this.Fecha = fecha;
            this.Sucursal = CodigoSucursal;    
        }

        /// <summary>
        /// IDCierreCaja stays 0 here, so ToString shows the month instead of an id.
        /// </summary>
        public AsientoContable(DateTime mes, string CodigoSucursal)
        {
            _lineas = new List<AsientoContableLN>();

            this.Fecha = mes;
            this.Sucursal = CodigoSucursal;
        }     

        /// <summary>
        /// With id 0 the result is the two-digit month and four-digit year, such as "03/yyyy";
        /// otherwise it is just the id's digits.
        /// </summary>
        public override string ToString()
        {
            if (IDCierreCaja == 0)
                return string.Format("{0:MM/yyyy}",Fecha);
            else
                return "" + IDCierreCaja;
        }

        /// <summary>
        /// Sorting the side key puts false (credit) before true (debit), so the result is credit
        /// minus debit; for example, debit 100.00 and credit 99.98 give -0.02.
        /// </summary>
        public decimal DiferenciaDebeHaber()
        {

            var Totales = (from l in Lineas
                          group l by l.EsDebe into g
                          select new { EsDebe = g.Key, Importe = g.Sum(x => x.ImporteML) }).OrderBy(x => x.EsDebe).ToList();

            // Grouping on a bool yields 0, 1 or 2 groups, so the second branch fires only when a
            // single side has lines.
            if (Totales.Count() == 0)
                return 0;   //muchas veces es asiento articulos sin tipo iva
            else if (Totales.Count() != 2)
                return -99999; //la diferencia es imposible
            else
                return Totales[0].Importe - Totales[1].Importe;
        }

        public bool AsientoBalancea()
        {
            // The -99999 marker never passes this check, so an entry with only one side never
            // balances.
            return Math.Abs(DiferenciaDebeHaber()) < 0.01M ;
        }

        /// <summary>
        /// With cifras_redondeo 2 the lower bound is 0.009, so a rounded difference of 0.01 to 4.99
        /// returns true, while 0 or anything of 5 or more (including the 99999 from the marker)
        /// returns false.
        /// </summary>
        public bool NecesitaAjustarRedondeo(int cifras_redondeo, int valorMaxRedondear = 5)
        {
            decimal x = Math.Round(  Math.Abs(DiferenciaDebeHaber() ), cifras_redondeo);

            return x < valorMaxRedondear && x > (decimal)(9.0 / (Math.Pow(10, (cifras_redondeo + 1)))); //9 es el anteultimo decimal
            
        }


        public void ExportToFile(string filename, char fieldSeparator = ';', bool incluirFilaRotulos = true)
        {
            // The StreamWriter creates or overwrites the file, and the finally block closes it
            // even when a write throws.
            StreamWriter sw = new StreamWriter(filename);

            try
            {
                // Header row: date, a description built from the branch, date and id, P or E from
                // AsientoBalancea, the branch, and the id.
                string sLinea = string.Format("{0:dd/MM/yy}" + fieldSeparator +
                    "VENTAS LOCAL {2} - {0:dd/MM/yy} ref:{3}" + fieldSeparator +
                    "{1}" + fieldSeparator + "{2}" + fieldSeparator + "{3}"
                    , this.Fecha ,AsientoBalancea() ? "P" : "E", this.Sucursal, this.IDCierreCaja );

                // Leaving out the header makes the file unreadable by ReadFromFileFile, which
                // always takes its first line as the header.
                if (incluirFilaRotulos)
                    sw.WriteLine(sLinea);

                // Credit lines come before debit lines, each side ordered by currency, and
                // newlines in Comentarios become spaces so each record stays on one line.
                foreach (AsientoContableLN l in this.Lineas.OrderBy(x => x.EsDebe).ThenBy(x => x.CodMoneda).ToList())
                {
                    
                    // The trailing separator adds an empty tenth field, which the reader ignores.
                    string lin = l.Cta + fieldSeparator + l.Comentarios.Replace(Environment.NewLine, " ") +
                        fieldSeparator + (l.EsDebe ? "D" : "C") + fieldSeparator + l.NombreAuxiliar + fieldSeparator + l.Auxiliar +
                        fieldSeparator + l.CC + fieldSeparator + l.CodMoneda +
                        fieldSeparator + string.Format("{0:0.00}", l.ImporteMO) + fieldSeparator +
                        string.Format("{0:0.00}", l.ImporteML) + fieldSeparator;

                    sw.WriteLine(lin);
                }
            }
            catch { throw; }
            finally { sw.Close(); }
        }

        /// <summary>
        /// An empty file or a missing file raises a plain Exception with a message. A header with
        /// fewer than five fields, or a line with fewer than nine, fails on indexing, and bad
        /// numbers fail in Parse.
        /// </summary>
        public static AsientoContable ReadFromFileFile(string filename)
        {
            AsientoContable asiento;

            try
            {
                using (StreamReader sr = File.OpenText(filename))
                {
                    string s = sr.ReadLine();
                    if (s == null)
                        throw new Exception("El archivo esta vacio");

                    //parseo la primer linea
                    string[] s1 = s.Split(';');
                    // The id and branch passed here are placeholders; the next lines overwrite
                    // them from the header fields.
                    asiento = new AsientoContable(0, DateTimeUtil.ParseDayMonthYear(s1[0]).Value, "");
                    asiento.Descripcion = s1[1].Trim();
                    asiento.FlagBalancea = s1[2].Trim();
                    asiento.Sucursal = s1[3].Trim();
                    asiento.IDCierreCaja = long.Parse(s1[4].Trim());

                    while ((s = sr.ReadLine()) != null)
                    {
                        // Blank lines are skipped, so a trailing empty line at the end of the file
                        // is harmless.
                        if (StringUtils.IsNullOrWhiteSpace(s))
                            continue;

                        string[] vect = s.Split(';');

                        if(!vect.Any())                        
                            continue;

                        asiento.Lineas.Add(new AsientoContableLN
                        {
                            Cta = vect[0],
                            Comentarios = vect[1],
                            EsDebe = vect[2] == "D",
                            NombreAuxiliar = vect[3],
                            Auxiliar = vect[4],
                            CC = vect[5],
                            CodMoneda = vect[6],
                            ImporteMO = decimal.Parse(vect[7]),
                            ImporteML = decimal.Parse(vect[8]),
                        });
                    }
                }
            }
            catch (FileNotFoundException)
            {
                throw new Exception("Archivo no encontrado");
            }

            return asiento;
        }

        /// <summary>
        /// First, lines that match on every text field and side are merged, and any group whose
        /// ImporteMO nets to zero is dropped. Then lines whose Cta is in CuentasANetear (exact,
        /// case-sensitive match) are regrouped without regard to comment or side, with debits
        /// counted positive and credits negative. For example, a debit of 100 and a credit of 30
        /// become one debit of 70.
        /// </summary>
        public void SumarizarLineas( List<string> CuentasANetear )
        {
            var lineasNueva = this.Lineas.GroupBy(x => new { x.Cta, x.Comentarios, x.EsDebe, x.NombreAuxiliar, x.Auxiliar, x.CC, x.CodMoneda }).
               Select(g => new AsientoContableLN
               {
                   Cta = g.Key.Cta,
                   Comentarios = g.Key.Comentarios,
                   EsDebe = g.Key.EsDebe,
                   Auxiliar = g.Key.Auxiliar,
                   NombreAuxiliar = g.Key.NombreAuxiliar,
                   CC = g.Key.CC,
                   CodMoneda = g.Key.CodMoneda,
                   ImporteML = g.Sum(x => x.ImporteML),
                   ImporteMO = g.Sum(x => x.ImporteMO),
               }).ToList();

            // This filters on ImporteMO only, so a group with a nonzero ImporteML but a zero
            // ImporteMO is also dropped.
            lineasNueva.RemoveAll(x => x.ImporteMO == 0);


            //la primer parte del codigo sumarizo.
            //con este codigo netea. Para eso junto las que tengo q netear por auxiliar
            //reemplazor el debe que venia en falso por positivos y negativos.

            List<AsientoContableLN> lineasCuentasANetear = lineasNueva.Where(x => { return CuentasANetear.Contains(x.Cta); }).ToList();
            lineasNueva.RemoveAll(x => CuentasANetear.Contains(x.Cta));

            List<AsientoContableLN> lineasANetear = lineasCuentasANetear.GroupBy(x => new { x.Cta, x.NombreAuxiliar, x.Auxiliar, x.CC, x.CodMoneda }).
                Select(g => new AsientoContableLN
                {
                    Cta = g.Key.Cta,
                    Comentarios = "",
                    Auxiliar = g.Key.Auxiliar,
                    NombreAuxiliar = g.Key.NombreAuxiliar,
                    CC = g.Key.CC,
                    CodMoneda = g.Key.CodMoneda,
                    ImporteML = g.Sum(x => x.ImporteML * (x.EsDebe ? 1 : -1)),
                    ImporteMO = g.Sum(x => x.ImporteMO * (x.EsDebe ? 1 : -1)),
                }).ToList();


            foreach (AsientoContableLN linea in lineasANetear.Where(x => x.ImporteMO != 0).ToList())
            {


                // The side follows the sign of ImporteML even though the filter used ImporteMO; a
                // net ImporteML of exactly zero becomes credit.
                linea.EsDebe = linea.ImporteML > 0; //los negativos son el haber
                linea.ImporteML = Math.Abs(linea.ImporteML);
                linea.ImporteMO = Math.Abs(linea.ImporteMO);

                // Comentarios is always empty at this point, so it is refilled from the first
                // original line with the same Cta, compared case-insensitively. This must run
                // before Lineas is replaced below.
                if (linea.Comentarios.IsNullOrWhiteSpace())
                    linea.Comentarios = Lineas.Where(x => x.Cta.EqualsIgnoreCase(linea.Cta)).Select(x => x.Comentarios).FirstOrDefault();

                lineasNueva.Add(linea);
            }

            // Clear empties the old list object itself, so any caller still holding a reference to
            // it sees no lines.
            this.Lineas.Clear();
            this.Lineas = lineasNueva;

        }

        public string SucursalPath
        {
            get
            {
                return this.Sucursal.ToUniversalCharacters().RemoveEscapeCharacters().QuitSpaces_Dots_Dash();
            }
        }

        /// <summary>
        /// Math.Round uses round-half-to-even by default: at 2 digits, 1.005 becomes 1.00 and 1.015
        /// becomes 1.02. Rounding each line on its own can leave cent differences that
        /// AsientoBalancea will then detect.
        /// </summary>
        public void RedondearLineas(int CIFRAS_REDONDEO)
        {
            foreach (var ln in this.Lineas)
            {
                ln.ImporteML = Math.Round(ln.ImporteML, CIFRAS_REDONDEO);
                ln.ImporteMO = Math.Round(ln.ImporteMO, CIFRAS_REDONDEO);
            }
        }
    }
}
