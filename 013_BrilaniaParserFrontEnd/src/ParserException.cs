/// <summary>
/// Exception raised by the parser.
/// </summary>
public class ParserException : System.Exception
{
	/// <summary>
	/// Message returns only this field. The base Exception gets no message, so base.Message holds
	/// the default text.
	/// </summary>
	private string message;
	
	/// <summary>
	/// Creates a parser exception with the given message.
	/// </summary>
	/// <param name="msg">the error message. </param>
	public ParserException(string msg)
	{
		message = msg;
	}
	public override string Message
	{
		get 
		{ 
			return message; 
		}
	}

}
