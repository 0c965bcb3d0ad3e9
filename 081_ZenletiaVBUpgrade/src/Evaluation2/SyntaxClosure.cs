/*
 * Implements four pattern-matched procedures in one closure class, chosen by closureid when apply
 * receives an argument list. Each procedure matches the arguments by shape into a frame of
 * bindings, adjoins that frame to the closure's environment, and runs a body. The body reads and
 * updates variables there by applying procedures looked up by symbol. Id 0 drops a variable's
 * first scope entry and its DeclaredVars entry, id 1 records a local variable and decides whether
 * to rename it, id 2 registers and stores a constant, and id 3 accepts a field reference and type
 * and yields nil. Conditions and segment searches are built from lazy streams whose continuations
 * come back through call by integer label, so each label created in a GenericInternalFunction or
 * GenericPromise must match its case in call.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
[Serializable]
public class SyntaxClosure:ClosureAtom {
	/// <summary>
	/// Selects the procedure apply runs; apply handles the values 0 to 3.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// The globals argument is not stored, which is why getcopy can pass null for it.
	/// </summary>
	public SyntaxClosure(int cid, Environment env, Globals globals): base(env) {
		this.closureid = cid;
	}
	/// <summary>
	/// Matches exactly two arguments, binding the first to FieldRef and the second to TypeSymbol.
	/// Any other length yields the empty stream, which apply treats as no match. For arguments (x
	/// Integer) the frame holds FieldRef=x and TypeSymbol=Integer.
	/// </summary>
	public Flowable MatchPairPattern(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FieldRef, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for id 3: the bindings made by MatchPairPattern are not read, and the result is nil.
	/// </summary>
	public Flowable EmptyMatch(Environment env, Globals globals) {
		return Compound.nil;
	}
	/// <summary>
	/// Matches exactly three arguments as ConstName, ConstType and Value, in that order; any other
	/// length is no match.
	/// </summary>
	public Flowable MatchTriplePattern(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 3) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ConstName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ConstType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for id 2. NotifyDeclaredVar is applied to ConstName and ConstType and forced, so its
	/// effect happens before the store; its value is discarded. The returned value is Puthash
	/// applied to ConstName, LocalConstsValues and an Epair of ConstName and Value.
	/// </summary>
	public Flowable EvaluateBody(Environment env, Globals globals) {
		env.lookupVariable(SymbolCatalog.NotifyDeclaredVar).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons(env.lookupVariable(SymbolCatalog.ConstType).crossCons(Compound.nil)), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.Puthash).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons(env.lookupVariable(SymbolCatalog.LocalConstsValues).crossCons(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.ConstName).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
	}
	/// <summary>
	/// Same two-argument shape as MatchPairPattern, but it binds VarName and VarType, which
	/// ProcessClauseSequence and the condition steps read.
	/// </summary>
	public Flowable MatchPairShape(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarType, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for id 1, run as ordered steps on the adjoined environment. When VarType is a
	/// VbUserType, GetInfo is applied to it for effect, and the same test defines ModuleVar as the
	/// GetModule result from GlobalSymbolTable, otherwise nil. NewVarName is defined as VarName
	/// while IsDesignMode is true, else as ExtensibilityLocalRenaming of VarName. These definitions
	/// must come first, because IsMatchable and the rename tests below read NewVarName.
	/// </summary>
	public Flowable ProcessClauseSequence(Environment env, Globals globals) {
		(TestPlainMatch(env, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.VarType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.ModuleVar, TestBindingFound(env, globals).getHead() == Globals.FALSE ? Compound.nil : MUtils.the_sexecuting(SymbolCatalog.GetModule, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.VarType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.NewVarName, (env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.VarName) : env.lookupVariable(SymbolCatalog.ExtensibilityLocalRenaming).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		// renameNeeded is FALSE whenever IsMatchable holds. Otherwise the label chain computes,
		// using first solutions only: (IsKeywordInConflictInContext(NewVarName) and
		// (ProcessingSubBody or TranslatingInterfaceP) and (GeneratingStubs or not
		// IsMigratingUserControl or ((MigratingArgs or CurrentSubName equals NewVarName) and
		// (SynthesizeCondition or conflict scheme equals RenamesKeywordAtom)))) or
		// (IsMigratingAWebClass and VerifyWcWordP(VarName)). Each Reduce method is one step of an
		// or: a non-FALSE value passes through, and FALSE tries the next alternative.
		Flowable renameNeeded = (IsMatchable(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE ? (env.lookupVariable(SymbolCatalog.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolCatalog.NewVarName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.ProcessingSubBody).flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals})).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.GeneratingStubs).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals}))).flatmap(new GenericInternalFunction(this, 12, new object[]{env, globals})) : Globals.FALSE;
		(renameNeeded.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.NewVarName, env.lookupVariable(SymbolCatalog.RsGetRenamedIdentifier).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.StringEqualsP).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.NewVarName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.SetRenamesLocalVar).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.NewVarName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		// When renameNeeded holds, NewVarName has just been reset to RsGetRenamedIdentifier of the
		// original VarName, replacing any ExtensibilityLocalRenaming result. SetRenamesLocalVar
		// records the pair only when StringEqualsP finds the names different. The variable is then
		// consed onto DeclaredVars, and the returned step conses an Epair of VarName and VarType
		// onto LocalScope; ExpandBindingPattern's search expects entries of this shape.
		env.setVariable(SymbolCatalog.DeclaredVars, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.DeclaredVars).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.LocalScope, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.VarType).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LocalScope).crossCons(Compound.nil)), null, globals));
	}
	/// <summary>
	/// TRUE only when LocalRenames is a segment of exactly one element, and that element is an
	/// Epair form with exactly two arguments whose first is EqualP to NewVarName. Any other value,
	/// including a non-segment, gives FALSE. Only the first value of LocalRenames is examined, and
	/// the matched frame is discarded.
	/// </summary>
	public Flowable IsMatchable(Environment env, Globals globals) {
		Sexp expr = env.lookupVariable(SymbolCatalog.LocalRenames).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			result = cframe = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return MatchSingleElement(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires a list of exactly one element; an empty list or a longer one is no match.
	/// </summary>
	public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchFunctorExpression(exp.car, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A non-null check result is cast to Compound, and its cdr, the arguments after the functor,
	/// is matched.
	/// </summary>
	public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
			return MatchExpressionList(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Name to the first argument and keeps the frame only if Name is EqualP to NewVarName.
	/// Label 14 then requires exactly one argument after it. An empty argument list fails.
	/// </summary>
	public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			return ResolveMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Receives the arguments after the first; the match succeeds only when exactly one remains.
	/// </summary>
	public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Evaluates the EqualP test in the environment extended by the candidate frame and returns
	/// that frame when the test is not FALSE. A singleton result is compared directly. A stream of
	/// several values goes through label 13, which yields the frame once for each non-FALSE value.
	/// </summary>
	public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable result = null;
		if ((result = ApplyMatchBinding(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		if (result.isSingletonStream()) {
			if ((object)result != Globals.FALSE) {
				return matchresult;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		else {
			return result.flatmap(new GenericInternalFunction(this, 13, new object[]{matchresult}));
		}
	}
	/// <summary>
	/// Name comes from the candidate frame and NewVarName from the enclosing environment.
	/// </summary>
	public Flowable ApplyMatchBinding(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.NewVarName).crossCons(Compound.nil)), null, globals);
	}
	public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp));
		return cframe;
	}
	/// <summary>
	/// Label 11, applied to ProcessingSubBody. A symbolic value cannot be tested and raises
	/// UnknownErrorException, as in every Reduce method. A non-FALSE value passes through; FALSE
	/// falls back to the TranslatingInterfaceP result obtained from InterfacesManager, finished by
	/// label 10.
	/// </summary>
	public Flowable ReduceConditionalTrue(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return MUtils.the_sexecuting(SymbolCatalog.TranslatingInterfaceP, env.lookupVariable(SymbolCatalog.InterfacesManager)).flatmap(new GenericInternalFunction(this, 10, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Last step of an or: a constant argument, FALSE or not, is returned as it is.
	/// </summary>
	public Flowable ReduceConditionalFalse(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 9, applied to GeneratingStubs. On FALSE it yields the negation of
	/// IsMigratingUserControl, continued by label 8.
	/// </summary>
	public Flowable ReduceNotClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return (env.lookupVariable(SymbolCatalog.IsMigratingUserControl).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 8. When not IsMigratingUserControl is FALSE, it tests MigratingArgs, with label 6
	/// supplying the CurrentSubName alternative. If that holds, it takes SynthesizeCondition with
	/// its label 4 alternative, otherwise FALSE. Label 7 closes the step.
	/// </summary>
	public Flowable ReduceAndClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return (env.lookupVariable(SymbolCatalog.MigratingArgs).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals})).getHead() != Globals.FALSE ? SynthesizeCondition(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals})) : Globals.FALSE).flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 6, applied to MigratingArgs. On FALSE it tests whether CurrentSubName is EqualP to
	/// NewVarName, ended by label 5.
	/// </summary>
	public Flowable ReduceOrClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(env.lookupVariable(SymbolCatalog.NewVarName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 5: final step returning the constant argument unchanged.
	/// </summary>
	public Flowable ReduceSimpleCondition(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Applies AmpPmeSignature to five arguments: MethodKeywordAtom, nil, VarName, nil and Segment
	/// called with no arguments. It then matches the first value returned against an
	/// AmpPmeSignature form of five arguments. On a match, PmeName is prefixed with
	/// UserControlPrefixAtom through StringAppend, and the result is the negation of
	/// IsShadowablePropP on that string. Any other shape gives FALSE.
	/// </summary>
	public Flowable SynthesizeCondition(Environment env, Globals globals) {
		Sexp cexp = env.lookupVariable(SymbolCatalog.AmpPmeSignature).apply(WellKnownAtoms.MethodKeywordAtom.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result = MatchFunctorPattern(cexp, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(SymbolCatalog.IsShadowablePropP).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(WellKnownAtoms.UserControlPrefixAtom.crossCons(env.lookupVariable(SymbolCatalog.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
		}
		else {
			result = cframe = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPmeSignature)) != null) {
			return MatchFiveElementPattern(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the five arguments in order as PmeClass, AccessType, PmeName, ReturnType and ArgTypes;
	/// only PmeName is read afterwards.
	/// </summary>
	public Flowable MatchFiveElementPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 5) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeClass, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AccessType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PmeName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgTypes, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Label 4, applied to SynthesizeCondition. On FALSE it tests whether
	/// GetConflictResolutionScheme of the same AmpPmeSignature call is EqualP to
	/// RenamesKeywordAtom, ended by label 3.
	/// </summary>
	public Flowable ReduceLetClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return env.lookupVariable(SymbolCatalog.EqualP).apply(WellKnownAtoms.RenamesKeywordAtom.crossCons(env.lookupVariable(SymbolCatalog.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolCatalog.AmpPmeSignature).apply(WellKnownAtoms.MethodKeywordAtom.crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil.crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 3: final step returning the constant argument unchanged.
	/// </summary>
	public Flowable ReduceWhenClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 7: final step of the and-part in ReduceAndClause, returning the constant argument
	/// unchanged.
	/// </summary>
	public Flowable ReduceUnlessClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 12, the outermost or of renameNeeded. On FALSE it applies VerifyWcWordP to VarName
	/// when IsMigratingAWebClass is not FALSE, else yields FALSE, ended by label 2.
	/// </summary>
	public Flowable ReduceDefineClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return (env.lookupVariable(SymbolCatalog.IsMigratingAWebClass).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.VerifyWcWordP).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals)).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Label 2: final step returning the constant argument unchanged.
	/// </summary>
	public Flowable ReduceSetClause(Sexp arg, Environment env, Globals globals) {
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// TRUE when the first value of VarType is a VbUserType according to AMHelper.isType, else
	/// FALSE. The frame from MatchIfType carries no bindings, so only success matters.
	/// </summary>
	public Flowable TestBindingFound(Environment env, Globals globals) {
		Sexp goal = env.lookupVariable(SymbolCatalog.VarType).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result = MatchIfType(goal, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			result = cframe = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchIfType(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals)) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Same test as TestBindingFound, through MatchPlainType. ProcessClauseSequence uses this one
	/// to guard GetInfo and the other to guard ModuleVar.
	/// </summary>
	public Flowable TestPlainMatch(Environment env, Globals globals) {
		Sexp goal = env.lookupVariable(SymbolCatalog.VarType).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result = MatchPlainType(goal, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			return Globals.TRUE;
		}
		else {
			result = cframe = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable MatchPlainType(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals)) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Matches exactly one argument, bound as VarName; anything else is no match.
	/// </summary>
	public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body for id 0. The scope removal is forced first. DeclaredVars then becomes SegmentMinus
	/// applied to DeclaredVars and Segment(VarName).
	/// </summary>
	public Flowable ExpandTemplateForm(Environment env, Globals globals) {
		ExpandBindingPattern(env, globals).forceAllSolutions();
		return env.setVariable(SymbolCatalog.DeclaredVars, env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.DeclaredVars).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
	}
	/// <summary>
	/// Builds Epair(VarName, LocalScope) and matches it so that S1 is the scope before the first
	/// entry Epair(VarName, T) and S2 the scope after it. Only the first solution is used, and
	/// LocalScope becomes a Segment of S1's and S2's elements spliced together, dropping that
	/// entry. Example: entries Epair(a,Integer), Epair(b,String), Epair(c,Integer) with VarName b
	/// give S1 of the a entry, S2 of the c entry, and a new scope of the a and c entries. With no
	/// such entry, the scope is unchanged and nil is returned.
	/// </summary>
	public Flowable ExpandBindingPattern(Environment env, Globals globals) {
		Sexp cgoal = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.LocalScope).crossCons(Compound.nil)), null, globals).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		if ((result = MatchExpressionPattern(cgoal, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)result.getHead());
			return env.setVariable(SymbolCatalog.LocalScope, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)), null, globals));
		}
		else {
			result = cframe = PairFrame.nil;
			return Compound.nil;
		}
	}
	public Flowable MatchExpressionPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
			return MatchTwoPartPattern(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// VarName is bound again to the goal's first argument, so MatchKeywordPair can compare each
	/// scope entry against it through the frame. The second argument must be the last one and must
	/// be a SegmentAtom.
	/// </summary>
	public Flowable MatchTwoPartPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
			exp = exp.cdr;
		}
		else {
			return KStream.theEmptyStream;
		}
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return MatchSegmentPattern(exp.car, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return MatchSegmentBody(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegmentTail(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries positions left to right. S1 is a SegmentAtom from iseg to exp, and setEnd advances its
	/// end after each failed position, so at a match it covers exactly the skipped elements. The
	/// first success is interleaved with a label 1 promise that resumes from the next element using
	/// preFrame. Later solutions therefore get a fresh S1 and leave the returned one's end alone.
	/// After the loop exp is nil, so the final call yields the empty stream.
	/// </summary>
	public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame preFrame = cframe;
		Flowable result = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, seg));
		while (exp != Compound.nil) {
			if ((result = MatchRemainingItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, preFrame, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd(exp);
		}
		return MatchRemainingItems(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the element at exp as a scope entry; for each resulting frame, label 0 binds S2 to
	/// the elements after it. An empty list matches nothing.
	/// </summary>
	public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp != Compound.nil) {
			return MatchItemPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// S2 spans from exp to the end of the list; iseg is not used.
	/// </summary>
	public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable MatchItemPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null) {
			return MatchKeywordPair(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts an Epair item with exactly two arguments whose first is equalp to the VarName
	/// already in the frame, and binds VarType to the second. An item with a different name is
	/// rejected, and the search moves on.
	/// </summary>
	public Flowable MatchKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp.Length() == 2) {
			if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarType, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Runs the continuations created above. state holds what the creator captured, in the same
	/// order, and arg is the value or frame produced by the stream. Labels 2 to 12 are the
	/// condition steps, 13 and 14 finish the LocalRenames match, and 0 and 1 drive the segment
	/// search.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
			case 14:
				result = FinishMatch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			case 13:
				// The captured frame is yielded for each non-FALSE value; FALSE becomes no
				// solution.
				if (arg != Globals.FALSE) {
					result = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
			break;
			case 12:
				result = ReduceDefineClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 11:
				result = ReduceConditionalTrue(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 10:
				result = ReduceConditionalFalse(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 9:
				result = ReduceNotClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 8:
				result = ReduceAndClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 7:
				result = ReduceUnlessClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 6:
				result = ReduceOrClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 5:
				result = ReduceSimpleCondition(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 4:
				result = ReduceLetClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 3:
				result = ReduceWhenClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 2:
				result = ReduceSetClause(arg, (Environment)state[0], (Globals)state[1]);
			break;
			case 1:
				// Resumes the search one element past the position that matched, from the frame
				// that existed before S1 was bound.
				result = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 0:
				result = MatchSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		}
		return result;
	}
	/// <summary>
	/// Keeps the same closureid but binds the copy to env; the constructor does not use globals.
	/// </summary>
	public override ClosureAtom getcopy(Environment env) {
		return new SyntaxClosure(this.closureid, env, null);
	}
	/// <summary>
	/// Matches args with the pattern for closureid, then runs that procedure's body in the
	/// closure's environment extended by the first match frame.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable preliminary_result = null;
		switch (closureid) {
			case 3:
				preliminary_result = MatchPairPattern(args, env, globals);
				if (preliminary_result != KStream.theEmptyStream) {
					result = EmptyMatch(env.adjoin((Frame)preliminary_result.getHead()), globals);
				}
			break;
			case 2:
				preliminary_result = MatchTriplePattern(args, env, globals);
				if (preliminary_result != KStream.theEmptyStream) {
					result = EvaluateBody(env.adjoin((Frame)preliminary_result.getHead()), globals);
				}
			break;
			case 1:
				preliminary_result = MatchPairShape(args, env, globals);
				if (preliminary_result != KStream.theEmptyStream) {
					result = ProcessClauseSequence(env.adjoin((Frame)preliminary_result.getHead()), globals);
				}
			break;
			case 0:
				preliminary_result = MatchSingleArgument(args, env, globals);
				if (preliminary_result != KStream.theEmptyStream) {
					result = ExpandTemplateForm(env.adjoin((Frame)preliminary_result.getHead()), globals);
				}
			break;
		}
		// When the arguments do not fit the chosen pattern, exp decides the result: CallXOperator
		// yields the empty stream, meaning no solutions; any other symbol is returned as it
		// stands; and anything else raises OutOfTheLanguageException.
		if (preliminary_result == KStream.theEmptyStream) {
			if (exp == SymbolCatalog.CallXOperator) {
				result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom) {
				result = (Flowable)exp;
			}
			else {
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
}
}
