/*
 * Implements a closure atom whose closureid picks one of four pattern clauses. apply matches the
 * argument list against that clause's pattern, building a Frame of bindings. On success it runs
 * the clause body in the closure's environment extended with that frame. Each match helper returns
 * either the frame or KStream.theEmptyStream, and each caller tests for the empty stream to choose
 * between going on and falling back. When exp is Symbols.z191375, apply instead returns a flatmap
 * over the match result, and the runtime calls back into call with a label naming the body; call
 * writes the extended environment to the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq;
    [System.Serializable()]
	public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Chooses the clause: 3 binds two operands of an m91440 form, 2 binds all operands of an
		/// m91434 form as a segment, 1 binds the whole argument, and 0 binds the single operand of
		/// a z191609 form. The constructor sets it and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on each use, which is
		/// why getcopy can pass null here.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// args is the argument list to match. When exp is Symbols.z191375, the result is a stream
		/// of body results built with flatmap; any other exp gives the body result for the head of
		/// the match only, and is also what a failed match returns when it is a symbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bodyresult = null;
			
			// Each case pairs a match method with a body; the case numbers differ from the labels
			// passed to call, so the two switches must stay in step.
			switch (this.closureid)
			{
				
				case 3:
					// Example: args holding one compound that passes the m91440 check with
					// operands a and b yields a frame binding m91726 to a and z191723 to b, and
					// the body runs with that frame adjoined to env.
					bodyresult = this.StartFirst(args, env, globals);
					if ((bodyresult != KStream.theEmptyStream))
					{
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191375))
						{
							// Only the head of the match result is used, cast to Frame; env.adjoin
							// layers it over the closure's environment so the body's lookups see
							// the new bindings.
							returnValue = this.ApplyWithEmptyList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bodyresult.getHead()))), globals);
						}
						else
						{
							// Deferred form: the GenericInternalFunction carries this closure,
							// label 2 and globals, so each element the flatmap produces is handed
							// to call, which runs ApplyWithEmptyList for it.
							returnValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(bodyresult)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 2, new object[] {
									globals}))))));
						}
					}
					break;
				
				case 2:
					bodyresult = this.StartSecond(args, env, globals);
					if ((bodyresult != KStream.theEmptyStream))
					{
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191375))
						{
							returnValue = this.ApplyWithSegment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bodyresult.getHead()))), globals);
						}
						else
						{
							// Label 1 routes each element through call to ApplyWithSegment.
							// BindSegment cannot fail, so this clause gives the empty stream only
							// when the argument count or the functor check fails.
							returnValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(bodyresult)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] {
									globals}))))));
						}
					}
					break;
				
				case 1:
					// Clause 1 has no deferred branch: whatever exp is, a match runs
					// ReturnNilResult directly, and that body never reads the z191353 binding.
					bodyresult = this.MatchSingleElement(args, env, globals);
					if ((bodyresult != KStream.theEmptyStream))
					{
						returnValue = this.ReturnNilResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bodyresult.getHead()))), globals);
					}
					break;
				
				case 0:
					bodyresult = this.StartTail(args, env, globals);
					if ((bodyresult != KStream.theEmptyStream))
					{
						if ((exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191375))
						{
							returnValue = this.ApplyWithTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bodyresult.getHead()))), globals);
						}
						else
						{
							// Label 0 routes each element through call to ApplyWithTail.
							returnValue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(bodyresult)).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] {
									globals}))))));
						}
					}
					break;
			}
			
			// Shared fallback for a failed match in any clause: z191375 mode yields the empty
			// stream, a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if ((bodyresult == KStream.theEmptyStream))
			{
				if ((exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191375))
				{
					returnValue = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						returnValue = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Callback target for the GenericInternalFunction built in apply. label picks the body (2
		/// for clause 3, 1 for clause 2, 0 for clause 0), arg is one element of the match stream
		/// whose head is a Frame, and state[0] is the Globals captured in apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			
			switch (label)
			{
				
				case 2:
					// The adjoined environment goes into the static InternalFunction.addjoinresult
					// before the body runs, so it is visible to other code using that field until
					// the next write.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					returnValue = this.ApplyWithEmptyList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					returnValue = this.ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					returnValue = this.ApplyWithTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Rebinds the same clause to a new environment; passing null globals is enough because the
		/// constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Requires exactly one argument: a nil list, or a list with a second element, gives the
		/// empty stream. The frame starts from PairFrame.nil so each match builds its bindings
		/// fresh.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unifyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				expresult = this.MatchFirstElement(exp.car, unifyframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			// wfeFunctorCheckExpression returns null when exp fails the check for functor m91440.
			// Otherwise its result is cast to a compound whose cdr is the operand list.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp innerexp4 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.m91440);
			if ((innerexp4 != null))
			{
				expresult = this.BindFirstTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(innerexp4)).cdr, cframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only exactly two operands match; with three, Length gives 3 and the empty stream is
			// returned. The first operand is bound to m91726, the second to z191723, and the frame
			// itself is returned as the match result.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.m91726, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191723, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up m91710 in the extended environment and applies it to the z191723 value
			// cross-consed with Compound.nil, passing null as exp. The m91726 binding is not read
			// here.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.m91710).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191723).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same single-argument rule as StartFirst, leading to the segment clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unifyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				expresult = this.MatchSecondElement(exp.car, unifyframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			// Same functor check as MatchFirstElement, but against m91434.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp innerexp4 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.m91434);
			if ((innerexp4 != null))
			{
				expresult = this.StartRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(innerexp4)).cdr, cframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the operand list as both exp and iseg; the segment is built from exp.
			return this.BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z191431 to a SegmentAtom over all operands with Compound.nil as its second
			// part. Any operand count, including zero, matches, so this step never returns the
			// empty stream.
			return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191431, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the function bound to m91680 to the segment bound to z191431, cross-consed
			// with Compound.nil the same way ApplyWithEmptyList uses its binding.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.m91680).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191431).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unifyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Accepts any single argument without inspecting its shape and binds it to z191353;
			// nil or two or more arguments give the empty stream.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				unifyframe = unifyframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191353, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return unifyframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the cached compound z191671 whatever the environment holds, so for clause 1
			// matching only decides between this constant and the fallback in apply.
			return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds.z191671;
		}
		
		/// <summary>
		/// Same single-argument rule as StartFirst, leading to the single-operand clause.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unifyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				expresult = this.MatchTailElement(exp.car, unifyframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expresult = null;
			// Functor check against z191609; on success BindTail gets the operands after the
			// functor.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp innerexp4 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191609);
			if ((innerexp4 != null))
			{
				expresult = this.BindTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(innerexp4)).cdr, cframe, env, globals);
				if ((expresult != KStream.theEmptyStream))
				{
					return expresult;
				}
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one operand matches and is bound to z191601; zero or two operands give the
			// empty stream.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191601, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the function bound to z191587 to the z191601 value cross-consed with
			// Compound.nil, passing null as exp.
			return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191587).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.Symbols.z191601).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
}
