/*
 * Runs one mapping step inside an S-expression evaluator. A closure checks that it got exactly one
 * argument and binds that argument to the symbol --expr in a new frame, which it joins to the
 * environment it captured. It then looks up the value bound to standard-no-map and applies it to
 * the --expr value. Control always goes through BindExpressionFrame before the environment is
 * extended. A wrong argument count comes back as the empty-stream sentinel, and apply turns that
 * into an exception. Two classes of public static symbols and string atoms are shared by name; the
 * closure reads only ExprSymbol and StandardNoMapSymbol.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps {
	#region ListBoxHelper

	/// <summary>
	/// Marked serializable so closure instances can go through standard .NET serialization. That
	/// also needs every field it carries, including the inherited captured environment, to be of a
	/// serializable type, or serialization fails at run time.
	/// </summary>
	[Serializable()]
	public class ValmeRia_ListBox1_ShowWhatsThis : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Adds no state of its own and hands the environment to the base class. apply later reads
		/// that environment through the inherited env when it builds the evaluation environment, so
		/// whatever is passed here decides where standard-no-map and other free symbols resolve.
		/// </summary>
		public ValmeRia_ListBox1_ShowWhatsThis(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Evaluates a call of this closure in four steps: validate and bind the single argument,
		/// fail on a wrong count, extend the captured environment with the new frame, and then
		/// delegate to the standard-no-map value. The result is whatever that delegate returns;
		/// this method builds no value of its own.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment evalEnv = null;
			// BindExpressionFrame returns either a frame or the shared empty-stream object. The
			// two are told apart by reference here, so the sentinel has to be the same static
			// instance that BindExpressionFrame returns.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalArgs = BindExpressionFrame(args, evalEnv, globals);
			// An empty argument list or one with two or more items ends the call here, before the
			// captured environment is touched. The thrown type is plain System.Exception, so
			// callers can only catch it as the base type.
			if (evalArgs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { throw new Exception("Map out the language"); }
			// The new frame is adjoined to the inherited env rather than to a fresh root, so the
			// closure keeps lexical scope: --expr comes from the frame just built and every other
			// symbol from the captured environment. The head is cast to Frame, and a head of any
			// other type throws InvalidCastException.
			evalEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalArgs.getHead());
			// Worked trace for a call with the one-item list (X): the frame holds --expr bound to
			// X, and evalEnv is env extended by that frame. Looking up ExprSymbol gives X, and
			// crossCons with Compound.nil turns it into the argument compound. The value bound to
			// standard-no-map is then applied to that compound with null as its exp and the same
			// globals. C# evaluates the callee lookup before the argument expression, so a missing
			// standard-no-map binding fails before X is touched.
			return evalEnv.lookupVariable(global::Zenletia.VBUpgrade.Maps.pnmtq_MjtuCpy1_drarovel.ListBoxSymbols.StandardNoMapSymbol).apply(evalEnv.lookupVariable(global::Zenletia.VBUpgrade.Maps.pnmtq_MjtuCpy1_drarovel.ListBoxSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Checks arity and builds the argument frame in one pass. For the list (X) it returns a
		/// frame with the single binding --expr to X. For any other shape it returns
		/// KStream.theEmptyStream, which apply treats as an arity error. The returned frame is
		/// typed as Flowable so both outcomes share one return type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the frame built here never holds bindings left
			// over from another call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a proper one-element list. () fails on the first test because it is
			// Compound.nil. (A B) fails on the second test because its cdr is not nil. (A) passes
			// both tests.
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			// addBinding returns the extended frame, and the result is stored back into frame;
			// dropping the assignment would return the empty frame. The car is cast to Flowable,
			// so an argument of another type throws InvalidCastException here instead of failing
			// later in apply.
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Maps.pnmtq_MjtuCpy1_drarovel.ListBoxSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return frame;
		}
	}

	#endregion
}
namespace Zenletia.VBUpgrade.Maps.pnmtq_MjtuCpy1_drarovel {
	#region Constants
	/// <summary>
	/// Holds the symbols used by the mapping code as public static fields. They are initialized in
	/// textual order when the type is first accessed, each through SymbolTable.getSymbol. The
	/// fields are not readonly, so any code can rebind one, and closures such as the one above read
	/// the current value on every call.
	/// </summary>
	[Serializable()]
	public class ListBoxSymbols
	{
		/// <summary>
		/// Each initializer asks the shared symbol table for a symbol by its text. Code that looks
		/// up the same text through SymbolTable.getSymbol gets the table's answer for that name,
		/// not one tied to this field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeitem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClearSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("additem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectedItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selecteditems");
		/// <summary>
		/// The names wrapped in asterisks, such as this one and *extender-manager*, *helpers* and
		/// *deff-identation*, are kept exactly as written. Symbols are looked up by their exact
		/// text, so a change to the spelling or the asterisks makes a different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-selectionmode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selectionmode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendertype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemDataSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
		/// <summary>
		/// Names that begin with an ampersand or a colon are ordinary symbol text here. The
		/// punctuation is part of the name passed to getSymbol and has to match wherever the same
		/// symbol is built from text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The texts := and &amp;= are two distinct names. Code that means one of them must use the
		/// matching field, because getSymbol receives different strings for the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		/// <summary>
		/// apply looks this symbol up in the extended environment and invokes the bound value. If
		/// nothing binds standard-no-map there, the call fails at that lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
		/// <summary>
		/// Parameter name that BindExpressionFrame binds the single argument to and apply reads
		/// back. Both sides use this one field, so renaming the symbol text here changes the two
		/// ends together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// A one-letter name. Like the other fields, it gets its symbol from the table when
		/// ListBoxSymbols is initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The last initializer, so it runs after every other symbol in this class has been
		/// requested from the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		} 
	#endregion

	#region StringConstants
	/// <summary>
	/// Holds string atoms for member names, type names and other text used by the mapping code.
	/// Each field initializer creates a new StringAtom when the class is first accessed, and the
	/// fields are public, static and writable, like those in ListBoxSymbols.
	/// </summary>
	[Serializable()]
	public class ListBoxStrings
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SpareCompound42 = null;
		/// <summary>
		/// The atoms from here on wrap fixed text. Each is a separate StringAtom built from its
		/// literal, and code that compares atoms must rely on however StringAtom defines equality,
		/// not on sharing these instances.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNewIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNewIndex");
		/// <summary>
		/// Text for a field name, kept with its trailing digit exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperFieldText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("listBoxHelper1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelectedIndex");
		/// <summary>
		/// Type-name text, kept apart from the field-name text in ListBoxHelperFieldText even
		/// though the two differ mainly in case and the trailing digit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperTypeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBoxHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemDataText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetListItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetListItemText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListControlExtendersText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListControlExtenders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegralHeightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegralHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IFontDispText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
		/// <summary>
		/// Stored with its lower-case spelling. The neighbouring IFontDisp and Font atoms are
		/// separate fields, so code that needs them together has to combine them itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetColumnWidthText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumnWidth");
		/// <summary>
		/// Fully qualified names of System.Windows.Forms control types are stored as plain text, so
		/// nothing here checks that the types exist or loads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxTypeNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetToolTipText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetToolTipText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetToolTip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipMainText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipMain");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointerConstants");
		/// <summary>
		/// This text matches the ValmeRia folder that holds this file, and it is used as a name
		/// within the generated output.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LegacyFormText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValmeRia");
		/// <summary>
		/// Member-name text of the same kind as ForeColorText and FontText above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		/// <summary>
		/// Method-name text of the same kind as GetColumnWidthText and GetToolTipText above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetControlIndexText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetControlIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayHelperText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlArrayHelper");
		/// <summary>
		/// Unlike its neighbours, this field is named with Property rather than Text, but it is a
		/// StringAtom built the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		/// <summary>
		/// Stored in upper case, as is ACTIVEXTOINTRINSIC below. Where these atoms are matched
		/// against other text, the case has to agree unless the comparison ignores it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Another fully qualified WinForms type name kept as text, alongside the ListBox and Panel
		/// names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		} 
	#endregion
}
