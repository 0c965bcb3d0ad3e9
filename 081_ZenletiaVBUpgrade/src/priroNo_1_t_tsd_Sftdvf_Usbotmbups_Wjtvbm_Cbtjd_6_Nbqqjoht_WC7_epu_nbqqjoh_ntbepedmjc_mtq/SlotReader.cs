/*
 * Rewrites terms of a few fixed shapes into new terms. Each closure id chosen at construction
 * selects one of four rules: 3 tab-enabled, 2 tab-caption, 1 selected-tab-text and 0 style. apply
 * binds its single argument to z1236281. The evaluator for the id then tries a get pattern and,
 * failing that, a set pattern over that term, and adjoins the first matching frame so the builder
 * can look up the captured object (m236248), index (z1237045) and value (z1236481). Match steps
 * return the frame built so far, or KStream.theEmptyStream on failure; where a pattern continues
 * past a sub-term, flatmap resumes it through call with a numeric label. Each result is a list
 * assembled with crossCons and handed to functions looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {

[System.Serializable()]
	public class SlotReader : ClosureAtom {
		/// <summary>
		/// Binds the sole element of the call's argument list to z1236281 in a fresh frame. An
		/// empty list or one with two or more elements gives the empty stream, which apply treats
		/// as a binding failure. For example, (t) yields a frame with z1236281 = t, while (t u)
		/// fails on the cdr check.
		/// </summary>
		public Flowable BindTabEnabledArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point called by apply once the argument frame has been adjoined; it only forwards
		/// to the evaluator.
		/// </summary>
		public Flowable ApplyTabEnabled(Environment env, Globals globals)
		{
			return EvaluateTabEnabled(env, globals);
		}

		/// <summary>
		/// Matching starts from an empty frame, and only the first solution of a successful match
		/// (getHead) is adjoined, so any further solutions of the stream are not looked at.
		/// </summary>
		public Flowable EvaluateTabEnabled(Environment env, Globals globals)
		{
			// getHead takes the first element of the value bound by the argument binder; that
			// element is the term being rewritten.
			Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable ctemp = null;
			Frame cframe = PairFrame.nil;
			// Get shape: m236476(z1236285(obj, z1236287(TabEnabledKey)), z1236473(idx)). It is
			// tried first; the set shape differs in its outermost functor, m236306.
			if ((ctemp=MatchTabEnabledGet(expr, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// Builds the list (SstabHelperKey GetTabEnabledKey A B) and applies the function
				// from MUtils.the_sexecuting to it. A is m236292 applied to (obj); B is z1236493
				// applied to (m236918 applied to (), idx). The obj and idx lookups read the
				// bindings adjoined just above.
				return MUtils.the_sexecuting(PreludeNames.m237050, env.lookupVariable(PreludeNames.z1237051)).apply(SstabConstantMappings.SstabHelperKey.crossCons(SstabConstantMappings.GetTabEnabledKey.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.m236918).apply(Compound.nil, null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1237045).crossCons(Compound.nil)), null, globals)
				.crossCons(Compound.nil)))), null, globals);
			}
			else if ((ctemp=MatchTabEnabledSet(expr, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// The set shape wraps the get shape as m236306(<get shape>, value), so this frame
				// also binds z1236481 to the assigned value.
				env = env.adjoin((Frame)ctemp.getHead());
				// Same list as the get branch, but led by SetTabEnabledKey and extended with a
				// fifth element: m236292 applied to (value).
				return MUtils.the_sexecuting(PreludeNames.m237050, env.lookupVariable(PreludeNames.z1237051)).apply(SstabConstantMappings.SstabHelperKey.crossCons(SstabConstantMappings.SetTabEnabledKey.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.m236918).apply(Compound.nil, null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1237045).crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil), null, globals)
				.crossCons(Compound.nil))))), null, globals);
			}
			// Neither shape matched. Compound.nil is returned rather than the empty stream, so
			// apply does not take its binding-failure fallback.
			return Compound.nil;
		}

		/// <summary>
		/// First step of the set pattern: WfeHelper must accept the term as an m236306 application,
		/// and then its argument list is matched.
		/// </summary>
		public Flowable MatchTabEnabledSet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306))!=null)
				return MatchTabEnabledSetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// The first argument must match the indexed-member shape. Each frame that produces is
		/// passed through flatmap and call label 7 to bind the remaining arguments as the value. An
		/// empty argument list fails at once.
		/// </summary>
		public Flowable MatchTabEnabledSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabEnabledSetIndexed(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached via call label 7 with the arguments left after the indexed term, and exactly one
		/// must remain; it is bound to z1236481. A remainder of (v) binds v, while () or (v w)
		/// fails and so rejects the whole set match.
		/// </summary>
		public Flowable BindTabEnabledSetValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same m236476 head as the get pattern, here as the target of the set.
		/// </summary>
		public Flowable MatchTabEnabledSetIndexed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476))!=null)
				return MatchTabEnabledSetIndexedArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Matches the member term first, then resumes at call label 6 with the remaining
		/// arguments, which must be the single index term.
		/// </summary>
		public Flowable MatchTabEnabledSetIndexedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabEnabledSetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument after the member, so an m236476 term with extra trailing
		/// arguments is rejected.
		/// </summary>
		public Flowable MatchTabEnabledSetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabEnabledSetIndexArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The index term must be a z1236473 application; its own argument list goes to the binder
		/// for z1237045.
		/// </summary>
		public Flowable MatchTabEnabledSetIndexArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473))!=null)
				return BindTabEnabledSetIndex(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Takes exactly one index argument and binds it as z1237045, which the builder passes as
		/// the second element of the z1236493 call.
		/// </summary>
		public Flowable BindTabEnabledSetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1237045, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Member term: z1236285 applied to an object and a name term.
		/// </summary>
		public Flowable MatchTabEnabledSetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchTabEnabledSetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		public Flowable MatchTabEnabledSetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The object is bound to m236248 before the name is checked. If the later checks fail,
			// the result is the empty stream and the partial frame is dropped with it.
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Exactly two arguments overall are allowed, the object plus one name term. For
			// example, z1236285(o, n) passes, while z1236285(o) or z1236285(o, n, m) fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabEnabledSetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The name term must be a z1236287 application that holds the key.
		/// </summary>
		public Flowable MatchTabEnabledSetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchTabEnabledSetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		public Flowable MatchTabEnabledSetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a single argument that is equalp to TabEnabledKey passes. The frame comes back
			// unchanged because the key is compared, not bound.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.TabEnabledKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Get pattern: the same nested shape as the set target, but without the outer m236306
		/// wrapper.
		/// </summary>
		public Flowable MatchTabEnabledGet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476))!=null)
				return MatchTabEnabledGetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Flatmaps the member frames into call label 5, which checks the index term.
		/// </summary>
		public Flowable MatchTabEnabledGetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabEnabledGetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs through call label 5, and exactly one term must remain after the member.
		/// </summary>
		public Flowable MatchTabEnabledGetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabEnabledGetIndexArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabEnabledGetIndexArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473))!=null)
				return BindTabEnabledGetIndex(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds the get-side index to z1237045. A bare z1236473 with no arguments, or with
		/// several, fails.
		/// </summary>
		public Flowable BindTabEnabledGetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1237045, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabEnabledGetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchTabEnabledGetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds the object to m236248; after that, exactly one argument may remain, and it must be
		/// the name term.
		/// </summary>
		public Flowable MatchTabEnabledGetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabEnabledGetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabEnabledGetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchTabEnabledGetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Get-side key test, same rule as the set side: a single argument equalp to TabEnabledKey.
		/// </summary>
		public Flowable MatchTabEnabledGetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.TabEnabledKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// One-argument binder used when closureid is 2.
		/// </summary>
		public Flowable BindTabCaptionArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyTabCaption(Environment env, Globals globals)
		{
			return EvaluateTabCaption(env, globals);
		}

		/// <summary>
		/// Same get/set dispatch as the tab-enabled evaluator, except that the name term must hold
		/// TabCaptionKey and the set case is built by EmitSetTabCaption.
		/// </summary>
		public Flowable EvaluateTabCaption(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable ctemp = null;
			Frame cframe = PairFrame.nil;
			if ((ctemp=MatchTabCaptionGet(expr, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// Same four-element list as the tab-enabled get, led by GetTabCaptionKey instead.
				return MUtils.the_sexecuting(PreludeNames.m237050, env.lookupVariable(PreludeNames.z1237051)).apply(SstabConstantMappings.SstabHelperKey.crossCons(SstabConstantMappings.GetTabCaptionKey.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.m236918).apply(Compound.nil, null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1237045).crossCons(Compound.nil)), null, globals)
				.crossCons(Compound.nil)))), null, globals);
			}
			else if ((ctemp=MatchTabCaptionSet(expr, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// At this point env holds the object, index and value bindings that
				// EmitSetTabCaption reads.
				return EmitSetTabCaption(env, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Must be called with an environment that already has a successful caption set match
		/// adjoined, because every builder lookup depends on those bindings.
		/// </summary>
		public Flowable EmitSetTabCaption(Environment env, Globals globals)
		{
			// Applies z1236729 to (z1237067 CaptionKey) and forces all of its solutions before the
			// result list is built. The returned value is discarded. z1237067 is not bound by any
			// matcher in this class, so it is read from the closure's environment.
			env.lookupVariable(PreludeNames.z1236729).apply(env.lookupVariable(PreludeNames.z1237067).crossCons(SstabConstantMappings.CaptionKey.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Builds the five-element list led by SetTabCaptionKey: the object via m236292,
			// z1236493 over (m236918(), index), and the value via m236292.
			return MUtils.the_sexecuting(PreludeNames.m237050, env.lookupVariable(PreludeNames.z1237051)).apply(SstabConstantMappings.SstabHelperKey.crossCons(SstabConstantMappings.SetTabCaptionKey.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
			.crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.m236918).apply(Compound.nil, null, globals)
			.crossCons(env.lookupVariable(PreludeNames.z1237045).crossCons(Compound.nil)), null, globals)
			.crossCons(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil), null, globals)
			.crossCons(Compound.nil))))), null, globals);
		}

		/// <summary>
		/// Caption set pattern: m236306 whose first argument is the indexed caption member.
		/// </summary>
		public Flowable MatchTabCaptionSet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306))!=null)
				return MatchTabCaptionSetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Resumes at call label 4 to bind the value that follows the indexed term.
		/// </summary>
		public Flowable MatchTabCaptionSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabCaptionSetIndexed(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of label 4: exactly one remaining argument, bound to z1236481.
		/// </summary>
		public Flowable BindTabCaptionSetValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The caption set target uses the m236476 head, just as the get pattern does.
		/// </summary>
		public Flowable MatchTabCaptionSetIndexed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476))!=null)
				return MatchTabCaptionSetIndexedArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Member frames resume at call label 3 to check the index.
		/// </summary>
		public Flowable MatchTabCaptionSetIndexedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabCaptionSetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of label 3; it needs exactly one index term.
		/// </summary>
		public Flowable MatchTabCaptionSetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabCaptionSetIndexArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionSetIndexArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473))!=null)
				return BindTabCaptionSetIndex(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds the caption set index to z1237045; any other arity fails.
		/// </summary>
		public Flowable BindTabCaptionSetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1237045, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionSetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchTabCaptionSetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// The object binding is made first; if the arity check fails afterwards, the frame is
		/// discarded.
		/// </summary>
		public Flowable MatchTabCaptionSetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabCaptionSetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionSetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchTabCaptionSetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Caption key test: a single argument equalp to TabCaptionKey.
		/// </summary>
		public Flowable MatchTabCaptionSetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.TabCaptionKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Caption get pattern, with the same shape as the tab-enabled one.
		/// </summary>
		public Flowable MatchTabCaptionGet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236476))!=null)
				return MatchTabCaptionGetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Resumes at call label 2 to match the index.
		/// </summary>
		public Flowable MatchTabCaptionGetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchTabCaptionGetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of label 2; one index term must remain.
		/// </summary>
		public Flowable MatchTabCaptionGetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabCaptionGetIndexArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionGetIndexArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236473))!=null)
				return BindTabCaptionGetIndex(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds the caption get index to z1237045.
		/// </summary>
		public Flowable BindTabCaptionGetIndex(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1237045, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionGetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchTabCaptionGetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		public Flowable MatchTabCaptionGetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchTabCaptionGetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchTabCaptionGetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchTabCaptionGetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Get-side caption key test: a single argument equalp to TabCaptionKey.
		/// </summary>
		public Flowable MatchTabCaptionGetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.TabCaptionKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// One-argument binder used when closureid is 1.
		/// </summary>
		public Flowable BindSelectedTabTextArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplySelectedTabText(Environment env, Globals globals)
		{
			return EvaluateSelectedTabText(env, globals);
		}

		/// <summary>
		/// Here the get shape is only z1236285(obj, x), with no key check, and the set shape is
		/// m236306(z1236285(obj, x), value). Both results are nested applications of z1236291 and
		/// z1236293 over cached one-element key lists.
		/// </summary>
		public Flowable EvaluateSelectedTabText(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable ctemp = null;
			Frame cframe = PairFrame.nil;
			if ((ctemp=MatchSelectedTabTextGet(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// l is the same function that the second step looks up again by name.
				Flowable l = env.lookupVariable(PreludeNames.z1236293);
				// PendingCompound070 is the one-element list (SelectedTabKey), stored in a static
				// field of SstabConstantMappings. It is created on first need and then reused by
				// every later call and by the set branch.
				if (SstabConstantMappings.PendingCompound070==null)
					SstabConstantMappings.PendingCompound070 = new Compound(SstabConstantMappings.SelectedTabKey, Compound.nil);
				// k is z1236291 applied to (m236292(obj), l applied to the SelectedTabKey list).
				Flowable k = env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(l.apply(SstabConstantMappings.PendingCompound070, null, globals)
				.crossCons(Compound.nil)), null, globals);
				if (SstabConstantMappings.PendingCompound069==null)
					SstabConstantMappings.PendingCompound069 = new Compound(SstabConstantMappings.TextKey, Compound.nil);
				// Wraps k as z1236291 applied to (k, z1236293 applied to (TextKey)), which gives
				// two nested z1236291 calls with the object innermost.
				return env.lookupVariable(PreludeNames.z1236291).apply(k
				.crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound069, null, globals)
				.crossCons(Compound.nil)), null, globals);
			}
			else if ((ctemp=MatchSelectedTabTextSet(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// Both cached lists are ensured before the builder runs, because it reads both of
				// them.
				if (SstabConstantMappings.PendingCompound070==null)
					SstabConstantMappings.PendingCompound070 = new Compound(SstabConstantMappings.SelectedTabKey, Compound.nil);
				if (SstabConstantMappings.PendingCompound069==null)
					SstabConstantMappings.PendingCompound069 = new Compound(SstabConstantMappings.TextKey, Compound.nil);
				// The result is z1236307 applied to two arguments: the same nested get expression
				// as above, and z1236493 applied to (z1236667(), value).
				return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound070, null, globals)
				.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound069, null, globals)
				.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236493).apply(env.lookupVariable(PreludeNames.z1236667).apply(Compound.nil, null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236481).crossCons(Compound.nil)), null, globals)
				.crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		public Flowable MatchSelectedTabTextSet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306))!=null)
				return MatchSelectedTabTextSetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Resumes at call label 1 to bind the value.
		/// </summary>
		public Flowable MatchSelectedTabTextSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchSelectedTabTextSetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of label 1: a single remaining argument, bound to z1236481.
		/// </summary>
		public Flowable BindSelectedTabTextSetValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSelectedTabTextSetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchSelectedTabTextSetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Length()==2 takes both arguments, the first as m236248 and the second as m236282; any
		/// other length fails. For example, z1236285(o, n) gives {m236248 = o, m236282 = n}.
		/// </summary>
		public Flowable MatchSelectedTabTextSetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.m236282, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Get pattern: accepts any two-argument z1236285 term and does not check its second
		/// argument.
		/// </summary>
		public Flowable MatchSelectedTabTextGet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchSelectedTabTextGetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same arity rule and the same two bindings as the set-side member matcher.
		/// </summary>
		public Flowable MatchSelectedTabTextGetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==2){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PreludeNames.m236282, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// One-argument binder used when closureid is 0.
		/// </summary>
		public Flowable BindStyleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236281, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyStyle(Environment env, Globals globals)
		{
			return EvaluateStyle(env, globals);
		}

		/// <summary>
		/// The style get shape is z1236285(obj, z1236287(StyleKey)) with no index, and the set
		/// shape is m236306(&lt;that&gt;, value).
		/// </summary>
		public Flowable EvaluateStyle(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(PreludeNames.z1236281).getHead();
			Flowable ctemp = null;
			Frame cframe = PairFrame.nil;
			if ((ctemp=MatchStyleGet(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				// Cached (AppearanceKey) list, shared with the set branch.
				if (SstabConstantMappings.PendingCompound096==null)
					SstabConstantMappings.PendingCompound096 = new Compound(SstabConstantMappings.AppearanceKey, Compound.nil);
				// Result: z1236291 applied to (m236292(obj), z1236293 applied to (AppearanceKey)).
				return env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound096, null, globals)
				.crossCons(Compound.nil)), null, globals);
			}
			else if ((ctemp=MatchStyleSet(head, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				if (SstabConstantMappings.PendingCompound096==null)
					SstabConstantMappings.PendingCompound096 = new Compound(SstabConstantMappings.AppearanceKey, Compound.nil);
				// Result: z1236307 applied to the get expression above and to m236292 of the
				// mapped value. MapStyleValue runs at this point, after the value binding has been
				// adjoined.
				return env.lookupVariable(PreludeNames.z1236307).apply(env.lookupVariable(PreludeNames.z1236291).apply(env.lookupVariable(PreludeNames.m236292).apply(env.lookupVariable(PreludeNames.m236248).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.z1236293).apply(SstabConstantMappings.PendingCompound096, null, globals)
				.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(PreludeNames.m236292).apply(MapStyleValue(env, globals).crossCons(Compound.nil), null, globals)
				.crossCons(Compound.nil)), null, globals);
			}
			return Compound.nil;
		}

		/// <summary>
		/// Translates the bound value. A term equalp to Int0Key becomes z1236287 applied to
		/// (StyleTabbedDialogKey), a term equalp to Int1Key becomes z1236287 applied to
		/// (StylePropertyPageKey), and anything else is returned as is.
		/// </summary>
		public Flowable MapStyleValue(Environment env, Globals globals)
		{
			// Reads the set value bound as z1236481. Only the set branch binds it, so this must
			// run after a set match has been adjoined.
			Sexp head = env.lookupVariable(PreludeNames.z1236481).getHead();
			Flowable ctemp = null;
			Frame cframe = PairFrame.nil;
			// Each constant check starts from an empty frame because comparing against a constant
			// binds nothing.
			if ((ctemp=MatchStyleTabbedDialogValue(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				if (SstabConstantMappings.PendingCompound072==null)
					SstabConstantMappings.PendingCompound072 = new Compound(SstabConstantMappings.StyleTabbedDialogKey, Compound.nil);
				return env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound072, null, globals);
			}
			else if ((ctemp=MatchStylePropertyPageValue(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)ctemp.getHead());
				if (SstabConstantMappings.PendingCompound071==null)
					SstabConstantMappings.PendingCompound071 = new Compound(SstabConstantMappings.StylePropertyPageKey, Compound.nil);
				return env.lookupVariable(PreludeNames.z1236287).apply(SstabConstantMappings.PendingCompound071, null, globals);
			}
			else if ((ctemp=BindStyleOtherValue(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// Fallback: BindStyleOtherValue always binds the term to z1237015, so a value
				// other than the two constants comes back unchanged.
				env = env.adjoin((Frame)ctemp.getHead());
				return env.lookupVariable(PreludeNames.z1237015);
			}
			throw new OutOfTheLanguageException(SstabConstantMappings.MatchCaseKey);
		}

		/// <summary>
		/// Matches any term: it returns the frame with z1237015 bound to that term and never
		/// returns the empty stream.
		/// </summary>
		public Flowable BindStyleOtherValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(PreludeNames.z1237015, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds, returning the frame unchanged, only when the term is equalp to Int1Key.
		/// </summary>
		public Flowable MatchStylePropertyPageValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(SstabConstantMappings.Int1Key))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds, returning the frame unchanged, only when the term is equalp to Int0Key.
		/// </summary>
		public Flowable MatchStyleTabbedDialogValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(SstabConstantMappings.Int0Key))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Style set pattern: the outer functor is m236306, wrapping the style member term.
		/// </summary>
		public Flowable MatchStyleSet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.m236306))!=null)
				return MatchStyleSetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Resumes at call label 0 to bind the value.
		/// </summary>
		public Flowable MatchStyleSetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchStyleSetMember(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Target of label 0: exactly one remaining argument, bound to z1236481.
		/// </summary>
		public Flowable BindStyleSetValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PreludeNames.z1236481, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchStyleSetMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchStyleSetMemberArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Binds the object to m236248; then exactly one name term must follow.
		/// </summary>
		public Flowable MatchStyleSetMemberArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStyleSetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchStyleSetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchStyleSetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Style key test: a single argument equalp to StyleKey.
		/// </summary>
		public Flowable MatchStyleSetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.StyleKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// For the style get, the outer functor is the member functor z1236285 itself.
		/// </summary>
		public Flowable MatchStyleGet(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236285))!=null)
				return MatchStyleGetArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Same object binding and arity rule as the set-side member matcher.
		/// </summary>
		public Flowable MatchStyleGetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(PreludeNames.m236248, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStyleGetName(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchStyleGetName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PreludeNames.z1236287))!=null)
				return MatchStyleGetNameKey(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Get-side style key test, with the same StyleKey rule as the set side.
		/// </summary>
		public Flowable MatchStyleGetNameKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SstabConstantMappings.StyleKey))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher used by flatmap in the match methods: each label resumes a
		/// pattern at the step after a sub-term matched. state holds the remaining argument list,
		/// the environment and globals, in the order the caller packed them, and arg is a frame
		/// from the previous step. Labels 7, 4, 1 and 0 bind a set value; 6 and 3 check a set
		/// index; 5 and 2 check a get index.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable alt = null;
			switch (label)
			{
				case 7: alt = BindTabEnabledSetValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 6: alt = MatchTabEnabledSetIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 5: alt = MatchTabEnabledGetIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 4: alt = BindTabCaptionSetValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 3: alt = MatchTabCaptionSetIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 2: alt = MatchTabCaptionGetIndex((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 1: alt = BindSelectedTabTextSetValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
				case 0: alt = BindStyleSetValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			// A label outside 0 to 7 leaves alt null.
			return alt;
		}
		/// <summary>
		/// Selects which rule apply runs; it is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env goes to the base closure; cid picks the rule.
		/// </summary>
		public SlotReader(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds args through the selected rule's binder, then evaluates in the environment
		/// extended by that frame. exp is consulted only when binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null;
			Flowable ctemp = null;
			// Ids 3, 2, 1 and 0 select tab-enabled, tab-caption, selected-tab-text and style. Any
			// other id leaves both ctemp and retval null, so null is returned.
			switch (closureid)
			{
				case 3: ctemp =BindTabEnabledArguments(args, env, globals);
					if (ctemp != KStream.theEmptyStream) {
						retval =ApplyTabEnabled(env.adjoin((Frame)ctemp.getHead()), globals);
					}
				break;
				case 2: ctemp =BindTabCaptionArguments(args, env, globals);
					if (ctemp != KStream.theEmptyStream) {
						retval =ApplyTabCaption(env.adjoin((Frame)ctemp.getHead()), globals);
					}
				break;
				case 1: ctemp =BindSelectedTabTextArguments(args, env, globals);
					if (ctemp != KStream.theEmptyStream) {
						retval =ApplySelectedTabText(env.adjoin((Frame)ctemp.getHead()), globals);
					}
				break;
				case 0: ctemp =BindStyleArguments(args, env, globals);
					if (ctemp != KStream.theEmptyStream) {
						retval =ApplyStyle(env.adjoin((Frame)ctemp.getHead()), globals);
					}
				break;
			}
			// Binding failed because of the wrong argument count, so the outcome depends on exp.
			// With exp == m236270 the result is the empty stream; with a symbol, the symbol
			// itself; otherwise OutOfTheLanguageException is thrown carrying exp.
			if (ctemp==KStream.theEmptyStream)
			{
				if (exp==PreludeNames.m236270)
					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retval = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retval;
		}
		/// <summary>
		/// Makes a closure with the same rule over a new environment. The null globals has no
		/// effect because the constructor never uses that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SlotReader(closureid, env, null);
		}
	}
};
