/*
 * Holds shared Kablok atoms as public static fields. SymbolTable2 holds symbols fetched by name
 * through SymbolTable.getSymbol. ControlPropertyStrings holds string atoms for control property
 * names and for .NET type and enum member names, plus a row of Compound slots. Each field gets its
 * value from its static initializer when its class is first used. No field is readonly, so
 * assigning one changes it for every reader. Neither class has instance fields, so serializing an
 * instance carries none of these values.
 */
using System;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Maps.SymbolTables {
   [Serializable]
   public class SymbolTable2 {
/// <summary>
/// Last element of the list the Resize rule builds for an event call.
/// </summary>
public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol ("rubycalleventdefault-correction");

/// <summary>
/// Last element of the list the Resize rule builds for an event declaration.
/// </summary>
public static SymbolAtom RubyEventCorrectionDefaultWfcArguments = SymbolTable.getSymbol ("rubyeventcorrection-justchangetodefaultwfcarguments");

public static SymbolAtom RubyCallEventNoArgsCorrection = SymbolTable.getSymbol ("rubycalleventnoargs-correction");

/// <summary>
/// First element of the list built for an event call.
/// </summary>
public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol ("default-rubycalleventfun");

/// <summary>
/// Functor a form must be headed by for the Resize rule's call branch to match.
/// </summary>
public static SymbolAtom ApplyEventCall = SymbolTable.getSymbol (">>apply-event-call");

public static SymbolAtom RubyEventCorrectionNoArgs = SymbolTable.getSymbol ("rubyeventcorrection-noargs");

/// <summary>
/// First element of the list built for an event declaration.
/// </summary>
public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol ("default-rubyeventmigrationfun");

/// <summary>
/// The Resize rule looks this up in its environment and applies it to build its result, so the
/// symbol must be bound there to something applicable.
/// </summary>
public static SymbolAtom List = SymbolTable.getSymbol ("list");

/// <summary>
/// Functor required by the declaration branch, which the Resize rule tries before the call branch.
/// </summary>
public static SymbolAtom ApplyEventDecl = SymbolTable.getSymbol (">>apply-event-decl");

/// <summary>
/// Variable the SOLTEZO resize rule binds its arguments to and reads the expression head from.
/// </summary>
public static SymbolAtom Kind = SymbolTable.getSymbol ("kind");

public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol ("standard-fun-options");

public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol ("standard-field-options");

public static SymbolAtom E = SymbolTable.getSymbol ("e");

public static SymbolAtom Constructor = SymbolTable.getSymbol (":constructor");

public static SymbolAtom TypeKeyword = SymbolTable.getSymbol ("&type");

public static SymbolAtom EPair = SymbolTable.getSymbol ("epair");

public static SymbolAtom Extend = SymbolTable.getSymbol ("extend");

public static SymbolAtom Segment = SymbolTable.getSymbol ("segment");

public static SymbolAtom CallXOperator = SymbolTable.getSymbol ("callxoperator");

public static SymbolAtom OriginalStructure = SymbolTable.getSymbol ("original-structure");

public static SymbolAtom Functor = SymbolTable.getSymbol ("functor");

public static SymbolAtom Rest = SymbolTable.getSymbol ("rest");

public static SymbolAtom MapSegment = SymbolTable.getSymbol ("map-segment");

public static SymbolAtom NewRest = SymbolTable.getSymbol ("new-rest");

public static SymbolAtom X = SymbolTable.getSymbol ("x");

public static SymbolAtom Eval = SymbolTable.getSymbol ("eval");

public static SymbolAtom Result = SymbolTable.getSymbol ("result");

public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol ("eval-depth-first");

public static SymbolAtom DeffIdentation = SymbolTable.getSymbol ("*deff-identation*");
   }

  
   [Serializable]
   public class ControlPropertyStrings {
      /// <summary>
      /// Each CompoundMapping slot starts as null and is not assigned in this class, so reading one
      /// before it is assigned yields null.
      /// </summary>
      public static Compound CompoundMapping178 = null;

public static Compound CompoundMapping172 = null;

public static Compound CompoundMapping1159 = null;

public static Compound CompoundMapping1153 = null;

public static Compound CompoundMapping148 = null;

public static Compound CompoundMapping1143 = null;

public static Compound CompoundMapping138 = null;

public static Compound CompoundMapping1131 = null;

public static Compound CompoundMapping1129 = null;

public static Compound CompoundMapping1127 = null;

public static Compound CompoundMapping1125 = null;

public static Compound CompoundMapping169 = null;

public static Compound CompoundMapping64 = null;

public static Compound CompoundMapping159 = null;

public static Compound CompoundMapping153 = null;

public static Compound CompoundMapping50 = null;

public static Compound CompoundMapping46 = null;

public static Compound CompoundMapping143 = null;

public static StringAtom Refresh = new StringAtom("Refresh");

public static StringAtom BorderStyle = new StringAtom("BorderStyle");

public static StringAtom BackColor = new StringAtom("BackColor");

public static StringAtom TitleBarColorRight = new StringAtom("TitleBarColorRight");

public static StringAtom OleColor = new StringAtom("OLE_COLOR");

public static StringAtom TitleBarColorLeft = new StringAtom("TitleBarColorLeft");

public static StringAtom Caption = new StringAtom("Caption");

public static StringAtom ShowMinimize = new StringAtom("ShowMinimize");

public static StringAtom ShowClose = new StringAtom("ShowClose");

public static StringAtom GradientOn = new StringAtom("GradientOn");

/// <summary>
/// Dotted name whose two parts match the SOLTEZO_TitleBar_cSOLTEZO_TitleBar prefix of the Resize
/// rule class name.
/// </summary>
public static StringAtom F21TitleBarName = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");

/// <summary>
/// This atom and the next two hold fully qualified System.Windows.Forms.BorderStyle members. They
/// are kept as text, not as enum values.
/// </summary>
public static StringAtom BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");

public static StringAtom BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");

public static StringAtom BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");

public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");

public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");

public static StringAtom Inheritance = new StringAtom("INHERITANCE");

/// <summary>
/// Type name that begins each of the three BorderStyle member atoms above.
/// </summary>
public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");

public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");

public static StringAtom VbControlExtender = new StringAtom("VBControlExtender");

public static StringAtom Vb6ActiveXToIntrinsic = new StringAtom("VB6ACTIVEXTOINTRINSIC");

public static StringAtom EmptyString = new StringAtom ("");
   }
}
