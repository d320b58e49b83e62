using System;

namespace MileLio.FingerReader
{
    /// <summary>
    /// Comparacion de huellas digitales por sus minucias.
    /// </summary>
    public static class FingerPrintReader
    {
        /// <summary>
        /// Puntaje de coincidencia (0 a 100) entre dos plantillas de minucias: el porcentaje
        /// de bytes iguales en la misma posicion, sobre la plantilla mas larga.
        /// </summary>
        public static int CompareFingerPrints(byte[] minucias1, byte[] minucias2)
        {
            // Null or empty templates score 0 instead of throwing.
            if (minucias1 == null || minucias2 == null || minucias1.Length == 0 || minucias2.Length == 0)
                return 0;

            int largo = Math.Min(minucias1.Length, minucias2.Length);
            int iguales = 0;
            for (int i = 0; i < largo; i++)
                if (minucias1[i] == minucias2[i])
                    iguales++;

            // Dividing by the longer length lowers the score when sizes differ. For example, 40
            // equal bytes out of 50 against a 100-byte template gives 40*100/100 = 40. Integer
            // division truncates.
            return iguales * 100 / Math.Max(minucias1.Length, minucias2.Length);
        }
    }
}
