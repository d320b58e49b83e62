/*
 * Data contract carrying only a message string, set by the constructor.
 */
namespace MileLio.Commons.Exceptions.Service
{
	using System.Runtime.Serialization;

	using MileLio.Commons.Exceptions;

	[DataContract]
	public class UnhandledFault
	{
		/// <summary>
		/// A null Message is left out when serialized.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string Message { get; set; }
		public UnhandledFault(string message)
		{
			Message = message;
		}
	}
}
