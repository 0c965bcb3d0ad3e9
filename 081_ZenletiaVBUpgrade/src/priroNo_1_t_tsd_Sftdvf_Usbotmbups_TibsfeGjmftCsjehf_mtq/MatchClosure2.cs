/*
 * Three argument-matching rules, chosen by closureid, each turn an argument list into a segment
 * result. apply runs the chosen MatchArgumentsRuleN, which passes a Frame of bindings through a
 * chain of matchers. When a step can yield several frames, the rest of the chain is deferred
 * through flatmap with a GenericInternalFunction; call later unpacks its label and state array. On
 * a match, apply builds the result in env adjoined with the frame, either from the head frame or,
 * for CallXOperator, from every frame. On no match it returns an empty stream, echoes a symbol or
 * throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Object = System.Object;
	
	/// <summary>
	/// Each instance holds one rule id. The inherited env is the environment that every successful
	/// match frame is adjoined to.
	/// </summary>
	[System.Serializable]
	public class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Rule 2 expects a reference, a parameter segment and an argument segment. The first
		/// element becomes ReferenceName. The second must be a non-empty SegmentAtom, split into P1
		/// and RestParams. Label 5 then requires that exactly one element, the argument segment,
		/// remains.
		/// </summary>
		public Flowable MatchArgumentsRule2(Compound exp, Environment env, Globals globals)
		{
			// Bindings start from the empty frame, so only what this rule binds is adjoined to env
			// later.
			Frame newenv = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				newenv = newenv.addBinding(new Binding(SymbolCatalog.ReferenceName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable seg = MatchFirstParamSegmentAtom(exp.car, newenv, env, globals);
				// Each frame from the parameter match resumes in call label 5 with the remaining
				// args. The state order (exp.cdr, env, globals) must match the casts in that
				// label.
				return seg.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element. Nil or a longer list gives the empty
		/// stream, so extra trailing arguments reject rule 2.
		/// </summary>
		public Flowable MatchSingleArgSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return MatchArgSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom can match; its contents are unpacked with segmentValue and matched as
		/// a list.
		/// </summary>
		public Flowable MatchArgSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchArgSegmentElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument goes through BindArg and the marker matching. Every resulting frame
		/// continues in label 4, which binds all later arguments as RestDeclarationArgumentList. An
		/// empty segment fails.
		/// </summary>
		public Flowable MatchArgSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable st = BindArg(exp.car, cframe, env, globals);
				return st.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestArguments(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole remaining list, possibly empty, is bound as a segment ending at nil. The
			// returned frame itself serves as the single solution.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestDeclarationArgumentList, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BindArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable rstream = null;
			// Arg is bound to the raw argument before its shape is checked. The new frame, used as
			// a stream, is flatmapped into label 3, so marker matching runs against it.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, exp));
			rstream = cframe;
			return rstream.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
		}
		
		public Flowable MatchArgAfterBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgAmpFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchArgAmpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument must be a form headed by ArgAmpMarker. On success, the items after the
			// head are matched in this order: optional markers, byval markers, one skipped item,
			// the name and the default.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgAmpMarker)) != null)
			{
				return MatchArgAmpBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgAmpBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalMarkers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes a leading run of Optional marker forms and binds IsOptional to the segment from
		/// iseg up to the first item not consumed. eseg starts empty, is put in a binding first,
		/// and is then extended in place with setEnd after each consumed marker. Marker checks run
		/// against mybase, the frame without IsOptional. If a marker has several solutions, the
		/// rest of the run goes to label 2 with the same iseg, and IsOptional is bound again on
		/// each frame.
		/// </summary>
		public Flowable MatchOptionalMarkers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable discriminant = null;
			Frame mybase = cframe;
			SegmentAtom eseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsOptional, eseg));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				// The first item that is not an Optional marker ends the run, and byval matching
				// starts at that item.
				if (ReferenceEquals(discriminant = MatchOptionalMarkerItem(exp.car, mybase, env, globals), KStream.theEmptyStream))
				{
					return MatchByvalMarkersStart(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// A single solution keeps the loop going in place. Several solutions leave the
				// loop through label 2, with exp already advanced past this marker.
				if (discriminant.isSingletonStream())
				{
					mybase = (Frame) discriminant.getHead();
				}
				else
				{
					return discriminant.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
				}
				eseg.setEnd(exp);
			}
			return MatchByvalMarkersStart(exp, cframe, env, globals);
		}
		
		public Flowable MatchOptionalMarkerItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// A fresh byval run starts at the current item, so the byval segment begins where the
		/// optional run stopped.
		/// </summary>
		public Flowable MatchByvalMarkersStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchByvalMarkers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scheme as MatchOptionalMarkers, but for ByvalAmpMarker forms, bound as IsByval,
		/// with continuation label 1. Example: for an Optional marker, a Byval marker, then t, n,
		/// d, the optional run covers the first item, this run covers the second, and t, n, d go on
		/// to MatchArgNameAndDefault.
		/// </summary>
		public Flowable MatchByvalMarkers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable discriminant = null;
			Frame mybase = cframe;
			SegmentAtom eseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsByval, eseg));
			while (!ReferenceEquals(exp, Compound.nil))
			{
				if (ReferenceEquals(discriminant = MatchByvalMarkerItem(exp.car, mybase, env, globals), KStream.theEmptyStream))
				{
					return MatchArgNameAndDefault(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (discriminant.isSingletonStream())
				{
					mybase = (Frame) discriminant.getHead();
				}
				else
				{
					return discriminant.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
				}
				eseg.setEnd(exp);
			}
			return MatchArgNameAndDefault(exp, cframe, env, globals);
		}
		
		public Flowable MatchByvalMarkerItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchByvalAmpFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least two items after the markers. The first is stepped over without being
		/// bound, the second becomes ArgName, and all later items form HasDefaultValue. With t, n,
		/// d left, ArgName is n and HasDefaultValue holds d. With one item or none left, the match
		/// fails.
		/// </summary>
		public Flowable MatchArgNameAndDefault(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindHasDefaultValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindHasDefaultValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// HasDefaultValue is an empty segment when nothing follows the name.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchByvalAmpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A byval marker must have nothing after its head. MatchEmptyByvalAmpBody then returns
			// the frame unchanged as the single solution; any body gives no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByvalAmpMarker)) != null)
			{
				return MatchEmptyByvalAmpBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEmptyByvalAmpBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Optional markers follow the same rule: an OptionalMarker head with an empty body,
			// else no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptionalMarker)) != null)
			{
				return MatchEmptyOptionalBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEmptyOptionalBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (ReferenceEquals(exp, Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstParamSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The parameter segment must be a SegmentAtom; an empty one then fails in
			// MatchFirstParam.
			if (exp is SegmentAtom)
			{
				return MatchFirstParam(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstParam(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				// P1 gets the first parameter, and BindRestParams binds the remainder, possibly
				// empty, as RestParams.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestParams(exp, exp, cframe, env, globals);
		}

		
		public Flowable BindRestParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestParams, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs in env adjoined with a rule-2 frame, so lookups read the matcher bindings or
		/// definitions from the enclosing environment. It defines NewParam from IdAmpMarker applied
		/// to ArgName, then sets its ref flag through SetIsRefParam. It returns Segment applied to
		/// NewParam followed by the CreateInvokeParamList result for ReferenceName, RestParams and
		/// RestDeclarationArgumentList.
		/// </summary>
		public Flowable BuildRule2Result(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewParam, 
			env.lookupVariable(SymbolCatalog.IdAmpMarker).apply(env.lookupVariable(
			SymbolCatalog.ArgName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// temp is an executable form of SetIsRefParam on NewParam. It is applied only after
			// isRefParam is decided below.
			Flowable temp = MUtils.the_sexecuting(SymbolCatalog.SetIsRefParam, 
                env.lookupVariable(SymbolCatalog.NewParam));
			Flowable isRefParam;
			// Any head other than Globals.FALSE counts as true. This branch runs when
			// IsEmptySegment does not return FALSE for IsByval; otherwise the flag is FALSE.
			if (!ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(
			SymbolCatalog.IsByval).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE))
			{
				Flowable notChangedToByval;
				// The symbol-table answer for ReferenceName and ArgName is negated. A non-FALSE
				// answer makes notChangedToByval FALSE, and so isRefParam FALSE.
				if (!ReferenceEquals(MUtils.the_sexecuting(SymbolCatalog.IsArgumentChangedToByval, env.lookupVariable(
				SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.ReferenceName).crossCons(env.lookupVariable(
				SymbolCatalog.ArgName).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE))
				{
					notChangedToByval = Globals.FALSE;
				}
				else
				{
					notChangedToByval = Globals.TRUE;
				}
				if (ReferenceEquals(notChangedToByval.getHead(), Globals.FALSE))
				{
					isRefParam = Globals.FALSE;
				}
				else
				{
					// With no byval marker and no recorded change, the flag is whatever
					// IsEmptySegment gives for IsOptional.
					isRefParam = env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(
					SymbolCatalog.IsOptional).crossCons(Compound.nil), null, globals);
				}
			}
			else
			{
				isRefParam = Globals.FALSE;
			}
			// temp is applied to a one-element list holding isRefParam, and all solutions are
			// forced. This performs the update before the result below is built.
			temp.apply(isRefParam.crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(
			SymbolCatalog.Segment).apply(env.lookupVariable(
			SymbolCatalog.NewParam).crossCons(env.lookupVariable(
			SymbolCatalog.CreateInvokeParamList).apply(env.lookupVariable(
			SymbolCatalog.ReferenceName).crossCons(env.lookupVariable(
			SymbolCatalog.RestParams).crossCons(env.lookupVariable(
			SymbolCatalog.RestDeclarationArgumentList).crossCons(Compound.nil)))
			, null, globals).crossAppend(Compound.nil)),
			null, globals);
		}
		
		/// <summary>
		/// Rule 1 expects exactly three elements. The first is ReferenceName. RestParams is the
		/// whole second element, with no segment check. The last must be a SegmentAtom holding a
		/// single ArgParamArray form.
		/// </summary>
		public Flowable MatchArgumentsRule1(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				newenv = newenv.addBinding(new Binding(SymbolCatalog.ReferenceName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!ReferenceEquals(exp, Compound.nil))
			{
				newenv = newenv.addBinding(new Binding(SymbolCatalog.RestParams, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Fails when nothing follows or more than one element follows, so the segment must be
			// the last of exactly three.
			if (ReferenceEquals(exp, Compound.nil) ||!ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchParamArraySegmentAtom(exp.car, newenv, env, globals);
			}
		}
		
		public Flowable MatchParamArraySegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSingleParamArray(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSingleParamArray(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one item in the segment is accepted.
			if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return MatchParamArrayFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchParamArrayFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgParamArray)) != null)
			{
				return MatchParamArrayName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchParamArrayName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The ParamArray form needs at least its name. Everything after the name becomes
			// TypeKeyword, possibly empty.
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTypeKeyword(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTypeKeyword(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds Segment applied to a one-element list: PretranslatedExpMarker wrapping IdKeyword
		/// applied to ArgName. Each nested call gets its argument as a one-element list via
		/// crossCons onto nil.
		/// </summary>
		public Flowable BuildRule1Result(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(
			env.lookupVariable(SymbolCatalog.PretranslatedExpMarker).
			apply(env.lookupVariable(SymbolCatalog.IdKeyword).
			apply(env.lookupVariable(SymbolCatalog.ArgName).
			crossCons(Compound.nil), null, 
			globals).crossCons(Compound.nil), null, globals).
			crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 accepts exactly three elements whose middle one is an empty SegmentAtom. The
		/// first becomes ReferenceName and the third DeclarationArgumentList, and the frame is
		/// returned directly as the single solution. A reference, an empty segment and a list yield
		/// a frame with two bindings; a non-empty middle segment fails.
		/// </summary>
		public Flowable MatchArgumentsRule0(Compound exp, Environment env, Globals globals)
		{
			Frame newenv = PairFrame.nil;
			if (!(exp.Length() != 3))
			{
				newenv = newenv.addBinding(new Binding(SymbolCatalog.ReferenceName, exp.car));
				exp = exp.cdr;
				if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty()))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					newenv = newenv.addBinding(new Binding(SymbolCatalog.DeclarationArgumentList, exp.car));
					exp = exp.cdr;
					return newenv;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BuildRule0Result(Environment env, Globals globals)
		{
			// Segment is applied to the empty list, so rule 0's result does not read any binding.
			return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null
			, globals);
		}
		
		/// <summary>
		/// Resumes a deferred step. label picks the method, state holds its saved arguments in the
		/// order used where the GenericInternalFunction was created, and arg is the frame from the
		/// earlier step. Labels 6 and 0 adjoin the head of arg to this closure's env, store that in
		/// InternalFunction.addjoinresult, then build. The other labels cast arg to Frame and
		/// continue matching. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					Globals globals6 = (Globals) state[0];
					InternalFunction.addjoinresult 
                          = env.adjoin((Frame) arg.getHead());
					result = BuildRule2Result(InternalFunction.addjoinresult, globals6);
				break;
				case 5:
					Compound exp5 = (Compound) state[0];
					Frame cframe5 = (Frame) arg;
					Environment env5 = (Environment) state[1];
					Globals globals5 = (Globals) state[2];
					result = MatchSingleArgSegment(exp5, cframe5, env5, globals5);
				break;
				case 4:
					Compound exp4 = (Compound) state[0];
					Frame cframe4 = (Frame) arg;
					Environment env1 = (Environment) state[1];
					Globals globals4 = (Globals) state[2];
					result = MatchRestArguments(exp4, cframe4, env1, globals4);
				break;
				case 3:
					Sexp exp3 = (Sexp) state[0];
					Frame cframe3 = (Frame) arg;
					Environment env2 = (Environment) state[1];
					Globals globals3 = (Globals) state[2];
					result = MatchArgAfterBind(exp3, cframe3, env2, globals3);
				break;
				case 2:
					Compound exp2 = (Compound) state[0];
					Compound iseg2 = (Compound) state[1];
					Frame cframe2 = (Frame) arg;
					Environment env3 = (Environment) state[2];
					Globals globals2 = (Globals) state[3];
					result = MatchOptionalMarkers(exp2, iseg2, cframe2, env3, globals2);
				break;
				case 1:
					Compound exp1 = (Compound) state[0];
					Compound iseg1 = (Compound) state[1];
					Frame cframe1 = (Frame) arg;
					Environment env4 = (Environment) state[2];
					Globals globals1 = (Globals) state[3];
					result = MatchByvalMarkers(exp1, iseg1, cframe1, env4, globals1);
				break;
				case 0:
					Globals globals0 = (Globals) state[0];
					InternalFunction.addjoinresult 
                            = env.adjoin((Frame) arg.getHead());
					result = BuildRule1Result(InternalFunction.addjoinresult, globals0);
				break;
			}
			return result;
		}
		
		
		// FIELDS
		public int closureid = 0;
		
		// METHODS
		public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			// closureid picks the rule in apply. An id other than 0, 1 or 2 matches no case there,
			// so apply returns null.
			closureid = cid;
		}
		
		/// <summary>
		/// Tries the rule chosen by closureid on args. When exp is CallXOperator, every matching
		/// frame is built through flatmap; otherwise only the head frame is adjoined and built.
		/// Rule 0 always builds from the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable ifenv = null;
			switch (closureid)
			{
				case 2:
					ifenv = MatchArgumentsRule2(args, env, globals);
					if (!ReferenceEquals(ifenv, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
						{
							result = BuildRule2Result(env.adjoin((Frame) ifenv.getHead()), globals);
						}
						else
						{
							result = ifenv.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
				break;
				case 1:
					ifenv = MatchArgumentsRule1(args, env, globals);
					if (!ReferenceEquals(ifenv, KStream.theEmptyStream))
					{
						if (!ReferenceEquals(exp, SymbolCatalog.CallXOperator))
						{
							result = BuildRule1Result(env.adjoin((Frame) ifenv.getHead()), globals);
						}
						else
						{
							result = ifenv.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
				break;
				case 0:
					ifenv = MatchArgumentsRule0(args, env, globals);
					if (!ReferenceEquals(ifenv, KStream.theEmptyStream))
					{
						result = BuildRule0Result(env.adjoin((Frame) ifenv.getHead()), globals);
					}
				break;
			}
			// On no match, a CallXOperator caller gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (ReferenceEquals(ifenv, KStream.theEmptyStream))
			{
				if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but is bound to the given environment.
			return new MatchClosure2(closureid, env, null);
		}
	}
}
