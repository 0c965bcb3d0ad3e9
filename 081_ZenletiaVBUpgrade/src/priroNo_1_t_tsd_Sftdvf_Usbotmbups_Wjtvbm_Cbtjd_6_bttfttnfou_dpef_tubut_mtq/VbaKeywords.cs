/*
 * Holds shared atom values as public static fields: string atoms for VBA statement keywords,
 * directives and multi-word phrases, a few marker and key strings, one integer atom of 1, and 51
 * compound fields that start as null. Each field is created once when the type is initialized, and
 * the same object is handed to every reader, as EnvironmentInitializer does with EmptyString. No
 * field is readonly, so an assignment anywhere changes what all later readers see. The class has
 * no methods and no instance state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
    using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using System.Diagnostics;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    
    
    /// <summary>
    /// Serializable applies to instances, and an instance has no fields of its own here. Static
    /// fields are not part of what a serializer writes, so none of these atoms is saved or restored
    /// with an instance.
    /// </summary>
    [System.Serializable()]
    public class VbaKeywords {
        
            /// <summary>
            /// Static field initializers run once, in the order they appear, when the type is
            /// initialized. No initializer here reads another field, so reordering the declarations
            /// would not change any value. Each new StringAtom wraps its literal exactly as
            /// written, with spaces and case included.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaiseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Raise");
            
            /// <summary>
            /// One atom holds the whole dotted path, both dots included. It is not split on the "."
            /// that MemberSeparator holds.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrObjectRaiseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.ErrObject.Raise");
            
            /// <summary>
            /// DefType and Option each hold one bare word, with no trailing space or further text.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefTypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefType");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option");
            
            /// <summary>
            /// The directive atoms keep the leading '#'. As a result, "#If" here and the plain "If"
            /// in IfKeyword are two different strings.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#Const");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IfDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#If");
            
            /// <summary>
            /// Each of the three Property atoms packs two words and one space into a single string.
            /// "Property Let", "Property Set" and "Property Get" are therefore three separate
            /// values, not a shared "Property" atom plus a suffix.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyLetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property Let");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertySetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property Set");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyGetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property Get");
            
            /// <summary>
            /// Holds "Exit Property" as one string. The Exit Sub, Exit Function, Exit Do and Exit
            /// For atoms below use the same two-word form with one space.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitPropertyKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Property");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SwitchKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Switch");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IfKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("If");
            
            /// <summary>
            /// "Resume" is a prefix of "Resume Next". That matters to any check by prefix rather
            /// than by whole value, which would match ResumeKeyword against both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeNextKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume Next");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resume");
            
            /// <summary>
            /// "On Error GoTo" has a capital T, while GotoKeyword holds "Goto" with a lower-case t.
            /// The two texts differ in case exactly as written.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnErrorGoToKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("On Error GoTo");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GotoKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Goto");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReturnKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Return");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoSubKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoSub");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitSubKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Sub");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitFunctionKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Function");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitDoKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit Do");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExitForKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit For");
            
            /// <summary>
            /// For, While and Do are bare single words. The Exit atoms above carry "Exit" and a
            /// space before For or Do.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("For");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhileKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("While");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Do");
            
            /// <summary>
            /// Scale, PSet, Line and Circle keep the exact casing shown, so PSet has two capitals
            /// and the others have one.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PSetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PSet");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircleKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circle");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WithKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("With");
            
            /// <summary>
            /// Put, Seek, Get, Input, Write, Print and Close are each stored as one bare word.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PutKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Put");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeekKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MidBKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MidB");
            
            /// <summary>
            /// SetTime and SetDate are single words with no space, so their text begins with "Set",
            /// which is the full text of SetKeyword. A test by prefix instead of by whole value
            /// would match SetKeyword against both.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetTimeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetTime");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDateKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDate");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EraseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Erase");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnlockKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unlock");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lock");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Input");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssertKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Assert");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get");
            
            /// <summary>
            /// EndKeyword holds only "End". No atom in this class combines End with a second word,
            /// unlike the Exit phrases above.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("End");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
            
            /// <summary>
            /// Set and Let are separate objects from the Property Set and Property Let atoms. Their
            /// text appears inside those longer strings, but the atoms share nothing.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Let");
            
            /// <summary>
            /// OneValue is an IntegerAtom built from the long literal 1L. It wraps the 64-bit
            /// number 1, not the string "1".
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
            
            /// <summary>
            /// The leading '~' is part of the stored text.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnresolvedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~unresolved");
            
            /// <summary>
            /// Both parentheses are part of the text, which makes the string 14 characters long.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeclarationsScope = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(Declarations)");
            
            /// <summary>
            /// A one-character string atom holding a period. This is the same character that
            /// appears twice inside the ErrObjectRaiseName text.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
            
            /// <summary>
            /// The Key atoms from here on are single PascalCase words with no spaces, unlike the
            /// multi-word keyword atoms above.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentRightSideKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssignmentRightSide");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentLeftSideKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssignmentLeftSide");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayElementAccessedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrayElementAccessed");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompleteArrayAccessedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompleteArrayAccessed");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamArrayArgumentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParamArrayArgument");
            
            /// <summary>
            /// Holds only this text. No count is stored in this class.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StatementCount");
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NonZeroBaseArrayDeclarationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NonZeroBaseArrayDeclaration");
            
            /// <summary>
            /// Has zero characters. EnvironmentInitializer passes this very object as the first
            /// value of DeffIndentation, so every environment set up that way starts with the same
            /// shared atom.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
            
            /// <summary>
            /// NullCompound01 through NullCompound51 start as null. Reading one before other code
            /// assigns it gives null. Because the fields are static and not readonly, an assignment
            /// is seen by every later reader in the process.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound01 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound02 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound03 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound04 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound05 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound06 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound07 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound08 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound09 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound10 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound11 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound12 = null;
            
            /// <summary>
            /// The fields are independent: assigning one leaves all the others null until each is
            /// set in turn.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound13 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound14 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound15 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound16 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound17 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound18 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound19 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound20 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound21 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound22 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound23 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound24 = null;
            
            /// <summary>
            /// Static fields of reference type default to null anyway, so the explicit "= null"
            /// gives the same starting value as leaving the initializer out.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound25 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound26 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound27 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound28 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound29 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound30 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound31 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound32 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound33 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound34 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound35 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound36 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound37 = null;
            
            /// <summary>
            /// Each field is typed as Compound, so only a Compound or a subtype can be stored. The
            /// nil compound that EnvironmentInitializer passes to Segment is a separate value from
            /// null.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound38 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound39 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound40 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound41 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound42 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound43 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound44 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound45 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound46 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound47 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound48 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound49 = null;
            
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound50 = null;
            
            /// <summary>
            /// This is the last of the 51. The numbering runs from 01 to 51 with no gaps.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NullCompound51 = null;
    }
}
