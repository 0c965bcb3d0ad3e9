/*
 * Implements a serializable closure whose integer id picks one of four clauses; each clause
 * matches the argument list, then evaluates or rewrites it through functions looked up in the
 * closure's environment. Matching methods return a frame of symbol bindings on success or the
 * empty stream on failure. On success, apply adjoins the matched frame to the closure's
 * environment and runs a body that reads those bindings back by symbol. Clause 1 splits a compound
 * into functor and rest, maps the rest through MapSegment with a new id-2 closure, and evaluates
 * the functor over the mapped items. Clause 3 rewrites DotRef and AssignRef forms into marker
 * calls. Matches that take more than one step are chained with flatmap over
 * GenericInternalFunction objects whose integer labels the call override routes back to methods
 * here.
 */
using System;
#pragma warning disable 0219
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Each instance holds one closure id and the environment passed to the base class. Both apply
	/// and call dispatch on integer codes, so the id values and the labels given to
	/// GenericInternalFunction must stay in step with the switch cases.
	/// </summary>
	[Serializable()]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the clause that apply runs: 0, 1, 2 or 3. DefineSolutions builds id-2 instances,
		/// and getcopy carries the id over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id and the environment are kept; globals is not stored, so each method receives
		/// it again as a parameter.
		/// </summary>
		public StreamClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
		base( env)
		{
			closureid = cid;
		}
		#region Methods inlined from microanalyzer clause 1
		/// <summary>
		/// Matcher for id 3: it accepts exactly one argument and binds it to Expression in a fresh
		/// frame. The returned frame doubles as the success result; apply compares it with
		/// theEmptyStream to tell failure from success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is true only for a one-element list: nil fails the first test, and any list
			// with a second element has a non-nil cdr. For (e) the frame binds Expression to e;
			// for () or (a b) the empty stream is returned.
			if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Expression,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				return frame;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 3
		/// <summary>
		/// Body for id 3. It runs after apply has adjoined the frame from BindSingleArgument, so
		/// Expression can be looked up in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return this.EvaluateBody(env, globals);
		}
		/// <summary>
		/// Tries the DotRef form first, then the AssignRef form, and the first one that matches
		/// decides the rewritten result. If neither matches, the result is Compound.nil rather than
		/// the empty stream, and apply returns it unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value of the Expression binding as the term to rewrite.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On success the match is a frame; its head is adjoined below so that X and Y from
			// BindPairArguments can be looked up.
			if( ( match = MatchHeadForm(expression, cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Later lookups in this branch go through the extended env, which holds X and Y.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead())));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotMarker = env.lookupVariable(LispSymbols.DotMarker);
				// ArrowRes is applied to the one-element list (X), which gives the rewritten
				// object part of the dot form.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrow = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(LispSymbols.IdMarker);
				// Builds the one-element compound (QueryInterfaceKey) on first use and caches it
				// in a static field of DataEnvironmentAtoms. Later calls, including the AssignRef
				// branch, reuse the same instance.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound reserved = (DataEnvironmentAtoms.ReservedCompound68==null)?DataEnvironmentAtoms.ReservedCompound68 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.QueryInterfaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ):DataEnvironmentAtoms.ReservedCompound68;
				// The result is DotMarker applied to the two-element list (arrow, IdMarker applied
				// to the cached compound).
				return dotMarker.apply(arrow.crossCons(idMarker.apply(reserved, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			else 
			{
				// Reached only when the DotRef form fails. It succeeds for an AssignRef form with
				// two arguments: first a two-argument DotRef form, then one more value. That match
				// binds X, Y and Z.
				if( ( match = MatchSecondForm(expression, cframe, env, globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead())));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignMarker = env.lookupVariable(LispSymbols.AssignMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotMarker = env.lookupVariable(LispSymbols.DotMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrow = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(LispSymbols.IdMarker);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound reserved = (DataEnvironmentAtoms.ReservedCompound68==null)?DataEnvironmentAtoms.ReservedCompound68 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DataEnvironmentAtoms.QueryInterfaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ):DataEnvironmentAtoms.ReservedCompound68;
					// Nests the dot rewrite inside AssignMarker. Its arguments are the DotMarker
					// result, built as in the first branch, and ArrowRes applied to (Z).
					return assignMarker.apply(dotMarker.apply(arrow.crossCons(idMarker.apply(reserved, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				}
				else 
				{
					// Neither form matched; the returned Compound.nil is a normal value, not a
					// failure signal.
					match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 4
		/// <summary>
		/// Matches an AssignRef-headed expression. When the helper returns non-null, that value is
		/// treated as a compound and its arguments (cdr) go to ProcessRest; otherwise the empty
		/// stream marks failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef) ) !=null) 
			{
				return this.ProcessRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( exp)).cdr, cframe, env, globals);
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Needs at least one argument, and the first must match the DotRef form. flatmap then
		/// hands the frames from that match to label 2 of call, which runs BindFirstArgument on the
		/// remaining arguments with the same env and globals. An empty argument list fails with the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				// The state order {rest, env, globals} must match the indices that call reads in
				// case 2.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchFirstForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,2 /* BindFirstArgument */, new object[]{exp.cdr, env, globals}));
				return result;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Extends the frame from MatchFirstForm rather than a fresh one, so X and Y stay alongside
		/// Z. For (AssignRef (DotRef a b) c) the rest is (c), giving X=a, Y=b, Z=c. A rest of () or
		/// (c d) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.ZSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				return cframe;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 5
		/// <summary>
		/// Same DotRef check as MatchHeadForm, but it binds into the frame the caller supplies
		/// through BindTwoArguments, so it can be chained inside the AssignRef match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef) ) !=null) 
			{
				return this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( exp)).cdr, cframe, env, globals);
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For (a b), X=a and then Y=b are added to cframe in that
		/// order; any other length yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length() == 2) 
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.YSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 1
		/// <summary>
		/// DotRef matcher that EvaluateBody uses for the first form; EvaluateBody starts it with an
		/// empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef) ) !=null) 
			{
				return this.BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( exp)).cdr, cframe, env, globals);
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Same rule as BindTwoArguments: exactly two arguments are bound to X and Y, otherwise the
		/// result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length() == 2) 
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.YSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 6
		/// <summary>
		/// Matcher for id 1: it requires a one-element argument list and hands that element to
		/// ExpandSexp. ExpandSexp yields a stream of frames rather than a single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				return ExpandSexp(exp.car, cframe, env, globals);
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer clause 8
		/// <summary>
		/// CheckAndEvaluate binds Functor and Rest. flatmap then sends the resulting frames to
		/// label 0 of call, which adds OriginalStructure bound to the whole exp. An exp that fails
		/// the check gives the empty stream from CheckAndEvaluate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkedExp = null;
			checkedExp = this.CheckAndEvaluate(exp, cframe, env, globals);
			return checkedExp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,0 /* BindExpression */, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Last binding of the id 1 match: the whole expression is kept under OriginalStructure,
		/// next to its functor and rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.OriginalStructure,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp))));
			return cframe;
		}
		#endregion
		#region Methods inlined from microanalyzer clause 9
		/// <summary>
		/// Accepts exp only when WfeHelper.wfeCheckExpression returns non-null. The returned value
		/// is cast to Compound, so on success the helper's result must be a compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp) ) !=null) 
			{
				return this.BindHeadThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( exp)), cframe, env, globals);
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Splits a non-empty compound: the head becomes Functor and the tail is passed on as the
		/// rest. For (f a b), Functor=f and the rest is (a b); an empty compound fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Functor,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				exp = exp.cdr;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		#endregion
		#region Methods inlined from microanalyzer clause 10
		/// <summary>
		/// Wraps the rest list in a SegmentAtom with a nil second part and binds it to Rest. The
		/// assignment and the return form one expression, so the extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.Rest,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		#endregion
		/// <summary>
		/// Body for id 1, run with Functor and Rest in env. It first defines NewRest by passing a
		/// new id-2 closure and Rest to MapSegment. It then defines Result by evaluating Functor
		/// together with env.optimize() and applying that value to NewRest, spliced in with
		/// crossAppend. Each definition is forced before the next statement, and Result reads
		/// NewRest, so the two statements must keep their order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).apply(new StreamClosure(2,env,globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// Returns the value read back from the environment after the definition, not the value
			// returned by defineVariable.
			return env.lookupVariable(LispSymbols.Result);
		}
		/// <summary>
		/// Entry point of the closure: closureid chooses the clause that matches args. On success
		/// the head frame is adjoined to the closure's own env and the body runs. exp is the
		/// caller's expression; it is compared with CallXOperator to choose how the stream is
		/// handled, and it is the fallback value when matching fails.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(closureid)
			{
				case 2 :
				{
					match = BindFirstSymbol(args, env, globals);
					if( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						result = ApplyVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead()))), globals);
					}
					break;
				}
				case 3 :
				{
					match = BindSingleArgument(args, env, globals);
					if( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						result = Dispatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead()))), globals);
					}
					break;
				}
				case 1 :
				{
					match = BindHeadArgument(args, env, globals);
					if( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						// For any caller other than CallXOperator, only the head frame of the
						// match stream is used. With CallXOperator, flatmap hands the matched
						// frames to label 1 of call, which runs DefineSolutions for each.
						if( exp != LispSymbols.CallXOperator) 
						{
							result = DefineSolutions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead()))), globals);
						}
						else 
						{
							result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this,1 /* DefineSolutions */, new object[]{globals}));
						}
					}
					break;
				}
				case 0 :
				{
					match = BindFirstOnly(args, env, globals);
					if( match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
					{
						result = DefineOptimized(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)( match.getHead()))), globals);
					}
					break;
				}
			}
			// Shared failure handling has three cases. With CallXOperator a failed match yields
			// the empty stream; otherwise a symbol exp is returned as itself, and any other exp
			// raises OutOfTheLanguageException.
			if( match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				if( exp == LispSymbols.CallXOperator) 
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else 
				{
					if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
					{
						result = exp;
					}
					else 
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same clause to another environment; globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamClosure(this.closureid,env, null);
		}
		#region Methods inlined from microanalyzer_fun clause 3
		/// <summary>
		/// Matcher for id 2, the closure kind that DefineSolutions hands to MapSegment: a single
		/// argument becomes X, and any other list length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				return frame;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		#region Methods inlined from microanalyzer_fun clause 8
		/// <summary>
		/// Body for id 2: applies the EvalDepthFirst value from env to the one-element list (X) and
		/// returns that stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(LispSymbols.EvalDepthFirst).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		#endregion
		#region Methods inlined from microanalyzer_fun clause 12
		/// <summary>
		/// Body for id 0: evaluates X paired with env.optimize() through Eval, defines the outcome
		/// as Result and forces it, then returns Result as read back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Result);
		}
		#endregion
		#region Methods inlined from microanalyzer_fun clause 14
		/// <summary>
		/// Matcher for id 0, with the same rule as BindFirstSymbol: exactly one argument, bound to
		/// X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) 
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( LispSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( exp.car))));
				return frame;
			}
			else 
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		#endregion
		/// <summary>
		/// Callback target for the GenericInternalFunction objects built in this class. label
		/// selects the method, and state holds the values captured when the function was built.
		/// Labels 0 and 2 treat arg itself as the frame to extend.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 2 :
				{
					// state is {rest arguments, env, globals}, as built in ProcessRest.
					result = BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)( state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)( arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)( state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)( state[2])));
					break;
				}
				case 1 :
				{
					// Label 1 comes from apply's CallXOperator path. The head of arg is adjoined
					// to this closure's env, and the outcome is kept in the static
					// InternalFunction.addjoinresult. DefineSolutions then runs in that
					// environment with globals taken from state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)( arg.getHead()))));
					result = DefineSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)( state[0])));
					break;
				}
				case 0 :
				{
					// state is {expression, env, globals}, as built in ExpandSexp.
					result = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)( state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)( arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)( state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)( state[2])));
					break;
				}
			}
			return result;
		}
	}
}
#pragma warning restore 0219
