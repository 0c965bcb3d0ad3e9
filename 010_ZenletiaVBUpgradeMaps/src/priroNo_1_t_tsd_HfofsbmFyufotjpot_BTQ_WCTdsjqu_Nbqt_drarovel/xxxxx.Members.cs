using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxxx
	{
		/// <summary>
		/// Each StringAtom is a new instance, created when the class initializes, with its own
		/// field name as its text.
		/// </summary>
		public static StringAtom constantValue = new StringAtom("constantValue");
		public static StringAtom escapedCharacter = new StringAtom("escapedCharacter");
		public static StringAtom executingArgumentHead = new StringAtom("executingArgumentHead");
		public static StringAtom executingArgumentTail = new StringAtom("executingArgumentTail");
		/// <summary>
		/// Caches start null and are filled by whichever rule first builds the list with the ??
		/// pattern; after that the same Compound is reused.
		/// </summary>
		public static Compound executingArgumentsCache = null;
		public static StringAtom firstTypeMarker = new StringAtom("firstTypeMarker");
		public static StringAtom listArgument = new StringAtom("listArgument");
		public static Compound listArgumentsCache = null;
		public static StringAtom literalArgument = new StringAtom("literalArgument");
		public static Compound literalArgumentsCache = null;
		public static StringAtom markerValue = new StringAtom("markerValue");
		public static StringAtom quoteArgumentHead = new StringAtom("quoteArgumentHead");
		public static Compound quoteArgumentsCache = null;
		public static StringAtom quoteCharacter = new StringAtom("quoteCharacter");
		public static StringAtom secondTypeMarker = new StringAtom("secondTypeMarker");
		public static StringAtom symbolArgument = new StringAtom("symbolArgument");
		public static Compound symbolArgumentsCache = null;
	}
}
