/*
 * Holds preallocated literal atoms as static fields, so compiled closures reuse one instance of
 * each character or string constant instead of building a new one on every call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures19 {
	[Serializable()]
	public class Literals {
		/// <summary>
		/// Character atoms for the ten digits and the percent sign. The fields are not declared in
		/// numeric order, and nothing here depends on that order.
		/// </summary>
		public static CharacterAtom Digit0Char = new CharacterAtom('0');
		public static CharacterAtom Digit9Char = new CharacterAtom('9');
		public static CharacterAtom Digit8Char = new CharacterAtom('8');
		public static CharacterAtom Digit7Char = new CharacterAtom('7');
		public static CharacterAtom Digit6Char = new CharacterAtom('6');
		public static CharacterAtom Digit5Char = new CharacterAtom('5');
		public static CharacterAtom Digit4Char = new CharacterAtom('4');
		public static CharacterAtom Digit3Char = new CharacterAtom('3');
		public static CharacterAtom Digit2Char = new CharacterAtom('2');
		public static CharacterAtom PercentChar = new CharacterAtom('%');
		public static CharacterAtom Digit1Char = new CharacterAtom('1');
		/// <summary>
		/// EvaluateBody passes this to format as the control string. Its ~S slot receives the
		/// result of symbol-&gt;string on the id that could not be resolved.
		/// </summary>
		public static StringAtom StringResourceNotFoundMessage = new StringAtom("STRING RESOURCE [~S] NOT FOUND");
		public static StringAtom EmptyString = new StringAtom("");
	}
}
