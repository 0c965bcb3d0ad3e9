/*
 * Holds one shared, process-wide set of parser atoms: string, integer and character atoms built
 * from fixed literals, plus twenty-four compound slots. Every member is static, so code reads
 * these values through the class name and never needs an instance. The atom fields get their
 * values from static initializers when the type is first used. The compound slots are never given
 * a value here and stay null until some other code assigns them. Because every field is public and
 * not readonly, an assignment from anywhere replaces the value for every later reader.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
/// <summary>
/// The serializable mark covers instances only, and instances hold no fields; static fields are
/// never part of serialized data, so none of these atoms travels with a serialized object.
/// </summary>
[SerializableAttribute()]
public class FormStateAtoms
{
/// <summary>
/// The empty instance constructor sets up nothing. All state lives in the static fields, which are
/// initialized whether or not an instance is ever created.
/// </summary>
public FormStateAtoms ()
{}
/// <summary>
/// The static initializers run once, in declaration order, before the first use of a static member.
/// Each field then refers to a single atom object that all callers share, so code that changes such
/// an object, or replaces the field, affects every other user of it.
/// </summary>
public static StringAtom UnknownControlArrayName = new StringAtom("UnKnownControlArray");
public static StringAtom BinderName = new StringAtom("Binder");
public static StringAtom BeginKeyword = new StringAtom("begin");
public static StringAtom DataBindingArrayName = new StringAtom("DataBinding[]");
public static StringAtom SetBindingsMethodName = new StringAtom("setBindings");
public static StringAtom IDataSourceName = new StringAtom("IDataSource");
public static StringAtom SetDataSourceMethodName = new StringAtom("setDataSource");
public static StringAtom DataBinderName = new StringAtom("DataBinder");
public static StringAtom TextName = new StringAtom("text");
public static StringAtom DataBindingName = new StringAtom("DataBinding");
public static StringAtom LabelName = new StringAtom("Label");
public static StringAtom EditName = new StringAtom("Edit");
/// <summary>
/// The integer atoms are built from long literals, so the IntegerAtom constructor receives a 64-bit
/// value even for small numbers like zero and two.
/// </summary>
public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
public static StringAtom NullLiteral = new StringAtom("null");
public static StringAtom ArraySuffix = new StringAtom("[]");
public static StringAtom SetControlArrayMethodName = new StringAtom("setControlArray");
public static StringAtom OcxStateFieldName = new StringAtom("_ocxState");
public static StringAtom GetObjectMethodName = new StringAtom("getObject");
public static StringAtom ResourcesName = new StringAtom("resources");
/// <summary>
/// The fully qualified type name is stored as one string atom rather than split into namespace and
/// type parts.
/// </summary>
public static StringAtom AxHostStateTypeName = new StringAtom("System.Windows.Forms.AxHost.State");
public static StringAtom SetOcxStateMethodName = new StringAtom("setOcxState");
public static StringAtom MenuItemName = new StringAtom("MenuItem");
public static StringAtom MainMenuName = new StringAtom("@MainMenu");
public static StringAtom MenuItemArrayName = new StringAtom("MenuItem[]");
public static StringAtom SetMenuItemsMethodName = new StringAtom("setMenuItems");
public static StringAtom ControlArrayName = new StringAtom("Control[]");
public static StringAtom SetNewControlsMethodName = new StringAtom("setNewControls");
public static StringAtom TypeNameErrorMessage = new StringAtom("Error_getting_the_type_name");
public static StringAtom SetKeyword = new StringAtom("set");
public static StringAtom DesignPageName = new StringAtom("DesignPage");
public static StringAtom IPersistPropertyBagName = new StringAtom("IPersistPropertyBag");
public static StringAtom UserControlName = new StringAtom("UserControl");
/// <summary>
/// This long text is kept verbatim as a single atom. It contains the same two-character sequence
/// that TildePercent holds below.
/// </summary>
public static StringAtom HeaderCommentText = new StringAtom("** * This class is a visual component. The entry point for class execution is the constructor. This class can be used as an ActiveX control. Check the checkbox for this class  on the Project Properties COM Classes tab, or remove the // from the next line:~%// * TODO:@com.register ( clsid=3120239F-CE85-11D3-81F7-00500465EAD1, typelib=312023A0-CE85-11D3-81F7-00500465EAD1 )");
public static StringAtom InitNewMethodName = new StringAtom("InitNew");
public static StringAtom ReadPropertiesMethodName = new StringAtom("ReadProperties");
public static StringAtom WritePropertiesMethodName = new StringAtom("WriteProperties");
public static StringAtom IErrorLogName = new StringAtom("IErrorLog");
public static StringAtom IPropertyBagName = new StringAtom("IPropertyBag");
public static StringAtom LetKeyword = new StringAtom("let");
public static StringAtom ThisKeyword = new StringAtom("this");
public static StringAtom FormName = new StringAtom("Form");
public static StringAtom FormKeyword = new StringAtom("form");
public static StringAtom NameProperty = new StringAtom("Name");
public static StringAtom UntitledName = new StringAtom("untitled");
public static StringAtom InitFormMethodName = new StringAtom("initForm");
/// <summary>
/// These are character atoms holding single chars. They are a different kind of atom from
/// one-character string atoms such as Semicolon.
/// </summary>
public static CharacterAtom LetterN = new CharacterAtom('n');
public static CharacterAtom LetterUpperO = new CharacterAtom('O');
public static CharacterAtom LetterD = new CharacterAtom('d');
public static CharacterAtom LetterA = new CharacterAtom('a');
public static IntegerAtom TwoInteger = new IntegerAtom(2L);
public static StringAtom JavaExtension = new StringAtom(".java");
public static StringAtom DelegateKeyword = new StringAtom("delegate");
public static StringAtom MulticastKeyword = new StringAtom("multicast");
public static StringAtom Semicolon = new StringAtom(";");
public static StringAtom TildePercent = new StringAtom("~%");
/// <summary>
/// The leading spaces and the "~A" sequence are part of the stored text and are kept exactly as
/// written.
/// </summary>
public static StringAtom ProcessingMethodMessage = new StringAtom("         Processing method ~A");
public static StringAtom EmptyString = new StringAtom("");
/// <summary>
/// The compound slots have no initializers, so each one is null by default. Code that reads a slot
/// before any assignment gets null.
/// </summary>
public static Compound CompoundSlot01 ;
public static Compound CompoundSlot02 ;
public static Compound CompoundSlot03 ;
public static Compound CompoundSlot04 ;
public static Compound CompoundSlot05 ;
public static Compound CompoundSlot06 ;
public static Compound CompoundSlot07 ;
public static Compound CompoundSlot08 ;
public static Compound CompoundSlot09 ;
public static Compound CompoundSlot10 ;
public static Compound CompoundSlot11 ;
public static Compound CompoundSlot12 ;
public static Compound CompoundSlot13 ;
public static Compound CompoundSlot14 ;
public static Compound CompoundSlot15 ;
public static Compound CompoundSlot16 ;
public static Compound CompoundSlot17 ;
public static Compound CompoundSlot18 ;
public static Compound CompoundSlot19 ;
public static Compound CompoundSlot20 ;
public static Compound CompoundSlot21 ;
public static Compound CompoundSlot22 ;
public static Compound CompoundSlot23 ;
public static Compound CompoundSlot24 ;

}}
