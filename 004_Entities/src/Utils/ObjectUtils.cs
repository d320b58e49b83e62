namespace MileLio.Entities.Utils
{
	/// <summary>
	/// Utilerías para Objetos, ya sean de entities o arbitrarios 
	/// que requieran algún método no existente en .NET
	/// </summary>
	public static class EqualityComparer
	{
		/// <summary>
		/// Compara ambos valores casteados como arreglos de bytes y retorna true si son iguales, de lo contrario retorna false
		/// El motivo de esta comparación no es la de devolver esta igualdad, siendo que esto puede hacerse más elegantemente con Enumerable.SequenceEquals o System.Array.Equals 
		/// sino nuevamente hacer la forma más eficiente
		/// </summary>
		public static bool BinaryEquals(object binaryValue1, object binaryValue2)
		{
			// Same reference, including both null, counts as equal before any type check.
			if (ReferenceEquals(binaryValue1, binaryValue2))
				return true;

			byte[] binaryArray1 = binaryValue1 as byte[];
			byte[] binaryArray2 = binaryValue2 as byte[];

			// Anything not a byte array, or null on one side only, is never equal.
			if ((binaryArray1 != null) && (binaryArray2 != null))
			{
				// Matching lengths keep the loop's indexes inside both arrays.
				if (binaryArray1.Length != binaryArray2.Length)
					return false;

				for (int index = 0; index < binaryArray1.Length; index++)
				{
					if (binaryArray1[index] != binaryArray2[index])
						return false;
				}

				return true;
			}

			return false;
		}
	}
}
