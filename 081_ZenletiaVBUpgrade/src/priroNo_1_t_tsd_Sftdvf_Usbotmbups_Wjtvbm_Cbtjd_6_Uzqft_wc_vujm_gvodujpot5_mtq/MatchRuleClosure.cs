/*
 * Implements a family of interpreter closures that share one class and pick their behaviour from
 * closureid, numbered 0 to 9. apply first matches the argument list against a fixed shape,
 * building a fresh frame of bindings. Only when that match yields a frame does apply adjoin it to
 * the captured environment and run the body method for that id. A failed match is signalled by
 * returning KStream.theEmptyStream rather than by throwing. Lazy alternatives are chained through
 * interleave, flatmap, GenericPromise and GenericInternalFunction, which call back into call with
 * a numeric label and a state array. The bodies of ids 5 and 1 create further MatchRuleClosure
 * instances over their own environment: id 5 creates ids 9, 8, 6 and 7, and id 1 creates ids 2, 3
 * and 4.
 */
using System;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// One serializable closure type stands for ten closure bodies. The int closureid set in the
	/// constructor selects which argument pattern apply checks and which body runs. getcopy
	/// preserves that id, so a copy rebound to another environment keeps its behaviour. Every body
	/// reads and writes variables through the inherited env rather than through fields of its own,
	/// so all state a body needs must already be bound in that environment or in the frame that
	/// apply adjoins to it.
	/// </summary>
	[System.Serializable()]
	public class MatchRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument pattern for closure 5. It requires at least four list elements and binds them
		/// in order to m49676, m50440, m53584 and m54318. It then hands the rest of the list to
		/// EvaluateOperands, which accepts either nothing or one boolean. Example: (a b c d) binds
		/// all four names and passes nil on; (a b c) fails on the fourth step and returns the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings accumulate on a frame that starts empty. addBinding returns the extended
			// frame, so the result has to be assigned back to cframe or the binding is lost.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each of the four steps peels one element off the front: car is bound and exp
			// advances to cdr. Running out of elements at any step ends the whole match.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676,  exp.car));
				exp =  exp.cdr;
			}
			else
			{
				
				// A list shorter than four fails here or in one of the three identical
				// else-branches below. apply sees the shared empty stream and falls through to its
				// no-match handling.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50440,  exp.car));
				exp =  exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53584,  exp.car));
				exp =  exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54318,  exp.car));
				exp =  exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// At this point exp holds whatever follows the fourth element. For (a b c d #t) it is
			// (#t), and for (a b c d) it is nil.
			return  EvaluateOperands(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts the tail after the four required operands and always binds m53628, which records
		/// whether a fifth argument was given. Accepted tails are nil, which sets m53628 to FALSE,
		/// or a single element equal to TRUE or FALSE, which sets m53628 to TRUE and stores the
		/// element under z153627. Any other tail gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				// With no fifth element, the list (FALSE) is built by hand. Its cdr is nil, so
				// BindSingleOperand accepts it and binds m53628 to FALSE.
				return  BindSingleOperand( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				
				
				// Tests the fifth element against the two boolean literals. Each success produces
				// the incoming frame extended with z153627 bound to the element itself.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  EvaluateHeadForm(exp.car, cframe, env, globals);
				
				if (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Every boolean frame goes through label 9, which builds (TRUE . cdr of the
					// tail). BindSingleOperand accepts that only when nothing follows the fifth
					// element. Example: for (#f) the cdr is nil, so m53628 becomes TRUE; for (#f
					// e) the cdr is (e) and the frame is dropped. The interleaved second
					// alternative is (FALSE . exp) with a non-nil exp, so it yields the empty
					// stream.
					return  matchresult .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp, env, globals)).interleave( BindSingleOperand( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					
					// A fifth element that is neither boolean ends here. Because exp is non-nil,
					// (FALSE . exp) has a non-nil cdr, so this returns the empty stream and the
					// whole closure-5 match fails.
					return  BindSingleOperand( new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		
		
		
		/// <summary>
		/// Thin forwarding step between EvaluateOperands and EvaluateSequenceRest. It receives the
		/// fifth element itself, not the tail list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  EvaluateSequenceRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only for a one-element list and binds m53628 to that element. Callers pass
		/// (TRUE . x) or (FALSE . x), so x decides acceptance: nil gives one extended frame, and
		/// anything else gives the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53628,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// First produces the frames in which exp is a boolean literal. flatmap label 8 then routes
		/// each of them to BindRawValue, which adds the z153627 binding. If no literal matched,
		/// flatmap has no frames to extend.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRest (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			 
			 matchresult =  InterleaveWithPromise(exp, cframe, env, globals);
			
			return  matchresult .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp, env, globals));
		}
		
		/// <summary>
		/// Binds z153627 to the raw expression with no check. It always returns exactly one
		/// extended frame, because the boolean filter was already applied upstream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153627,  exp ));
			return cframe;
		}
		
		/// <summary>
		/// Tries the FALSE literal now and defers the TRUE test behind a GenericPromise with label
		/// 7. The promise stores exp and the frame as it was on entry. call unpacks them from
		/// state[0] and state[1], so that order must match RequireTrueMatch's parameters.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchArg168 =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			 
			 matchresult =  RequireFalseMatch(exp, cframe, env, globals);
			return  matchresult .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,  exp, matchArg168, env, globals));
		}
		
		
		/// <summary>
		/// Returns the frame unchanged when exp is equalp to TRUE, and the empty stream otherwise.
		/// It binds nothing; the frame itself is the single solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrueMatch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (!exp.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) ) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same check as RequireTrueMatch but against FALSE. It is run eagerly, ahead of the
		/// deferred TRUE test.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFalseMatch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (!exp.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Body of closure 5, run with the four operands and m53628 already bound. It defines
		/// z154281, m54282 and m53608 in that order, because the chosen branch reads z154281 and
		/// m53608. It then stores that branch's result in z151903 and returns it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCoreBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Picks the boolean option. When no fifth argument was given, m53628 is FALSE and
			// z154281 defaults to TRUE; otherwise z154281 takes the supplied literal from z153627.
			// Example: (a b c d) gives TRUE, and (a b c d #f) gives FALSE.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154281, ( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53628).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153627))).forceAllSolutions();
			// m54282 starts as nil. EvaluateConditionalExpression overwrites it with setVariable,
			// which requires that this definition already exists.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54282,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// m53608 is seeded with the result of calling z149699 with no arguments. The
			// conditional branch later replaces it in place.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// HasSolution inspects the head functor of the third operand. A FALSE answer selects
			// EvaluateConditionalExpression and TRUE selects EvaluateBranchChoice. Each define is
			// forced with forceAllSolutions, so the chosen branch runs here rather than when
			// z151903 is next read.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151903, ( HasSolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvaluateConditionalExpression(env, globals) : EvaluateBranchChoice(env, globals))).forceAllSolutions();
			// Returns the value just stored rather than the branch result directly, so the caller
			// sees what the environment holds under z151903.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151903);
		}
		
		/// <summary>
		/// Answers TRUE or FALSE by testing whether the head of m53584, the third operand, passes
		/// EvaluateWithPromise. The frames that match builds are discarded; only the comparison
		/// with the empty stream matters.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg167 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53584).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 // Matching starts from an empty frame because the result is only tested for emptiness
			 // and never adjoined.
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  EvaluateWithPromise(matchArg167, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Chains three functor tests over one expression: m51868 is tried directly, while the
		/// other two arrive through promise label 6. call then tries z151915 and defers z151929
		/// behind promise label 5. The frame is captured in matchArg171 and stored in the promise
		/// so that the deferred tests start from the same frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromise (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchArg171 =  cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			 
			 matchresult =  MatchFunctorHead(exp, cframe, env, globals);
			return  matchresult .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6,  exp, matchArg171, env, globals));
		}
		
		
		/// <summary>
		/// Target of call label 5; it runs the last of the three functor tests.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentMatch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  MatchNonEmptyFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Target of call label 6; it runs the second functor test before that label adds the
		/// deferred third.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegmentMatch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  MatchFunctorOrEmpty(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds when WfeHelper.wfeFunctorCheckExpression returns non-null for functor z151929.
		/// The returned expression is then treated as a Compound, and its cdr, the argument list
		/// after the functor, is bound as a segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonEmptyFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checker's result, so the cast below operates on the checked
			// form and not on the original argument.
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151929)) ) 
			{
				return  BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Passes the same list as both exp and iseg, so the bound segment covers the whole
		/// argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindSegmentTailWithSource(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds m49754 to a SegmentAtom made of the argument list and nil. It returns that frame
		/// directly as the single solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailWithSource (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}
		
		/// <summary>
		/// Same shape as MatchNonEmptyFunctor but tests functor z151915. On success the argument
		/// list after the functor is bound under m49754.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOrEmpty (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151915)) ) 
			{
				return  EvaluateFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Passes the same list as both exp and iseg to BindFunctorSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds m49754 to a SegmentAtom of the argument list; it has the same body as
		/// BindSegmentTailWithSource.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}
		
		/// <summary>
		/// First of the three functor tests in EvaluateWithPromise, using functor m51868. A null
		/// result from the checker fails immediately.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51868)) ) 
			{
				return  BindSegmentFromArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Passes the same list as both exp and iseg to BindSegmentFromArgsSource.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindSegmentFromArgsSource(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds m49754 to a SegmentAtom of the arguments. All three functor tests bind this same
		/// name, so whichever succeeds leaves an identically shaped frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromArgsSource (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}
		
		/// <summary>
		/// Branch of closure 5 taken when HasSolution is TRUE. It derives z154049 from the third
		/// operand, and then either expands it through ExpandSequenceLoop or evaluates the fourth
		/// operand m54318 through a new closure 9. The z154049 definition must come first because
		/// both the condition and ExpandSequenceLoop read it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchChoice (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z154049 is created with defineVariable from z154047 applied to the third operand and
			// m54064. The next line can then update it with setVariable.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154047).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53584).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54064).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// z154049 is replaced by m54184 applied to its current value, so later steps see the
			// transformed form.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54184).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Calls z150187 on z154049, and label 4 reduces its result. If that result is FALSE,
			// label 4 also consults m50516 through label 3. The head is FALSE only when both say
			// FALSE, and only then does ExpandSequenceLoop run. Example: z150187 gives FALSE and
			// m50516 gives TRUE, so the head is TRUE and the else branch runs.
			if ( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Both tests gave FALSE, so z154049 is extended with the boolean option and
				// processed item by item.
				return  ExpandSequenceLoop(env, globals);
			}
			else {
				
				
				
				// A fresh closure 9 over the current environment receives the fourth operand as a
				// one-element list. It matches through BindFirstOperand and runs ApplyCaseTail.
				return new MatchRuleClosure(9, env, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54318).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// Continuation for label 4. It refuses a symbolic condition by throwing
		/// UnknownErrorException. For FALSE it asks m50516 about z154049, and label 3 reduces that
		/// answer. Any other constant passes through unchanged, so a non-FALSE first answer
		/// short-circuits the second test.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSymbolicCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP()) ) 
			{
				// A symbolic result cannot be ordered against FALSE, so evaluation stops with an
				// exception instead of choosing a branch.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) 
			{
				
				
				// Second opinion on z154049: m50516's result is flattened through label 3, which
				// repeats the symbolic check before passing FALSE or the value on.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50516).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, env, globals));
			}
			else {
				
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation for label 3. It throws on symbolic input and otherwise returns the
		/// argument; FALSE is returned as the FALSE constant itself.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP()) ) 
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) 
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else {
				
				return arg;
			}
		}
		
		/// <summary>
		/// Argument pattern for closure 9. It accepts exactly one argument and binds it to m51906.
		/// Example: (x) gives a frame with m51906 bound to x, while () or (x y) give the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51906,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 9. z154315 is applied to a list built from Keywords.m54082, and the
		/// value that returns is applied in turn to (m51906). The call is curried in two stages, so
		/// the first application must itself yield something applicable.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseTail (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154315).apply( Keywords.m54082.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51906).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Used when both condition tests are FALSE. It first folds the boolean option into
		/// z154049, then passes a closure 8, together with z154049, to z149681. The result is
		/// spliced into an argument list for m49932.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceLoop (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Updates z154049 in place with m54242 applied to the current z154049 and z154281, the
			// option that closure 5 settled earlier.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54242).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154281).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Closure 8 is built over the current environment, so its body can still read closure
			// 5's operands m49676 and m50440. crossAppend with nil turns z149681's result into the
			// argument list handed to m49932.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49932).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149681).apply(new MatchRuleClosure(8, env, globals).crossCons( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154049).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Argument pattern for closure 8. It accepts exactly one argument and binds it to z154323.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154323,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 8. It combines the outer operands m49676 and m50440 through m49768,
		/// passes that with z154323 to m51996, wraps the result with m54322, and finally hands it
		/// to m49928. The lookups of m49676 and m50440 succeed only because the closure was created
		/// inside closure 5's environment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairCombination (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54322).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51996).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49768).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50440).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154323).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Branch of closure 5 taken when HasSolution is FALSE. It computes m54284 from the third
		/// operand and the boolean option. It rebuilds m53608 through closure 6 and sets m54282
		/// through one of three paths. Finally it returns either m54282 alone or m54282 combined
		/// with m53608 through m49932.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalExpression (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m54284 is defined from m53610 applied to the third operand and z154281. The steps
			// below read parts of it with MUtils.the_sexecuting.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53610).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53584).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154281).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// m53608 is reset to z149681 applied to a new closure 6 and the m53608 part of m54284.
			// That replaces the seed value defined in DefineCoreBindings.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149681).apply(new MatchRuleClosure(6,  env, globals).crossCons( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// If z150187 of m54284's m53604 part is non-FALSE, a closure 7 evaluates the fourth
			// operand. Otherwise m54284's z153607 part selects between them: FALSE gives
			// EvaluateNestedAssertions and anything else gives EvaluateCompoundIf. m54282 receives
			// whichever result.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54282, ( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150187).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53604, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153607, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvaluateNestedAssertions(env, globals) : EvaluateCompoundIf(env, globals) ) : new MatchRuleClosure(7, env, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54318).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) )).forceAllSolutions();
			// When m50516 reports FALSE for m53608, m54282 is consed onto m53608 and passed to
			// m49932. Otherwise m54282 is returned on its own.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50516).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49932).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54282).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54282);
		}
		
		/// <summary>
		/// Argument pattern for closure 7. Like closure 9 it takes exactly one argument into
		/// m51906, so both ids accept the same input shapes.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperandOnly (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51906,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 7. It performs the same two-stage application of z154315 as
		/// ApplyCaseTail, so closures 7 and 9 produce the same result for the same argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCaseSequence (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154315).apply( Keywords.m54082.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51906).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Runs for the non-FALSE z153607 case. It makes one call to z154301 with a list of parts,
		/// and a second call whose parts differ when CheckNonEmptyBinding is FALSE; both are forced
		/// for their effect. It then returns z154311 applied to a list that covers the three keys
		/// m53682, m53688 and z154313.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundIf (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The call's arguments are gathered in locals first. Positions in the crossCons chain
			// below follow these in order: the callee, a string atom, a derived value from the
			// first operand, an m50148 pair and a keyword list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg163 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154301);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom matchArg164 =  Keywords.m54302;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg165 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154001).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg166 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply( Keywords.z154303.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153537).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg167 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699);
			// Keywords.m54304 is shared through a static field and may still be null on first use.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound matchArg168 =  Keywords.m54304;
			
			// Builds the list (m53682 m53688) once and stores it in Keywords.m54304. Later calls,
			// including the second block in this method, reuse the same instance instead of
			// building a new one.
			if ( matchArg168 == null )
			{
				matchArg168 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53682,  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53688,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Keywords.m54304 = matchArg168;
			}
			// Applies z154301 to the collected parts plus a nested list built from z153655,
			// z154105 and several m54284 parts. The result is forced for its effect and then
			// discarded.
			matchArg163.apply(matchArg164.crossCons(matchArg165.crossCons(matchArg166.crossCons(matchArg167.apply(matchArg168, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153655).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Keywords.z154105.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153657).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154299).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.m54082.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150441).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53604, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).forceAllSolutions();
			// The inner ternary inverts CheckNonEmptyBinding: TRUE becomes FALSE and FALSE becomes
			// TRUE. The outer test therefore enters the block only when CheckNonEmptyBinding is
			// FALSE, that is, when the first operand's head does not have functor z150509.
			if ( ( CheckNonEmptyBinding(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg169 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154301);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom matchArg170 =  Keywords.m54302;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg171 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154001).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg172 = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply( Keywords.z154303.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153537).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg173 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound matchArg174 =  Keywords.m54304;
				
				if ( matchArg174 == null )
				{
					matchArg174 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53682,  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53688,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					Keywords.m54304 = matchArg174;
				}
				// Second call to z154301. It differs from the first by passing z154305 in place of
				// z153655, followed by a z149699 list made from the value derived from the first
				// operand.
				matchArg169.apply(matchArg170.crossCons(matchArg171.crossCons(matchArg172.crossCons(matchArg173.apply(matchArg174, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154305).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).forceAllSolutions();
			}
			else 
			{
				 // No second call is made on this path; forcing the TRUE constant keeps both
				 // branches structurally alike and has no further effect here.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg172 =  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				matchArg172.forceAllSolutions();
			}
			
			// Builds the final result. For each of the three keys, an m50148 pair is built whose
			// value combines z153927, m49916 and m49928 over parts of m54284. The three pairs are
			// wrapped with z149699 and passed to z154311 after m54312, m54302 and the derived
			// first-operand value.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154311).apply( Keywords.m54312.crossCons(Keywords.m54302.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154001).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(Keywords.m53682.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149933).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(Keywords.m53682.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49916).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(Keywords.m53688.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149933).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(Keywords.m53688.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49916).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(Keywords.z154313.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149933).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(Keywords.m53682.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49916).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when the head of m49676, the first operand, has functor z150509, and FALSE
		/// otherwise. The segment frame built during the match is discarded.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNonEmptyBinding (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg167 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  MatchGuardOperand(matchArg167, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Functor test for z150509. On success it binds the argument list after the functor as a
		/// segment under m49754.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150509)) ) 
			{
				return  BindGuardCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes the same list as both exp and iseg to BindGuardSegment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardCdr (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  BindGuardSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m49754 to a SegmentAtom of the argument list and returns that frame as the only
		/// solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49754,  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
		}
		
		/// <summary>
		/// Alternative to EvaluateCompoundIf for a FALSE z153607 part. It calls m51448 with a
		/// nested description of the first operand and the m53604 and z153605 parts. It then
		/// applies m54284's z154175 part to a z150441 combination, and returns a z149933 value
		/// built from the m53604, z153605 and m53606 parts.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedAssertions (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Side-effect call forced before anything else, so whatever m51448 records is in
			 // place before the next step runs.
			 env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51448).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153655).crossCons(Keywords.z154105.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153657).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154299).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.m54082.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150441).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53604, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).forceAllSolutions();
			
			 // MUtils.the_sexecuting fetches the z154175 part of m54176, and that part is then
			 // applied to two arguments. The first comes from z150441, applied to z154177 of the
			 // first operand and a list led by Keywords.z151017. The second is the m53604 part of
			 // m54284.
			 Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154175, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54176)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z150441).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154177).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.z151017.crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154001).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51018, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151019)).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53604, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The returned value has the same layout as each entry in EvaluateCompoundIf's final
			// list, except that the key passed to z153927 is the m53604 part of m54284 rather than
			// a fixed keyword.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149933).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153927).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53604, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49916).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z153605, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49928).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54284)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Argument pattern for closure 6. It accepts exactly one argument and binds it to m54288.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaseOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54288,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 6. It derives m54214 and z154291 from the one argument, then passes
		/// z154277 five values: the outer operands m49676 and m50440, m54214, an m51996
		/// combination, and z154291. ResolveBindingHead must run before the m51996 call reads
		/// m54214.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingList (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m54214 comes from ResolveBindingHead, which calls z149749 on the first element of an
			// m50148 pair or on a fixed fallback list.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54214, ResolveBindingHead(env, globals)).forceAllSolutions();
			// z154291 holds the second element of an m50148 pair, or TRUE when the argument is not
			// such a pair.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154291, ExtendEnvironmentWithBinding(env, globals)).forceAllSolutions();
			// m49676 and m50440 resolve because closure 6 was created in closure 5's conditional
			// branch over that environment.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154277).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50440).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54214).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51996).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49768).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49676).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50440).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54214).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154291).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Reads m54288 and, when its head is an m50148 form with exactly two arguments, returns
		/// the second argument. Any other shape returns TRUE. Example: (m50148 x y) gives y, while
		/// (m50148 x y z) gives TRUE.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendEnvironmentWithBinding (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg169 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54288).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  MatchBindingHead(matchArg169, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				
				// The matched frame is adjoined to a local copy of env. Only that reference sees
				// z151677 and m51942, and the caller's environment is not changed by this step.
				env =  env.adjoin( matchresult .getHead());
				
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942);
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				// TRUE serves as the default when the value is not a two-argument m50148 form.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		
		/// <summary>
		/// Functor test for m50148, with a required argument count of two applied by
		/// BindPairOperands.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) ) 
			{
				return  BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements: the first is bound to z151677 and the second to m51942.
		/// Lists of any other length, including nil, give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677,  exp.car));
				exp =  exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942,  exp.car));
				exp =  exp.cdr;
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same match as ExtendEnvironmentWithBinding, but it returns z149749 applied to the first
		/// pair element. When there is no match, z149749 is applied to the fixed list (m54220)
		/// instead.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindingHead (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg169 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54288).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  MatchBindingTail(matchArg169, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				
				env =  env.adjoin( matchresult .getHead());
				
				// Uses the first element, z151677, where ExtendEnvironmentWithBinding uses the
				// second.
				return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149749).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				// On the no-match path the empty starting frame is adjoined, so the environment
				// gains no bindings from the failed match.
				env =  env.adjoin( matchresult .getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchArg170 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149749);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound matchArg171 =  Keywords.z154221;
				
				// Builds the one-element list (m54220) on first use and caches it in
				// Keywords.z154221, so all later fallback calls pass the same instance.
				if ( matchArg171 == null )
				{
					matchArg171 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m54220,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Keywords.z154221 = matchArg171;
				}
				return matchArg170.apply(matchArg171, null, globals);
			}
		}
		
		/// <summary>
		/// Functor test for m50148, equivalent to MatchBindingHead but followed by
		/// BindLengthTwoPair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) ) 
			{
				return  BindLengthTwoPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Identical rule to BindPairOperands: exactly two elements, bound to z151677 and m51942.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLengthTwoPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151677,  exp.car));
				exp =  exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m51942,  exp.car));
				exp =  exp.cdr;
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument pattern for closure 1. The first argument is bound to m54246 and must pass the
		/// z151283 test. Label 1 then requires exactly one more argument and binds it to m54222. An
		/// empty list fails at once.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) 
			{
				// Each frame that survives the filter carries exp.cdr into label 1. Example: (v w)
				// keeps the frame when z151283 accepts v and binds m54222 to w, while (v) or (v w
				// x) give no frame.
				return  FilterMatchResult(BindMatchValue( exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  exp.cdr, env, globals));
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Second step of closure 1's pattern: the remaining list must hold exactly one element,
		/// which becomes m54222.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54222,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Keeps the frames for which z151283 accepts the value bound in m54246. The result is
		/// empty when the query returns the empty stream. A single-valued query keeps the frames
		/// unless the value is FALSE. A multi-valued query is flattened through label 0, which
		/// keeps the frames once for each non-FALSE answer.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult1 =  null;
			// The frame must be adjoined before querying, because QueryVariableMatch looks up
			// m54246, which exists only in that frame.
			matchresult1 =  QueryVariableMatch(env.adjoin( matchresult ), globals);
			if ( (matchresult1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
			{
				matchresult1 =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else {
				
				// A singleton answer is checked directly instead of through flatmap. It is
				// compared with the FALSE constant by reference.
				if ( matchresult1.isSingletonStream() )
				{
					if ( (matchresult1 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) 
					{
						matchresult1 =  matchresult ;
					}
					else {
						
						matchresult1 =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else {
					
					// Label 0 receives each answer as arg and returns the saved frame stream from
					// state[0] when arg is not FALSE, or the empty stream when it is.
					matchresult1 =  matchresult1 .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
				}
			}
			return matchresult1;
		}
		
		/// <summary>
		/// Calls z151283 with the value of m54246 and returns its raw answer stream for
		/// FilterMatchResult to interpret.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable QueryVariableMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z151283).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54246).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds m54246 to the first argument with no check; filtering happens afterwards in
		/// FilterMatchResult.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54246,  exp ));
			return cframe;
		}
		
		/// <summary>
		/// Body of closure 1. It creates three fresh accumulators with z149699 and runs three
		/// passes through z149705, each with its own closure. It returns m54248. The order matters:
		/// closure 2 fills z154209 and z154249, closure 3 reads z154249 and updates z154209, and
		/// closure 4 reads z154209 and appends to m54248.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClauseVariables (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z154209, m54248 and z154249 each start as the result of z149699 with no arguments.
			// Later steps extend them with setVariable, which requires that they already exist.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54248, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154249, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// First pass: closure 2 is passed with the input m54246 to z149705. For each item it
			// may append derived pairs to z154209 and z154249.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149705).apply(new MatchRuleClosure(2, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54246).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Second pass: closure 3 is passed with z154249, which must already hold the first
			// pass's results. For each two-element m50148 pair it folds the second element into
			// z154209 with z154205.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149705).apply(new MatchRuleClosure(3, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154249).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// Third pass: closure 4 is passed with z154209. For each pair it appends the first
			// element to m54248, which is the value returned.
			env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149705).apply(new MatchRuleClosure(4, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The result is read back from the environment, so it reflects every setVariable made
			// by the passes above.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54248);
		}
		
		/// <summary>
		/// Argument pattern for closure 4. It accepts exactly one argument and binds it to z154257.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154257,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Forwarding step from closure 4's dispatch to its real body.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  UpdateOutputVariable(env, globals);
		}
		
		/// <summary>
		/// If z154257 is an m50148 form with exactly two arguments, it appends the first argument,
		/// z154217, to m54248 and returns the setVariable result. Any other shape returns nil and
		/// leaves m54248 untouched.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateOutputVariable (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg169 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154257).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  MatchClauseHead(matchArg169, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				
				env =  env.adjoin( matchresult .getHead());
				
				// m54248 is rebuilt with z149699 from its current contents plus (z154217). Each
				// accepted item therefore adds one element at the end. Example: with m54248
				// holding (p) and the item (m50148 q r), the new value is built from (p q).
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54248, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54248).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				// Returning nil instead of the empty stream means an item of the wrong shape does
				// not fail the pass; it only contributes nothing.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Functor test for m50148, followed by BindClausePair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) ) 
			{
				return  BindClausePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements: the first goes to z154217 and the second to m49948. Other
		/// lengths give the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClausePair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217,  exp.car));
				exp =  exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m49948,  exp.car));
				exp =  exp.cdr;
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument pattern for closure 3. It takes exactly one argument into z154257, the same
		/// name closure 4 uses.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154257,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Forwarding step from closure 3's dispatch to CollectClauseResults.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseCollect (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  CollectClauseResults(env, globals);
		}
		
		/// <summary>
		/// If z154257 is a two-argument m50148 form, it replaces z154209 with z154205 applied to
		/// z154209 and the second argument m54258. Any other shape returns nil and changes nothing.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectClauseResults (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchArg169 =  env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154257).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  null;
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame MATCH_Variable178 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !( ( matchresult =  MatchClauseValue(matchArg169, MATCH_Variable178, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) 
			{
				
				env =  env.adjoin( matchresult .getHead());
				
				// z154205 combines the accumulator with each item's second element, so the final
				// z154209 depends on the order in which z149705 presents the items.
				return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154205).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54258).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			
			matchresult =  MATCH_Variable178;
			{
				
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Functor test for m50148, followed by BindClauseValuePair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( null != ( exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148)) ) 
			{
				return  BindClauseValuePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two elements, bound to z154217 and m54258. It differs from
		/// BindClausePair only in the name used for the second element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseValuePair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217,  exp.car));
				exp =  exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54258,  exp.car));
				exp =  exp.cdr;
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument pattern for closure 2. It accepts exactly one argument and binds it to z154217.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ( ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217,  exp.car));
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Body of closure 2. It computes z154227 from the item and m54222. When m50102 reports
		/// non-FALSE for the pair (item, m53606 part) against z154209, it returns TRUE without
		/// recording anything. Otherwise it appends to both accumulators through
		/// AccumulateClauseResults.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClausePredicate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z154227 comes from m53610 applied to the item and m54222, the second argument given
			// to closure 1. Its m53606 and m53608 parts are read below.
			env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154227, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53610).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54222).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The ternary inverts m50102's answer, and the outer test compares the inverted value
			// with FALSE. The net effect is that the early TRUE return happens exactly when m50102
			// returns non-FALSE.
			if ( ( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50102).apply( env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154227)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// Skips the append, so z154209 and z154249 stay as they were for this item.
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Reached only when m50102 returned FALSE for the candidate pair.
			return AccumulateClauseResults(env, globals);
		}
		
		/// <summary>
		/// Appends one m50148 pair to each accumulator. z154209 receives (item, m53606 part of
		/// z154227), and z154249 receives (item, m53608 part). Both use the same item, so the two
		/// lists stay aligned entry for entry.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AccumulateClauseResults (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// z154209 must be updated first: the duplicate check in EvaluateClausePredicate for
			// later items reads it.
			env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154209).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53606, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154227)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			
			 // The setVariable result for z154249 becomes the continuation's return value.
			 return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154249, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154249).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m50148).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154217).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m53608, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z154227)).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Argument pattern for closure 0. It requires exactly two arguments and binds them to
		/// m54246 and m54222. Example: (a b) binds both names, while (a) or (a b c) give the empty
		/// stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoPairOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54246,  exp.car));
				exp =  exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.m54222,  exp.car));
				exp =  exp.cdr;
				return cframe;
			}
			else {
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 0. It returns z149699 called with no arguments and ignores the two bound
		/// values.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyBinding (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.z149699).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Continuation entry for GenericInternalFunction and GenericPromise. label says which step
		/// to resume. state holds the values captured when the continuation was built, in
		/// constructor order after the label, and arg is the solution being fed in, usually a
		/// frame. Each case casts state entries back to the types its target method expects.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = null;
			switch (label)
			{
			case 10: 
				// The adjoined environment is parked in the static field
				// InternalFunction.addjoinresult before use. That field is shared by every caller,
				// so the value is read immediately on the next line.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin( arg.getHead());
				// Label 10 resumes closure 5 for one frame from the EndMarker path, using the
				// globals stored as state[0].
				rv =  DefineCoreBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			case 9: 
				// Label 9 continues EvaluateOperands. It rebuilds (TRUE . rest after the fifth
				// element) from the saved tail in state[0], so m53628 is bound only when no sixth
				// element exists.
				rv =  BindSingleOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 8: 
				// Label 8 stores the boolean literal saved in state[0] under z153627 in the
				// incoming frame.
				rv =  BindRawValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 7: 
				// Label 7 is the deferred TRUE test from InterleaveWithPromise. Both the
				// expression and the frame come from state, not from arg.
				rv =  RequireTrueMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			
			case 6: 
				// Label 6 tries functor z151915 and defers the z151929 test with label 5. The same
				// four state values are passed on unchanged.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult =  DispatchSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				
				rv =  matchresult .interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5,  state[0],  state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
				break;
			
			case 5: 
				// Label 5 is the last functor test in the chain that EvaluateWithPromise starts.
				rv =  EvaluateSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			
			case 4: 
				// Label 4 reduces z150187's answer and may consult m50516.
				rv =  ReduceSymbolicCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			
			case 3: 
				// Label 3 reduces m50516's answer after the symbolic check.
				rv =  ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			
			case 2: 
				// Label 2 resumes closure 1 for one frame from the EndMarker path, in the same way
				// label 10 does for closure 5.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =  env.adjoin( arg.getHead());
				rv =  DefineClauseVariables(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			case 1: 
				// Label 1 checks that exactly one argument follows the filtered first one and
				// binds it to m54222.
				rv =  BindSingleSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 0: 
				// Label 0 gates a saved frame stream on one query answer: a non-FALSE answer
				// returns state[0], and FALSE drops it.
				if ( (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) 
				{
					
					rv =  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else {
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			
			}
			return rv;
		}
		// constructor
		
		public MatchRuleClosure (int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base ( env)
		{
			// The environment goes to the base ClosureAtom constructor, and apply and call read it
			// back as env. The globals argument is not stored, so getcopy can safely pass null for
			// it.
			closureid = cid;
		}
		/// <summary>
		/// Selects the argument pattern and body in apply. Values 0 to 9 have cases there.
		/// </summary>
		public int closureid = 0;
		
		//overrides
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// rv holds the body's result and matchresult holds the pattern outcome. The
			// fall-through check after the switch depends on matchresult.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// Each case runs its pattern against args over the captured env. If the pattern yields
			// a frame, its first solution is adjoined and the body runs; otherwise rv stays null
			// and the shared check below decides the outcome.
			switch (closureid)
			{
			case 9: 
				// Closure 9: one argument into m51906, then ApplyCaseTail.
				matchresult =  BindFirstOperand(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  ApplyCaseTail( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 8: 
				// Closure 8: one argument into z154323, then ApplyPairCombination, which also
				// reads closure 5's first two operands.
				matchresult =  BindSecondOperand(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  ApplyPairCombination( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 7: 
				// Closure 7: same pattern as closure 9, then ApplyCaseSequence.
				matchresult =  BindFirstOperandOnly(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  ApplyCaseSequence( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 6: 
				// Closure 6: one argument into m54288, then ProcessBindingList.
				matchresult =  BindCaseOperand(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  ProcessBindingList( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 4: 
				// Closure 4: one argument into z154257, then the append pass over m54248.
				matchresult =  BindClauseOperand(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  EvaluateClauseBindings( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 3: 
				// Closure 3: one argument into z154257, then the z154205 fold into z154209.
				matchresult =  BindClauseSymbol(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  EvaluateClauseCollect( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 2: 
				// Closure 2: one argument into z154217, then the check and the append to both
				// accumulators.
				matchresult =  BindClauseSingle(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  EvaluateClausePredicate( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			case 5: 
				// Closure 5: four operands plus an optional boolean.
				matchresult =  BindFourOperands(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					// With an ordinary exp, only the first solution frame is used. When exp is
					// EndMarker, every frame is run through label 10, so each accepted binding of
					// the arguments gets its own body evaluation.
					if ( (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker) ) 
					{
						
						rv =  DefineCoreBindings( env.adjoin( matchresult .getHead()), globals);
					}
					else {
						
						rv =  matchresult .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals));
					}
				}
				break;
			
			case 1: 
				// Closure 1: an argument accepted by z151283 followed by exactly one more.
				matchresult =  EvaluateMatchList(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					// Same split as closure 5: the first frame only, or every frame through label
					// 2 when exp is EndMarker.
					if ( (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker) ) 
					{
						
						rv =  DefineClauseVariables( env.adjoin( matchresult .getHead()), globals);
					}
					else {
						
						rv =  matchresult .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
					}
				}
				break;
			
			case 0: 
				// Closure 0: exactly two arguments, then ReturnEmptyBinding.
				matchresult =  BindTwoPairOperands(args, env, globals);
				if ( (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
				{
					
					rv =  ReturnEmptyBinding( env.adjoin( matchresult .getHead()), globals);
				}
				break;
			
			}
			// Shared no-match handling, reached when the pattern returned the empty stream.
			if ( (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) 
			{
				// An EndMarker caller gets the empty stream, which means no solution, instead of
				// an error.
				if ( (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SymbolCatalog.EndMarker) ) 
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// A symbol passed as exp is returned unchanged when the arguments do not fit.
				if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ) 
				{
					return exp;
				}
				// Any other exp with unmatched arguments is reported as OutOfTheLanguageException
				// carrying that expression.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return rv;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Copies the closure onto another environment with the same closureid, so the copy
			// dispatches to the same pattern and body. Passing null for globals is harmless
			// because the constructor does not store it.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.MatchRuleClosure(closureid, env, null);
		}
	}
}
