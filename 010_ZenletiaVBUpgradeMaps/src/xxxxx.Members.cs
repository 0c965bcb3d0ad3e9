using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxxx
	{
		/// <summary>
		/// The Arg atoms are wrapped in one-item Compound caches by the Request closures; for
		/// example, BinaryReadArgs becomes (BinaryReadArg) on the first BinaryRead call.
		/// </summary>
		public static StringAtom BinaryReadArg = new StringAtom("BinaryReadArg");
		public static Compound BinaryReadArgs = null;
		public static StringAtom COMMA_OP = new StringAtom("COMMA_OP");
		public static StringAtom ClientCertificateArg = new StringAtom("ClientCertificateArg");
		public static Compound ClientCertificateArgs = null;
		public static StringAtom CountFirstLiteral = new StringAtom("CountFirstLiteral");
		public static StringAtom CountSecondLiteral = new StringAtom("CountSecondLiteral");
		public static StringAtom DomainMember = new StringAtom("DomainMember");
		public static StringAtom EMAPOUTLANGUAGE = new StringAtom("EMAPOUTLANGUAGE");
		public static StringAtom ExpiresMember = new StringAtom("ExpiresMember");
		public static StringAtom FifthMemberName = new StringAtom("FifthMemberName");
		public static StringAtom FifthMemberValue = new StringAtom("FifthMemberValue");
		public static StringAtom FileNote = new StringAtom("FileNote");
		public static StringAtom FirstMemberName = new StringAtom("FirstMemberName");
		public static StringAtom FirstMemberValue = new StringAtom("FirstMemberValue");
		/// <summary>
		/// FirstTemplate is null until the first Request call builds it from FirstTemplateHead and
		/// FirstTemplateTail. Reassigning those atoms after that leaves the cached list as it was.
		/// </summary>
		public static Compound FirstTemplate = null;
		public static StringAtom FirstTemplateHead = new StringAtom("FirstTemplateHead");
		public static StringAtom FirstTemplateTail = new StringAtom("FirstTemplateTail");
		public static StringAtom FourthMemberName = new StringAtom("FourthMemberName");
		public static StringAtom HasKeysMember = new StringAtom("HasKeysMember");
		public static Compound LastTemplate = null;
		public static StringAtom LastTemplateHead = new StringAtom("LastTemplateHead");
		public static StringAtom LastTemplateTail = new StringAtom("LastTemplateTail");
		public static StringAtom LineNote = new StringAtom("LineNote");
		public static StringAtom NULLARG = new StringAtom("NULLARG");
		public static Compound NULLARGLIST = null;
		public static StringAtom NameArg = new StringAtom("NameArg");
		public static Compound NameArgs = null;
		public static StringAtom NamePrefix = new StringAtom("NamePrefix");
		public static Compound NumberArgs = null;
		public static StringAtom NumberName = new StringAtom("NumberName");
		public static StringAtom OutOfLanguageMessage = new StringAtom("OutOfLanguageMessage");
		public static StringAtom PrologueArg = new StringAtom("PrologueArg");
		public static Compound PrologueArgs = null;
		/// <summary>
		/// RequestArg is shared: it is the tail of SecondTemplate and the only item of RequestArgs,
		/// so one change affects both.
		/// </summary>
		public static StringAtom RequestArg = new StringAtom("RequestArg");
		public static Compound RequestArgs = null;
		public static StringAtom SecondMemberName = new StringAtom("SecondMemberName");
		public static StringAtom SecondMemberValue = new StringAtom("SecondMemberValue");
		public static Compound SecondTemplate = null;
		public static StringAtom SecondTemplateHead = new StringAtom("SecondTemplateHead");
		public static Compound SourceArgs = null;
		public static StringAtom SourceName = new StringAtom("SourceName");
		public static StringAtom ThirdMemberName = new StringAtom("ThirdMemberName");
		public static StringAtom ThirdMemberValue = new StringAtom("ThirdMemberValue");
		public static StringAtom TotalBytesArg = new StringAtom("TotalBytesArg");
		public static Compound TotalBytesArgs = null;
		public static StringAtom VN0ATOM = new StringAtom("VN0ATOM");
		public static Compound VN0LIST = null;
		public static Compound VN0SIZELIST = null;
		public static StringAtom VN0sizeSIZE = new StringAtom("VN0sizeSIZE");
		public static StringAtom ValuePrefix = new StringAtom("ValuePrefix");
	}
}
