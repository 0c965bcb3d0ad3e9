/*
 * Sets up a rule environment for the Kablok runtime: initialize first runs LoadDefinitions, then
 * binds several symbols to numbered EvalStream and ColumnStream objects in the same Environment.
 * Every symbol used as a variable name comes from SymbolNames, whose static fields get each name
 * once through SymbolTable.getSymbol, and constant atoms come from LiteralStrings. Each define or
 * evaluation step returns a Flowable that is forced with forceAllSolutions before the next
 * statement runs, so definitions take effect in source order. LoadDefinitions ends by applying
 * whatever is bound to segment and hands that Flowable back to initialize, which forces it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Svmft_ttecdpncp_svmft_mtq
{

   /// <summary>
   /// Holds symbol atoms as static fields, set when the class is first used; the empty instance
   /// constructor adds nothing, and because the fields are static they are not part of a serialized
   /// instance.
   /// </summary>
   [System.Serializable] public class SymbolNames
   {
      public SymbolNames() {}
      /// <summary>
      /// Each getSymbol call uses the exact spelling the rules expect, including asterisks, colons,
      /// ampersands and the arrow in string-&gt;number, so renaming a field is harmless but editing
      /// a string changes which symbol the code binds or looks up.
      /// </summary>
      public static SymbolAtom SubDecl=SymbolTable.getSymbol("sub-decl");
      public static SymbolAtom NewEventSenderArg=SymbolTable.getSymbol("*new-event-sender-arg*");
      public static SymbolAtom ConstructorKeyword=SymbolTable.getSymbol(":constructor");
      public static SymbolAtom VbArgKeyword=SymbolTable.getSymbol(":vb-arg");
      public static SymbolAtom ChangeRubyEventParamsToWfcEvents=SymbolTable.getSymbol("changerubyeventparamstowfcevents");
      public static SymbolAtom RubyEventCorrectionDropDown=SymbolTable.getSymbol("rubyeventcorrection-leavethesameargs-ssdatawidgets_b-ssdbcombo-dropdown");
      public static SymbolAtom Props02=SymbolTable.getSymbol("props-02");
      public static SymbolAtom Props01=SymbolTable.getSymbol("props-01");
      public static SymbolAtom T=SymbolTable.getSymbol("t");
      public static SymbolAtom CurrentModuleName=SymbolTable.getSymbol("*current-module-name*");
      public static SymbolAtom AddItemToContainmentRels=SymbolTable.getSymbol("add-item-to-*containment-rels*");
      public static SymbolAtom ColumnParentReference=SymbolTable.getSymbol("column-parent-reference");
      public static SymbolAtom SymbolTableVariable=SymbolTable.getSymbol("*symbol-table*");
      public static SymbolAtom GetCompleteName=SymbolTable.getSymbol("get-complete-name");
      public static SymbolAtom GetParentObj=SymbolTable.getSymbol("get-parent-obj");
      public static SymbolAtom ComboParentReference=SymbolTable.getSymbol("combo-parent-reference");
      public static SymbolAtom Properties=SymbolTable.getSymbol("properties");
      public static SymbolAtom RestProperties=SymbolTable.getSymbol("rest-properties");
      public static SymbolAtom ObtainCurrentColumnProperties=SymbolTable.getSymbol("obtain-current-column-properties");
      public static SymbolAtom CurrentColumnProperties=SymbolTable.getSymbol("current-column-properties");
      public static SymbolAtom StringAppend=SymbolTable.getSymbol("string-append");
      public static SymbolAtom NewColumnName=SymbolTable.getSymbol("new-column-name");
      public static SymbolAtom StringToNumber=SymbolTable.getSymbol("string->number");
      public static SymbolAtom TheColumnIndex=SymbolTable.getSymbol("the-column-index");
      public static SymbolAtom StringSymbol=SymbolTable.getSymbol("string");
      public static SymbolAtom TheColumnIndexStr=SymbolTable.getSymbol("the-column-index-str");
      public static SymbolAtom TheColumnIndexSeg=SymbolTable.getSymbol("the-column-index-seg");
      public static SymbolAtom ColumnIndex=SymbolTable.getSymbol("column-index");
      public static SymbolAtom PropName=SymbolTable.getSymbol("prop-name");
      public static SymbolAtom AllProperties=SymbolTable.getSymbol("all-properties");
      public static SymbolAtom NewColumnDeclaration=SymbolTable.getSymbol("new-column-declaration");
      public static SymbolAtom SpecialProperty=SymbolTable.getSymbol("special-property");
      /// <summary>
      /// The leading ampersand in &amp;vb-prop, &amp;type, &amp;type-dot, &amp;id and
      /// &amp;vb-object is part of the symbol name.
      /// </summary>
      public static SymbolAtom VbProp=SymbolTable.getSymbol("&vb-prop");
      public static SymbolAtom PropValue=SymbolTable.getSymbol("prop-value");
      public static SymbolAtom Flags=SymbolTable.getSymbol("flags");
      public static SymbolAtom PropertyRest=SymbolTable.getSymbol("property-rest");
      public static SymbolAtom TypeSymbol=SymbolTable.getSymbol("&type");
      public static SymbolAtom TypeDot=SymbolTable.getSymbol("&type-dot");
      public static SymbolAtom Id=SymbolTable.getSymbol("&id");
      public static SymbolAtom Properties2=SymbolTable.getSymbol("properties2");
      public static SymbolAtom Properties1=SymbolTable.getSymbol("properties1");
      public static SymbolAtom ComboName=SymbolTable.getSymbol("combo-name");
      public static SymbolAtom ComboType=SymbolTable.getSymbol("combo-type");
      public static SymbolAtom VbObject=SymbolTable.getSymbol("&vb-object");
      public static SymbolAtom Segment=SymbolTable.getSymbol("segment");
      public static SymbolAtom CallXOperator=SymbolTable.getSymbol("callxoperator");
      public static SymbolAtom OriginalStructure=SymbolTable.getSymbol("original-structure");
      public static SymbolAtom Functor=SymbolTable.getSymbol("functor");
      public static SymbolAtom Rest=SymbolTable.getSymbol("rest");
      public static SymbolAtom MapSegment=SymbolTable.getSymbol("map-segment");
      public static SymbolAtom NewRest=SymbolTable.getSymbol("new-rest");
      public static SymbolAtom X=SymbolTable.getSymbol("x");
      public static SymbolAtom Eval=SymbolTable.getSymbol("eval");
      public static SymbolAtom Result=SymbolTable.getSymbol("result");
      public static SymbolAtom EvalDepthFirst=SymbolTable.getSymbol("eval-depth-first");
      public static SymbolAtom DeffIdentation=SymbolTable.getSymbol("*deff-identation*");
   }
   
   /// <summary>
   /// Has no fields of its own, so everything it does goes into the env and globals passed to its
   /// methods.
   /// </summary>
   [System.Serializable] public class RuleLoader : Zenletia.Kablok.Runtime.utils.FileBase
   {
      /// <summary>
      /// Returns 1 on every path; any failure can only come from the runtime calls it makes.
      /// LoadDefinitions and each stream constructor receive the same env and globals.
      /// </summary>
      public int initialize(Environment env,Globals globals)
      {
         // Runs first so that everything LoadDefinitions binds, and the segment application it
         // returns, is complete before the stream bindings below are made.
         LoadDefinitions(env,globals).forceAllSolutions();
         
         // VbObject is defined here and again on the next statement with a different stream, so
         // which binding later lookups see is decided by defineVariable and by the order of these
         // two calls.
         env.defineVariable(SymbolNames.VbObject,new EvalStream(3,env,globals)).forceAllSolutions();
         
         env.defineVariable(SymbolNames.VbObject,new ColumnStream(0,env,globals)).forceAllSolutions();
         
         // ObtainCurrentColumnProperties is likewise defined twice in a row, with ColumnStream
         // indexes 1 and then 2.
         env.defineVariable(SymbolNames.ObtainCurrentColumnProperties,new ColumnStream(1,env,globals)).forceAllSolutions();
         
         env.defineVariable(SymbolNames.ObtainCurrentColumnProperties,new ColumnStream(2,env,globals)).forceAllSolutions();
         
         // This last binding uses ColumnStream index 3, so indexes 0 to 3 are each used once in
         // initialize.
         env.defineVariable(SymbolNames.RubyEventCorrectionDropDown,new ColumnStream(3,env,globals)).forceAllSolutions();
         
         return 1;
      }
      
      /// <summary>
      /// Performs the definition steps and returns the Flowable from applying segment without
      /// forcing it, leaving that to the caller. segment must already be bound in env, since no
      /// statement here defines it.
      /// </summary>
      public Flowable LoadDefinitions(Environment env,Globals globals)
      {
         // Each Compound.nil.forceAllSolutions() statement forces the shared empty list and does
         // not touch env. The only steps that change env are the three defineVariable calls
         // further down.
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         // Binds *deff-identation* to the shared StringAtom from LiteralStrings, so every reader
         // of this variable gets that same atom instance.
         env.defineVariable(SymbolNames.DeffIdentation,LiteralStrings.EmptyString).forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         // eval-depth-first is bound twice, to EvalStream 0 and then 1. As with VbObject, the
         // effect of the second call depends on defineVariable.
         env.defineVariable(SymbolNames.EvalDepthFirst,new EvalStream(0,env,globals)).forceAllSolutions();
         
         env.defineVariable(SymbolNames.EvalDepthFirst,new EvalStream(1,env,globals)).forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         Compound.nil.forceAllSolutions();
         
         // Applies the segment function with nil as its argument list, null for the second
         // parameter and the caller's globals, and returns the resulting Flowable unforced so that
         // initialize can force it.
         return env.lookupVariable(SymbolNames.Segment).apply(Compound.nil,null,globals);
      }
   }
   
   /// <summary>
   /// Shared constant atoms, created once when the class is initialized and reused by reference.
   /// </summary>
   [System.Serializable] public class LiteralStrings
   {
      public LiteralStrings() {}
      public static StringAtom EventArgsName=new StringAtom("eventArgs");
      public static StringAtom SystemEventArgs=new StringAtom("System.EventArgs");
      public static StringAtom EventSenderName=new StringAtom("eventSender");
      public static StringAtom MatchCase=new StringAtom("match-case!");
      public static StringAtom Dot=new StringAtom(".");
      public static StringAtom ColumnWord=new StringAtom("Column");
      /// <summary>
      /// The single-character atoms are the two parentheses and the letters C, o, l, u, m, n and s,
      /// kept apart from the ColumnWord string atom.
      /// </summary>
      public static CharacterAtom CloseParen=new CharacterAtom(')');
      public static CharacterAtom CharC=new CharacterAtom('C');
      public static CharacterAtom CharO=new CharacterAtom('o');
      public static CharacterAtom CharL=new CharacterAtom('l');
      public static CharacterAtom CharU=new CharacterAtom('u');
      public static CharacterAtom CharM=new CharacterAtom('m');
      public static CharacterAtom CharN=new CharacterAtom('n');
      public static CharacterAtom CharS=new CharacterAtom('s');
      public static CharacterAtom OpenParen=new CharacterAtom('(');
      public static StringAtom SsdbCombo=new StringAtom("SSDBCombo");
      public static StringAtom SsDataWidgetsB=new StringAtom("SSDataWidgets_B");
      public static StringAtom EmptyString=new StringAtom("");
      /// <summary>
      /// The three list constants start as null, so any code that reads them must handle null until
      /// they are assigned.
      /// </summary>
      public static Compound ListConstant1=null;
      public static Compound ListConstant2=null;
      public static Compound ListConstant3=null;
   }
}
