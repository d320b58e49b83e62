using System.Collections;
using System.Collections.Generic;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Todas las combinaciones (sin repetición, sin importar el orden) de <c>tamanio</c> elementos
    /// tomados de una lista, en el orden de la lista.
    /// </summary>
    public class Combinations<T> : IEnumerable<T[]>
    {
        private readonly IList<T> valores;
        private readonly int tamanio;

        public Combinations(IList<T> valores, int tamanio)
        {
            this.valores = valores;
            this.tamanio = tamanio;
        }

        /// <summary>
        /// valores is read when enumeration starts, so changes made to the list before then are
        /// seen.
        /// </summary>
        public IEnumerator<T[]> GetEnumerator()
        {
            int n = valores.Count;
            // tamanio 0 yields one empty array. A negative tamanio, or one larger than the list,
            // yields nothing.
            if (tamanio < 0 || tamanio > n)
                yield break;

            int[] indices = new int[tamanio];
            for (int i = 0; i < tamanio; i++)
                indices[i] = i;

            while (true)
            {
                // A new array is built for each combination, so callers may keep the ones they
                // receive.
                T[] combinacion = new T[tamanio];
                for (int i = 0; i < tamanio; i++)
                    combinacion[i] = valores[indices[i]];
                yield return combinacion;

                // avanza al siguiente juego de índices
                int pos = tamanio - 1;
                // indices[pos] can rise at most to n - tamanio + pos. With n=4 and tamanio=2 the
                // order is [0,1], [0,2], [0,3], [1,2], [1,3], [2,3].
                while (pos >= 0 && indices[pos] == n - tamanio + pos)
                    pos--;
                if (pos < 0)
                    yield break;

                indices[pos]++;
                for (int i = pos + 1; i < tamanio; i++)
                    indices[i] = indices[i - 1] + 1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
