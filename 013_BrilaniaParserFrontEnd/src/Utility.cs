using Brilania.PromocionesCommons.Exceptions;

class Utility {
	public static void asert(bool expr) {
		if (!expr) {
			// A plain Exception, so catching RulesParserMainException alone will not see it.
			throw new System.Exception("Error: Assertion failed.");
		}
	}

	/// <summary>
	/// method called when a Lexical error is reached.
	/// </summary>
	/// <param name="text">the error message to show to the user.</param>
	/// <param name="line">the code source line  </param>
	public static void error(string text, int line) {
		throw new RulesParserMainException("Linea " + (line + 1) + " : " + text);
	}

	/// <summary>
	/// method called when a Syntax/Semantic error is reached.
	/// </summary>
	/// <param name="text">the error message to show to the user.</param>

	public static void error(string text) {
		throw new RulesParserMainException(text);
	}
}
