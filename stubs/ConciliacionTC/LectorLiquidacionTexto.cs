// Stand-in for a card processor's settlement-file reader (an IConcileableTC extension DLL, outside code).
// It reads a plain text settlement file, one coupon a line, fields separated by ';':
//   fecha (yyyy-MM-dd);tarjeta;cuotas;cupon;autorizacion;numero de tarjeta;monto;moneda
// Blank lines and lines starting with '#' are skipped; a line that does not parse is refused with its file and number.
// Given a folder, it reads every *.txt file in it, in name order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace ConciliacionTC
{
    public class LectorLiquidacionTexto : IConcileableTC
    {
        public string Nombre
        {
            get { return "Liquidacion en texto (un cupon por linea)"; }
        }

        public List<ICuponConciliacion> LeerConciliacion(string filesDir)
        {
            var archivos = Directory.Exists(filesDir)
                ? Directory.GetFiles(filesDir, "*.txt").OrderBy(x => x, StringComparer.Ordinal).ToList()
                : new List<string> { filesDir };

            var cupones = new List<ICuponConciliacion>();
            foreach (string archivo in archivos)
            {
                string[] lineas = File.ReadAllLines(archivo);
                for (int i = 0; i < lineas.Length; i++)
                {
                    string linea = lineas[i].Trim();
                    if (linea.Length == 0 || linea.StartsWith("#"))
                        continue;
                    cupones.Add(LeerCupon(linea, Path.GetFileName(archivo), i + 1));
                }
            }
            return cupones;
        }

        private static CuponesConciliacion LeerCupon(string linea, string archivo, int nroLinea)
        {
            string[] c = linea.Split(';').Select(x => x.Trim()).ToArray();
            DateTime fecha;
            int cuotas;
            decimal monto;
            if (c.Length != 8
                || !DateTime.TryParseExact(c[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha)
                || !int.TryParse(c[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out cuotas) || cuotas < 1
                || c[3].Length == 0
                || !decimal.TryParse(c[6], NumberStyles.Number, CultureInfo.InvariantCulture, out monto)
                || c[7].Length == 0)
                throw new FormatException(string.Format("{0}, linea {1}: se espera fecha;tarjeta;cuotas;cupon;autorizacion;tarjeta;monto;moneda", archivo, nroLinea));

            return new CuponesConciliacion
            {
                Fecha = fecha,
                TarjetaCodigo = c[1],
                Cuotas = cuotas,
                NroCupon = c[3],
                Autorizacion = c[4],
                NroTarjeta = c[5],
                Monto = monto,
                MonedaCodigo = c[7],
                TipoCupon = TipoCuponCredito.SISTEMA_EXTERNO,
                TipoConciliacion = TipoConciliacion.SIN_CONCILIAR,
                ArchivoImportacion = archivo
            };
        }
    }
}
