/*
 * Holds two shared static values: a string atom built from an empty literal and a Compound field
 * that starts out null.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Interpreter2 {
	[Serializable]
	public class SharedConstants{
		
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// The field is static and not readonly, so any code may reassign it.
		/// </summary>
		public static Compound NullCompound = null;
	}
}
