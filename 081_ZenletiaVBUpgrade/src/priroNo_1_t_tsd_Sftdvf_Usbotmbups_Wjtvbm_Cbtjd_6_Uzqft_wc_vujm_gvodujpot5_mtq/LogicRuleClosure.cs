/*
 * Implements a closure whose body is picked by closureid: ids 0, 2 and 4 are rule entries (A, B,
 * C) taking three arguments, and ids 1, 3 and 5 are nested closures that RunRuleA, RunRuleB and
 * RunRuleC create and define under z152967 in the rule's environment. A rule entry binds its
 * arguments into a frame, defines its nested closure, matches the head of its second argument
 * against shapes tried in a fixed order, and then either builds a result from environment values
 * or calls the nested closure. Most matching helpers return a frame on success and
 * KStream.theEmptyStream on failure, and callers compare against that sentinel by reference. Steps
 * run through flatmap re-enter through call with a numeric label and a state array, so labels and
 * state layouts must agree with the GenericInternalFunction constructions. The A family also
 * carries m52276 through its segments, recursion and output, which B and C do not.
 */
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	/// <summary>
	/// Rule entries and nested closures share this one type. closureid decides which body apply
	/// runs. getcopy keeps that id while swapping the captured environment, so a copy runs the same
	/// body over a different environment.
	/// </summary>
	[System.Serializable()]
	public class LogicRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Selects the body in apply: 0, 2 and 4 are three-argument rule entries for A, B and C; 1,
		/// 3 and 5 are the nested closures those entries create. A value outside 0 to 5 matches no
		/// case, so evaluatedArgs and the result both stay null, the fallback block is not entered,
		/// and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class and becomes the env that apply binds arguments
		/// onto. globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public LogicRuleClosure ( int cid , Environment env , Globals globals ) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds the three arguments of a C rule call, in order, to m49676, m51252 and m49948 in a
		/// fresh frame. For example, with the list (a b c), m49676 = a, m51252 = b and m49948 = c.
		/// A list of any other length returns the empty-stream sentinel, and apply then handles the
		/// call through its fallback; a two-element list never touches the frame.
		/// </summary>
		public Flowable BindRuleArgsC ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_currentframe = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				newframe_currentframe = newframe_currentframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_currentframe = newframe_currentframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_currentframe = newframe_currentframe.addBinding(new Binding(SymbolCatalog.m49948, (Flowable)(exp.car)));
				exp = exp.cdr;
				// The frame itself is returned as the Flowable; apply reads it back with getHead
				// and casts it to Frame.
				return newframe_currentframe;
			}
			else
			{
				// The empty-stream singleton marks a failed bind; apply tests for it by reference,
				// not by content.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines z152967 as nested closure id 5 whose captured environment is this call's env, so
		/// the nested body can read m49676 and the other rule bindings. The definition is forced
		/// and comes before MatchRuleC, because both recursion branches look z152967 up.
		/// </summary>
		public Flowable RunRuleC ( Environment env , Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolCatalog.z152967, (Flowable)(new LogicRuleClosure(5, env, globals)))).forceAllSolutions();
			return MatchRuleC(env, globals);
		}
		/// <summary>
		/// Matches the head of the m51252 value against two shapes. The marker form
		/// m50608(m52076()) is tried first, because the single-argument form m50608(x) would also
		/// accept it, binding m52286 to the marker itself; swapping the two tests would send marker
		/// input down the recursion branches. If neither shape matches, OutOfTheLanguageException
		/// is raised with Keywords.m49734.
		/// </summary>
		public Flowable MatchRuleC ( Environment env , Globals globals) 
		{
			// getHead takes the first element of the m51252 value, and only that element is
			// matched.
			Sexp temp = (env.lookupVariable(SymbolCatalog.m51252)).getHead();
			Flowable newframe = null;
			// The match starts from an empty frame; the matchers extend it with whatever they
			// bind.
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchWrappedMarkerC(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
			{
				// The marker form binds nothing, so the adjoined frame adds no names; the result
				// is built purely from rule bindings and looked-up functions.
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				Flowable f = (env.lookupVariable(SymbolCatalog.z152261));
				Flowable g = (env.lookupVariable(SymbolCatalog.z149927));
				// h is m49928 applied to the single argument m49676. It becomes the first item of
				// the list passed to g.
				Flowable h = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
				Flowable i = env.lookupVariable(SymbolCatalog.m49916);
				// Keywords.z152263 is built on first use as the one-element list (m52262) and then
				// reused by every later call. EvaluateMarkerSegmentsA and EvaluateMarkerSegmentsB
				// share the same cached list.
				Compound tmpConstCompound1296_9362 = ( Keywords.z152263 == null ? (( Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)) ) : ( Keywords.z152263 ) );
				// The call shape is f(g(h, i(m52262)), m49928(z152087)). Each crossCons onto
				// Compound.nil builds an argument list, so with h = H and i's result = I, g
				// receives the list (H I) and f receives two arguments.
				return (f.apply((g.apply((h.crossCons(((i.apply(tmpConstCompound1296_9362, null, globals)).crossCons(Compound.nil)))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				// Reached only when the marker form failed. This test binds m52286 to the sole
				// argument of m50608.
				if (((newframe = MatchWrappedSingleC(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
				{
					env = env.adjoin(((Frame)(Frame)newframe.getHead()));
					// Three-way choice on m49948. When m52222 of it is not FALSE, EmitWithCheckC
					// runs. Otherwise, when z150271 of it is not FALSE, the nested closure is
					// called directly with (m52286). When both are FALSE, RecurseC first forces
					// z152987 and then makes the same nested call. Only getHead of each test
					// result is compared, by reference, with Globals.FALSE.
					return ((((((env.lookupVariable(SymbolCatalog.m52222)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? ((((((env.lookupVariable(SymbolCatalog.z150271)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? RecurseC(env, globals) : (env.lookupVariable(SymbolCatalog.z152967)).apply(((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil)), null, globals)))) : EmitWithCheckC(env, globals))));
				}
				else
				{
					// Raised for any head that is not an m50608 compound with exactly one
					// argument.
					throw new OutOfTheLanguageException(Keywords.m49734);
				}
			}
		}
		/// <summary>
		/// Runs z152989 on m49676 and forces it before building the output, so the effects of that
		/// call happen even though its value is discarded. The output has the same outer f(g(...))
		/// shape as the marker branch, but it uses the list (m52296) and adds a middle argument
		/// m52848(m49928(m52286), z152139).
		/// </summary>
		public Flowable EmitWithCheckC ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152989)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable f6 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g6 = (env.lookupVariable(SymbolCatalog.z149927));
			Flowable h6 = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
			Flowable i6 = env.lookupVariable(SymbolCatalog.m49916);
			// Keywords.z152297 is cached the same way as z152263 and is shared with EmitWithCheckA
			// and EmitWithCheckB.
			Compound tmpConstCompound1296_10084 = ( Keywords.z152297 == null ? (( Keywords.z152297 = new Compound(Keywords.m52296, Compound.nil)) ) : ( Keywords.z152297 ) );
			return (f6.apply((g6.apply((h6.crossCons(((i6.apply(tmpConstCompound1296_10084, null, globals)).crossCons(Compound.nil)))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m52848)).apply(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil), null, globals)).crossCons(((Sexp)Keywords.z152139).crossCons(Compound.nil)), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil))), null, globals));
		}
		/// <summary>
		/// Forces z152987 called with no arguments, then hands (m52286) to the nested closure id 5
		/// that RunRuleC defined. That closure rebinds m52286 as its only parameter. The
		/// one-element list matches BindNestedArgsC's arity check.
		/// </summary>
		public Flowable RecurseC ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152987)).apply(Compound.nil, null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.z152967)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Succeeds when exp has functor m50608. A non-null result of wfeFunctorCheckExpression is
		/// cast to Compound, and its cdr is the argument list passed on. The assignment inside the
		/// test replaces exp with that checked compound.
		/// </summary>
		public Flowable MatchWrappedSingleC ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return BindWrappedSingleC(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one argument; nil, or a list whose cdr is not nil, fails. For m50608(a),
		/// m52286 is bound to a in the given frame.
		/// </summary>
		public Flowable BindWrappedSingleC ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First step of the marker form: checks the outer functor m50608 and passes its argument
		/// list on.
		/// </summary>
		public Flowable MatchWrappedMarkerC ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return MatchWrappedMarkerArgsC(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The outer compound must have exactly one argument, and that argument must itself be the
		/// marker.
		/// </summary>
		public Flowable MatchWrappedMarkerArgsC ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchMarkerC(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the inner functor m52076. The marker carries no bindings, so the incoming frame
		/// passes through unchanged on success.
		/// </summary>
		public Flowable MatchMarkerC ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null))
			{
				return MatchEmptyArgsC(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty argument list, so m52076(x) is not a marker. cframe itself is
		/// the success value.
		/// </summary>
		public Flowable MatchEmptyArgsC ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Parameter binding for nested closure id 5. It takes exactly one argument and binds it to
		/// m52286 in a new frame. RecurseC and the z150271 branch both pass just that one value.
		/// </summary>
		public Flowable BindNestedArgsC ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				return newframe_cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of nested closure id 5. It runs against the environment captured in RunRuleC,
		/// extended with the m52286 frame.
		/// </summary>
		public Flowable RunNestedC ( Environment env , Globals globals) 
		{
			return EmitNestedC(env, globals);
		}
		/// <summary>
		/// Forces z152911 with no arguments first, then returns f(g(m49676, m52286, m52262, TRUE),
		/// m49928(z152087)). m49676 is not a parameter of this closure; it resolves through the
		/// rule environment captured in RunRuleC.
		/// </summary>
		public Flowable EmitNestedC ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152911)).apply(Compound.nil, null, globals)).forceAllSolutions();
			Flowable f10 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g10 = (env.lookupVariable(SymbolCatalog.z152791));
			Flowable h10 = (env.lookupVariable(SymbolCatalog.m49676));
			// The keyword m52262 and Globals.TRUE are passed as plain values, appended after
			// m52286 in g's argument list.
			Sexp temp_y2713x_263_2745_T1296_10479 = (Sexp)( Keywords.m52262 );
			Sexp temp_y2713x_263_2745_T1296_10479_temp_621 = (Sexp)( Globals.TRUE );
			Flowable i10 = (env.lookupVariable(SymbolCatalog.m49928));
			Flowable j10 = (env.lookupVariable(SymbolCatalog.z152087));
			return (f10.apply(((g10.apply((h10.crossCons((env.lookupVariable(SymbolCatalog.m52286)).crossCons((temp_y2713x_263_2745_T1296_10479.crossCons((temp_y2713x_263_2745_T1296_10479_temp_621.crossCons(Compound.nil))))))), null, globals)).crossCons((i10.apply((j10.crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals));
		}
		/// <summary>
		/// Same three-slot binding as BindRuleArgsC, used for rule entry id 2.
		/// </summary>
		public Flowable BindRuleArgsB ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_cframe = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m49948, (Flowable)(exp.car)));
				exp = exp.cdr;
				return newframe_cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines nested closure id 3 under z152967 over this env before matching, as RunRuleC
		/// does with id 5.
		/// </summary>
		public Flowable RunRuleB ( Environment env , Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolCatalog.z152967, (Flowable)(new LogicRuleClosure(3, env, globals)))).forceAllSolutions();
			return MatchRuleB(env, globals);
		}
		/// <summary>
		/// Tries the marker-led form m50608(m52076(), ...) before the general head-and-rest form,
		/// because head-and-rest would also accept a leading marker and bind it to m52286. Both
		/// successes define z152251 and then evaluate it as a segment: the marker path goes through
		/// DefineMarkerSegmentsB, and the other path through DefineSegmentsB.
		/// </summary>
		public Flowable MatchRuleB ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.m51252)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchMarkerAndRestB(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				return DefineMarkerSegmentsB(env, globals);
			}
			else
			{
				if (((newframe = MatchHeadAndRestB(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
				{
					env = env.adjoin(((Frame)(Frame)newframe.getHead()));
					return DefineSegmentsB(env, globals);
				}
				else
				{
					// Raised when the head is not an m50608 compound with at least one argument.
					throw new OutOfTheLanguageException(Keywords.m49734);
				}
			}
		}
		/// <summary>
		/// Defines z152251 as m52068 applied to (m51810, z149699(SuccessFrame), z149699()), forcing
		/// it so the value exists before EvaluateSegmentsB reads it. env_newenv is the same
		/// reference as env, so the definition is reached through the env passed on.
		/// </summary>
		public Flowable DefineSegmentsB ( Environment env , Globals globals) 
		{
			Environment env_newenv = env;
			SymbolAtom h14 = SymbolCatalog.z152251;
			Flowable j14 = (env.lookupVariable(SymbolCatalog.m52068));
			Flowable k14 = (env.lookupVariable(SymbolCatalog.m51810));
			Flowable l14 = (env.lookupVariable(SymbolCatalog.z149699));
			// Keywords.z151491 caches the one-element list (SuccessFrame). DefineMarkerSegmentsB
			// reuses it, while the A family passes the two-element m52326 instead.
			Compound tmpConstCompound1314_16884 = ( Keywords.z151491 == null ? (( Keywords.z151491 = new Compound(Keywords.SuccessFrame, Compound.nil)) ) : ( Keywords.z151491 ) );
			((Sexp)env_newenv.defineVariable(h14, (j14.apply((k14.crossCons((l14.apply(tmpConstCompound1314_16884, null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.z149699)).apply(Compound.nil, null, globals)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
			return EvaluateSegmentsB(env, globals);
		}
		/// <summary>
		/// Requires the head of z152251 to be a SegmentAtom holding exactly one element, which is
		/// bound to z152811; anything else raises OutOfTheLanguageException. The branch taken
		/// depends first on a condition chain and then on the same m52222 and z150271 tests as
		/// MatchRuleC.
		/// </summary>
		public Flowable EvaluateSegmentsB ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.z152251)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchSegmentB(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				// ApplySymbol is applied to (z152811, result of m52076()), and the stream is
				// flatmapped through call label 5 (ContinueOnFailureB), which retries with
				// SuccessFrame when the first answer is FALSE. If the final head is FALSE, z152889
				// receives (z152811, m49676, m52286, z152251, m51252). For example, a first answer
				// of FALSE followed by a retry answer that is not FALSE skips z152889 and goes on
				// to the m49948 tests.
				Flowable t15 = (env.lookupVariable(SymbolCatalog.ApplySymbol));
				Flowable u15 = (env.lookupVariable(SymbolCatalog.z152811));
				Flowable v15 = (env.lookupVariable(SymbolCatalog.m52076));
				// The closure passes itself to GenericInternalFunction, so the flatmap step calls
				// back into call with label 5 and state {env, globals}.
				LogicRuleClosure tmpObjReference1316_17164 = this;
				return ((((((t15.apply(((u15.crossCons(((v15.apply(Compound.nil, null, globals)).crossCons(Compound.nil))))), null, globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1316_17164, 5, new Object[]{env, globals}))).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.z152889)).apply(((env.lookupVariable(SymbolCatalog.z152811)).crossCons((env.lookupVariable(SymbolCatalog.m49676)).crossCons((env.lookupVariable(SymbolCatalog.m52286)).crossCons((env.lookupVariable(SymbolCatalog.z152251)).crossCons((env.lookupVariable(SymbolCatalog.m51252)).crossCons(Compound.nil)))))), null, globals) : ((((((env.lookupVariable(SymbolCatalog.m52222)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? ((((((env.lookupVariable(SymbolCatalog.z150271)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? RecurseB(env, globals) : (env.lookupVariable(SymbolCatalog.z152967)).apply(((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil)), null, globals)))) : EmitWithCheckB(env, globals)))))));
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Continuation for label 5. A symbolic value raises UnknownErrorException, because the
		/// branch needs a constant. FALSE triggers a second ApplySymbol call on (z152811,
		/// SuccessFrame), whose result passes through label 4. Any other constant is returned as
		/// is, which ends the chain.
		/// </summary>
		public Flowable ContinueOnFailureB ( Sexp arg , Environment env , Globals globals) 
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				Flowable t19 = (env.lookupVariable(SymbolCatalog.ApplySymbol));
				Flowable u19 = (env.lookupVariable(SymbolCatalog.z152811));
				Sexp temp_y2713x_263_18912_T1316_19998 = (Sexp)( Keywords.SuccessFrame );
				LogicRuleClosure tmpObjReference1316_20380 = this;
				return ((t19.apply(((u19.crossCons((temp_y2713x_263_18912_T1316_19998.crossCons(Compound.nil))))), null, globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1316_20380, 4, new Object[]{env, globals})));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 4, the last check after the retry. A symbolic value raises
		/// UnknownErrorException. Globals.FALSE is compared by reference, so both remaining
		/// branches return the same object as arg, and the output equals the input for every
		/// constant.
		/// </summary>
		public Flowable PassConditionB ( Sexp arg , Environment env , Globals globals) 
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same steps and output as EmitWithCheckC. It forces z152989 on m49676, then builds
		/// f(g(m49928(m49676), i(m52296)), m52848(m49928(m52286), z152139), m49928(z152087)).
		/// </summary>
		public Flowable EmitWithCheckB ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152989)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable f20 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g20 = (env.lookupVariable(SymbolCatalog.z149927));
			Flowable h20 = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
			Flowable i20 = env.lookupVariable(SymbolCatalog.m49916);
			Compound tmpConstCompound1316_20515 = ( Keywords.z152297 == null ? (( Keywords.z152297 = new Compound(Keywords.m52296, Compound.nil)) ) : ( Keywords.z152297 ) );
			return (f20.apply((g20.apply((h20.crossCons(((i20.apply(tmpConstCompound1316_20515, null, globals)).crossCons(Compound.nil)))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m52848)).apply(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil), null, globals)).crossCons(((Sexp)Keywords.z152139).crossCons(Compound.nil)), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil))), null, globals));
		}
		/// <summary>
		/// Forces z152987, then calls nested closure id 3 with (m52286). BindNestedArgsB requires
		/// exactly that one value.
		/// </summary>
		public Flowable RecurseB ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152987)).apply(Compound.nil, null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.z152967)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Only a SegmentAtom passes. Its segmentValue goes to BindSegmentB, and a failed bind is
		/// passed up as the empty-stream sentinel rather than cast to Frame.
		/// </summary>
		public Flowable MatchSegmentB ( Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			Flowable newenvironment;
			if ((expr is SegmentAtom))
			{
				newenvironment = BindSegmentB((((SegmentAtom)(SegmentAtom)expr).segmentValue()), cframe, env, globals);
				if ((newenvironment == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				// The cast follows the sentinel check, so only a real frame reaches it.
				cframe = (Frame)newenvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The segment must hold exactly one element; for a segment (x), z152811 is bound to x.
		/// </summary>
		public Flowable BindSegmentB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// General form: any m50608 compound whose argument list is then checked for at least one
		/// element.
		/// </summary>
		public Flowable MatchHeadAndRestB ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return BindHeadAndRestB(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to m52286 and hands the remaining list to BindRestSegmentB. For
		/// m50608(a, b, c) this gives m52286 = a and m51810 = segment (b c). An empty argument list
		/// fails.
		/// </summary>
		public Flowable BindHeadAndRestB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegmentB(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining arguments, which may be nil, in a SegmentAtom bound to m51810. This
		/// step always succeeds, so m50608(a) yields an empty segment.
		/// </summary>
		public Flowable BindRestSegmentB ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Same definition of z152251 as DefineSegmentsB, built from the m51810 segment that
		/// followed the marker, then evaluated by EvaluateMarkerSegmentsB.
		/// </summary>
		public Flowable DefineMarkerSegmentsB ( Environment env , Globals globals) 
		{
			Environment env_newenv2628 = env;
			SymbolAtom h22 = SymbolCatalog.z152251;
			Flowable j22 = (env.lookupVariable(SymbolCatalog.m52068));
			Flowable k22 = (env.lookupVariable(SymbolCatalog.m51810));
			Flowable l22 = (env.lookupVariable(SymbolCatalog.z149699));
			Compound tmpConstCompound1296_11281 = ( Keywords.z151491 == null ? (( Keywords.z151491 = new Compound(Keywords.SuccessFrame, Compound.nil)) ) : ( Keywords.z151491 ) );
			((Sexp)env_newenv2628.defineVariable(h22, (j22.apply((k22.crossCons((l22.apply(tmpConstCompound1296_11281, null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.z149699)).apply(Compound.nil, null, globals)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
			return EvaluateMarkerSegmentsB(env, globals);
		}
		/// <summary>
		/// Requires a one-element segment as the head of z152251. It returns the same
		/// f(g(m49928(m49676), i(m52262)), m49928(z152087)) as the C marker branch; no condition
		/// chain or nested call is involved on this path.
		/// </summary>
		public Flowable EvaluateMarkerSegmentsB ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.z152251)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchMarkerSegmentB(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				Flowable f23 = (env.lookupVariable(SymbolCatalog.z152261));
				Flowable g23 = (env.lookupVariable(SymbolCatalog.z149927));
				Flowable h23 = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
				Flowable i23 = env.lookupVariable(SymbolCatalog.m49916);
				Compound tmpConstCompound1296_11555 = ( Keywords.z152263 == null ? (( Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)) ) : ( Keywords.z152263 ) );
				return (f23.apply((g23.apply((h23.crossCons(((i23.apply(tmpConstCompound1296_11555, null, globals)).crossCons(Compound.nil)))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Same check as MatchSegmentB: a SegmentAtom whose value binds through BindMarkerSegmentB,
		/// and otherwise the empty-stream sentinel.
		/// </summary>
		public Flowable MatchMarkerSegmentB ( Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			Flowable newenvironment;
			if ((expr is SegmentAtom))
			{
				newenvironment = BindMarkerSegmentB((((SegmentAtom)(SegmentAtom)expr).segmentValue()), cframe, env, globals);
				if ((newenvironment == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)newenvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly one element is accepted and bound to z152811. Zero or two elements fail, and the
		/// caller throws.
		/// </summary>
		public Flowable BindMarkerSegmentB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker-led form: an m50608 compound whose first argument must be the m52076() marker.
		/// </summary>
		public Flowable MatchMarkerAndRestB ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return MatchMarkerHeadB(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as a marker, then flatmaps its frame through call label 3,
		/// which binds the remaining arguments exp.cdr as the m51810 segment. The state array
		/// {exp.cdr, env, globals} must keep that order, because call casts state[0] to Compound
		/// and state[1] to Environment.
		/// </summary>
		public Flowable MatchMarkerHeadB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp != Compound.nil))
			{
				Flowable newframe = MatchMarkerB(exp.car, cframe, env, globals);
				LogicRuleClosure tmpObjReference1316_22398 = this;
				return newframe.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1316_22398, 3, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 3. The element from flatmap arrives here as cframe, and the rest
		/// list from state arrives as exp.
		/// </summary>
		public Flowable BindMarkerRestB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			return BindMarkerRestSegmentB(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Like BindRestSegmentB, this always succeeds; m50608(m52076()) gives an empty m51810
		/// segment.
		/// </summary>
		public Flowable BindMarkerRestSegmentB ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The marker is an m52076 compound, and MatchEmptyArgsB then demands that it have no
		/// arguments.
		/// </summary>
		public Flowable MatchMarkerB ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null))
			{
				return MatchEmptyArgsB(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe through unchanged when the argument list is nil; any argument fails the
		/// marker.
		/// </summary>
		public Flowable MatchEmptyArgsB ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Parameter binding for nested closure id 3: exactly one argument, bound to m52286.
		/// </summary>
		public Flowable BindNestedArgsB ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_cframe32 = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				newframe_cframe32 = newframe_cframe32.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				return newframe_cframe32;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of nested closure id 3.
		/// </summary>
		public Flowable RunNestedB ( Environment env , Globals globals) 
		{
			return EmitNestedB(env, globals);
		}
		/// <summary>
		/// Same as EmitNestedC. It forces z152911, then returns f(g(m49676, m52286, m52262, TRUE),
		/// m49928(z152087)), with m49676 read from the captured rule environment.
		/// </summary>
		public Flowable EmitNestedB ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152911)).apply(Compound.nil, null, globals)).forceAllSolutions();
			Flowable f34 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g34 = (env.lookupVariable(SymbolCatalog.z152791));
			Flowable h34 = (env.lookupVariable(SymbolCatalog.m49676));
			Sexp temp_y2713x_263_2745_T1316_23841 = (Sexp)( Keywords.m52262 );
			Sexp temp_y2713x_263_2745_T1316_23841_temp_2511 = (Sexp)( Globals.TRUE );
			Flowable i34 = (env.lookupVariable(SymbolCatalog.m49928));
			Flowable j34 = (env.lookupVariable(SymbolCatalog.z152087));
			return (f34.apply(((g34.apply((h34.crossCons((env.lookupVariable(SymbolCatalog.m52286)).crossCons((temp_y2713x_263_2745_T1316_23841.crossCons((temp_y2713x_263_2745_T1316_23841_temp_2511.crossCons(Compound.nil))))))), null, globals)).crossCons((i34.apply((j34.crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals));
		}
		/// <summary>
		/// Three-slot binding for rule entry id 0, using the same slots as the B and C entries.
		/// </summary>
		public Flowable BindRuleArgsA ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_cframe = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m51252, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_cframe = newframe_cframe.addBinding(new Binding(SymbolCatalog.m49948, (Flowable)(exp.car)));
				exp = exp.cdr;
				return newframe_cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines nested closure id 1 before matching. That closure takes two arguments rather
		/// than one.
		/// </summary>
		public Flowable RunRuleA ( Environment env , Globals globals) 
		{
			((Sexp)env.defineVariable(SymbolCatalog.z152967, (Flowable)(new LogicRuleClosure(1, env, globals)))).forceAllSolutions();
			return MatchRuleA(env, globals);
		}
		/// <summary>
		/// Same two forms, tried in the same order, as MatchRuleB. Both lead to the A segment
		/// handlers, which also carry m52276.
		/// </summary>
		public Flowable MatchRuleA ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.m51252)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchMarkerAndRestA(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				return DefineMarkerSegmentsA(env, globals);
			}
			else
			{
				if (((newframe = MatchHeadAndRestA(temp, frame_currentframe, env, globals)) != KStream.theEmptyStream))
				{
					env = env.adjoin(((Frame)(Frame)newframe.getHead()));
					return DefineSegmentsA(env, globals);
				}
				else
				{
					throw new OutOfTheLanguageException(Keywords.m49734);
				}
			}
		}
		/// <summary>
		/// Differs from DefineSegmentsB only in passing the two-element list (SuccessFrame
		/// SuccessFrame), cached in Keywords.m52326, to z149699. EvaluateSegmentsA, in turn,
		/// accepts only a two-element segment.
		/// </summary>
		public Flowable DefineSegmentsA ( Environment env , Globals globals) 
		{
			Environment env_newenv = env;
			SymbolAtom h38 = SymbolCatalog.z152251;
			Flowable j38 = (env.lookupVariable(SymbolCatalog.m52068));
			Flowable k38 = (env.lookupVariable(SymbolCatalog.m51810));
			Flowable l38 = (env.lookupVariable(SymbolCatalog.z149699));
			Compound tmpConstCompound1308_25095 = ( Keywords.m52326 == null ? (( Keywords.m52326 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))) ) : ( Keywords.m52326 ) );
			((Sexp)env_newenv.defineVariable(h38, (j38.apply((k38.crossCons((l38.apply(tmpConstCompound1308_25095, null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.z149699)).apply(Compound.nil, null, globals)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
			return EvaluateSegmentsA(env, globals);
		}
		/// <summary>
		/// Binds the two segment elements to z152811 and m52276, then follows the same condition
		/// chain as EvaluateSegmentsB, using labels 2 and 1 instead of 5 and 4. The direct nested
		/// call passes (m52286, m52276) to match the two-parameter BindNestedArgsA; a one-element
		/// list there would fail to bind and fall into apply's fallback.
		/// </summary>
		public Flowable EvaluateSegmentsA ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.z152251)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchSegmentA(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				Flowable t39 = (env.lookupVariable(SymbolCatalog.ApplySymbol));
				Flowable u39 = (env.lookupVariable(SymbolCatalog.z152811));
				// v39 is m52076 called with no arguments. The first condition test therefore
				// receives the result of that call, not a marker compound.
				Flowable v39 = (env.lookupVariable(SymbolCatalog.m52076));
				LogicRuleClosure tmpObjReference1308_25417 = this;
				return ((((((t39.apply(((u39.crossCons(((v39.apply(Compound.nil, null, globals)).crossCons(Compound.nil))))), null, globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1308_25417, 2, new Object[]{env, globals}))).getHead() == Globals.FALSE) ? (env.lookupVariable(SymbolCatalog.z152889)).apply(((env.lookupVariable(SymbolCatalog.z152811)).crossCons((env.lookupVariable(SymbolCatalog.m49676)).crossCons((env.lookupVariable(SymbolCatalog.m52286)).crossCons((env.lookupVariable(SymbolCatalog.z152251)).crossCons((env.lookupVariable(SymbolCatalog.m51252)).crossCons(Compound.nil)))))), null, globals) : ((((((env.lookupVariable(SymbolCatalog.m52222)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? ((((((env.lookupVariable(SymbolCatalog.z150271)).apply((((env.lookupVariable(SymbolCatalog.m49948)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE) ? RecurseA(env, globals) : (env.lookupVariable(SymbolCatalog.z152967)).apply(((env.lookupVariable(SymbolCatalog.m52286)).crossCons((env.lookupVariable(SymbolCatalog.m52276)).crossCons(Compound.nil))), null, globals)))) : EmitWithCheckA(env, globals)))))));
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Continuation for label 2, working as ContinueOnFailureB does: a symbolic value throws,
		/// and FALSE retries ApplySymbol on (z152811, SuccessFrame) and continues through label 1.
		/// </summary>
		public Flowable ContinueOnFailureA ( Sexp arg , Environment env , Globals globals) 
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				Flowable t43 = (env.lookupVariable(SymbolCatalog.ApplySymbol));
				Flowable u43 = (env.lookupVariable(SymbolCatalog.z152811));
				Sexp temp_y2713x_263_18912_T1308_27496 = (Sexp)( Keywords.SuccessFrame );
				LogicRuleClosure tmpObjReference1308_27879 = this;
				return ((t43.apply(((u43.crossCons((temp_y2713x_263_18912_T1308_27496.crossCons(Compound.nil))))), null, globals)).flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1308_27879, 1, new Object[]{env, globals})));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 1. It rejects symbolic values and otherwise returns arg's own
		/// object.
		/// </summary>
		public Flowable PassConditionA ( Sexp arg , Environment env , Globals globals) 
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Like EmitWithCheckB, but with one more argument to f, z152781(m52276), placed before
		/// m49928(z152087). f therefore receives four arguments here, against three in B and C.
		/// </summary>
		public Flowable EmitWithCheckA ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152989)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable f44 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g44 = (env.lookupVariable(SymbolCatalog.z149927));
			Flowable h44 = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
			Flowable i44 = env.lookupVariable(SymbolCatalog.m49916);
			Compound tmpConstCompound1308_27625 = ( Keywords.z152297 == null ? (( Keywords.z152297 = new Compound(Keywords.m52296, Compound.nil)) ) : ( Keywords.z152297 ) );
			return (f44.apply((g44.apply((h44.crossCons(((i44.apply(tmpConstCompound1308_27625, null, globals)).crossCons(Compound.nil)))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m52848)).apply(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons(Compound.nil), null, globals)).crossCons(((Sexp)Keywords.z152139).crossCons(Compound.nil)), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.z152781)).apply((env.lookupVariable(SymbolCatalog.m52276)).crossCons(Compound.nil), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)))), null, globals));
		}
		/// <summary>
		/// Forces z152987, then calls nested closure id 1 with the two values (m52286, m52276).
		/// </summary>
		public Flowable RecurseA ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152987)).apply(Compound.nil, null, globals)).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.z152967)).apply((env.lookupVariable(SymbolCatalog.m52286)).crossCons((env.lookupVariable(SymbolCatalog.m52276)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// SegmentAtom check that feeds BindSegmentA; a non-segment head or a failed bind returns
		/// the sentinel.
		/// </summary>
		public Flowable MatchSegmentA ( Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			Flowable newenvironment;
			if ((expr is SegmentAtom))
			{
				newenvironment = BindSegmentA((((SegmentAtom)(SegmentAtom)expr).segmentValue()), cframe, env, globals);
				if ((newenvironment == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)newenvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Needs exactly two elements. For a segment (x y), z152811 = x and m52276 = y; one or
		/// three elements fail.
		/// </summary>
		public Flowable BindSegmentA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same functor check as MatchHeadAndRestB, feeding the A binder.
		/// </summary>
		public Flowable MatchHeadAndRestA ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return BindHeadAndRestA(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First argument to m52286, rest to m51810; an empty argument list fails.
		/// </summary>
		public Flowable BindHeadAndRestA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegmentA(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds, wrapping the possibly empty rest list as the m51810 segment.
		/// </summary>
		public Flowable BindRestSegmentA ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Same definition as DefineSegmentsA, using the two-element m52326 list, applied to the
		/// segment after the marker.
		/// </summary>
		public Flowable DefineMarkerSegmentsA ( Environment env , Globals globals) 
		{
			Environment env_newenv2628 = env;
			SymbolAtom h45 = SymbolCatalog.z152251;
			Flowable j45 = (env.lookupVariable(SymbolCatalog.m52068));
			Flowable k45 = (env.lookupVariable(SymbolCatalog.m51810));
			Flowable l45 = (env.lookupVariable(SymbolCatalog.z149699));
			Compound tmpConstCompound1296_12658 = ( Keywords.m52326 == null ? (( Keywords.m52326 = new Compound(Keywords.SuccessFrame, new Compound(Keywords.SuccessFrame, Compound.nil))) ) : ( Keywords.m52326 ) );
			((Sexp)env_newenv2628.defineVariable(h45, (j45.apply((k45.crossCons((l45.apply(tmpConstCompound1296_12658, null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.z149699)).apply(Compound.nil, null, globals)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
			return EvaluateMarkerSegmentsA(env, globals);
		}
		/// <summary>
		/// Takes a two-element segment, as EvaluateSegmentsA does. The output matches the C marker
		/// branch but inserts m49928(m52276) as a middle argument to f.
		/// </summary>
		public Flowable EvaluateMarkerSegmentsA ( Environment env , Globals globals) 
		{
			Sexp temp = (env.lookupVariable(SymbolCatalog.z152251)).getHead();
			Flowable newframe = null;
			Frame frame_currentframe = PairFrame.nil;
			if (((newframe = MatchMarkerSegmentA(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame)(Frame)newframe.getHead()));
				Flowable f46 = (env.lookupVariable(SymbolCatalog.z152261));
				Flowable g46 = (env.lookupVariable(SymbolCatalog.z149927));
				Flowable h46 = ((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m49676)).crossCons(Compound.nil), null, globals));
				Flowable i46 = env.lookupVariable(SymbolCatalog.m49916);
				Compound tmpConstCompound1296_12930 = ( Keywords.z152263 == null ? (( Keywords.z152263 = new Compound(Keywords.m52262, Compound.nil)) ) : ( Keywords.z152263 ) );
				return (f46.apply((g46.apply((h46.crossCons(((i46.apply(tmpConstCompound1296_12930, null, globals)).crossCons(Compound.nil)))), null, globals).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m52276)).crossCons(Compound.nil), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.z152087)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)))), null, globals));
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// SegmentAtom check that feeds BindMarkerSegmentA.
		/// </summary>
		public Flowable MatchMarkerSegmentA ( Sexp expr , Frame cframe , Environment env , Globals globals) 
		{
			Flowable newenvironment;
			if ((expr is SegmentAtom))
			{
				newenvironment = BindMarkerSegmentA((((SegmentAtom)(SegmentAtom)expr).segmentValue()), cframe, env, globals);
				if ((newenvironment == KStream.theEmptyStream))
				{
					return KStream.theEmptyStream;
				}
				cframe = (Frame)newenvironment;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Exactly two elements, bound to z152811 and m52276 in that order.
		/// </summary>
		public Flowable BindMarkerSegmentA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker-led form for the A family; the outer functor is m50608.
		/// </summary>
		public Flowable MatchMarkerAndRestA ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null))
			{
				return MatchMarkerHeadA(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 in call routes each frame to BindMarkerRestA, with state[0] = exp.cdr, state[1]
		/// = env and state[2] = globals.
		/// </summary>
		public Flowable MatchMarkerHeadA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp != Compound.nil))
			{
				Flowable newframe = MatchMarkerA(exp.car, cframe, env, globals);
				LogicRuleClosure tmpObjReference1296_13671 = this;
				return newframe.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpObjReference1296_13671, 0, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for label 0; the flatmap element arrives as cframe.
		/// </summary>
		public Flowable BindMarkerRestA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			return BindMarkerRestSegmentA(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds; the rest after the marker, possibly nil, becomes the m51810 segment.
		/// </summary>
		public Flowable BindMarkerRestSegmentA ( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals) 
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Inner functor must be m52076, with no arguments.
		/// </summary>
		public Flowable MatchMarkerA ( Sexp exp , Frame cframe , Environment env , Globals globals) 
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null))
			{
				return MatchEmptyArgsA(((Compound)(Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe through unchanged when the argument list is nil.
		/// </summary>
		public Flowable MatchEmptyArgsA ( Compound exp , Frame cframe , Environment env , Globals globals) 
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Parameter binding for nested closure id 1. It needs exactly two arguments, bound to
		/// m52286 and m52276; the one-element lists that B and C pass would fail here.
		/// </summary>
		public Flowable BindNestedArgsA ( Compound exp , Environment env , Globals globals) 
		{
			Frame newframe_cframe46 = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				newframe_cframe46 = newframe_cframe46.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)(exp.car)));
				exp = exp.cdr;
				newframe_cframe46 = newframe_cframe46.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)(exp.car)));
				exp = exp.cdr;
				return newframe_cframe46;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of nested closure id 1.
		/// </summary>
		public Flowable RunNestedA ( Environment env , Globals globals) 
		{
			return EmitNestedA(env, globals);
		}
		/// <summary>
		/// Like EmitNestedB, but adds m49928(m52276) before m49928(z152087) in f's arguments.
		/// </summary>
		public Flowable EmitNestedA ( Environment env , Globals globals) 
		{
			((env.lookupVariable(SymbolCatalog.z152911)).apply(Compound.nil, null, globals)).forceAllSolutions();
			Flowable f50 = (env.lookupVariable(SymbolCatalog.z152261));
			Flowable g50 = (env.lookupVariable(SymbolCatalog.z152791));
			Flowable h50 = (env.lookupVariable(SymbolCatalog.m49676));
			Sexp temp_y2713x_263_2745_T1316_27930 = (Sexp)( Keywords.m52262 );
			Sexp temp_y2713x_263_2745_T1316_27930_temp_2564 = (Sexp)( Globals.TRUE );
			Flowable i50 = (env.lookupVariable(SymbolCatalog.m49928));
			Flowable j50 = (env.lookupVariable(SymbolCatalog.z152087));
			return (f50.apply(((g50.apply((h50.crossCons((env.lookupVariable(SymbolCatalog.m52286)).crossCons((temp_y2713x_263_2745_T1316_27930.crossCons((temp_y2713x_263_2745_T1316_27930_temp_2564.crossCons(Compound.nil))))))), null, globals)).crossCons(((env.lookupVariable(SymbolCatalog.m49928)).apply((env.lookupVariable(SymbolCatalog.m52276)).crossCons(Compound.nil), null, globals)).crossCons((i50.apply((j50.crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil)))), null, globals));
		}
		
		/// <summary>
		/// Entry point for GenericInternalFunction continuations. label selects the step, state
		/// holds the values captured when the continuation was built, and arg is the stream
		/// element. Labels 5, 4 and 3 belong to the B family and 2, 1 and 0 to the A family. For
		/// labels 3 and 0, state is {rest list, env, globals} and arg is a Frame; for the others,
		/// state is {env, globals}. An unlisted label returns null.
		/// </summary>
		public override Flowable call ( int label , object[] state , Sexp arg)
		{
			Flowable retValue__ = null;
			switch (label) {
				case 5:
					retValue__ = ContinueOnFailureB(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					retValue__ = PassConditionB(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					retValue__ = BindMarkerRestB((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					retValue__ = ContinueOnFailureA(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					retValue__ = PassConditionA(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					retValue__ = BindMarkerRestA((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retValue__;
		}
		/// <summary>
		/// Binds args for the body chosen by closureid onto the captured env, then runs that body
		/// on env adjoined with the new frame. When binding fails, the fallback depends on exp:
		/// EndMarker yields the empty stream, any other SymbolAtom is returned as is, and anything
		/// else raises OutOfTheLanguageException. For example, id 1 called with one argument fails
		/// BindNestedArgsA's length-2 test and falls back.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals)
		{
			Flowable retValue__ = null;
			Flowable evaluatedArgs = null;
			switch (closureid) {
				case 5:
					evaluatedArgs = BindNestedArgsC(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunNestedC(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
				case 3:
					evaluatedArgs = BindNestedArgsB(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunNestedB(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
				case 1:
					evaluatedArgs = BindNestedArgsA(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunNestedA(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
				case 4:
					evaluatedArgs = BindRuleArgsC(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunRuleC(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
				case 2:
					evaluatedArgs = BindRuleArgsB(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunRuleB(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
				case 0:
					evaluatedArgs = BindRuleArgsA(args, env, globals);
					if ((evaluatedArgs != KStream.theEmptyStream))
					{
						retValue__ = RunRuleA(env.adjoin((Frame) evaluatedArgs.getHead()), globals);
					}
					break;
			}
			// Only a failed bind reaches this block; a successful bind leaves evaluatedArgs
			// holding the frame.
			if ((evaluatedArgs == KStream.theEmptyStream))
			{
				if ((exp == SymbolCatalog.EndMarker))
				{
					retValue__ = KStream.theEmptyStream;
				} else {
					if ((exp is SymbolAtom))
					{
						retValue__ = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retValue__;
		}	
		/// <summary>
		/// Keeps closureid so the copy runs the same body over the given env. Passing null for
		/// globals has no effect, because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env)
		{
			return new LogicRuleClosure(closureid, env, null);
		}
	}
}
