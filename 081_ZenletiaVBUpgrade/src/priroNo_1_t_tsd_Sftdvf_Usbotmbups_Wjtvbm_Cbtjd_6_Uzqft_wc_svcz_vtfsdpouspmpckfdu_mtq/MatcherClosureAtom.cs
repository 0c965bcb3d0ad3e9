/*
 * Implements a closure whose closureid selects one of five pattern-matching clauses. Each clause
 * matches its argument list into a fresh binding frame, adjoins that frame to the captured
 * environment, and evaluates a body built from procedures looked up by symbol. apply runs the
 * matcher; on a match it calls the body on the first frame, or, when its second argument is
 * CallXOperatorSymbol, flatmaps the frames through GenericInternalFunction continuations that
 * re-enter call by label. Clause 0 defines clauses 1 to 3 under DoRenameSquematorSymbol together
 * with Source, MyBaseName and MeName, which those clauses later read. Clause 4 stores a value in
 * the with-events table.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour depends only on closureid. The environment passed to the
	/// constructor goes to the base class and is read through the inherited env field in call and
	/// apply, where each clause adjoins its match frame to it.
	/// </summary>
	[System.Serializable]
	public class MatcherClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for clause 4. It succeeds only on a one-element list and returns a fresh frame
		/// binding ControlNameSymbol to that element; the frame itself is the Flowable result. (x)
		/// matches, while () and (x y) give the empty stream, which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True exactly when exp is non-empty and its cdr is nil.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ControlNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 4. Applies IdAmpSymbol's procedure to (ControlName), wraps that result in
		/// a one-element list, applies the procedure MUtils.the_sexecuting builds from
		/// GetTypeSymbol and the symbol table to it, and defines TmpTypeSymbol as the outcome.
		/// forceAllSolutions makes the definition happen before ResolveMatch runs, which matters
		/// because ResolveMatch reads TmpTypeSymbol on its no-match path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TmpTypeSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.IdAmpSymbol).apply(env.lookupVariable(SymbolRegistry.ControlNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			return ResolveMatch(env, globals);
		}
		/// <summary>
		/// Reads the value stored under ControlName in the with-events table and stores a
		/// replacement computed by SegmentSymbol's procedure. Only the head of the gethash result
		/// is inspected. If it is a segment, its elements are bound to ListSymbol and the new value
		/// is segment applied to those elements followed by ControlName: a stored segment of (a b)
		/// with ControlName c gives segment(a, b, c). Otherwise segment is applied to TmpType
		/// alone. Either way puthash receives (ControlName, table, newValue).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(SymbolRegistry.GethashSymbol).apply(env.lookupVariable(SymbolRegistry.ControlNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.WithEventsTableSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSegment returns a frame or the empty stream; the assignment keeps it so its
			// head can be adjoined below.
			if (!((result = MatchSegment(arg, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The adjoined frame supplies ListSymbol, which the crossAppend in the next line
				// reads.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(SymbolRegistry.PuthashSymbol).apply(env.lookupVariable(SymbolRegistry.ControlNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.WithEventsTableSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ListSymbol).crossAppend(env.lookupVariable(SymbolRegistry.ControlNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			}
			else
			{
				// No match bindings to add, so the empty frame is adjoined; this path reads only
				// names already present in env, such as TmpTypeSymbol.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(SymbolRegistry.PuthashSymbol).apply(env.lookupVariable(SymbolRegistry.ControlNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.WithEventsTableSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.TmpTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom; any other value, including a plain compound, yields the
		/// empty stream. A segment's contents are unpacked with segmentValue and handed to
		/// MatchCompound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards to BindSegment with the same list in both list positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds: wraps the whole list, empty or not, in a new SegmentAtom bound to
		/// ListSymbol and returns the extended frame. Because it never returns the empty stream,
		/// MatchSegment's outcome depends only on whether its input was a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matcher for clause 0. It needs at least one element: the first is bound to NameSymbol
		/// and every remaining element, possibly none, to BodySymbol as a segment. (n) binds Name
		/// to n and Body to an empty segment; () gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advance past the head so BindRestSegment receives only the tail.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Unconditional, like BindSegment, but binds BodySymbol and extends the frame that already
		/// holds Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.BodySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of clause 0. Each definition is forced at once so it is in env before later lines
		/// look names up. Three closures with ids 1, 2 and 3, all holding this env, are defined
		/// under DoRenameSquematorSymbol; in apply those ids run BindHeadAndRest,
		/// MatchArgsWithSchema and MatchTwoArgs. Source becomes IdKeyword applied to Name, and
		/// MyBaseName and MeName are the results of BaseKeyword and ThisKeyword called with no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClosures(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.DoRenameSquematorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MatcherClosureAtom(1, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.DoRenameSquematorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MatcherClosureAtom(2, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.DoRenameSquematorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new MatcherClosureAtom(3, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.SourceSymbol, env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.MyBaseNameSymbol, env.lookupVariable(SymbolRegistry.BaseKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.MeNameSymbol, env.lookupVariable(SymbolRegistry.ThisKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals))).forceAllSolutions();
			// Calls DoRenameSquemator with Source followed by every element of Body, then passes
			// that result as the single argument of SegmentFlatten, whose output is this clause's
			// result.
			return env.lookupVariable(SymbolRegistry.SegmentFlattenSymbol).apply(env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.BodySymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
		}
		/// <summary>
		/// Matcher for clause 3. It takes exactly two arguments: the first is bound to
		/// SourceSymbol, and the second is handed to MatchSchArgs with a one-item matcher list
		/// holding a BoundSymbolMatcher, each frame it yields then going through
		/// SchMatcherInternalFunction for SchSymbol. For (s e), Source is s and e is matched; (s)
		/// and (s e f) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Despite its name, isNotEmpty is true when exp is nil, so the branch below runs on a
			// non-empty list.
			bool isNotEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(isNotEmpty))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SourceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Now false only when exactly one element remains after the first.
			isNotEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!(isNotEmpty))
			{
				// Source must already be in cframe here, since BoundSymbolMatcher compares each
				// element against it.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatcherClosureAtom.BoundSymbolMatcher(env), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) (null))), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatcherClosureAtom.BoundSymbolMatcher(env), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) (null))), exp.car, env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 3. Forces whatever AtSymbol is bound to before EvaluateConditional runs;
		/// the forced value is discarded, so only its effects matter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceThenEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolRegistry.AtSymbol).forceAllSolutions();
			return EvaluateConditional(env, globals);
		}
		/// <summary>
		/// Takes the first value bound to IdSymbol, set by BoundSymbolMatcher, and tries two
		/// shapes. MatchFunctorArgs accepts an IdKeyword form with one argument, binding IdName;
		/// MatchFunctorTail accepts a DotKeyword form whose first argument is such an IdKeyword
		/// form and which has exactly one more argument, binding IdName and IdName2. Only the first
		/// frame of a match is used. The result is DoRenameSquemator applied to Source and
		/// Caret(Sch, Dot(receiver, Id)), with the receiver chosen as below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(SymbolRegistry.IdSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// notNil is true when MatchFunctorArgs produced a frame rather than the empty stream.
			bool notNil = (result = MatchFunctorArgs(arg, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
			if (notNil)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// Builds the key Name, KeySeparator, IdName with StringAppend and looks it up in
				// PropertiesTable. The IsNull result is inverted into TRUE when the entry exists
				// and FALSE when it is null; FALSE selects MyBaseName as the Dot receiver and TRUE
				// selects MeName. So a property with an entry goes through MeName, one without an
				// entry through MyBaseName.
				return (env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.GethashSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedCompounds.KeySeparator).crossCons(env.lookupVariable(SymbolRegistry.IdNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.MyBaseNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals) : env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.MeNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			}
			else
			{
				// Second shape, tried only after the first failed; the same arg is matched again
				// from the same empty frame.
				notNil = (result = MatchFunctorTail(arg, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
				if (notNil)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					// Same property test and branches as the first shape, keyed on the IdName this
					// match bound.
					return (env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.GethashSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedCompounds.KeySeparator).crossCons(env.lookupVariable(SymbolRegistry.IdNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.MyBaseNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals) : env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.MeNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				}
				else
				{
					// Neither shape matched: no property lookup is done and MyBaseName is always
					// the receiver.
					result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
					return env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.MyBaseNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
				}
			}
		}
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression with DotKeywordSymbol returns
		/// non-null, then matches the arguments after the functor, the cdr of the returned
		/// compound, through MatchSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotKeywordSymbol)) != null)
			{
				return MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one argument. The first must pass MatchOptionalFunctor; each frame that
		/// yields is passed with the remaining arguments through a GenericInternalFunction labelled
		/// 2, which call routes to BindSingleFrame. For arguments (a b), a is matched as an
		/// IdKeyword form and b is then bound to IdName2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchOptionalFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation step reached through call label 2, with cframe being a frame from
		/// MatchOptionalFunctor. The remaining list must hold exactly one element, which is bound
		/// to IdName2Symbol; otherwise the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IdName2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for the IdKeyword functor and hands the arguments after it to BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeywordSymbol)) != null)
			{
				return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument is accepted and bound to IdNameSymbol; () and lists of two or more
		/// yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The same IdKeyword check as MatchOptionalFunctor, used for EvaluateConditional's first
		/// shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeywordSymbol)) != null)
			{
				return BindLastValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same one-element rule and IdNameSymbol binding as BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matcher for clause 2: the same two-argument shape as MatchTwoArgs, but the second
		/// argument is matched with a BoundValueMatcher, which only tests that an element equals
		/// Source and adds no bindings of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsWithSchema(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool isNotEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!(isNotEmpty))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SourceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isNotEmpty = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if (!(isNotEmpty))
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatcherClosureAtom.BoundValueMatcher(env), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) (null))), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatcherClosureAtom.BoundValueMatcher(env), ((Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) (null))), exp.car, env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of clause 2. After forcing AtSymbol's value, calls DoRenameSquemator again on
		/// Source and Caret(Sch, MyBaseName), so the result is whatever that renaming produces for
		/// the rewritten expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolRegistry.AtSymbol).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.DoRenameSquematorSymbol).apply(env.lookupVariable(SymbolRegistry.SourceSymbol).crossCons(env.lookupVariable(SymbolRegistry.CaretSymbol).apply(env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(env.lookupVariable(SymbolRegistry.MyBaseNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
		}
		/// <summary>
		/// Matcher for clause 1: at least one argument is needed; the first is bound to
		/// SourceSymbol and the rest, possibly empty, to OtherSymbol as a segment. () gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SourceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestAsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Unconditional, like BindSegment, but binds OtherSymbol on the frame that already holds
		/// Source.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestAsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of clause 1: forces AtSymbol's value, then returns the segment bound to
		/// OtherSymbol, the arguments after the first. For (s a b) that is a segment of (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBoundSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolRegistry.AtSymbol).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.OtherSymbol);
		}
		/// <summary>
		/// Re-entry point for the GenericInternalFunction continuations built on this object, with
		/// the label chosen by the creator: 4 from clause 0, 3 from clause 3, 1 from clause 2, 0
		/// from clause 1, and 2 from MatchSequenceTail. Labels 0, 1, 3 and 4 adjoin the incoming
		/// frame to the captured env and pass state[0] as globals; label 2 instead treats arg as a
		/// frame and unpacks the list, env and globals from state. Unknown labels return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 4:
				{
					// The adjoined environment is stored in InternalFunction.addjoinresult, a
					// field reached through the type name and so shared by every caller, and is
					// passed on immediately.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = DefineClosures(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				case 3:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ForceThenEvaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				case 2:
				{
					// state holds the remaining list, env and globals in that order, as
					// MatchSequenceTail built it.
					result = BindSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 1:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ForceAndApply(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				case 0:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ReturnBoundSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
				}
				default:
				{
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Selects the clause in apply, 0 to 4. Any other value leaves procedures null, which is
		/// not the empty stream, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Captures env through the base constructor; it is the environment each clause adjoins its
		/// match frames to.
		/// </summary>
		public MatcherClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid against args. On a match, when exp is CallXOperatorSymbol
		/// the body is applied to every frame through flatmap and a call label; otherwise the body
		/// runs once on the first frame only. On no match the result depends on exp:
		/// CallXOperatorSymbol gives the empty stream, a SymbolAtom is returned as is, and anything
		/// else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedures = null;
			bool notNil;
			switch (closureid)
			{
				case 3:
				{
					procedures = MatchTwoArgs(args, env, globals);
					notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
					if (notNil)
					{
						// notNil is reused here for the CallXOperatorSymbol test.
						notNil = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!(notNil))
						{
							result = ForceThenEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) procedures.getHead()), globals);
						}
						else
						{
							// Label 3 makes call run ForceThenEvaluate on each frame.
							result = procedures.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				}
				case 2:
				{
					procedures = MatchArgsWithSchema(args, env, globals);
					notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
					if (notNil)
					{
						notNil = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!(notNil))
						{
							result = ForceAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) procedures.getHead()), globals);
						}
						else
						{
							// Label 1 makes call run ForceAndApply on each frame.
							result = procedures.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				}
				case 1:
				{
					procedures = BindHeadAndRest(args, env, globals);
					notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
					if (notNil)
					{
						notNil = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!(notNil))
						{
							result = ReturnBoundSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) procedures.getHead()), globals);
						}
						else
						{
							// Label 0 makes call run ReturnBoundSegment on each frame.
							result = procedures.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				}
				case 4:
				{
					// Clause 4 has no CallXOperatorSymbol branch; on a match it always runs
					// ExecuteAndForce on the single frame.
					procedures = BindSingleItem(args, env, globals);
					notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
					if (notNil)
					{
						result = ExecuteAndForce(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) procedures.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					procedures = BindFirstItem(args, env, globals);
					notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
					if (notNil)
					{
						notNil = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!(notNil))
						{
							result = DefineClosures(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) procedures.getHead()), globals);
						}
						else
						{
							// Label 4 makes call run DefineClosures on each frame.
							result = procedures.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				}
				default:
				{
					break;
				}
			}
			// Shared failure handling after the switch; it runs only when the matcher returned the
			// empty stream, never after a match.
			notNil = procedures == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? false : true;
			if (!(notNil))
			{
				notNil = exp == SymbolRegistry.CallXOperatorSymbol ? false : true;
				if (!(notNil))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp is handed back unchanged as the result.
					notNil = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ? false : true;
					if (!(notNil))
					{
						result = exp;
					}
					else
					{
						// Any other fallback value, such as a compound, ends the call with this
						// exception.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure with the same clause id over the given environment; the constructor does
		/// not store globals, so passing null there changes nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatcherClosureAtom(closureid, env, null);
		}
		/// <summary>
		/// Schema element matcher used by clause 3. It accepts a DotKeyword form with exactly two
		/// arguments whose first equals the value bound to SourceSymbol in cframe, and binds the
		/// second to IdSymbol. With Source s, a DotKeyword form over (s m) matches with Id m; one
		/// over (t m) or (s) does not.
		/// </summary>
		[System.Serializable]
		public class BoundSymbolMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public BoundSymbolMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotKeywordSymbol)) != null)
				{
					return MatchSymbolBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// notEmpty is true when the length is not 2, so the branch below runs only for
				// exactly two arguments.
				bool notEmpty = !((exp.Length() == 2));
				if (!(notEmpty))
				{
					// Needs SourceSymbol in cframe, which MatchTwoArgs binds before schema
					// matching; equalp compares the first value bound there with the first
					// argument.
					notEmpty = cframe.getBinding(SymbolRegistry.SourceSymbol).firstValue().equalp(exp.car);
					if (!(notEmpty))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						// Binds the second argument to IdSymbol, the name EvaluateConditional
						// reads.
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchSymbolPair(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Schema element matcher used by clause 2: the element itself must equalp the first value
		/// bound to SourceSymbol, and on success cframe is returned unchanged, so no binding is
		/// added.
		/// </summary>
		[System.Serializable]
		public class BoundValueMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public BoundValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(cframe.getBinding(SymbolRegistry.SourceSymbol).firstValue().equalp(exp)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
		}
}
