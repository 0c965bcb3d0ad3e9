/*
 * Rewrites one matched input expression into an output expression tree, by one of four rules that
 * closureid picks when the closure is applied: FreeFile, Fix, Filter or FileLen. apply binds the
 * single argument to Expression in a fresh frame; the chosen Translate method then reads it back,
 * tries alternative patterns in a fixed order, adjoins the first frame of the first pattern that
 * matches, and builds the result from keyword functions looked up in the environment. Every
 * matcher returns either a frame of bindings or KStream.theEmptyStream, so success is always
 * tested by reference comparison with that value. Lazy alternatives and per-frame continuations
 * are packed as GenericPromise or GenericInternalFunction objects that carry an integer label and
 * a state array, and call sends each label back to the method that resumes the match. Small
 * one-element lists used in outputs are built on first use and kept in CachedLists slots that
 * every branch shares.
 */
using System;

namespace Zenletia.VBUpgrade.SpecialForms
{
	/// <summary>
	/// A closure atom whose single closureid field decides which of the four rules apply runs, and
	/// which also serves as the DelayedCallInterface target for its own lazy match steps through
	/// call.
	/// </summary>
	[Serializable()]
	public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and binds it to Expression in a new frame built on
		/// PairFrame.nil; any other argument count gives KStream.theEmptyStream, which apply treats
		/// as a failed binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFreeFileArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_variable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The guard is true only for a list of length one: nil picks the true arm, which is
			// negated to false; for (a) the cdr is nil, so the inner test is false and its
			// negation true; for (a b) the cdr is not nil, so the guard fails.
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				// The frame starts empty, so Expression is its only binding; TranslateFreeFile
				// later reads the argument back through this name.
				frame_variable = frame_variable.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_variable;
			}
			else
			{
				// Returning the empty stream instead of an empty frame is what lets apply tell a
				// rejected argument list from an accepted one.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs in an environment that already holds the Expression binding made by
		/// BindFreeFileArguments, since apply adjoins that frame before the call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFreeFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateFreeFile(env, globals);
		}
		
		/// <summary>
		/// Tries the form without a range first and the form with a range second; the first one
		/// that matches decides the output, so swapping the two checks would change which pattern
		/// wins when both could match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFreeFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expression was bound to a single value, so getHead of its lookup gives the one
			// argument that the patterns below inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the condition keeps the candidate stream, whose head frame is
			// adjoined when the branch is taken; only that first frame is used even if the stream
			// holds more.
			if( ( (candidate_set = MatchFreeFileWithoutRange(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// The adjoined frame makes any matched bindings visible to the lookups in the
				// built expression, and the keyword functions are looked up in this same extended
				// environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// The result is a call to the FreeFile replacement with no arguments.
				// The one-element compound is built on first use, stored in
				// CachedLists.CompoundSlot45, and reused by both branches here.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot45 == null ? CachedLists.CompoundSlot45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbFreeFile, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot45, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchFreeFileWithRange(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Reached only when the form without a range fails; it accepts a parameter list
				// holding exactly one value and yields the same zero-argument FreeFile call as the
				// branch above, reusing CachedLists.CompoundSlot45.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot45 == null ? CachedLists.CompoundSlot45 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbFreeFile, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot45, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else
			{
				// When neither form matches, the translation result is Compound.nil rather than
				// the empty stream, so apply does not see a binding failure here.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}
		
		/// <summary>
		/// Matches a parameter list headed by AmpParamList whose arguments pass BindRangeNumber;
		/// any other head gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreeFileWithRange(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by the given functor;
			// a non-null result is treated as a Compound whose cdr is the argument list.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				// The cdr drops the functor, so BindRangeNumber sees only the arguments, e.g. (a)
				// for a parameter list that holds one value a.
				return BindRangeNumber(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds RangeNumber to the only element of a one-element list, using the same length-one
		/// guard as BindFreeFileArguments; empty or longer lists give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangeNumber(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RangeNumber, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Combines two alternatives: an empty parameter list, tried now, and an id form with one
		/// argument, deferred in a promise; interleave merges the results of both into one
		/// candidate stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreeFileWithoutRange(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved before the first matcher runs so the deferred
			// alternative starts from the same frame rather than from anything the first one
			// produced.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			temp_candidate_set = MatchEmptyParamList(exp, cframe, env, globals);
			// The state array {exp, frame, env, globals} must keep this order, because call label
			// 7 casts state[0] to state[3] in exactly this layout before calling
			// ResumeFreeFileWithoutRange.
			return temp_candidate_set.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 7), new System.Object[] {exp, forthsame_cntrlst_1, env, globals}));
		}
		
		/// <summary>
		/// Entry point for the deferred alternative of MatchFreeFileWithoutRange, reached through
		/// call with label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFreeFileWithoutRange(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFreeFileId(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches an expression headed by AmpId and hands its arguments to MatchSingleIdArgument;
		/// any other head gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreeFileId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null )
			{
				// Only the argument count is checked from here on; the value itself is not bound
				// into the frame.
				return MatchSingleIdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the incoming frame unchanged when the list has exactly one element, e.g.
		/// (x) passes and both () and (x y) fail with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches AmpParamList with no arguments at all, the first alternative tried by
		/// MatchFreeFileWithoutRange.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				// MatchNoArguments compares the cdr with Compound.nil, so a parameter list
				// carrying any value is rejected.
				return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the remaining argument list is exactly Compound.nil, returning the
		/// frame it was given without adding bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same length-one rule as BindFreeFileArguments: a single argument is bound to Expression
		/// in a fresh frame, and any other count gives the empty stream so apply can fall back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFixArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_variable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				frame_variable = frame_variable.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_variable;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates to TranslateFix in the environment that apply extended with the Expression
		/// binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateFix(env, globals);
		}
		
		/// <summary>
		/// Only one pattern is tried: a parameter list with exactly one value, which
		/// MatchFixParamList binds to Val before BuildFixInvocation uses it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFix(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On success the candidate stream holds the frame with Val, and its head frame is
			// adjoined below.
			if( ( (candidate_set = MatchFixParamList(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Adjoining must come before BuildFixInvocation, since every step there looks up
				// Val in this environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// The result is whatever BuildFixInvocation stored in TargetMethodInvocation.
				return BuildFixInvocation(env, globals);
			}
			else
			{
				// Without a match the translation is Compound.nil, and no variables are defined in
				// the environment.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}
		
		/// <summary>
		/// Defines three variables in order and returns the last. MigratedType is the ArrowRes form
		/// of the result of applying the callable from MUtils.the_sexecuting over GetTypeSymbol and
		/// the SymbolTableVar value to (Val); TargetParam comes from TranslateFixParameter, which
		/// reads MigratedType and Val; TargetMethodInvocation comes from TranslateFixInvocation,
		/// which reads Val and TargetParam. Reordering the three definitions would make a later
		/// step look up a variable not yet defined. forceAllSolutions is called on each
		/// defineVariable result before the next definition runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFixInvocation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.MigratedType, env.lookupVariable(SymbolCatalog.ArrowRes).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply( env.lookupVariable(SymbolCatalog.Val).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TargetParam, TranslateFixParameter(env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TargetMethodInvocation, TranslateFixInvocation(env, globals))).forceAllSolutions();
			// Returns the value just defined by looking it up, so callers get the same Flowable
			// stored under TargetMethodInvocation.
			return env.lookupVariable(SymbolCatalog.TargetMethodInvocation);
		}
		
		/// <summary>
		/// Chooses the rounding call from the shape of Val: a positive numeric expression gets
		/// MathFloor, a negative one gets MathCeiling, and anything else gets a conditional that
		/// picks between the two at run time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFixInvocation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Val holds the single argument bound by BindFixValue; its head is what the sign
			// checks below classify.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.Val).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The positive check is tried first; both sign checks start from PairFrame.nil and
			// bind Val again to the same expression.
			if( ( (candidate_set = MatchPositiveValue(avoid_cntrlst_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// The frame's only binding is Val, already present in env, so the lookups below
				// see the same value.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Builds a FuncallKeyword form whose first element is the id built from
				// CachedLists.MathFloor, kept in CompoundSlot47, and whose only argument is
				// TargetParam. For example a Val classified as positive yields funcall(id
				// MathFloor, TargetParam).
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot47 == null ? CachedLists.CompoundSlot47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.MathFloor, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot47, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.TargetParam).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchNegativeValue(avoid_cntrlst_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Reached only when Val did not pass the positive check.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Same shape as the positive branch, with the MathCeiling id list kept in
				// CachedLists.CompoundSlot46 instead of MathFloor.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot46 == null ? CachedLists.CompoundSlot46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.MathCeiling, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot46, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.TargetParam).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else
			{
				// Neither sign check matched, so the sign is not known when translating, and the
				// choice is deferred into the generated expression.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Builds a QuestionSymbol form with three parts: a GreaterSymbol form comparing
				// TargetParam with CachedLists.Value0, then a CallKeyword form calling the
				// MathFloor id on TargetParam, then one calling the MathCeiling id on TargetParam.
				// The same cached slots 47 and 46 are shared with the branches above, and these
				// two inner calls use CallKeyword where those branches use FuncallKeyword.
				return env.lookupVariable(SymbolCatalog.QuestionSymbol).apply( env.lookupVariable(SymbolCatalog.GreaterSymbol).apply( env.lookupVariable(SymbolCatalog.TargetParam).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.Value0).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.CallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot47 == null ? CachedLists.CompoundSlot47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.MathFloor, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot47, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.TargetParam).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.CallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot46 == null ? CachedLists.CompoundSlot46 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.MathCeiling, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot46, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.TargetParam).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
		}
		
		/// <summary>
		/// Binds Val to expr and succeeds when AMHelper.isType reports expr as a
		/// Vb6NegativeNumericExpression in this environment; otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegativeValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6NegativeNumericExpression, expr, env, globals) )
			{
				// The binding is added to the frame passed in; TranslateFixInvocation passes
				// PairFrame.nil, so the result holds Val alone.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Reached only after the binding, since the failing arm has already returned.
			return cframe;
		}
		
		/// <summary>
		/// Mirror of MatchNegativeValue for Vb6PositiveNumericExpression; TranslateFixInvocation
		/// tries this one first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPositiveValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6PositiveNumericExpression, expr, env, globals) )
			{
				// The frame gains a Val binding to the same expression the caller read from Val.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Picks how the value is passed to the rounding call from MigratedType: a Currency or
		/// Double type passes the ArrowRes form of Val as is, any other numeric type wraps it in a
		/// cast to Double, and every other type forces it with ForceType to AmpDouble.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFixParameter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MigratedType must already be defined, which BuildFixInvocation does before calling
			// this method.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.MigratedType).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The Currency or Double check is tried before the general numeric check, so those two
			// types never get the extra cast.
			if( ( (candidate_set = MatchDoubleCompatibleType(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Output is ArrowRes applied to the list (Val), with no conversion around it.
				return env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.Val).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchNumericType(avoid_cntrlst_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Reached for any type that AMHelper.isType reports as RNumericType but that was
				// neither Currency nor Double.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Builds a CastKeyword form over two parts: the ArrowRes form of Val, and the form
				// produced by DoubleKeyword applied to an empty list.
				return env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.Val).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.DoubleKeyword).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else
			{
				// Fallback for any type that matched none of the checks above.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// ForceType receives AmpDouble applied to an empty list, then Val, so the output
				// names the target type first and the value second.
				return env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpDouble).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Val).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
		}
		
		/// <summary>
		/// A pure test that binds nothing: it returns the given frame when AMHelper.isType reports
		/// expr as RNumericType, and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumericType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The check runs against env, so the answer can depend on what the environment holds
			// at translation time.
			if( ! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RNumericType, expr, env, globals) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches a bare Currency type now and a bare Double type later through a promise,
		/// interleaving both results; it succeeds if either form matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleCompatibleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before MatchCurrencyType runs so the Double alternative starts from the
			// caller's frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			temp_candidate_set = MatchCurrencyType(exp, cframe, env, globals);
			// Label 6 makes call unpack this {exp, frame, env, globals} array into
			// ResumeDoubleCompatibleType.
			return temp_candidate_set.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 6), new System.Object[] {exp, forthsame_cntrlst_1, env, globals}));
		}
		
		/// <summary>
		/// Deferred half of MatchDoubleCompatibleType, reached through call with label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeDoubleCompatibleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchDoubleType(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a form headed by DoubleKeyword and requires it to carry no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DoubleKeyword)) != null )
			{
				// A Double form with any arguments after the functor fails in
				// MatchNoDoubleArguments.
				return MatchNoDoubleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only when nothing follows the DoubleKeyword functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoDoubleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a form headed by CurrencyKeyword that carries no arguments; this is the first
		/// alternative of MatchDoubleCompatibleType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurrencyType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CurrencyKeyword)) != null )
			{
				return MatchNoCurrencyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only when nothing follows the CurrencyKeyword functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoCurrencyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches an AmpParamList form and passes its arguments to BindFixValue, which binds the
		/// one value to Val.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFixValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Val to the only element of a one-element list; empty or longer lists give the
		/// empty stream, so the Fix rule accepts exactly one value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFixValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same length-one rule as the other Bind*Arguments methods: the single argument goes to
		/// Expression, and any other count makes apply fall back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_variable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				frame_variable = frame_variable.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_variable;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates to TranslateFilter in the environment holding the Expression binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateFilter(env, globals);
		}
		
		/// <summary>
		/// Tries the Filter forms from the most arguments to the fewest: four, then three, then
		/// two. A form that reaches the final branches gets Compound.nil. The argument count checks
		/// are exact, so at most one of the three parameter-list forms can match a given list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expression's head is the single argument that apply bound; every pattern below
			// inspects this same value.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The four-argument check also covers the AmpCall form through its deferred
			// alternative in MatchFilterFourArguments.
			if( ( (candidate_set = MatchFilterFourArguments(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// The adjoined frame supplies SrcArray, Mtch, Inc and Compare to the lookups in
				// the built call.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Builds funcall(id VbFilter, ArrowRes(SrcArray), ForceType(AmpString, Mtch),
				// ForceType(AmpBoolean, Inc), ForceType(AmpType(VbCompareMethodName), Compare)).
				// The name list for VbFilter is cached in CompoundSlot50 and the
				// VbCompareMethodName list in CompoundSlot49; the crossCons calls chain the four
				// arguments onto the id in that order.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot50 == null ? CachedLists.CompoundSlot50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbFilter, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot50, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.SrcArray).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Mtch).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpBoolean).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Inc).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpType).apply( CachedLists.CompoundSlot49 == null ? CachedLists.CompoundSlot49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbCompareMethodName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot49, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Compare).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchFilterThreeArguments(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Reached for a three-argument parameter list, which binds SrcArray, Mtch and Inc
				// but no Compare.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Same call shape as the four-argument branch, but the fourth argument is the id
				// built from CachedLists.CompareMethodText, cached in CompoundSlot48, in place of
				// the forced Compare value.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot50 == null ? CachedLists.CompoundSlot50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbFilter, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot50, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.SrcArray).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Mtch).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpBoolean).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Inc).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot48 == null ? CachedLists.CompoundSlot48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CompareMethodText, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot48, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchFilterTwoArguments(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// Reached for a two-argument parameter list, which binds only SrcArray and Mtch.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Fills the two missing arguments with Globals.TRUE for the third position and the
				// CompareMethodText id for the fourth, so the call keeps the same four-argument
				// shape as the other branches.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot50 == null ? CachedLists.CompoundSlot50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.VbFilter, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot50, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.SrcArray).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.Mtch).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot48 == null ? CachedLists.CompoundSlot48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.CompareMethodText, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot48, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else if( ( (candidate_set = MatchAnyFilterCall(avoid_cntrlst_1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// MatchAnyFilterCall returns the frame it was given, here PairFrame.nil, and this
				// branch returns Compound.nil without adjoining any frame.
				return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			else
			{
				// Compound.nil is returned here as well, so callers see the same result from this
				// branch as from the one above.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}
		
		/// <summary>
		/// Accepts every expression: it returns the frame it was given and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyFilterCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches AmpParamList and passes its arguments to BindFilterTwoArguments, which needs
		/// exactly two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFilterTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two elements of a two-element list to SrcArray and Mtch in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length is checked before any car is read, so a shorter list never reaches the
			// element reads; for (a b) the result binds SrcArray to a and Mtch to b.
			if( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SrcArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Each cdr step moves to the next element so the next car reads the following
				// argument.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mtch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches AmpParamList and passes its arguments to BindFilterThreeArguments, which needs
		/// exactly three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFilterThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the three elements to SrcArray, Mtch and Inc in that order; for (a b c) that gives
		/// SrcArray=a, Mtch=b, Inc=c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An exact length of three is required, so a list of two or four elements is left to
			// the other Filter matchers.
			if( exp.Length() == 3 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SrcArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mtch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Inc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries a four-value parameter list directly, and defers to an AmpCall form whose
		/// parameter list carries the four values; interleave merges the two candidate streams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before MatchFilterParamList runs so the deferred AmpCall alternative starts
			// from the caller's frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			temp_candidate_set = MatchFilterParamList(exp, cframe, env, globals);
			// Label 5 makes call unpack this {exp, frame, env, globals} array into
			// ResumeFilterFourArguments.
			return temp_candidate_set.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 5), new System.Object[] {exp, forthsame_cntrlst_1, env, globals}));
		}
		
		/// <summary>
		/// Deferred half of MatchFilterFourArguments, reached through call with label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFilterFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFilterCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a form headed by AmpCall and passes everything after the functor to
		/// MatchFilterCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other head ends this alternative with the empty stream.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null )
			{
				return MatchFilterCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects at least two elements after the functor: the first is skipped without
		/// inspection, the second must be a parameter list of four values, and any elements after
		/// it are handled by MatchFilterCallRest for each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list fails at once, since there is no first element to skip.
			bool fence_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if( ! fence_1 )
			{
				// The first element is dropped here and never checked, so any value in that
				// position is accepted.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The list must still hold the parameter list; a form with only the skipped element
			// fails.
			fence_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if( ! fence_1 )
			{
				// flatmap runs label 4 once for each frame the parameter-list match yields,
				// passing that frame as arg and {rest, env, globals} as state; call reads the
				// frame from arg, not from the state array.
				return MatchFilterCallParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 4), new System.Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 4: starts the walk over the elements that follow the parameter
		/// list, passing the same list as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFilterCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFilterCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements one by one. While each element match yields a single frame,
		/// the loop carries that frame forward; when it yields more than one, the rest of the walk
		/// is split per frame through flatmap with label 3. Once the list is exhausted,
		/// MatchFilterCallEnd succeeds with the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			// The frame carried between elements starts as the caller's frame and is replaced by
			// the head of each singleton result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			bool fence_1;
			while( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// An element that fails to match stops the walk; exp is then not nil, so
				// MatchFilterCallEnd returns the empty stream.
				if( (temp_candidate_set = MatchFilterCallElement(exp.car, forthsame_cntrlst_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					return MatchFilterCallEnd(exp, cframe, env, globals);
				}
				// The list is advanced before the branch below so that a split continuation
				// resumes at the next element.
				exp = exp.cdr;
				// fence_1 is true when the result is not a singleton stream; the negated test
				// therefore takes the first arm for singletons, keeping the loop going with one
				// frame.
				if( ! (fence_1 = ( ! ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp_candidate_set).isSingletonStream() )) )
				{
					// Example: for rest elements (x y) where each match returns a singleton frame
					// f, the loop runs twice, exp becomes nil, and the walk ends in
					// MatchFilterCallEnd.
					forthsame_cntrlst_1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_candidate_set.getHead();
				}
				else
				{
					// The state {exp, iseg, env, globals} matches the casts for label 3 in call,
					// which re-enters this method with each frame of the stream as arg.
					return temp_candidate_set.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 3), new System.Object[] {exp, iseg, env, globals}));
				}
			}
			// Reached when every element matched; exp is nil here, so MatchFilterCallEnd returns
			// the frame cframe.
			return MatchFilterCallEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element and returns the frame unchanged, so it never stops the walk in
		/// MatchFilterCallRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCallElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with the frame only once the list is exhausted; a non-nil remainder gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCallEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the AmpParamList inside an AmpCall form and passes its arguments to
		/// BindFilterCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterCallParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFilterCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds exactly four arguments to SrcArray, Mtch, Inc and Compare in that order; any other
		/// length gives the empty stream. It repeats BindFilterFourArguments so the AmpCall path
		/// yields the same bindings as the direct one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (a b c d) the frame gets SrcArray=a, Mtch=b, Inc=c, Compare=d; each cdr step
			// below moves to the next argument.
			if( exp.Length() == 4 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SrcArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mtch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Inc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Compare, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a direct AmpParamList form, the first alternative tried by
		/// MatchFilterFourArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFilterFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly four arguments to SrcArray, Mtch, Inc and Compare in that order; these
		/// four names are what the four-argument branch of TranslateFilter looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The exact length check keeps the reads below within the list; three- and two-value
			// lists are matched by the other Filter matchers.
			if( exp.Length() == 4 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SrcArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Mtch, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Inc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Compare, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same length-one rule as the other Bind*Arguments methods: the single argument goes to
		/// Expression, and any other count makes apply fall back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileLenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_variable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				frame_variable = frame_variable.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame_variable;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Delegates to TranslateFileLen in the environment holding the Expression binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFileLen(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return TranslateFileLen(env, globals);
		}
		
		/// <summary>
		/// Accepts a path either as a direct one-value parameter list or inside an AmpCall form,
		/// and rewrites it into a length lookup on a newly built object; anything else gives
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFileLen(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of Expression is the single argument bound by BindFileLenArguments.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp avoid_cntrlst_1 = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchFileLenPath binds PathName on success; both of its alternatives use the same
			// variable name.
			if( ( (candidate_set = MatchFileLenPath(avoid_cntrlst_1, frame_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) == false )
			{
				// After adjoining, PathName resolves to the matched path for the lookup inside the
				// built expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) candidate_set.getHead());
				// Builds cast(dot(new(constructor(FileInfoType), param(ForceType(AmpString,
				// PathName))), id(LengthName)), IntegerKeyword()). The FileInfoType list is cached
				// in CompoundSlot52 and the LengthName list in CompoundSlot51. Each keyword
				// function is applied to a list built with crossCons, so the nesting of crossCons
				// calls fixes both the argument order and the depth.
				return env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.DotKeyword).apply( env.lookupVariable(SymbolCatalog.NewKeyword).apply( env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply( CachedLists.CompoundSlot52 == null ? CachedLists.CompoundSlot52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.FileInfoType, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot52, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.ParamKeyword).apply( env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.AmpString).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.PathName).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.IdKeyword).apply( CachedLists.CompoundSlot51 == null ? CachedLists.CompoundSlot51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.LengthName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : CachedLists.CompoundSlot51, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
			}
			else
			{
				// No pattern matched, so the translation is Compound.nil.
				candidate_set = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}
		
		/// <summary>
		/// Tries a direct parameter list with one path now and an AmpCall form later through a
		/// promise; interleave merges both candidate streams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenPath(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved before MatchFileLenParamList runs so the deferred alternative starts from the
			// caller's frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			temp_candidate_set = MatchFileLenParamList(exp, cframe, env, globals);
			// Label 2 makes call unpack this {exp, frame, env, globals} array into
			// ResumeFileLenPath.
			return temp_candidate_set.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 2), new System.Object[] {exp, forthsame_cntrlst_1, env, globals}));
		}
		
		/// <summary>
		/// Deferred half of MatchFileLenPath, reached through call with label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFileLenPath(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFileLenCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches a form headed by AmpCall and passes everything after the functor to
		/// MatchFileLenCallArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpCall)) != null )
			{
				return MatchFileLenCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Follows the same layout as MatchFilterCallArguments: skips one element, requires a
		/// one-value parameter list next, and walks whatever follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool fence_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if( ! fence_1 )
			{
				// The first element after the functor is dropped without any check.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A form holding only the skipped element fails here with the empty stream.
			fence_1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if( ! fence_1 )
			{
				// flatmap runs label 1 once for each frame from the parameter-list match, with
				// that frame as arg and {rest, env, globals} as state.
				return MatchFileLenCallParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 1), new System.Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 1: starts the walk over the elements after the parameter list,
		/// passing the same list as exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeFileLenCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFileLenCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks trailing elements as MatchFilterCallRest does: singleton results carry the frame
		/// forward, larger streams split through flatmap with label 0, and an exhausted list ends
		/// in MatchFileLenCallEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame forthsame_cntrlst_1 = cframe;
			bool fence_1;
			while( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// A failing element stops the walk; exp is not nil at that point, so the end check
				// gives the empty stream.
				if( (temp_candidate_set = MatchFileLenCallElement(exp.car, forthsame_cntrlst_1, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					return MatchFileLenCallEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// fence_1 is true for a result that is not a singleton; only singleton results
				// stay in the loop.
				if( ! (fence_1 = ( ! ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) temp_candidate_set).isSingletonStream() )) )
				{
					forthsame_cntrlst_1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp_candidate_set.getHead();
				}
				else
				{
					// The state {exp, iseg, env, globals} matches the casts for label 0 in call,
					// which re-enters this method for each frame.
					return temp_candidate_set.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), ((int) 0), new System.Object[] {exp, iseg, env, globals}));
				}
			}
			// Reached once every element matched; exp is nil, so the frame cframe is returned.
			return MatchFileLenCallEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element and returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCallElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with the frame only when no elements remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCallEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the AmpParamList inside an AmpCall form and binds its one value through
		/// BindFileLenCallPath.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenCallParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFileLenCallPath(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds PathName to the only element of a one-element list; empty or longer lists give the
		/// empty stream. It repeats BindFileLenPath so both alternatives bind the same name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileLenCallPath(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PathName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches a direct AmpParamList form, the first alternative of MatchFileLenPath.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileLenParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList)) != null )
			{
				return BindFileLenPath(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds PathName to the only element of a one-element list, the variable TranslateFileLen
		/// reads when building the constructor argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileLenPath(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PathName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Resumes deferred match steps. Labels 7, 6, 5 and 2 come from GenericPromise objects and
		/// read exp, frame, env and globals from state[0] to state[3]. Labels 4 and 1 come from
		/// flatmap after a parameter-list match and take the frame from arg with {rest, env,
		/// globals} in state. Labels 3 and 0 come from the element walks and take the frame from
		/// arg with {exp, iseg, env, globals} in state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			// Each label must agree with the number given where the promise or function object was
			// built; a changed number on one side sends the state to the wrong method with the
			// wrong casts.
			switch( label )
			{
				case 7 : 
					return ResumeFreeFileWithoutRange(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				case 6 : 
					return ResumeDoubleCompatibleType(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				case 5 : 
					return ResumeFilterFourArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				case 4 : 
					// arg is the frame produced by the parameter-list match for this step of the
					// flatmap.
					return ResumeFilterCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				case 3 : 
					// Re-enters the element walk at the element after the one whose match yielded
					// several frames.
					return MatchFilterCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				case 2 : 
					return ResumeFileLenPath(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				case 1 : 
					return ResumeFileLenCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				case 0 : 
					return MatchFileLenCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				// Any other label returns the still-null temp_candidate_set.
				default: 
					return temp_candidate_set;
			}
		}
		/// <summary>
		/// Selects the rule that apply runs: 3 FreeFile, 2 Fix, 1 Filter, 0 FileLen; getcopy
		/// carries it over to each copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the ClosureAtom base, which apply and getcopy read as env; the
		/// cid sets the rule.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid; 
		}
		/// <summary>
		/// Binds the arguments for the rule chosen by closureid and, when binding succeeds,
		/// translates in env extended with the Expression frame. When binding fails, exp decides
		/// the result: CallXOperator gives the empty stream, a SymbolAtom is returned as is, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_candidate_set = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			// E stays null unless one of the cases runs a Bind method, so the check after the
			// switch sees the empty stream only after a binding attempt failed.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable E = null;
			// A closureid outside 0 to 3 runs no case; E then stays null and the method returns
			// null.
			switch( closureid )
			{
				case 3 : 
					if( (E = BindFreeFileArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// Only the head frame of E is adjoined; it holds the single Expression
						// binding.
						temp_candidate_set = EvaluateFreeFile(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) E.getHead()), globals);
					}
					break;
				
				case 2 : 
					if( (E = BindFixArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						temp_candidate_set = EvaluateFix(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) E.getHead()), globals);
					}
					break;
				
				case 1 : 
					if( (E = BindFilterArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						temp_candidate_set = EvaluateFilter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) E.getHead()), globals);
					}
					break;
				
				case 0 : 
					if( (E = BindFileLenArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						temp_candidate_set = EvaluateFileLen(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) E.getHead()), globals);
					}
					break;
				
			}
			// Reference comparison with theEmptyStream, as in every matcher in this class.
			if( E == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// exp is compared by reference with the CallXOperator value; for it, the failure
				// is reported as the empty stream instead of an exception.
				if( exp == SymbolCatalog.CallXOperator )
				{
					temp_candidate_set = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol that failed to bind is returned unchanged as the result.
					if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
					{
						temp_candidate_set = exp;
					}
					else
					{
						// Any other exp that failed to bind ends translation with an
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the translation result, or the fallback value chosen above after a failed
			// binding.
			return temp_candidate_set;
		}
		/// <summary>
		/// Returns a new closure with the same closureid bound to the given environment; the
		/// globals argument passed here is null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
