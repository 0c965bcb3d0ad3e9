using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	[Serializable()]
	public class SexpressionAtoms
	{
		public SexpressionAtoms()
		{
		}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PretranslatedLambdaStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<pretranslated statement with lambda>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PretranslatedStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<pretranslated statement>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveUnusedLabelsAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Unused Labels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("let");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPrimitiveValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetPrimitiveValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReflectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReflectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" = ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassTerminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Class_Terminate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) - 1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveNothingAssignmentsAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove Assignments To Nothing At the End");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sub");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.OLE_COLOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleFontType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeGetBytesMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.UnicodeEncoding.Unicode.GetBytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeGetBytesCallName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.UnicodeEncoding.Unicode.GetBytes()");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorFromOleMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.FromOle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureIconTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdolePictureType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdolePictureIconType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.PictureIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbRSetMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.RSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RSetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyMemoryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyMemory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemoryHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MemoryHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLenMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Len");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbLSetMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.LSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LSetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LSet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlockKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineBreakMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~%");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntThree = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvalidActionMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invalid action received in process-statement-catched");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchesKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("matches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstLoopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("firstLoop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempAuxVarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempAuxVar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntOneHundredFifty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 150);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom NewLineCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\n');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeAFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ~A");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntSixThousandThree = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 6003);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntTwoThousandSixtyEight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 2068);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntTwoThousandSixtyNine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 2069);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntTwoThousandSixtyFour = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 2064);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntThousandThirtySeven = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 1037);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOcxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetOCX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
	
}
