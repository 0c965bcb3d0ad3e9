/*
 * Maps a one-argument ActiveBar2 Band.Location call to a "not upgraded" logging result, using
 * symbols interned in KeywordSymbols. apply first asks BuildLocationFrame to bind the single
 * argument under the symbol e. A wrong argument count yields the empty stream, and apply then
 * throws. Otherwise the frame is adjoined to the closure's environment, and segment is called with
 * a one-item list holding LocationName. The log-was-not-upgraded-func found there is applied to
 * that result to get a function, which is then applied to the bound argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using static Zenletia.VBUpgrade.Maps.ControlMappings.KeywordSymbols;
using static Zenletia.VBUpgrade.Maps.ControlMappings.SexpConstants;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The environment given to the constructor goes to the base closure, and apply extends that
	/// environment to find log-was-not-upgraded-func, segment and e.
	/// </summary>
	[Serializable()]
	public class ActiveBar2Library_Band_Location: ClosureAtom
	{
		public ActiveBar2Library_Band_Location(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// args must be a list of exactly one element: for args (x) the frame binds e to x, while
		/// () or (x y) reach the exception below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment saveEnv = null;
			Flowable dispatchvar = BuildLocationFrame(args, saveEnv, globals);
			// The check is by reference against the shared empty-stream instance, which
			// BuildLocationFrame returns as its failure signal.
			if (dispatchvar == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// The head of the returned value is cast to Frame and joined to the closure's
				// environment, so every lookup on the next line, including e, goes through this
				// extended environment.
				saveEnv = env.adjoin(((Frame)(dispatchvar.getHead())));
			}
			// The list (LocationName) is built on the first call and kept in the static
			// CachedTypeMap04, so later calls reuse that Compound. segment's result is
			// cross-appended with nil before being handed to log-was-not-upgraded-func, and the
			// function that returns is applied to the list (e), which holds the lone argument.
			// Every apply here passes null for exp.
			return saveEnv.lookupVariable(LogNotUpgradedFunc).apply(saveEnv.lookupVariable(SegmentSymbol).apply(((CachedTypeMap04 != null) ? CachedTypeMap04 : (CachedTypeMap04 = new Compound(LocationName, Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(saveEnv.lookupVariable(ArgumentSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns a Frame on success or KStream.theEmptyStream when the argument list does not
		/// have exactly one element.
		/// </summary>
		public Flowable BuildLocationFrame(Compound exp, Environment env, Globals globals) {
			Frame result;
			result = PairFrame.nil;
			
			// A non-nil list whose cdr is nil has exactly one element, e.g. (x); nil itself and
			// lists of two or more fail.
			if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
			{
				// Starting from PairFrame.nil, the frame kept from addBinding holds the one
				// binding of e to the first element.
				result = result.addBinding(new Binding(ArgumentSymbol, ((Flowable)(exp.car))));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	/// <summary>
	/// Interned symbols shared by the mapping closures through using static; C# fills each static
	/// field once, by SymbolTable.getSymbol, when the class is initialized.
	/// </summary>
	[Serializable()]
	public class KeywordSymbols
	{
		public KeywordSymbols()
		{
		}
		/// <summary>
		/// Each Band mapping looks this symbol up to obtain the function that builds its logging
		/// result.
		/// </summary>
		public static SymbolAtom LogNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom LogNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom StringTypeMarker = SymbolTable.getSymbol("&string");
		public static SymbolAtom ObjectTypeMarker = SymbolTable.getSymbol("&object");
		public static SymbolAtom IntegerTypeMarker = SymbolTable.getSymbol("&integer");
		public static SymbolAtom PlusOperator = SymbolTable.getSymbol(":+");
		public static SymbolAtom SimplifyArithmeticSymbol = SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static SymbolAtom LongTypeMarker = SymbolTable.getSymbol("&long");
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// Each Band mapping binds its single call argument under this name and then reads it back
		/// from the extended environment.
		/// </summary>
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom GetLibraryNameSymbol = SymbolTable.getSymbol("get-library-name");
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
		public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom BooleanTypeMarker = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom AssignTypeMarker = SymbolTable.getSymbol("&=");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
		public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("member-name");
		public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("instance");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom ThisKeyword = SymbolTable.getSymbol(":this");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		/// <summary>
		/// The Band mappings call the function bound to this symbol with a one-item list naming the
		/// member.
		/// </summary>
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
