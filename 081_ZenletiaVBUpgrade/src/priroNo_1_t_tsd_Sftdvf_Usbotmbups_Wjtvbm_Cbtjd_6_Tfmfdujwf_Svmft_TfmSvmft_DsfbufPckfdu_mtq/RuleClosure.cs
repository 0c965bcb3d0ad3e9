/*
 * Implements four rule bodies as one closure, with the constructor's id choosing which body apply
 * runs. Each body first checks that the argument list holds exactly one element and binds it in a
 * fresh frame (ids 3 and 2 under z1165977, ids 1 and 0 under z1165991). The body then evaluates
 * against the closure's env adjoined with that frame. Ids 3 and 2 pass the frame through a goal
 * filter built from flatmap continuations, which come back into call with a label and a state
 * array. Ids 1 and 0 call looked-up functions directly, and id 0 defines intermediate variables in
 * the adjoined env in a fixed order. When no frame is produced, apply falls back to an empty
 * stream, the original exp, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
	/// <summary>
	/// Serializable so that instances can be serialized with the rest of the closure graph; the env
	/// used throughout is the member inherited from ClosureAtom, not a field declared here.
	/// </summary>
	[global::System.Serializable()]
	public class RuleClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	 /// <summary>
	 /// Head step for closure id 3: accepts only a one-element argument list and hands its single
	 /// element to BindAndContinue with an empty frame, so the result is either a stream of frames
	 /// binding z1165977 or the empty stream.
	 /// </summary>
	 public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts from PairFrame.nil so the only binding in the frame is the one added in
		// BindAndContinue.
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Both checks are needed: a nil list has no car, and a list with a non-nil cdr has extra
		// arguments. For example, (a) passes, while () and (a b) both fall through to the empty
		// stream.
		if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			 return this.BindAndContinue(exp.car, cframe, env, globals);
		}
		else
		{
			// Returning the empty stream here makes apply take its fallback path, which depends on
			// exp rather than on the arguments.
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds the argument into the frame and defers the match-and-filter work to call label 4
	/// through flatmap, which passes the frame as arg and carries exp, env and globals in the state
	/// array.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndContinue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
		// addBinding returns the extended frame rather than changing cframe in place, so the
		// result is reassigned; dropping the assignment would leave the frame empty.
		cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977, exp));
		matchresult = cframe;
		// Label 4 in call unpacks state[0..2] in this exact order (exp, env, globals), so the
		// array layout must stay in step with that case.
		return matchresult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
	}
	
	/// <summary>
	/// Continuation body for label 4: checks the frame against exp, then filters it through the
	/// goal.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return this.ExpandMatches(this.MatchFirstValue(exp, cframe, env, globals), env, globals);
	}
	
	/// <summary>
	/// Filters a candidate frame through InvokeGoal. An empty input stays empty. A singleton goal
	/// result keeps the frame unless it is FALSE. A multi-value result is mapped value by value
	/// through call label 3, where each non-FALSE value maps to the frame and each FALSE value maps
	/// to the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatches(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// Skips the goal entirely when MatchFirstValue already rejected the frame, so the goal
		// never sees an empty stream cast to Frame.
		if ((matchresult != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			result = null;
			// The cast to Frame relies on MatchFirstValue returning the frame itself on success;
			// the goal then sees z1165977 through the adjoined env.
			result = this.InvokeGoal(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if ((result != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				 // A single answer is decided here without building a continuation; only
				 // multi-valued goal results go through flatmap.
				 if (result.isSingletonStream())
				{
					 // This compares by reference with Globals.FALSE, so only that exact object
					 // counts as failure.
					 if (result != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						 result = matchresult;
					}
					else
					{
						result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// State holds only the frame; label 3 returns it for every non-FALSE value
					// produced by the goal.
					result = result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult }));
				}
			}
			else
			{
				result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		else
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Goal for closure id 3: looks up z1166033 in env and applies it to a one-element list holding
	/// the current value of z1165977.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGoal(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166033)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	
	/// <summary>
	/// Returns the frame when the first value bound to z1165977 is equalp to exp, otherwise the
	/// empty stream. The frame from BindAndContinue binds z1165977 to this same exp.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		 // equalp is called on the bound value with exp as its argument, so the comparison follows
		 // the bound value's own equalp.
		 if (!cframe.getBinding((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977)).firstValue().equalp(exp))
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Result step for closure id 3. It first defines z1166067 in env as z1166003 applied to the
	/// value of z1165977, and forces every solution of that definition. That definition must exist
	/// before the return expression, which looks z1166067 up twice.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166067, env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166003)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		 // If m166004 applied to z1166067 gives FALSE as its head, the constant m166068 is
		 // returned; otherwise the value of z1166067 itself is returned.
		 return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166004)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166067)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m166068 : env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166067));
	}
	
	/// <summary>
	/// Head step for closure id 2, shaped like EvaluateHead, but routed through BindSecondValue and
	/// call label 1 so that the second goal is used.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			 return this.BindSecondValue(exp.car, cframe, env, globals);
		}
		else
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds the single argument under z1165977, as BindAndContinue does, and defers matching to
	/// call label 1.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
		// addBinding returns a new frame, so the reassignment is what keeps the binding.
		cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977, exp));
		matchresult = cframe;
		// Label 1 in call reads state as exp, env, globals in this order.
		return matchresult.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
	}
	
	/// <summary>
	/// Continuation body for label 1: checks the frame against exp and filters it through
	/// InvokeSecondGoal.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondMatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return this.ExpandSecondMatches(this.MatchSecondValue(exp, cframe, env, globals), env, globals);
	}
	
	/// <summary>
	/// Same filtering rules as ExpandMatches, but it uses InvokeSecondGoal and continuation label
	/// 0: empty in gives empty out, a singleton keeps the frame unless it is FALSE, and each value
	/// of a longer result keeps the frame unless that value is FALSE.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondMatches(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		if ((matchresult != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			result = null;
			// The frame is adjoined so that InvokeSecondGoal can read z1165977 by lookup.
			result = this.InvokeSecondGoal(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if ((result != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				 // A singleton result is judged directly; only longer results are mapped through
				 // call label 0.
				 if (result.isSingletonStream())
				{
					 if (result != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						 result = matchresult;
					}
					else
					{
						result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// State carries only the frame, which label 0 returns for each non-FALSE goal
					// value.
					result = result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
			}
			else
			{
				result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return result;
		}
		else
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Goal for closure id 2: m166004 applied to the value of z1165977. Closure id 2 therefore
	/// passes its argument only when this does not yield FALSE.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeSecondGoal(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166004)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	
	/// <summary>
	/// Returns the frame when the first value of z1165977 is equalp to exp, else the empty stream.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		 if (!cframe.getBinding((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977)).firstValue().equalp(exp))
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	
	/// <summary>
	/// Result step for closure id 2: returns the value bound to z1165977, which is the argument
	/// that passed the filter.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetCurrentVariable(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		 return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165977));
	}
	
	/// <summary>
	/// Head step for closure id 1: for a one-element list it returns a frame binding z1165991 to
	/// that element. For any other length it returns the empty stream, with no goal or filter
	/// involved.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			 // The frame is returned directly as the Flowable, and apply reads it back through
			 // getHead.
			 cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991, exp.car));
			 return cframe;
		}
		else
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Result step for closure id 1: builds its result purely by composing looked-up functions
	/// around the argument value of z1165991.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeFirstRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The shape is m165984(m165948(c1), m165984(m165948(c2), z1165989(m165990(), arg))), where
		// c1 and c2 are the one-element lists built from z1165985 and z1165987. Those lists are
		// created on first use and cached in ConstantAtoms through ??=.
		return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165984)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165948)).apply((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m165986 ?? (global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m165986 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1165985, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165984)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165948)).apply((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m165988 ?? (global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m165988 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1165987, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165989)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165990)).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Head step for closure id 0: binds the single argument under z1165991, exactly as
	/// BuildFirstFrame does.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			 cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991, exp.car));
			 return cframe;
		}
		else
		{
			return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Result step for closure id 0: derives a string value from the argument, then picks one of
	/// two outputs or continues in ProcessAlternative. It defines m166002 and z1166005 in env, and
	/// ProcessAlternative and the tests below read them back.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrueFalse;
		// First runs what MUtils.the_sexecuting returns for z1165999 and the value of m165974 on
		// the cached list (m166000 z1165975), and keeps no result. Next it defines m166002 as
		// z1166003 of the argument when m166004 of the argument is FALSE, and as the argument
		// itself otherwise. Then it defines z1166005 by unwrapping m166002 as a string, passing it
		// to RegistryUtils.GetTypeNameFromProgId and wrapping the returned string.
		global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165999, env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165974))).apply(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1166001 ?? (global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1166001 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m166000, new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1165975, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166002, (env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166004)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166003)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991))))).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166005, Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(RegistryUtils.GetTypeNameFromProgId(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166002))))))).forceAllSolutions();
		// TrueFalse becomes TRUE only when m166004 of z1166005 is not FALSE and m166018 of
		// (z1166005, m166022) is FALSE; every other combination gives FALSE.
		if ((env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166004)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166005)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
		{
			 if (env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166018)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166005)).crossCons(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.m166022.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_local = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				TrueFalse = temp_local;
			}
			else
			{
				TrueFalse = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		else
		{
			TrueFalse = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		// A FALSE outcome hands the same env, which already holds m166002 and z1166005, to
		// ProcessAlternative.
		if (TrueFalse.getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			 return this.ProcessAlternative(env, globals);
		}
		else
		{
			// Otherwise returns m166016(z1166017(m166008(z1166005))), each call taking a
			// one-element argument list.
			return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166016)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166017)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166008)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166005)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
	
	/// <summary>
	/// Second stage for closure id 0. It must run in an env where ProcessRuleBody has already
	/// defined m166002, because the first definition looks that name up.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternative(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Before the test, env gains z1166007 = m166008(m166002) and z1166009 =
		// the_sexecuting(m166010, z1166011) applied to z1166007. Both are defined and forced in
		// that order because z1166009 reads z1166007.
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrueFalse;
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166007, env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166008)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166002)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166009, global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166010, env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166011))).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166007)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		// The first check sets TrueFalse to FALSE when m166018 of (z1166009, z1166021) is not
		// FALSE.
		if ((env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166018)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166009)).crossCons(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.ConstantAtoms.z1166021.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_local_2 = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			TrueFalse = temp_local_2;
		}
		else
		{
			TrueFalse = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		// The second check runs only if the first one left TrueFalse as TRUE, so TrueFalse ends
		// TRUE only when both m166018 calls return FALSE.
		if ((TrueFalse.getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
		{
			 // The second check applies m166018 to the_sexecuting(z1166019, z1166011) of z1166007,
			 // paired with the result of calling m166020 with no arguments.
			 if (env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166018)).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166019, env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166011))).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166007)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166020)).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_local_3 = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				TrueFalse = temp_local_3;
			}
			else
			{
				TrueFalse = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
		}
		else
		{
			TrueFalse = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		// A FALSE outcome moves on to FinishAlternative, which needs the z1165991 binding from the
		// original frame.
		if (TrueFalse.getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			 return this.FinishAlternative(env, globals);
		}
		else
		{
			// Otherwise returns m166016(z1166017(z1166007)), using the already computed z1166007
			// instead of recomputing m166008.
			return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166016)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166017)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166007)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
	}
	
	/// <summary>
	/// Last stage for closure id 0: runs z1166013 on the value of m166014, then returns z1165989
	/// replaced by z1166015 of the original argument z1165991.
	/// </summary>
	public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAlternative(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The result of this call is forced and then dropped; only the call having run matters
		// before the return below.
		env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166013)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m166014)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
		 // This is the fallback output of closure id 0 when neither earlier branch returned.
		 return env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1166015)).apply(env.lookupVariable((global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.z1165991)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	
	/// <summary>
	/// Continuation dispatcher used by GenericInternalFunction. Each label matches the one passed
	/// when a continuation was built, and arg is the stream element being mapped. Labels 4 and 1
	/// receive a frame, labels 3 and 0 receive a goal value, and labels 5 and 2 receive a
	/// frame-bearing element from apply.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
	    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	    switch(label){
	
	      // Streamed form of closure id 3's result: the element's head is adjoined to env and
	      // stored in the static InternalFunction.addjoinresult, then read back at once for
	      // EvaluateCondition.
	      case 5 :
	      	// addjoinresult is a static field on InternalFunction, so every use of it shares the
	      	// same slot; the value is consumed on the next line.
	      	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
	        
	        result = this.EvaluateCondition(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	        break;
	      
	      // Match continuation built by BindAndContinue; state holds exp, env and globals, and arg
	      // is the frame.
	      case 4 :
	        result = this.ProcessMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
	        break;
	      // Filter continuation built by ExpandMatches. A FALSE goal value returns the empty
	      // stream directly, and any other value yields the frame stored in state[0].
	      case 3:
	      	if(arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
	      		result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
	      	}
	      	else {return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	      	break;
	      // Streamed form of closure id 2's result, using the same static addjoinresult hand-off
	      // as label 5.
	      case 2 :
	      	global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
	        
	        result = this.GetCurrentVariable(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	        break;
	      
	      // Match continuation built by BindSecondValue, with the same state layout as label 4.
	      case 1 :
	        result = this.ProcessSecondMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
	        break;
	      // Filter continuation built by ExpandSecondMatches, with the same rule as label 3.
	      case 0:
	      	if(arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
	      		result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
	      	}
	      	else {return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
	      	break;
	      // An unknown label leaves result null.
	      default :break;
	    }
	    return result;
	  }
	
	 /// <summary>
	 /// Selects the body that apply runs: 3 and 2 are the filtering bodies, 1 composes a result,
	 /// and 0 computes through the defined variables. Any other value matches no case.
	 /// </summary>
	 public int closureid = 0;
	
	 /// <summary>
	 /// The globals argument is not stored; apply receives globals on every call instead.
	 /// </summary>
	 public RuleClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
	{
		this.closureid = cid;
	}
	
	 /// <summary>
	 /// Runs the body chosen by closureid on args against the inherited env. exp doubles as a mode
	 /// flag: when it is the m165972 symbol, ids 3 and 2 map every frame of the head stream, and
	 /// otherwise only the head frame is used. When the head step produces the empty stream, the
	 /// tail below decides the result.
	 /// </summary>
	 public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempret1 = null;
		// An unrecognised closureid leaves tempret1 and result null, so the fallback below is
		// skipped and null is returned.
		switch (this.closureid)
		{
			 // tempret1 is the filtered frame stream from EvaluateHead, which is empty for a bad
			 // argument count or a failed goal.
			 case 3:
				tempret1 = this.EvaluateHead(args, env, globals);
				if(tempret1 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					// Any exp other than m165972 takes a single answer from the first frame only.
					if (exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165972)
					{
						 result = this.EvaluateCondition(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempret1.getHead()), globals);
					}
					else
					{
						// With m165972, every frame goes through call label 5, which carries only
						// globals.
						result = tempret1.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;

			 // Same two modes as id 3, but the result is the value of z1165977 itself, or call
			 // label 2 in streamed mode.
			 case 2:
				tempret1 = this.EvaluateSecondHead(args, env, globals);
				if(tempret1 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					if (exp != global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165972)
					{
						 result = this.GetCurrentVariable(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempret1.getHead()), globals);
					}
					else
					{
						result = tempret1.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}
				}
				break;

			 // The frame is adjoined without any filtering, and ComposeFirstRule builds the
			 // result.
			 case 1:
				tempret1 = this.BuildFirstFrame(args, env, globals);
				if(tempret1 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					result = this.ComposeFirstRule(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempret1.getHead()), globals);
				}
				break;

			 // The frame is adjoined and ProcessRuleBody runs, possibly continuing through
			 // ProcessAlternative and FinishAlternative.
			 case 0:
				tempret1 = this.BuildRuleFrame(args, env, globals);
				if(tempret1 != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					result = this.ProcessRuleBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) tempret1.getHead()), globals);
				}
				break;

			// No head step runs here, so tempret1 stays null.
			default:
				break;
		}
		 // Reached when the head step gave the empty stream, which for ids 1 and 0 means the
		 // argument list was not exactly one element long.
		 if (tempret1 == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			 // In streamed mode, failure becomes the empty stream.
			 if (exp == global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.SymbolNames.m165972)
			{
				 result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				 // Otherwise a symbol exp is returned unchanged as the result; for example, a
				 // failed id 2 call with a symbol exp yields that symbol.
				 if (exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					 result = exp;
				}
				else
				{
					// Any other non-symbol exp is rejected with OutOfTheLanguageException.
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Rebinds the same rule body to a different env by keeping closureid; globals is passed as
	/// null, which the constructor ignores.
	/// </summary>
	public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq.RuleClosure(this.closureid, env, null);
	}
	
	}

}
