/*
 * Data contract pairing a message with an ExceptionType, both set through the constructor.
 */
namespace MileLio.Commons.Exceptions.Service
{
	using System.Runtime.Serialization;

	using MileLio.Commons.Exceptions;

	[DataContract]
	public class BusinessFault
	{
		/// <summary>
		/// Default values, such as a null Message, are left out when serialized.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string Message { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public ExceptionType ExceptionType { get; set; }
		public BusinessFault(string message, ExceptionType type)
		{
			Message = message;
			ExceptionType = type;
		}
	}
}
