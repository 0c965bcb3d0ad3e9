/*
 * Signals malformed type text from the tokenizer and parser of VBTypeParser.
 */
using System;
 
namespace Zenletia.VBUpgrade.Typing.Parsing
{
	public class VBInvalidTypeException : Exception
	{
		public VBInvalidTypeException(string message) : base (message)
		{
		}
	}
}
