/*
 * Holds four one-argument rule closures over s-expression trees, chosen by closureid. Each binds
 * its argument in a fresh frame. Closureid 3 passes that value straight to the function bound to
 * MapScale. The other three match it against fixed tree shapes and build a new tree from functions
 * looked up in the environment. Matching runs through chains of small methods, each of which
 * checks one functor or list length, adds bindings to a frame and passes the rest of the list on.
 * A match yields a frame or a stream of frames, and a failed match yields KStream.theEmptyStream,
 * compared by reference. Where a sub-match can succeed in more than one way, the work resumes
 * later through call, keyed by an integer label and a state array whose layout must match the
 * GenericInternalFunction or GenericPromise that created it.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq
{
	/// <summary>
	/// A SlotGoal is a ClosureAtom whose behaviour is chosen entirely by closureid (0 to 3 in
	/// apply). Its environment goes to the ClosureAtom base through the constructor. All matching
	/// state lives in frames passed between methods, and the only fields written are closureid and
	/// the lazily filled CachedAtoms entries, so one instance can serve repeated apply calls.
	/// </summary>
	[Serializable()]
	public class SlotGoal : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument binder for closureid 3. It accepts exactly one argument and binds it under
		/// SymbolCatalog.Expr in a frame started from PairFrame.nil. For args (e) the frame holds
		/// Expr = e. For () or (e f) the empty stream comes back, which apply treats as an arity
		/// mismatch and hands to its fallback. env and globals are not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// exp == nil rejects zero arguments and exp.cdr != nil rejects two or more, so only a
			// one-element list gets past this test.
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			// The value of addBinding is what gets kept, so the assignment back to cframe is
			// needed. The bare frame is then returned where a stream is expected, and apply reads
			// it back through getHead.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}

		/// <summary>
		/// Body of closureid 3, run in an environment to which apply has already adjoined the Expr
		/// frame. It builds the two-item list (value of Expr, cached atom m231832) with crossCons
		/// and applies the function bound to SymbolCatalog.MapScale to it. The stream that function
		/// returns is the closure's result. No shape is tested, so any single argument reaches this
		/// call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MapScale).apply( env.lookupVariable(SymbolCatalog.Expr).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.m231832).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Argument binder for closureid 2. It makes the same exactly-one-argument check as
		/// BindFirstOperand but binds the value under SymbolCatalog.Expression.
		/// EvaluateFormBranches reads it back under that key, so the two must keep using the same
		/// symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}

		/// <summary>
		/// Entry for closureid 2 once apply has adjoined the binder's frame. It only forwards to
		/// EvaluateFormBranches with the same environment and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFormBranches(env, globals);
		}
	
		/// <summary>
		/// Tries three rewrites on the Expression value in a fixed order and returns the output of
		/// the first whose matcher does not return the empty stream. The first needs (Dot (Call
		/// head . rest) y), where head is (IdMarker k) or (Dot left (IdMarker k)) and k equals
		/// cached atom m231760 under equalp. The second needs any (Dot x y). The order matters
		/// because a form that fits the first also has exactly two operands after Dot and would fit
		/// the second. The third makes no test and logs the input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first element of whatever the lookup yields, so only that one
			// value is matched, even if the binding holds a longer stream.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local2 = null;
			// Each matcher starts from this same empty frame and builds its own, so bindings made
			// while a branch is being tried are not seen by the branches after it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The assignment inside the condition keeps the matcher's result in local2, and its
			// head, the matched frame, is adjoined to env so that the lookups building the output
			// can see the pattern variables.
			if ((local2 = MatchHeadTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining replaces env for the rest of this branch only; the caller's
				// environment object is not modified by the reassignment of the parameter.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the first branch: the function bound to DotKeyword is applied to a
				// two-item list. The first item is ArrowRes applied to (value of X). The second is
				// IdKeyword applied to z1231811, a one-item list holding m231810 that is built on
				// first use and reused afterwards. The second branch shares the same cached field,
				// so whichever branch runs first fills it.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.X).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.z1231811 != null) ? CachedAtoms.z1231811 : (CachedAtoms.z1231811 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231810, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), null, globals);
			}
			else if ((local2 = MatchOptionalFormTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame from MatchOptionalFormTail binds X and Y, and it is adjoined here
				// before the output lookups, just as in the first branch.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the second branch keeps the same outer DotKeyword shape and the same
				// IdKeyword operand. Its first operand comes from the ScFieldRef entry that
				// MUtils.the_sexecuting fetches from the Helpers value, applied to the cached list
				// (z1231405 m231782). That list is lazily built and is shared with
				// EvaluateAlternativeBranches.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScFieldRef, env.lookupVariable(SymbolCatalog.Helpers)).apply( (CachedAtoms.z1231783 != null) ? CachedAtoms.z1231783 : (CachedAtoms.z1231783 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231405, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231782, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.z1231811 != null) ? CachedAtoms.z1231811 : (CachedAtoms.z1231811 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231810, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), null, globals);
			}
			else if ((local2 = BindExpressionFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// BindExpressionFrame has already bound the whole unmatched expression under
				// OrigExp, so adjoining its frame lets the next line read it.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Fallback output: the function bound to LogWasNotUpgraded gets the list (m231810,
				// original expression). Any value that fits neither Dot shape is passed on this
				// way together with the closure's marker atom rather than being rewritten.
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.m231810).crossCons(env.lookupVariable(SymbolCatalog.OrigExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}

			local2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reached only if none of the three matchers produced a frame. The caller then gets
			// Compound.nil, not the empty stream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Catch-all matcher. It binds the whole expression under OrigExp without inspecting it, on
		/// top of whatever frame is passed in; EvaluateFormBranches passes PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OrigExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ));
			return cframe;
		}

		/// <summary>
		/// Second branch of EvaluateFormBranches. A non-null result from wfeFunctorCheckExpression
		/// is taken as a Dot match. That result is cast to Compound so that its cdr, the operand
		/// list, can go to MatchTwoElementTail; a null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchTwoElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two operands. For (Dot a b) the list (a b) binds X = a and then Y = b,
		/// in that order. For (a), (a b c) or the empty list, Length is not 2 and the empty stream
		/// is returned without any binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// First branch of EvaluateFormBranches. After the Dot check, the operand list goes to
		/// MatchRestPattern, which matches the first operand as a Call form and requires exactly
		/// one more operand after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchRestPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first operand with MatchTailPattern, which can yield several frames. Each
		/// frame is then flatmapped through label 10 of call, which runs BindSingleRemainder on
		/// exp.cdr with that frame. The GenericInternalFunction stores exp.cdr, env and globals in
		/// that order, which is the layout case 10 reads as state[0..2]. An empty operand list
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchTailPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 10. The operands left after the Call form must be exactly one
		/// item, bound as Y in the frame produced for the first operand. For (Dot (Call ...) y) the
		/// remainder is (y) and matches. With nothing after the Call form, or with y and z, the
		/// result is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a Call form and passes its operands on. The first operand must be the IdMarker
		/// head described above, and the remaining operands are captured as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Call) ) != null)
					return MatchTailSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the Call's first operand through InterleaveSegmentMatches, then runs label 9,
		/// MatchSegmentPattern, on the remaining operands for each frame that results. A Call with
		/// no operands gives the empty stream, so (Call) never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return InterleaveSegmentMatches(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 9. It forwards to BindSegmentAtom, passing the remaining
		/// list both as the segment and as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom over the remaining Call operands, ending at Compound.nil. No
		/// element is checked, so any count of operands, zero included, matches. For (Call h a b)
		/// Rest covers (a b), and for (Call h) it covers the empty list. iseg is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))));
		}

		/// <summary>
		/// Offers two alternatives for the Call's first operand. The first is MatchBoundedHead,
		/// which takes a bare (IdMarker m231760). The second, deferred in a GenericPromise under
		/// label 8, is MatchPromiseSegment, which takes (Dot left (IdMarker m231760)). interleave
		/// merges the two result streams. The promise stores exp, the incoming frame (dummy is the
		/// same reference as cframe), env and globals as state[0..3], which is the layout case 8 of
		/// call expects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame dummy = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dummy2 = null;

			dummy2 = MatchBoundedHead(exp, cframe, env, globals);
			return dummy2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, exp, dummy, env, globals)); 
		}

		/// <summary>
		/// Body of the label 8 promise; it only forwards to MatchPromiseTail. Its frame comes from
		/// the promise's stored state rather than from call's arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPromiseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
                        return MatchPromiseTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Second alternative for the Call's first operand. That operand must itself be a Dot form,
		/// whose operands MatchPairedTail then checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPromiseTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchPairedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (left marker). It binds Left to the first item and then requires exactly one
		/// more item, which is checked by MatchPairedHead. For (a (IdMarker m231760)) the result
		/// binds Left = a. The list (a) or (a b c) fails after Left has been bound, and the empty
		/// list fails before any binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Left, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// True when nothing follows Left, or when more than one item follows it.
			dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				return MatchPairedHead(exp.car, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires an IdMarker form and checks its operands with MatchLiteralTerminal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchLiteralTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a single operand only, and it must equal cached atom m231760 under equalp. On
		/// success the frame is returned unchanged, since nothing is bound. (IdMarker m231760)
		/// matches; (IdMarker) and (IdMarker m231760 z) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231760) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// First alternative in InterleaveSegmentMatches: the operand is itself (IdMarker m231760),
		/// so no Left binding is made. The check is the same as the one in MatchPairedHead, but it
		/// is reached through a separate chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchBoundedTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same single-operand test against m231760 as MatchLiteralTerminal. The frame passes
		/// through unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundedTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231760) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument binder for closureid 1. It makes the same exactly-one-argument check as
		/// BindSecondOperand and binds under the same Expression key, which
		/// EvaluateAlternativeBranches reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}

		/// <summary>
		/// Entry for closureid 1 once apply has adjoined the binder's frame; it only forwards to
		/// EvaluateAlternativeBranches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateAlternativeBranches(env, globals);
		}
	
		/// <summary>
		/// Uses the same three-branch plan as EvaluateFormBranches, with matchers of the same
		/// shapes and in the same order. The outputs differ only in the atoms they carry: this
		/// version uses the cached list m231778, built from z1231777, and its fallback passes
		/// z1231777, where the closureid 2 version uses z1231811 and m231810.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// First branch: the (Dot (Call head . rest) y) shape, matched through
			// MatchAlternativeTail.
			if ((local2 = MatchAlternativeTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first branch's frame is adjoined so that the output lookups can see the
				// variables bound by the match.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the first branch: DotKeyword applied to (ArrowRes of X's value,
				// IdKeyword of m231778). m231778 is a one-item list holding z1231777, built on
				// first use through the null check and then shared with the next branch.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply( env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.X).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.m231778 != null) ? CachedAtoms.m231778 : (CachedAtoms.m231778 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231777, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), null, globals);
			}
			else if ((local2 = MatchAlternativeHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The second branch's X and Y bindings are adjoined before the output is built.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the second branch: DotKeyword applied to (the Helpers ScFieldRef entry
				// applied to z1231783, IdKeyword of m231778). The z1231783 cache field is the same
				// one EvaluateFormBranches fills.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScFieldRef, env.lookupVariable(SymbolCatalog.Helpers)).apply( (CachedAtoms.z1231783 != null) ? CachedAtoms.z1231783 : (CachedAtoms.z1231783 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231405, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231782, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.m231778 != null) ? CachedAtoms.m231778 : (CachedAtoms.m231778 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231777, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), null, globals);
			}
			else if ((local2 = BindAlternativeFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The fallback's OrigExp frame is adjoined so that the next line can read the
				// unmatched value.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Fallback output: LogWasNotUpgraded receives (z1231777, original expression) for
				// any value that fits neither Dot shape.
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.z1231777).crossCons(env.lookupVariable(SymbolCatalog.OrigExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}

			local2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Returned only when no branch produced a frame; the caller gets Compound.nil, as in
			// EvaluateFormBranches.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Catch-all matcher for closureid 1. It binds the whole expression under OrigExp without
		/// any test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OrigExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr ));
			return cframe;
		}

		/// <summary>
		/// Second branch of EvaluateAlternativeBranches. It requires a Dot form and passes the
		/// operand list to MatchAlternativePair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchAlternativePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two operands and binds X to the first and Y to the second. Any other
		/// length yields the empty stream with nothing bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// First branch of EvaluateAlternativeBranches. It requires a Dot form and passes the
		/// operands to MatchAlternativeSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchAlternativeSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first Dot operand as a Call form through MatchGuardedHead. Each resulting
		/// frame then runs label 7 on the remaining operands, with exp.cdr, env and globals stored
		/// as state[0..2]. An empty operand list fails immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchGuardedHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 7. Exactly one operand must follow the Call form, and it is bound
		/// as Y; zero or two or more remaining operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a Call form and passes its operands to MatchGuardedSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Call) ) != null)
					return MatchGuardedSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the Call's first operand with MatchGuardedRest, then runs label 6 on the
		/// remaining operands for each frame. A Call with no operands gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchGuardedRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 6. It forwards to BindGuardedSegment with the remaining list
		/// as both the segment and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGuardedSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom over whatever Call operands remain, with no element checks,
		/// so zero or more operands all match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))));
		}

		/// <summary>
		/// Offers two alternatives for the Call's first operand. The first is MatchGuardedPairRest
		/// for a bare (IdMarker m231760). The second, deferred under label 5, is
		/// MatchGuardedPromise for (Dot left (IdMarker m231760)). The promise stores exp, the
		/// incoming frame, env and globals as state[0..3], which is the layout case 5 reads, and
		/// interleave merges both streams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame dummy = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dummy2 = null;

			dummy2 = MatchGuardedPairRest(exp, cframe, env, globals);
			return dummy2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, dummy, env, globals)); 
		}

		/// <summary>
		/// Body of the label 5 promise; it only forwards to MatchGuardedPromiseBody with the frame
		/// that was stored in the promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchGuardedPromiseBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires the Call's first operand to be a Dot form and passes that form's operands to
		/// MatchGuardedPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPromiseBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchGuardedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (left marker). It binds Left to the first item and requires exactly one more
		/// item, which must satisfy MatchGuardedPairHead. An empty list fails before Left is bound,
		/// and a list of one item, or of three or more, fails after.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Left, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// True when nothing follows Left, or when more than one item follows it.
			dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				return MatchGuardedPairHead(exp.car, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires an IdMarker form and passes its operands to MatchGuardedPairTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchGuardedPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a single operand equal to m231760 under equalp. It binds nothing, so the
		/// frame with Left passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231760) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The bare-head alternative of MatchGuardedRest: the operand must be an IdMarker form
		/// checked by MatchGuardedPairEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPairRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchGuardedPairEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The same single-operand test against m231760; the incoming frame is returned unchanged
		/// on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedPairEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231760) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Argument binder for closureid 0. It makes the same exactly-one-argument check and uses
		/// the same Expression key as the other binders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
			return cframe;
		}

		/// <summary>
		/// Entry for closureid 0 once apply has adjoined the binder's frame; it only forwards to
		/// EvaluateThirdBranches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateThirdBranches(env, globals);
		}

		/// <summary>
		/// Tries two rewrites of a Call form, with no catch-all. The first needs (Call (Dot id
		/// (IdMarker m231716)) (ParamList d ...)) where every d is an operand-less (DefaultValue).
		/// The second needs (Call (Dot id (IdMarker m231716)) (ParamList (ToGs (Point x1 y1) (Point
		/// x2 y2)) . others)). A ParamList whose first item is a ToGs form fails the first branch,
		/// because that item is not a DefaultValue, and goes on to the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local2 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// First branch: MatchSixthCall binds Id. An empty ParamList also matches here, because
			// MatchSegmentSequence succeeds on an empty list.
			if ((local2 = MatchSixthCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first branch's frame is adjoined, although this branch's output reads only
				// Helpers from the environment.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the first branch: the ScMethodCall entry fetched from Helpers is
				// applied to the cached list (z1231405 m231732), which is built on first use and
				// shared with the second branch's output.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply( (CachedAtoms.z1231733 != null) ? CachedAtoms.z1231733 : (CachedAtoms.z1231733 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231405, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231732, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((local2 = MatchThirdSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The second branch's frame is adjoined so that the deeply nested output can read
				// all six bindings.
				env = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local2.getHead() );
				// Output of the second branch: ScMethodCall from Helpers is applied to the list
				// (z1231405, m231732, new1, new2) followed by ArrowRes of Others, joined with
				// crossAppend rather than crossCons. Each newN is NewKeyword applied to
				// (ConstructorKeyword of the cached list holding z1231525, ParamKeyword of two
				// casts). In each cast, FuncallKeyword applies IdKeyword of the cached z1231415
				// list (for X) or m231420 list (for Y) to ForceType(Single, value), and the result
				// is cast to IntegerKeyword. new1 uses X1 and Y1; new2 uses X2 and Y2.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(
					((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.z1231405).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.m231732).crossCons(
						env.lookupVariable(SymbolCatalog.NewKeyword).apply( env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply( (CachedAtoms.m231526 != null) ? CachedAtoms.m231526 : (CachedAtoms.m231526 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231525, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
							env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.m231416 != null) ? CachedAtoms.m231416 : (CachedAtoms.m231416 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231415, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.Single).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.X1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.z1231421 != null) ? CachedAtoms.z1231421 : (CachedAtoms.z1231421 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231420, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.Single).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.NewKeyword).apply( env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply( (CachedAtoms.m231526 != null) ? CachedAtoms.m231526 : (CachedAtoms.m231526 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231525, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
							env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.m231416 != null) ? CachedAtoms.m231416 : (CachedAtoms.m231416 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.z1231415, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.Single).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.X2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.CastKeyword).apply( env.lookupVariable(SymbolCatalog.FuncallKeyword).apply( env.lookupVariable(SymbolCatalog.IdKeyword).apply( (CachedAtoms.z1231421 != null) ? CachedAtoms.z1231421 : (CachedAtoms.z1231421 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( CachedAtoms.m231420, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply( env.lookupVariable(SymbolCatalog.Single).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Y2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerKeyword).apply( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ArrowRes).apply( env.lookupVariable(SymbolCatalog.Others).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}

			local2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Reached when neither Call shape matches. Unlike the other two evaluators there is no
			// logging fallback, so any other input yields Compound.nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// Second branch of EvaluateThirdBranches. It requires a Call form and passes its operands
		/// to MatchThirdPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Call) ) != null)
					return MatchThirdPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first Call operand with MatchFifthTail, the (Dot id (IdMarker m231716))
		/// check. Each frame then runs label 4 on the remaining operands, stored as state[0..2]
		/// with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchFifthTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 4. Exactly one operand must follow the Dot form, and it is
		/// matched as a ParamList by MatchFourthHead; zero or two or more remaining operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchFourthHead(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a ParamList form and passes its items to MatchFourthPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ParamList) ) != null)
					return MatchFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first ParamList item must pass MatchFourthRest, the ToGs check. Each frame then runs
		/// label 3, which binds Others to the remaining items. An empty ParamList fails here, which
		/// the first branch's empty-list rule never reaches because that branch is tried first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchFourthRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation body for label 3. It forwards to BindFourthSegmentAtom with the remaining
		/// list as both the segment and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFourthSegmentAtom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Others to a SegmentAtom over the ParamList items after the ToGs form, unchecked,
		/// so zero or more extra items match. With (ParamList (ToGs ...) a b), Others covers (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Others, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))));
		}

		/// <summary>
		/// Requires the first ParamList item to be a ToGs form and passes its operands to
		/// MatchFourthTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ToGs) ) != null)
					return MatchFourthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first ToGs operand must be a two-operand Point form, binding X1 and Y1. Each frame
		/// then runs label 2 on the rest. A ToGs with no operands fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchFifthRest(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 2. Exactly one ToGs operand must remain, and it must be a
		/// two-operand Point, so (ToGs p1 p2) matches while (ToGs p1) and (ToGs p1 p2 p3) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchFifthHead(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the second ToGs operand to be a Point form and passes its operands to
		/// MatchFifthPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Point) ) != null)
					return MatchFifthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two Point operands and binds X2 then Y2. For (Point 3 4) this binds X2
		/// = 3 and Y2 = 4; any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the first ToGs operand to be a Point form and passes its operands to
		/// MatchFifthEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Point) ) != null)
					return MatchFifthEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two Point operands and binds X1 then Y1. For (Point 1 2) this binds X1
		/// = 1 and Y1 = 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the Call's first operand to be a Dot form and passes its operands to
		/// MatchFifthSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchFifthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (id marker). It binds Id to the first item and requires exactly one more, which
		/// MatchFifthPromise checks. An empty list fails before Id is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// True when nothing follows Id, or when more than one item follows it.
			dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				return MatchFifthPromise(exp.car, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires an IdMarker form and passes its operands to MatchFifthTerminal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchFifthTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a single operand equal to cached atom m231716 under equalp, not m231760 as
		/// in the other two closures. The frame with Id passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231716) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// First branch of EvaluateThirdBranches. It requires a Call form and passes its operands
		/// to MatchSixthPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Call) ) != null)
					return MatchSixthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first Call operand with MatchSeventhHead, then runs label 1 on the remaining
		/// operands for each resulting frame. A Call with no operands fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchSeventhHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation for label 1. Exactly one operand must follow the Dot form, and it must be a
		/// ParamList checked item by item by MatchSixthSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchSixthSequence(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a ParamList form and passes all of its items to BindSixthSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ParamList) ) != null)
					return BindSixthSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the item-by-item scan, passing the ParamList items both as the list to walk and
		/// as iseg, which is carried along into later continuations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list and requires each item to pass MatchSegmentStep, an operand-less
		/// DefaultValue form. When every item passes, or the list is empty, it returns the frame it
		/// was given. For ((DefaultValue) (DefaultValue)) both steps pass, the loop ends at nil and
		/// the frame comes back. For ((DefaultValue) (Foo)) the second step fails and the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;

			while ( ! ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) )
			{
				// Each step is run against f, the frame produced by the previous step, so a step
				// that bound variables would pass them to the next one.
				if ( (res = MatchSegmentStep(exp.car, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// A single result lets the loop continue in place. Otherwise every result
					// frame must be followed separately, which the flatmap below does.
					if (res.isSingletonStream())
					{
			  			f = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead(); 
					} else {
						// Hands the rest of the list to call label 0 for each result frame. The
						// state holds exp.cdr, iseg, env and globals as state[0..3], and case 0
						// re-enters this method with the result frame as arg, so the loop resumes
						// after the current item.
						return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, iseg, env, globals));
					}
				}
				else
					return ReturnEmptyMatch(exp, cframe, env, globals);
				// The list advances only after a step succeeds. On failure, exp still points at
				// the failing item, so ReturnEmptyMatch sees a non-nil list and fails.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
			}

			// Here exp is always nil, so ReturnEmptyMatch returns the frame that was passed in.
			// The steps in this chain bind nothing, so that frame holds the same bindings as f.
			return ReturnEmptyMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// One item of the ParamList scan; it forwards to MatchSegmentHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentHead(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Succeeds only on an empty list, returning the frame; any remaining items give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a DefaultValue form and passes its operands to ReturnEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.DefaultValue) ) != null)
					return ReturnEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when the DefaultValue form has no operands: (DefaultValue) passes and
		/// (DefaultValue v) fails. Nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the first Call operand to be a Dot form and passes its operands to
		/// MatchSeventhPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.Dot) ) != null)
					return MatchSeventhPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches (id marker). It binds Id and then requires exactly one more item, checked by
		/// MatchSeventhRest. An empty list fails before Id is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// True when nothing follows Id, or when more than one item follows it.
			dummy = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if ( ! dummy )
			{
				return MatchSeventhRest(exp.car, cframe, env, globals);
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires an IdMarker form and passes its operands to MatchSeventhEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.IdMarker) ) != null)
					return MatchSeventhEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a single operand equal to m231716 under equalp, passing the frame with Id
		/// through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(CachedAtoms.m231716) )
			{
				return cframe;
			}

			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes deferred matching for the GenericInternalFunction and GenericPromise objects
		/// created above, keyed by the label each was given. For flatmap labels 10, 9, 7, 6, 4, 3,
		/// 2 and 1, state holds the remaining list, env and globals, and arg is the frame from the
		/// previous stage. Label 0 also holds iseg at state[1], which shifts env and globals to
		/// state[2] and state[3]. Each label's case must stay matched to the call site that created
		/// it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state , Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch(label)
			{
					case 10:
						res = BindSingleRemainder((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 9:
						res = MatchSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 8:
						// Promise cases 8 and 5 take their frame from state[1] instead of arg,
						// because the promise captured the frame when it was created, and arg is
						// not read.
						res = MatchPromiseSegment((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;

					case 7:
						res = MatchGuardedTerminal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 6:
						res = MatchGuardedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 5:
						res = MatchGuardedPromise((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;

					case 4:
						// Label 4 comes from MatchThirdPair. The frame in arg already holds Id,
						// and the ParamList check starts from it.
						res = BindFourthOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 3:
						res = BindFourthSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 2:
						res = BindFifthOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 1:
						res = BindSixthOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						break;

					case 0:
						// Label 0 comes from MatchSegmentSequence. Passing arg as the frame makes
						// the loop resume from the result frame rather than the original one.
						res = MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
						break;

					// An unknown label leaves res null, and null is returned.
					default:
						break;
			}
			return res;
		}
		/// <summary>
		/// Selects the rule that apply runs: 3 is the MapScale call, 2 and 1 are the Dot rewrites
		/// with different marker atoms, and 0 is the Call rewrite. getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored. The environment goes to the ClosureAtom base, which
		/// apply later reads as env.
		/// </summary>
		public SlotGoal( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{ 
			closureid = cid; 
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. The binder first checks that exactly one
		/// argument was given and binds it. Its frame is then adjoined onto the closure's env and
		/// the rule body runs, and the body's output is returned. When the binder returns the empty
		/// stream, the fallback below decides the result from exp instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable local5 = null;
			switch ( closureid)
			{
				case 3:
							local5 = BindFirstOperand(args,env, globals);
							if ( local5 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
							{
				// The binder's frame is adjoined to the closure's own environment, not to any
				// caller environment, so the rule bodies see that environment plus their argument
				// binding.
				ret = ApplyBoundOperand( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local5.getHead() ) , globals);
							}
							break;
				case 2:
							local5 = BindSecondOperand(args,env, globals);
							if ( local5 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
							{
				ret = EvaluateSecondForm( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local5.getHead() ) , globals);
							}
							break;
				case 1:
							local5 = BindAlternativeOperand(args,env, globals);
							if ( local5 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
							{
				ret = EvaluateAlternativeForm( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local5.getHead() ) , globals);
							}
							break;
				case 0:
							local5 = BindThirdOperand(args,env, globals);
							if ( local5 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
							{
				ret = EvaluateThirdForm( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)local5.getHead() ) , globals);
							}
							break;
				default:
							break;
			}

			// Only a failed arity match reaches here. If exp is SymbolCatalog.CallXOperator the
			// result is the empty stream; any other SymbolAtom is returned as the result; anything
			// else throws OutOfTheLanguageException carrying exp.
			if ( local5 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			if ( exp == SymbolCatalog.CallXOperator )
				ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				ret = exp;
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			return ret;
		}
		/// <summary>
		/// Copies keep closureid and take the new environment. Null is passed for globals, which
		/// the constructor does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{  
			return new SlotGoal( closureid, env, null);
		}
	}
}
