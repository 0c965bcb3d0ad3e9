// Slots the rules read from BasicKeywords that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures
{
	partial class BasicKeywords
	{
		/// <summary>
		/// Every slot in BasicKeywords is a StringAtom built with new, so none starts null and each
		/// is its own instance. Most hold their own field name as text, e.g. ConsConstant holds
		/// "ConsConstant".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConsConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConsConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EvaluatedConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EvaluatedConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForcedConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForcedConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetStatementBody = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetStatementBody");
		/// <summary>
		/// Several fields carry text that differs from their name: KillText holds "Kill",
		/// LineInputText "LineInput", OpenKeyword "Open", WriteLineText "WriteLine" and WriteText
		/// "Write". Renaming such a field keeps its text, while editing the string changes the
		/// value every reader of the field gets.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KillText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Kill");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LambdaConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LambdaConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineInputText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineInput");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeSeqApp = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ModeSeqApp");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeSeqIn = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ModeSeqIn");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ModeSeqOut = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ModeSeqOut");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NilResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NilResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PutStatementBody = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PutStatementBody");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QuoteConstant = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QuoteConstant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekStatementBody = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeekStatementBody");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteLineText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
		/// <summary>
		/// The m and z1 fields take their own names as text, so m34376 holds "m34376". The fields
		/// are public static and not readonly, so any code can swap one of these atoms, and all
		/// later readers see the swapped value.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34376 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34376");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34608 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34608");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m34638 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m34638");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m35078 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m35078");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134593 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134593");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134623 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134623");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z134657 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z134657");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z135045 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z135045");
	}
}
