/*
 * Turns type text into type objects: Tokenize splits it into tokens, the public ParseType stacks
 * them with the first token on top, and the private ParseType consumes them by recursive descent
 * into VBSimpleType, VBArrayType or VBRoutineType values. Malformed text, including tokens left
 * over after one complete type, raises VBInvalidTypeException.
 */
using System;
using System.Collections;
using Zenletia.VBUpgrade.Entities;
using Zenletia.VBUpgrade.Typing.Entities;
 
namespace Zenletia.VBUpgrade.Typing.Parsing
{
	/// <summary>
	/// Class for parsing type expressions defined by the following grammar
	///
	/// type -> NameClass
	///       | Array (type)
	///       | ( type, ... ) -> type
	/// </summary>
	public class VBTypeParser
	{
		/// <summary>
		/// ARRAY_TOK is given only to a name spelled exactly "Array"; every other name becomes a
		/// CLASS_NAME_TOK.
		/// </summary>
		private enum VBTypeTokenKind {OPEN_PAREN_TOK, CLOSE_PAREN_TOK, ARROW_TOK, COMMA_TOK, ARRAY_TOK, CLASS_NAME_TOK};
		
		private class VBTypeToken 
		{ 
			private string content;

			public string Content 
			{
				get {return content;}
				set {content = value;}
			}

			private VBTypeTokenKind kind;

			public VBTypeTokenKind Kind 
			{
				get {return kind;}
				set {kind = value;}
			}

			public VBTypeToken(string  content, VBTypeTokenKind kind)
			{
				Content = content;
				Kind = kind;
			}

			public override string ToString()
			{
				return content;
			}
		}
		
		/// <summary>
		/// Whitespace is skipped; a name starts with a letter and continues over letters, digits,
		/// '.' and '_', so "Array(My.Type_1)" yields Array, (, My.Type_1 and ). Any other character
		/// throws, a leading digit included.
		/// </summary>
		private static ArrayList Tokenize(string type)
		{
			ArrayList result = new ArrayList();
			for (int i = 0; i < type.Length; i++)
			{
				while (i < type.Length && char.IsWhiteSpace(type,i)) i++;
				if (i < type.Length)
				{
					string name = "";                    
					if (char.IsLetter(type,i))
					{
						name += type[i];
						while (i + 1 < type.Length && (char.IsLetterOrDigit(type, i+1) || type[i + 1] == '.' || type[i + 1] == '_'))
						{
							i++;
							name += type[i];
						}

						result.Add(new VBTypeToken(name, name.Equals("Array")?VBTypeTokenKind.ARRAY_TOK:VBTypeTokenKind.CLASS_NAME_TOK));
					}
					else
						switch (type[i])
						{
							case '(':
								result.Add(new VBTypeToken(type[i].ToString(),VBTypeTokenKind.OPEN_PAREN_TOK));
								break;
							case ')' :
								result.Add(new VBTypeToken(type[i].ToString(),VBTypeTokenKind.CLOSE_PAREN_TOK));
								break;
							case ',' :
								result.Add(new VBTypeToken(type[i].ToString(),VBTypeTokenKind.COMMA_TOK));
								break;
							case '-' :
								// Consumes the '>' here so the loop increment steps past both
								// characters; a '-' at the end of the text fails the bound check
								// and throws.
								i++;
								if (i < type.Length && type[i]=='>')
									result.Add(new VBTypeToken(type[i-1].ToString()+type[i].ToString(),VBTypeTokenKind.ARROW_TOK));
								else
									throw new VBInvalidTypeException("Character '>' expected");
								break;
							default:
								throw new VBInvalidTypeException("Character '" + type[i] + "' not expected");

						}
				}
			}
			return result;
		}

		public static VBTypeExp ParseType(string type) 
		{
			ArrayList list = Tokenize(type);
			// Stack(ICollection) pushes items in order, so reversing first puts the first token on
			// top of the stack.
			list.Reverse();
			Stack toks = new Stack(list);
			VBTypeExp result = ParseType(toks);
			if (toks.Count > 0)
				throw new VBInvalidTypeException("Token '" + toks.Peek() + "' not expected");
			return result;
		}

		/// <summary>
		/// Each call consumes one type from the top of the stack; when the top token cannot start a
		/// type, the default case pushes it back and returns null, letting callers treat null as no
		/// type here, and an empty stack throws.
		/// </summary>
		private static VBTypeExp ParseType(Stack toks)
		{
			if (toks.Count > 0) 
			{
				VBTypeToken t = (VBTypeToken) toks.Pop();
				VBTypeExp result = null;
				switch (t.Kind)
				{
					case VBTypeTokenKind.ARRAY_TOK :
					{
						if (toks.Count > 0 && ((VBTypeToken) toks.Peek()).Kind == VBTypeTokenKind.OPEN_PAREN_TOK)
							toks.Pop();
						else
							throw new VBInvalidTypeException(toks.Count > 0 ? "Token '" + toks.Peek() + "' not expected" : "Token '(' Expected");
						VBTypeExp aux = ParseType(toks);
						if (toks.Count > 0)
							if (((VBTypeToken) toks.Peek()).Kind == VBTypeTokenKind.CLOSE_PAREN_TOK) 
								toks.Pop();
							else
								throw new VBInvalidTypeException("Token '" + toks.Peek() + "' not expected");
						else
							throw new VBInvalidTypeException("Token ')' Expected");
						// Only variable types may be array elements, so an element that is a
						// routine type, or null as in "Array()", is rejected.
						if (aux is VBVariableType ) 
							result = new VBArrayType((VBVariableType) aux);
						else
							throw new VBInvalidTypeException("Type '" + aux + "' not expected");
					}
						break;
					case VBTypeTokenKind.OPEN_PAREN_TOK : 
					{
						ArrayList paramTypes = new ArrayList();
						// For "( ) -> Long" this call sees ')' first and returns null, so the
						// parameter loop is skipped and the list stays empty.
						VBTypeExp aux = ParseType(toks);
						if (aux is VBVariableType)
						{
							paramTypes.Add(aux);
							while (toks.Count > 0 && ((VBTypeToken) toks.Peek()).Kind == VBTypeTokenKind.COMMA_TOK)
							{
								toks.Pop();
								aux = ParseType(toks);
								if (aux is VBVariableType)
								{
									paramTypes.Add(aux);
								}
								else
									throw new VBInvalidTypeException("Type '" + aux + "' not expected");
							}
						}
						if (toks.Count > 0)
							if (((VBTypeToken) toks.Peek()).Kind == VBTypeTokenKind.CLOSE_PAREN_TOK)
								toks.Pop();
							else
								throw new VBInvalidTypeException("Token '" + toks.Peek() + "' not expected");
						else
							throw new VBInvalidTypeException("Token ')' Expected");
						// After ')', running out of tokens throws, while any token other than '->'
						// ends this case with a null result and leaves that token for the caller.
						if (toks.Count > 0)
							if (((VBTypeToken) toks.Peek()).Kind == VBTypeTokenKind.ARROW_TOK)
							{
								toks.Pop();
								if (toks.Count > 0)
								{
									aux = ParseType(toks);
									if (aux is VBVariableType)
										result = new VBRoutineType((VBVariableType[])paramTypes.ToArray(typeof(VBVariableType)), (VBVariableType) aux);
									else
										throw new VBInvalidTypeException("Type expected");
								}
								else
									throw new VBInvalidTypeException("Type expected");
							}
							else
								break;
						else
							throw new VBInvalidTypeException("Token '->' Expected");
					}
						break;
					case VBTypeTokenKind.CLASS_NAME_TOK:
					{
						result = new VBSimpleType(t.Content);
					}
						break;
					default:
						toks.Push(t);
						break;
				}
				return result;
			}
			else
				throw (new VBInvalidTypeException("Type expected"));
		}
	}
}
