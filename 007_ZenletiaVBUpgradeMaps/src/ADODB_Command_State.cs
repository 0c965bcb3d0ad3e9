/*
 * Implements a closure that handles a single-argument call in the upgrade maps and a table of
 * interned symbols that such closures look up by name. When invoked, the closure binds its one
 * argument to the symbol e in a new frame over its captured environment. It runs the environment's
 * segment function on a cached one-symbol argument list. It passes that result to the
 * log-was-not-upgraded function, then applies what that call returns to a list holding the bound
 * argument. Only the e, segment and log-was-not-upgraded-func symbols from the table are used
 * here.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure that binds one argument to e, evaluates segment on a fixed symbol and feeds the
	/// result plus the argument to the not-upgraded logging function.
	/// </summary>
	[Serializable]
	public class ADODB_Command_State : ClosureAtom
	{
		/// <summary>
		/// The environment given here is handed to ClosureAtom; apply later extends the inherited
		/// env with the argument frame.
		/// </summary>
		public ADODB_Command_State(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Resolves both functions in the extended environment rather than at construction, so
		/// bindings added to the captured environment after this closure was built are still seen.
		/// The exp parameter is not used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// BindSingleArgument ignores its environment parameter, so passing null here has no
			// effect on binding.
			Environment environment = null;
			Flowable bindings = BindSingleArgument(args, environment, globals);
			// The empty stream is how BindSingleArgument reports a wrong argument count; for args
			// (a b) the cdr is not nil, so it returns theEmptyStream and the call fails here
			// instead of reaching the lookups.
			if (ReferenceEquals(bindings, KStream.theEmptyStream))
			{
				throw new Exception("Map out the language");
			}
			// The new frame is layered on the captured environment, so e resolves to the argument
			// while segment and the logging function still resolve through the outer bindings.
			environment = env.adjoin((Frame)bindings.getHead());
			Flowable logFunction = environment.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc);
			Flowable segment = environment.lookupVariable(SymbolAtoms.Segment);
			// The segment argument list is built once and stored on AdoUpgradeMaps, so later calls
			// reuse the same Compound instead of allocating a new one.
			Compound segmentArgs = AdoUpgradeMaps.CommandStateSegmentArgs;
			if (segmentArgs == null)
			{
				// A one-element list, (CommandStateSegmentSymbol), consed onto nil so it is a
				// proper list when passed to segment.
				segmentArgs = new Compound((Sexp)AdoUpgradeMaps.CommandStateSegmentSymbol, (Compound)Compound.nil);
				AdoUpgradeMaps.CommandStateSegmentArgs = segmentArgs;
			}
			// Segment is applied with no expression, so its result depends only on the cached
			// symbol list and globals.
			Flowable segmentResult = segment.apply(segmentArgs, (Flowable)null, globals);
			// A curried call: crossAppend with nil turns the segment result into the argument list
			// of the logging function, and whatever that returns is then applied to a one-element
			// list holding the value of e.
			return logFunction.apply(segmentResult.crossAppend((Flowable)Compound.nil), (Flowable)null, globals)
				.apply(environment.lookupVariable(SymbolAtoms.SymbolE).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Returns a frame only when exp is a list of exactly one element; every other shape,
		/// including the empty list, yields theEmptyStream, which apply treats as an error.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The nil check must come first because exp.cdr is read only on a non-empty list; for
			// (x) the cdr is nil and x is bound, while for (x y) the cdr is (y) and the method
			// falls through.
			if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
			{
				// The car is bound under SymbolE, the same atom apply later looks up to pass the
				// argument on.
				frame = frame.addBinding(new Binding(SymbolAtoms.SymbolE, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Holds symbols obtained once from SymbolTable.getSymbol when the class is first used, so code
	/// can compare or look up symbols through these fields rather than calling getSymbol with the
	/// same string again.
	/// </summary>
	[Serializable]
	public class SymbolAtoms 
    {
	  public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");
	  public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");
	  public static SymbolAtom ResultValue = SymbolTable.getSymbol("result-value");
	  public static SymbolAtom BooleanType = SymbolTable.getSymbol("&boolean");
	  public static SymbolAtom LogMapNotNeededInAdoCommon = SymbolTable.getSymbol("logm-map-not-needed-in-adocommon");
	  public static SymbolAtom LogNotNeeded = SymbolTable.getSymbol("log-not-needed");
	  public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
	  public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
	  public static SymbolAtom AddImport = SymbolTable.getSymbol("add-import");
	  public static SymbolAtom GenerateCSharp = SymbolTable.getSymbol("*generate-csharp*");
	  public static SymbolAtom OutParamKeyword = SymbolTable.getSymbol(":out-param");
	  public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");
	  public static SymbolAtom SetIncVarSize = SymbolTable.getSymbol("set-inc-var-size");
	  public static SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
	  public static SymbolAtom LongType = SymbolTable.getSymbol("long-type");
	  public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
	  public static SymbolAtom TempVarName = SymbolTable.getSymbol("temp-var-name");
	  public static SymbolAtom OutParamType = SymbolTable.getSymbol("out-param-type");
	  public static SymbolAtom ResRecordsAffected = SymbolTable.getSymbol("res-records-affected");
	  public static SymbolAtom IsArray = SymbolTable.getSymbol("is-array?");
	  public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
	  public static SymbolAtom RecAffected = SymbolTable.getSymbol("rec-affected?");
	  public static SymbolAtom ParamsPresent = SymbolTable.getSymbol("params?");
	  public static SymbolAtom OptsPresent = SymbolTable.getSymbol("opts?");
	  public static SymbolAtom TheOptions = SymbolTable.getSymbol("the-options");
	  public static SymbolAtom AffectedParam = SymbolTable.getSymbol("affected-param");
	  public static SymbolAtom CmdArrow = SymbolTable.getSymbol("cmd->");
	  public static SymbolAtom RsArrow = SymbolTable.getSymbol("rs->");
	  public static SymbolAtom Statement2 = SymbolTable.getSymbol("statement2");
	  public static SymbolAtom Statement1 = SymbolTable.getSymbol("statement1");
	  public static SymbolAtom IsConstantReference = SymbolTable.getSymbol("is-constant-reference?");
	  public static SymbolAtom IsVbIdentifier = SymbolTable.getSymbol("is-vb-identifier?");
	  public static SymbolAtom DefaultValueType = SymbolTable.getSymbol("&default-value");
	  public static SymbolAtom ForElemKeyword = SymbolTable.getSymbol(":for-elem");
	  public static SymbolAtom ForEachKeyword = SymbolTable.getSymbol(":for-each");
	  public static SymbolAtom TheRecordsAffected = SymbolTable.getSymbol("the-records-affected");
	  public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
	  public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
	  public static SymbolAtom IsRefTo = SymbolTable.getSymbol("is-ref-to?");
	  public static SymbolAtom TheParameters = SymbolTable.getSymbol("the-parameters");
	  public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
	  public static SymbolAtom IsStatementFlag = SymbolTable.getSymbol("is-statement-flag?");
	  public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
	  public static SymbolAtom SetType = SymbolTable.getSymbol("&set");
	  public static SymbolAtom Variable = SymbolTable.getSymbol("variable");
	  public static SymbolAtom DotWithType = SymbolTable.getSymbol("&dot-with");
	  public static SymbolAtom WithJoker = SymbolTable.getSymbol("&with-joker");
	  public static SymbolAtom CallExplicit = SymbolTable.getSymbol("&call-explicit");
	  public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
	  public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
	  public static SymbolAtom TheExpression = SymbolTable.getSymbol("the-expression");
	  public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
	  public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
	  public static SymbolAtom TypeDot = SymbolTable.getSymbol("&type-dot");
	  public static SymbolAtom IntegerType = SymbolTable.getSymbol("&integer");
	  public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
	  public static SymbolAtom IdType = SymbolTable.getSymbol("&id");
	  public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
	  public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
	  public static SymbolAtom AddPreStatsToBottom = SymbolTable.getSymbol("add-pre-stats-to-bottom");
	  public static SymbolAtom TheNamePresent = SymbolTable.getSymbol("the-name?");
	  public static SymbolAtom TheTypePresent = SymbolTable.getSymbol("the-type?");
	  public static SymbolAtom TheDirectionPresent = SymbolTable.getSymbol("the-direction?");
	  public static SymbolAtom TheSizePresent = SymbolTable.getSymbol("the-size?");
	  public static SymbolAtom TheValuePresent = SymbolTable.getSymbol("the-value?");
	  public static SymbolAtom TheValue = SymbolTable.getSymbol("the-value");
	  public static SymbolAtom TheSize = SymbolTable.getSymbol("the-size");
	  public static SymbolAtom TheDirection = SymbolTable.getSymbol("the-direction");
	  public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
	  public static SymbolAtom TheName = SymbolTable.getSymbol("the-name");
	  public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
	  public static SymbolAtom TmpVariableName = SymbolTable.getSymbol("tmp-variable-name");
	  public static SymbolAtom CallType = SymbolTable.getSymbol("&call");
	  public static SymbolAtom HasFlag = SymbolTable.getSymbol("has-flag?");
	  public static SymbolAtom IsStat = SymbolTable.getSymbol("is-stat?");
	  public static SymbolAtom ParamListType = SymbolTable.getSymbol("&param-list");
	  public static SymbolAtom TheParams = SymbolTable.getSymbol("the-params");
	  public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
	  /// <summary>
	  /// Looked up by ADODB_Command_State.apply as the function that receives the segment result;
	  /// its value must be a function that returns something callable.
	  /// </summary>
	  public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
	  public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
	  /// <summary>
	  /// Shared by BindSingleArgument and apply, so the name bound for the argument and the name
	  /// looked up must both come from this field.
	  /// </summary>
	  public static SymbolAtom SymbolE = SymbolTable.getSymbol("e");
	  public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
	  public static SymbolAtom NothingType = SymbolTable.getSymbol("&nothing");
	  public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
	  public static SymbolAtom HasType = SymbolTable.getSymbol("has-type?");
	  public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
	  public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
	  public static SymbolAtom ScMethodCall = SymbolTable.getSymbol("sc+method-call");
	  public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
	  public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
	  public static SymbolAtom ResValue = SymbolTable.getSymbol("res-value");
	  public static SymbolAtom ResComponentRef = SymbolTable.getSymbol("res-component-ref");
	  public static SymbolAtom AssignType = SymbolTable.getSymbol("&=");
	  public static SymbolAtom SymbolZ = SymbolTable.getSymbol("z");
	  public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
	  public static SymbolAtom DotType = SymbolTable.getSymbol("&dot");
	  public static SymbolAtom SymbolY = SymbolTable.getSymbol("y");
	  public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
	  public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
	  public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
	  public static SymbolAtom ScFunCall = SymbolTable.getSymbol("sc+fun-call");
	  public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
	  public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
	  public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
	  public static SymbolAtom TypeType = SymbolTable.getSymbol("&type");
	  public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
	  public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
	  /// <summary>
	  /// Looked up by ADODB_Command_State.apply and called with the cached CommandStateSegmentArgs
	  /// list.
	  /// </summary>
	  public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
	  public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
	  public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
	  public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
	  public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
	  public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
	  public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
	  public static SymbolAtom SymbolX = SymbolTable.getSymbol("x");
	  public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
	  public static SymbolAtom Result = SymbolTable.getSymbol("result");
	  public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
	  /// <summary>
	  /// Each entry follows the same pattern: one static field per symbol name, filled by a single
	  /// getSymbol call when the class is initialized.
	  /// </summary>
	  public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	   }
}
