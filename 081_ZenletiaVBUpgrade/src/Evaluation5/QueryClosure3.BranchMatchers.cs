/*
 * Takes one argument bound to X, classifies it, and appends an export entry to ObjExports.
 * MakeArgumentFrame checks the arity and builds the frame. EvaluateClauses then tries
 * ResolveRuleFunctor first, whose bindings lead into InitializeSolver, and falls back to
 * MatchTypedBinding for RubyObject values. InitializeSolver records the name in global structures
 * and runs IterSegment with a new QueryClosure3 over F. It then chooses a button type through one
 * of two chains, each ending at TButton when a step fails: ProcessFirstBranch, TryNextBranch and
 * EmitBranchResult, or ProcessFirstClause, ProcessSecondClause, TryAlternateClause and
 * EmitAlternateResult. The methods share state only through environment variables such as Nf,
 * Definition and TheDefinition, which earlier steps define and later steps read.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
public partial class QueryClosure3:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Builds the argument frame for a call, accepting only an argument list with exactly one
	/// element and binding that element to X. An empty list, or one with two or more elements,
	/// yields the empty stream, which callers treat as a failed match. For example (a) gives a
	/// frame with X = a, while () and (a b) both fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The negated condition is true only when exp is non-nil and its cdr is nil, that is, a
		// single-element list.
		if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, exp.car));
			return cframe;
		}
		else {
			// The empty stream, not Compound.nil, is the failure signal here, so callers can tell
			// a rejected argument list from a nil result.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Adds nothing of its own and delegates straight to the clause dispatch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateClauses(env, globals);
	}
	/// <summary>
	/// Dispatches on the head of X in clause order: the ResolveRuleFunctor clause first, then the
	/// RubyObject type clause, and Compound.nil if neither matches. Each matcher returns either a
	/// Frame of bindings or the empty stream, so comparing the result with theEmptyStream is the
	/// success test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.X).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The assignment inside the test keeps the matcher's result so its frame can be adjoined
		// without running the match again; PairFrame.nil is the empty starting frame that the
		// matcher extends.
		if ((match = ResolveRuleFunctor(head, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Adjoining the matched frame makes the clause's pattern variables visible to
			// InitializeSolver through env lookups.
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return InitializeSolver(env, globals);
		}
		else {
			// The fallback clause starts again from PairFrame.nil, so no bindings from the failed
			// first match carry over.
			if ((match = MatchTypedBinding(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
				// RubyObject case: wraps TheRubyObject, bound by MatchTypedBinding, in a
				// one-element Segment, appends it to the current ObjExports through AppendSegment
				// and stores the result back into ObjExports. The value returned by setVariable is
				// what this clause returns.
				return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.TheRubyObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else {
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	}
	/// <summary>
	/// Succeeds only when AMHelper.isType judges expr to be of type RubyObject in the current
	/// environment. On success it returns cframe extended with TheRubyObject bound to expr, and the
	/// returned frame is the one callers adjoin.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.RubyObject, expr, env, globals)) {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheRubyObject, expr));
			return cframe;
		}
	}
	/// <summary>
	/// Body of the rule-functor clause: a fixed sequence of side effects, each forced with
	/// forceAllSolutions so it takes effect before the next step reads the environment, followed by
	/// an export entry appended to ObjExports. The order matters. Nf must exist before either
	/// button chain reads or rewrites it. ButtonmenusAvailable must be defined as FALSE before the
	/// iteration runs, so the later read sees its value after the iteration.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeSolver(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.Nf, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
		// Records the (Name, N) pair in GlobalToolbarButtons through PushGlobalStructureElements
		// and stores the returned structure back.
		env.setVariable(MigrationSymbols.GlobalToolbarButtons, env.lookupVariable(MigrationSymbols.PushGlobalStructureElements).apply(env.lookupVariable(MigrationSymbols.GlobalToolbarButtons).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
		// The same (Name, N) pair is also pushed onto GlobalContainedObjectsForEventhandlers, so
		// both global lists receive the processed entry.
		env.setVariable(MigrationSymbols.GlobalContainedObjectsForEventhandlers, env.lookupVariable(MigrationSymbols.PushGlobalStructureElements).apply(env.lookupVariable(MigrationSymbols.GlobalContainedObjectsForEventhandlers).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.ButtonmenusAvailable, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
		// Applies IterSegment to a new QueryClosure3 built with 7 and this env, and to F. Forcing
		// runs the whole iteration here, before ButtonmenusAvailable is read.
		env.lookupVariable(MigrationSymbols.IterSegment).apply(new Zenletia.VBUpgrade.Evaluation5.QueryClosure3(7, env, globals).crossCons(env.lookupVariable(MigrationSymbols.F).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
		// These locals capture the target, the functions and ObjExports before buttonResult is
		// computed; N and Nf, by contrast, are read only after the button chain has run.
		Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom targetSymbol = MigrationSymbols.ObjExports;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable appendSegment = env.lookupVariable(MigrationSymbols.AppendSegment);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable objExports = env.lookupVariable(MigrationSymbols.ObjExports);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(MigrationSymbols.Segment);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable rubyObjectAmpersand = env.lookupVariable(MigrationSymbols.RubyObjectAmpersand);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonmenusAvailable = env.lookupVariable(MigrationSymbols.ButtonmenusAvailable);
		// Picks the button type by passing ButtonmenusAvailable through a GenericInternalFunction
		// created with 42 and testing the head of the result. A FALSE head leads to
		// ProcessFirstClause and any other head to ProcessFirstBranch. Either chain yields a type
		// value, with TButton as its fallback.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonResult = (buttonmenusAvailable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] {env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ProcessFirstClause(env, globals) : ProcessFirstBranch(env, globals));
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable n = env.lookupVariable(MigrationSymbols.N);
		// Nf is looked up after buttonResult because ProcessFirstBranch may have replaced it with
		// the width-adjusted value; reading it earlier would miss that change.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable nf = env.lookupVariable(MigrationSymbols.Nf);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable textAlignmentAbsent;
		// textAlignmentAbsent is the logical negation of ToolbarTextAlignmentPresent: any
		// non-FALSE head gives FALSE, and a FALSE head gives TRUE.
		if ((env.lookupVariable(MigrationSymbols.ToolbarTextAlignmentPresent).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			textAlignmentAbsent = falseValue;
		}
		else {
			textAlignmentAbsent = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable textImageSegment;
		// When alignment is absent, a one-element Segment is used, holding the VbPropKeyword
		// result for TextImageRelationName with EmptyAtom. Otherwise an empty Segment is used, so
		// the later crossAppend adds no text-image item.
		if ((textAlignmentAbsent.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = env.lookupVariable(MigrationSymbols.Segment);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbPropKeyword = env.lookupVariable(MigrationSymbols.VbPropKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound textImageArgs;
			// The argument list is built once and stored in SExpressionAtoms.CachedCompound20;
			// later calls reuse that same instance instead of allocating a new Compound.
			if ((SExpressionAtoms.CachedCompound20 != null)) {
				textImageArgs = SExpressionAtoms.CachedCompound20;
			}
			else {
				textImageArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.TextImageRelationName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.EmptyAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				SExpressionAtoms.CachedCompound20 = textImageArgs;
			}
			textImageSegment = segmentFunction.apply(vbPropKeyword.apply(textImageArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		else {
			textImageSegment = env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		// Builds the export entry as RubyObjectAmpersand applied to buttonResult, n, and then nf
		// and textImageSegment. It wraps the entry in a Segment, appends it to the ObjExports
		// value captured earlier and stores the result into ObjExports. nf and textImageSegment
		// are joined with crossAppend, while buttonResult and n are added as single items with
		// crossCons.
		return targetEnv.setVariable(targetSymbol, appendSegment.apply(objExports.crossCons(segment.apply(rubyObjectAmpersand.apply(buttonResult.crossCons(n.crossCons(nf.crossAppend(textImageSegment.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
	}
	/// <summary>
	/// Condition reducer with a fallback test. A non-FALSE constant is returned unchanged. FALSE
	/// triggers a second test comparing the toolbar button style of Nf with IntegerAtom5, whose
	/// result passes through a GenericInternalFunction created with 41. Symbolic input cannot be
	/// reduced to a constant and raises UnknownErrorException.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionWithTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable isEqualResult = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.GetToolbarButtonStyle).apply(env.lookupVariable(MigrationSymbols.Nf).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(SExpressionAtoms.IntegerAtom5.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return isEqualResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] {env, globals}));
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Reduces a condition without any further test: FALSE stays FALSE and every other constant is
	/// returned as it is, so only the symbolic check changes the outcome.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionSimple(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (arg.symbolicP()) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		else {
			return arg;
		}
	}
	/// <summary>
	/// Drop-down chain. It rewrites Nf with the width adjustment for drop-down buttons, records
	/// (Name, N) in GlobalToolbarButtonsDropdown and defines Definition from GetHashMultPair over
	/// ButtonsName and LibraryTypes. If Definition is null, the result is the TButton value;
	/// otherwise TryNextBranch inspects it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.setVariable(MigrationSymbols.Nf, env.lookupVariable(MigrationSymbols.AdjustWidthPropertyValueForDropDownButton).apply(env.lookupVariable(MigrationSymbols.Nf).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		env.setVariable(MigrationSymbols.GlobalToolbarButtonsDropdown, env.lookupVariable(MigrationSymbols.PushGlobalStructureElements).apply(env.lookupVariable(MigrationSymbols.GlobalToolbarButtonsDropdown).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.Definition, env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(SExpressionAtoms.ButtonsName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable definitionPresent;
		// definitionPresent is the negation of IsNull(Definition): a non-FALSE IsNull head gives
		// FALSE, and the return below then selects TButton.
		if ((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Definition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			definitionPresent = falseValue;
		}
		else {
			definitionPresent = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		return (definitionPresent.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.TButton) : TryNextBranch(env, globals));
	}
	/// <summary>
	/// Matches the head of Definition against an Epair pattern. On a match, Module and
	/// TheDefinition are bound and EmitBranchResult registers the drop-down type; otherwise the
	/// TButton value is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryNextBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.Definition).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((match = MatchBranchPair(head, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return EmitBranchResult(env, globals);
		}
		else {
			match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return env.lookupVariable(MigrationSymbols.TButton);
		}
	}
	/// <summary>
	/// Stores TheDefinition under ToolStripDropDownButtonSuffix for both drop-down button names in
	/// LibraryTypes, forcing each call at once. It then returns TypeAmpersand applied to the
	/// suffix, so both registrations are complete before the type value is produced.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitBranchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripDropDownButtonSuffix.crossCons(SExpressionAtoms.MsComctlToolStripDropDownButtonName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
		env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripDropDownButtonSuffix.crossCons(SExpressionAtoms.ComctlToolStripDropDownButtonName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeAmpersand = env.lookupVariable(MigrationSymbols.TypeAmpersand);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
		// Uses the same one-time caching as the text-image arguments, here with CachedCompound21.
		if ((SExpressionAtoms.CachedCompound21 != null)) {
			typeArgs = SExpressionAtoms.CachedCompound21;
		}
		else {
			typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.ToolStripDropDownButtonSuffix, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			SExpressionAtoms.CachedCompound21 = typeArgs;
		}
		return typeAmpersand.apply(typeArgs, null, globals);
	}
	/// <summary>
	/// Accepts exp only if WfeHelper reports that its functor is Epair, then hands the argument
	/// list after the functor to BindPairElements. Any other shape gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)) {
			return BindPairElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Requires exactly two arguments: the first is bound to Module and the second to
		// TheDefinition. For (Epair m d) this yields Module = m and TheDefinition = d, while one
		// or three arguments fail.
		if ((exp.Length() == 2)) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Module, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheDefinition, exp.car));
			return cframe;
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Non-drop-down chain. It reads the head of the toolbar button style for Nf and matches it
	/// with EvaluateInterleaved. On a match the bindings are adjoined and ProcessSecondClause
	/// continues; otherwise TButton is returned. Nf is not width-adjusted on this path.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp buttonStyle = env.lookupVariable(MigrationSymbols.GetToolbarButtonStyle).apply(env.lookupVariable(MigrationSymbols.Nf).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((match = EvaluateInterleaved(buttonStyle, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return ProcessSecondClause(env, globals);
		}
		else {
			match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return env.lookupVariable(MigrationSymbols.TButton);
		}
	}
	/// <summary>
	/// Defines Definition from GetHashMultPair over ButtonsName and LibraryTypes, as
	/// ProcessFirstBranch does. It returns TButton when Definition is null and continues to
	/// TryAlternateClause otherwise.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.Definition, env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(SExpressionAtoms.ButtonsName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable definitionPresent;
		if ((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Definition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			definitionPresent = falseValue;
		}
		else {
			definitionPresent = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		return (definitionPresent.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.TButton) : TryAlternateClause(env, globals));
	}
	/// <summary>
	/// Applies the same Epair test as TryNextBranch, but a match leads to EmitAlternateResult,
	/// which registers the separator type instead of the drop-down type.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.Definition).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
		Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((match = MatchAlternateHead(head, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return EmitAlternateResult(env, globals);
		}
		else {
			match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()));
			return env.lookupVariable(MigrationSymbols.TButton);
		}
	}
	/// <summary>
	/// Registers TheDefinition under ToolStripSeparatorSuffix for both separator names in
	/// LibraryTypes, forcing each call. It then returns TypeAmpersand applied to that suffix, with
	/// the argument list cached in CachedCompound22.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitAlternateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripSeparatorSuffix.crossCons(SExpressionAtoms.MsComctlToolStripSeparatorName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
		env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripSeparatorSuffix.crossCons(SExpressionAtoms.ComctlToolStripSeparatorName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).forceAllSolutions();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeAmpersand = env.lookupVariable(MigrationSymbols.TypeAmpersand);
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
		if ((SExpressionAtoms.CachedCompound22 != null)) {
			typeArgs = SExpressionAtoms.CachedCompound22;
		}
		else {
			typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.ToolStripSeparatorSuffix, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			SExpressionAtoms.CachedCompound22 = typeArgs;
		}
		return typeAmpersand.apply(typeArgs, null, globals);
	}
	/// <summary>
	/// Performs the same functor check as MatchBranchPair, but binds the arguments after Epair with
	/// BindPairArguments instead of BindPairElements; a non-matching shape gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null)) {
			return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
		}
		else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
}
