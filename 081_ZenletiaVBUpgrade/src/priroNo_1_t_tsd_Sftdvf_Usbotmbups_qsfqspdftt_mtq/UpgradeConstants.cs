/*
 * Shared, process-wide values for the upgrade code: string, integer and character atoms built once
 * in static initializers, plus three compound fields that start as null.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {
    /// <summary>
    /// Static fields are not part of an instance's serialized state, so serializing an instance of
    /// this class carries none of these values.
    /// </summary>
    [Serializable]
    public class UpgradeConstants
    {

    /// <summary>
    /// The class declares no instance fields, so an instance holds nothing; every value is reached
    /// through the static fields.
    /// </summary>
    public UpgradeConstants()
    {
    }
    /// <summary>
    /// All fields are public static and not readonly, so any code can replace an atom, and every
    /// later reader then sees the replacement.
    /// </summary>
    public static StringAtom UserControlReadPropertiesName = new StringAtom("UserControl_ReadProperties");
    public static StringAtom ImplementingArgCountMessage = new StringAtom("Implementing method does not match argument count:");
    /// <summary>
    /// This message and the next end in a space, so appended text is separated from them; the
    /// message above ends at the colon with no space.
    /// </summary>
    public static StringAtom ByRefArgsMismatchMessage = new StringAtom("Original and Implemented arguments do not match in get-updated-byref-args: ");
    public static StringAtom UnexpectedByRefArgsMessage = new StringAtom("Unexpected arguments sent to get-updated-byref-args: ");
    public static IntegerAtom ZeroAtom = new IntegerAtom(0);
    public static IntegerAtom OneAtom = new IntegerAtom(1);
    public static StringAtom RegisterConstantName = new StringAtom("RegisterConstant");
    public static StringAtom ForceConstantToReadonlyName = new StringAtom("ForceConstantToReadonly");
    public static StringAtom FalseText = new StringAtom("False");
    public static StringAtom TrueText = new StringAtom("True");
    public static StringAtom KeepByRefName = new StringAtom("KeepByRef");
    public static StringAtom RegisterArgumentName = new StringAtom("RegisterArgument");
    public static StringAtom ForceArgumentToByRefName = new StringAtom("ForceArgumentToByRef");
    public static StringAtom ByRefDummyName = new StringAtom("byrefdummy");
    public static StringAtom DependencyArgCountMessage = new StringAtom("Dependency method does not match argument count");
    public static StringAtom AddDependencyName = new StringAtom("AddDependency");
    public static StringAtom DotText = new StringAtom(".");
    /// <summary>
    /// This is a character atom, unlike the one-character string atom for the dot above.
    /// </summary>
    public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
    public static StringAtom ClassText = new StringAtom("Class");
    /// <summary>
    /// This field stays null until some code assigns it, so readers must handle null.
    /// </summary>
    public static Compound ReservedCompound = null;
    public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
    public static StringAtom UserControlText = new StringAtom("UserControl");
    public static StringAtom MdiFormText = new StringAtom("MDIForm");
    public static StringAtom VbText = new StringAtom("VB");
    public static StringAtom FormText = new StringAtom("Form");
    /// <summary>
    /// This prefix and the one below end in a space so that the appended detail follows it
    /// directly.
    /// </summary>
    public static StringAtom ExecutePreprocessingErrorMessage = new StringAtom(">>>Error Execute-Preprocessing ");
    public static IntegerAtom FiveAtom = new IntegerAtom(5);
    public static StringAtom EllipsisText = new StringAtom("...");
    public static IntegerAtom FourAtom = new IntegerAtom(4);
    public static StringAtom PreprocessingErrorMessage = new StringAtom(">>>Error Preprocessing ");
    public static StringAtom FalseUpperText = new StringAtom("FALSE");
    public static StringAtom NoTyperName = new StringAtom("NoTyper");
    public static StringAtom XText = new StringAtom("x");
    public static StringAtom EmptyText = new StringAtom("");
    /// <summary>
    /// Both of these compounds are also null until assigned.
    /// </summary>
    public static Compound UnsetCompound = null;
    public static Compound EmptyCompound = null;
    }
}
