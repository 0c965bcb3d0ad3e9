/*
 * Runs the bodies of four compiled closures that share one class and are told apart by closureid.
 * In apply, each closure checks its argument count, binds its parameters into a fresh frame,
 * adjoins that frame to the captured environment and runs its body. The bodies rely on small
 * matchers that test an expression's shape against a functor and fixed keywords, returning a frame
 * on success or KStream.theEmptyStream on failure; segment matchers walk a list and try each split
 * point in turn. When more splits may match, the rest of the search is deferred through a
 * GenericPromise or GenericInternalFunction that calls back into call with a numeric label and a
 * saved state array. The labels and state layouts in call must therefore stay in step with the
 * sites that create them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Marked serializable. An instance's own state is the closureid field plus whatever
	/// ClosureAtom keeps from the env passed to its constructor.
	/// </summary>
	[System.Serializable()]
	public class PatternRuleClosure : ClosureAtom
	{
		/// <summary>
		/// Arity check for closure 3. It succeeds only when exp is a non-empty list with nothing
		/// after its first item: (a) passes, but () and (a b) fail. No parameter is bound, so the
		/// frame returned on success is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// The empty frame is itself the success value; apply takes its head and adjoins it,
			// which adds no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return frame;
			}
			// theEmptyStream is the failure signal, and apply compares against it by reference.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 3. It ignores its environment and returns the constant Keywords.m52098,
		/// so the single argument accepted by MatchSingleArgument has no effect on the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefaultFlow(Environment env, Globals globals)
		{
			return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m52098;
		}
		/// <summary>
		/// Arity check and binder for closure 2. With exactly two arguments, it binds the first to
		/// SymbolCatalog.m50988 and the second to SymbolCatalog.z150097 in a new frame.
		/// MatchRuleHead later reads m50988 and RunRuleMatch reads z150097, so the body depends on
		/// both bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length is checked before car and cdr are read, so neither car access below runs
			// off the list. Any other count, including zero, falls through to the empty stream.
			if(exp.Length() == 2)
			{
				// The result of addBinding is kept in frame; the code relies on the returned
				// frame, not on the receiver, carrying the new binding.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50988, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150097, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry body for closure 2; it forwards unchanged to RunRuleMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleOnce(Environment env, Globals globals)
		{
			return this.RunRuleMatch(env:  env, globals:  globals);
		}
		/// <summary>
		/// Checks that the second argument has the form (z149715 z154669), using MatchFunctorHead.
		/// On a match it adjoins the resulting frame, which carries no bindings, and runs
		/// ExecuteRuleBody. Otherwise it returns Compound.nil rather than the empty stream, so a
		/// wrong shape here makes the closure's result an empty list instead of triggering apply's
		/// fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleMatch(Environment env, Globals globals)
		{
			// getHead takes the first value of the bound argument, and the matching below sees
			// only that value.
			Sexp source = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150097).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			matched = this.MatchFunctorHead(exp:  source, cframe:  frame, env:  env, globals:  globals);
			// This compares by reference against the shared empty-stream instance, so any other
			// object, including a frame with no bindings, counts as success.
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The code relies on the head of a matcher result being a Frame. Only this first
				// frame is adjoined, so later alternatives are not explored here.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				return this.ExecuteRuleBody(env:  env, globals:  globals);
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Does the main work of closure 2 once the shape check has passed. It first defines m54720
		/// in the current environment as the result of MatchRuleHead, which reads the first
		/// argument. It forces all solutions of that value so the stream is evaluated before it is
		/// tested and reused below. It then applies the closure bound to z150187 to the one-item
		/// list (m54720).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54720, this.MatchRuleHead(env:  env, globals:  globals))).forceAllSolutions();
			// hasHead holds the logical negation of the z150187 test: any head other than
			// Globals.FALSE gives FALSE, and FALSE gives TRUE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasHead;
			if((System.Object)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54720).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (System.Object)Globals.FALSE)
			{
				hasHead = Globals.FALSE;
			}
			else
			{
				hasHead = Globals.TRUE;
			}
			// When the test returned a non-false value, the method stops and returns Globals.TRUE
			// without doing any of the lookups below.
			if((System.Object)hasHead.getHead() == (System.Object)Globals.FALSE)
			{
				return Globals.TRUE;
			}
			// Reached only when the z150187 test returned FALSE. MUtils.the_sexecuting builds the
			// executor from m54736 and the value bound to z149785, and the executor is applied
			// last, once both argument values and their combination exist.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54736, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149785));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleHead = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54720);
			// combiner and firstLookup are fetched before the argument lists exist. Both lookups
			// use the same symbol z149749, and each is applied to its own one-item argument list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combiner = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49966);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstLookup = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149749);
			Compound firstArgs;
			// The argument list (m53960) is built on the first call and kept in the static field
			// Keywords.z154387. Later calls reuse that same Compound instance, so it is shared by
			// every call and the callee must not change it.
			if((System.Object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154387 != null)
			{
				firstArgs = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154387;
			}
			else
			{
				firstArgs = new Compound((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m53960, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154387 = firstArgs;
			}
			// The second apply argument is null here, as in the other calls. In
			// PatternRuleClosure.apply that parameter is read only when binding fails, and a null
			// there ends in OutOfTheLanguageException.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstValue = firstLookup.apply(firstArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondLookup = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149749);
			Compound secondArgs;
			// This is the same lazy caching as above, here for the list (z153963) held in
			// Keywords.m54388.
			if((System.Object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54388 != null)
			{
				secondArgs = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54388;
			}
			else
			{
				secondArgs = new Compound((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z153963, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54388 = secondArgs;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondValue = secondLookup.apply(secondArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// Builds the two-item list (firstValue secondValue) with nested crossCons onto
			// Compound.nil and applies the m49966 closure to it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combined = combiner.apply(firstValue.crossCons(secondValue.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// The final result is the executor applied to (ruleHead combined), where ruleHead is
			// the value defined as m54720 at the start of this method.
			return executor.apply(ruleHead.crossCons(combined.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Computes the value stored as m54720. It reads the first argument of closure 2 (bound to
		/// m50988). If that is a string whose characters end with the four keywords checked by
		/// MatchFourPartForm, it applies the ApplyOperator closure to arguments built from the
		/// segment bound to m49754, which holds the characters before those four. A non-string, or
		/// a string with any other ending, gives Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Environment env, Globals globals)
		{
			Sexp source = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50988).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchRuleSource returns either the empty stream or a frame that binds m49754. For
			// strings shorter than four characters no split can succeed.
			matched = this.MatchRuleSource(exp:  source, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first solution's frame, which binds m49754 to the matched prefix segment, is
				// adjoined so the lookup below can see it.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				// Here crossAppend is used where the other calls use crossCons, joining the
				// segment onto Compound.nil instead of placing it as a single list item.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.ApplyOperator).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Accepts only a StringAtom, which toCharList turns into a list of characters. Every other
		/// expression fails with the empty stream, including null, since the is test is false for
		/// null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSource(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return this.MatchSegmentList(exp:  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(System.Object)exp).toCharList(), cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the prefix search with the segment start and the current position both at the
		/// head of the list, so the first attempt uses an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentLoop(exp:  exp, iseg:  exp, cframe:  cframe, env:  env, globals:  globals);
		}
		/// <summary>
		/// Tries every split point of the list from left to right. The part from iseg up to exp is
		/// the prefix bound to m49754, and the suffix starting at exp is tested with
		/// MatchFourPartForm. For six characters c1 to c6, the suffixes of length 6 and 5 fail on
		/// length; at the third position c3 to c6 are compared with the four keywords, and on
		/// success m49754 covers c1 and c2. Because the suffix must have exactly four items, at
		/// most one position can succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// The frame as received, without the segment binding, is saved for the deferred
			// continuation, which adds a fresh segment of its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			// SegmentAtom(iseg, exp) marks the prefix by its start and end cells. It starts empty
			// because both refer to the same cell, and setEnd below widens it in place rather than
			// rebuilding it at each step.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			// The loop ends either by returning the first match or by reaching Compound.nil.
			while((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.MatchFourPartForm(exp:  exp, cframe:  cframe, env:  env, globals:  globals);
				if((System.Object)result != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On a match, the first solution is returned together with a GenericPromise
					// for the rest of the search. When forced, the promise reaches call with label
					// 2, which resumes MatchSegmentLoop one cell further with the saved initial
					// frame. interleave merges that later stream with this result.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new System.Object[] {exp, iseg, initialFrame, env, globals}));
				}
				// Advancing exp and moving the segment's end to it lengthens the prefix by one
				// item before the next attempt.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop exp is Compound.nil, so this last attempt tests an empty suffix,
			// which fails the length check. It completes the search for the split where the prefix
			// is the whole list.
			return this.MatchFourPartForm(exp:  exp, cframe:  cframe, env:  env, globals:  globals);
		}
		/// <summary>
		/// Succeeds only when exp has exactly four items equal, by equalp and in order, to
		/// Keywords.m54724, z151709, z151679 and z153429. The first mismatch returns the empty
		/// stream. On success the incoming frame is returned unchanged, so the caller sees only the
		/// segment binding its caller already added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourPartForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// Checking the length first guarantees that each cdr below is non-nil before its car
			// is read.
			if(exp.Length() == 4)
			{
				if(exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54724) != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if(exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z151709) != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if(exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z151679) != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if(exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z153429) != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// The frame comes back unchanged; this matcher binds nothing.
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an expression that wfeFunctorCheckExpression recognises with the functor
		/// SymbolCatalog.z149715, and passes the items after the functor to MatchSingleSymbolForm.
		/// The helper's result replaces exp, and a null result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchSingleSymbolForm(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining item, equal by equalp to Keywords.z154669, and returns
		/// the frame unchanged because nothing is bound. MatchGuardEighth makes the same check with
		/// the same keyword in SelectExpansionRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSymbolForm(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154669))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder for closure 1. With exactly two arguments, it binds the first to z151677 and the
		/// second to m51942; any other count gives the empty stream, so apply takes its fallback.
		/// BindFirstPair, used by closure 0, makes the same bindings with the same symbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternPair(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. It defines m54366 as the result of applying z154665 to (z151677
		/// m51942), the two parameters, and forces all of its solutions. It then applies z150187 to
		/// (m54366). A non-false answer makes the closure return Globals.FALSE; only a FALSE answer
		/// lets ApplyPatternMatch run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndTestFormula(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54366, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154665).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasFormula;
			// The test result is inverted into hasFormula, the same pattern as in ExecuteRuleBody.
			if((System.Object)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54366).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (System.Object)Globals.FALSE)
			{
				hasFormula = Globals.FALSE;
			}
			else
			{
				hasFormula = Globals.TRUE;
			}
			// The early result here is Globals.FALSE, whereas ExecuteRuleBody returns Globals.TRUE
			// in the same situation.
			if((System.Object)hasFormula.getHead() == (System.Object)Globals.FALSE)
			{
				return Globals.FALSE;
			}
			
			return this.ApplyPatternMatch(env:  env, globals:  globals);
		}
		/// <summary>
		/// Applies m50148 to (m54366 z154691) and checks whether the head of the result has the
		/// shape that MatchPatternExpression expects. The answer is either Globals.TRUE or
		/// Globals.FALSE. The frames produced by matching are never adjoined, so the values they
		/// bind are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternMatch(Environment env, Globals globals)
		{
			Sexp formula = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54366).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154691).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			matched = this.MatchPatternExpression(exp:  formula, cframe:  frame, env:  env, globals:  globals);
			// The result is compared with the empty stream but not traversed, so deferred
			// alternatives are not requested here.
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			
			return Globals.FALSE;
		}
		/// <summary>
		/// Recognises an expression with the functor m50148 and hands its arguments to
		/// MatchBodyArguments. The expression passed in is the value computed in ApplyPatternMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null)
			{
				return this.MatchBodyArguments(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects exactly two arguments after the functor: the first is bound to m54520, and the
		/// second must be a SegmentAtom. An empty list fails at once. One item, or more than two,
		/// fails after the first binding, and that partial frame is dropped in favour of the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// m54520 must be bound before the segment search, because MatchBindingPair reads
				// it from the frame to compare candidates.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54520, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchSegmentArgument(exp:  exp.car, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted, and its segmentValue() list is searched item by item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchSegmentValue(exp:  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(System.Object)exp).segmentValue(), cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the search with an empty prefix, just as MatchSegmentList does for the string
		/// case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentRest(exp:  exp, iseg:  exp, cframe:  cframe, env:  env, globals:  globals);
		}
		/// <summary>
		/// Searches the segment's list from left to right for an item that MatchSegmentChain
		/// accepts, and the items skipped so far form the prefix bound to m49754. Unlike
		/// MatchSegmentLoop, several positions can succeed here, so the deferred continuation can
		/// yield further matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each attempt sees cframe with m49754 bound to the current prefix and m54520
				// bound earlier by MatchBodyArguments.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.MatchSegmentChain(exp:  exp, cframe:  cframe, env:  env, globals:  globals);
				if((System.Object)result != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise, labelled 1, resumes MatchSegmentRest at the next cell with the
					// saved frame and the original start, so a later match gets a fresh prefix
					// segment.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new System.Object[] {exp, iseg, initialFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At the end of the list MatchSegmentChain receives Compound.nil and returns the empty
			// stream, so reaching this line means no item matched.
			return this.MatchSegmentChain(exp:  exp, cframe:  cframe, env:  env, globals:  globals);
		}
		/// <summary>
		/// Tests the current item with MatchLeadingExpression and, through flatmap, adds the
		/// remainder of the list to each frame that test yields. For items (p q r) where q matches,
		/// m49754 holds p, and the callback binds z149775 to a segment covering r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentChain(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable leading = this.MatchLeadingExpression(exp:  exp.car, cframe:  cframe, env:  env, globals:  globals);
				// The state layout must match case 0 of call: [0] holds the cells after the
				// current item, [1] the environment and [2] globals.
				var state = new System.Object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// GenericInternalFunction with label 0 routes each leading frame back through
				// call, which passes that frame as arg to BindSegmentArguments.
				return leading.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, state));
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback target for label 0; it forwards with the remainder as both exp and iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentRemainder(exp:  exp, iseg:  exp, cframe:  cframe, env:  env, globals:  globals);
		}
		/// <summary>
		/// Binds z149775 to a SegmentAtom running from exp to the end of the list, so everything
		/// after the matched item is captured as one segment; an empty remainder gives an empty
		/// segment. The extended frame is the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			var segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149775, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
		}
		/// <summary>
		/// Recognises an item with the functor m50148 and checks its two arguments with
		/// MatchBindingPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) != null)
			{
				return this.MatchBindingPair(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two arguments. The first must equal, by equalp, the first value of m54520
		/// in cframe, so the inner item must carry the same first argument as the outer pattern;
		/// the second is then bound to m54694. Precondition: cframe already binds m54520, which
		/// holds when this is reached through MatchBodyArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				if(cframe.getBinding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54520).firstValue().equalp(exp.car) != true)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54694, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder for closure 0, identical in shape and symbols to BindPatternPair. It binds two
		/// arguments to z151677 and m51942, or returns the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPair(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 0; it forwards to SelectExpansionRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstRule(Environment env, Globals globals)
		{
			return this.SelectExpansionRule(env:  env, globals:  globals);
		}
		/// <summary>
		/// Picks a Keywords constant from the shape of the second parameter. The value bound to
		/// m51942 is tested against five guards, each requiring the form (z149715 k) for one
		/// keyword k. The first guard that matches decides which constant is passed, together with
		/// the first parameter z151677, to the closure bound to m54672; if no guard matches, the
		/// result is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectExpansionRule(Environment env, Globals globals)
		{
			// The guards inspect only the first value of the bound stream.
			Sexp ruleBody = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The guards run in a fixed order: Seventh, Fifth, Third, First, then One. Every guard
			// receives the same empty frame and returns it unchanged on success, so adjoining adds
			// no bindings.
			matched = this.MatchGuardSeventh(exp:  ruleBody, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				// Builds (z151677 Keywords.m53682) and applies m54672 to it; the branches below
				// differ only in the guard and the Keywords constant.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54672).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m53682).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			matched = this.MatchGuardFifth(exp:  ruleBody, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54672).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m53688).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			matched = this.MatchGuardThird(exp:  ruleBody, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54672).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z149941).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			matched = this.MatchGuardFirst(exp:  ruleBody, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54672).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z153829).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			matched = this.MatchGuardOne(exp:  ruleBody, cframe:  frame, env:  env, globals:  globals);
			if((System.Object)matched != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)matched.getHead());
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54672).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons(((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z153765).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			
			// When no guard matches, Compound.nil is returned rather than the empty stream, so
			// apply does not take its fallback in this case.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Tried last: the form (z149715 m54682), which selects Keywords.z153765.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardOne(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchGuardSymbol(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a one-item list whose item equals Keywords.m54682.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSymbol(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54682))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form (z149715 z154679), which selects Keywords.z153829.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFirst(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchGuardSecond(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSecond(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154679))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form (z149715 m54676), which selects Keywords.z149941.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardThird(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchGuardFourth(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFourth(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.m54676))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The form (z149715 z154673), which selects Keywords.m53688.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFifth(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchGuardSixth(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSixth(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154673))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tried first: the form (z149715 z154669), the same shape MatchFunctorHead accepts in
		/// closure 2. It selects Keywords.m53682.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSeventh(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if((System.Object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149715)) != null)
			{
				return this.MatchGuardEighth(exp:  ((Compound)(System.Object)exp).cdr, cframe:  cframe, env:  env, globals:  globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardEighth(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if(((System.Object)exp != (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp((Sexp)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.Keywords.z154669))
			{
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback entry for the deferred work this class creates. Label 2 comes from the promise
		/// in MatchSegmentLoop, label 1 from the promise in MatchSegmentRest, and label 0 from the
		/// flatmap function in MatchSegmentChain. Each case unpacks state in the order its creating
		/// site packed it, and an unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case 2:
					// Resumes one cell past the position that matched, state[0].cdr, with the
					// original start and the frame saved before the segment binding.
					result = this.MatchSegmentLoop(exp:  ((Compound)state[0]).cdr, iseg:  (Compound)state[1], cframe:  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], env:  (Environment)state[3], globals:  (Globals)state[4]);
					break;
				case 1:
					// The same resumption as label 2, but for the search over a segment's items.
					result = this.MatchSegmentRest(exp:  ((Compound)state[0]).cdr, iseg:  (Compound)state[1], cframe:  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], env:  (Environment)state[3], globals:  (Globals)state[4]);
					break;
				case 0:
					// Here arg is a frame produced by MatchLeadingExpression and is cast to Frame;
					// state[0] is the remainder after the matched item.
					result = this.BindSegmentArguments(exp:  (Compound)state[0], cframe:  (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg, env:  (Environment)state[1], globals:  (Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which body apply runs; values 0 to 3 are handled, and getcopy carries the value
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env goes to the ClosureAtom base; globals is not kept, and each call to apply
		/// receives its own.
		/// </summary>
		public PatternRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the closure selected by closureid. Each case binds the arguments into a fresh frame
		/// with its binder. When that does not give the empty stream, it runs the body in this.env
		/// extended with the bound frame. A binder returns the empty stream on a wrong argument
		/// count, and exp then decides the result below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch(this.closureid)
			{
				case 3:
					// Closure 3 accepts one argument and returns a constant.
					bindings = this.MatchSingleArgument(args, env:  this.env, globals:  globals);
					if((System.Object)bindings != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ReturnDefaultFlow(env:  this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)bindings.getHead()), globals:  globals);
					}
					break;
				case 2:
					// Closure 2 takes two arguments and runs the string and rule match.
					bindings = this.BindTwoArguments(args, env:  this.env, globals:  globals);
					if((System.Object)bindings != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ApplyRuleOnce(env:  this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)bindings.getHead()), globals:  globals);
					}
					break;
				case 1:
					// Closure 1 tests a formula and yields TRUE or FALSE.
					bindings = this.BindPatternPair(args, env:  this.env, globals:  globals);
					if((System.Object)bindings != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.DefineAndTestFormula(env:  this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)bindings.getHead()), globals:  globals);
					}
					break;
				case 0:
					// Closure 0 chooses a Keywords constant from the shape of its second argument.
					bindings = this.BindFirstPair(args, env:  this.env, globals:  globals);
					if((System.Object)bindings != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ExpandFirstRule(env:  this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)bindings.getHead()), globals:  globals);
					}
					break;
			}
			
			// Fallback for when the binder rejected the arguments. If closureid is outside 0 to 3,
			// no binder runs and bindings stays null. This test is then false, so the method
			// returns null.
			if((System.Object)bindings == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// An EndMarker in exp turns a rejected call into the empty stream.
				if((System.Object)exp == (System.Object)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((System.Object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol in exp is returned unchanged as the result.
					result = exp;
				}
				else
				{
					// Anything else, including a null exp, raises OutOfTheLanguageException
					// carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a new closure with the same closureid bound to a different environment. Passing
		/// null for globals has no effect, because the constructor does not keep that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.PatternRuleClosure(this.closureid, env, null);
		}
	}

}
