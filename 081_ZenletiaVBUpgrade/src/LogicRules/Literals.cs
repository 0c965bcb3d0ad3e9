/*
 * Holds shared S-expression constants for the rule code: string atoms with fixed text that rules
 * can place into rewritten output, and two Compound slots that start as null.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.LogicRules
{
	[Serializable]
	public class Literals
	{
		/// <summary>
		/// Starts as null rather than Compound.nil, so any reader must expect null until something
		/// assigns it; the same holds for EmptyCompoundAlt.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompound
			= null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FreeText
			= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Free");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyCompoundAlt
			= null;
		/// <summary>
		/// Created once at type initialization and shared by every user; as a static field that is
		/// not readonly, reassigning it changes what all readers see.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FreeHGlobalText
			= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal.FreeHGlobal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinApiFreeHandleText
			= new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win API Free Handle");
	}
}
