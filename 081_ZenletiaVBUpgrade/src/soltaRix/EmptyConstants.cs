/*
 * Holds one shared empty StringAtom.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.VBUpgrade.soltaRix
 {
	[Serializable]
	public class EmptyConstants{
		/// <summary>
		/// This one static instance is handed out to every reader, and ScriptLoader binds it as a
		/// variable value.
		/// </summary>
		static public StringAtom EmptyString = new StringAtom("");
		public EmptyConstants() {}
	}
}
