using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// Closure whose apply runs one of four rules chosen by closureid: 0 for the label-edit call, 1
	/// for the event parameter, 2 for the sub declaration, 3 for the cancel call. The instance is
	/// also the owner of every promise and internal function it creates, so call must handle each
	/// label those sites use: 0, 1, 2 and 3.
	/// </summary>
	[Serializable]
	public class VbEventMigrationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. It accepts an argument list of exactly one element and returns
		/// a fresh frame that binds Exp to that element. Any other length yields theEmptyStream,
		/// which sends apply to its no-match fallback. The env and globals parameters take no part
		/// in the test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Starts from the empty PairFrame so the result holds only this rule's binding, and
		    // apply adjoins it as a new level on top of the closure's environment.
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame
		     cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    // True only for a one-element list, meaning not nil and with a nil tail. For (x) it
		    // passes. For () it fails on the first test, and for (x y) it fails because the cdr is
		    // (y), not nil.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // exp.car is the whole expression to be rewritten. RewriteCancelParamCall and
		        // BuildCancelParam read it back through SymbolRegistry.Exp.
		        cenv = cenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                     SymbolRegistry.Exp,
		                                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        // The extended frame itself is the match result. apply compares it with
		        // theEmptyStream and adjoins its getHead().
		        return cenv;
		    }
		    else
		    {
		        // The empty stream is the no-match signal that every matcher here uses, and
		        // callers test for it by reference.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Second half of rule 3. It first defines NewParam in the adjoined environment from
		/// BuildCancelParam and forces that definition with forceAllSolutions, so the NewParam
		/// lookup below reads the built value. It then returns ChangeCalleventparams applied to the
		/// two-item list (Exp NewParam), which holds the original expression and the replacement
		/// parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCancelParamCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewParam,
		                                                                            BuildCancelParam(env, globals))).forceAllSolutions();
		    // crossCons builds the argument list one item at a time and ends it with Compound.nil,
		    // so the callee receives exactly two arguments. The apply calls throughout this class
		    // pass null as their second argument.
		    return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).
		           apply(env.lookupVariable(SymbolRegistry.Exp).
		                 crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(
		                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                 null, globals);
		}

		/// <summary>
		/// Builds the replacement parameter for rule 3. When the bound expression is a call-keyword
		/// or funcall form, the FunctionRef and Params bindings it yields go on to
		/// BuildCancelParamFromParams. Otherwise the default NewKeyword form with an empty
		/// ParamKeyword list is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCancelParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // getHead takes the first value of the Exp binding, which is the single argument
		    // captured by MatchCancelParamArgs.
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wlist = env.lookupVariable(SymbolRegistry.Exp).getHead();
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // Matching starts from an empty frame, so a successful result binds only FunctionRef
		    // and Params. MatchCancelCallOrFuncall combines the call-keyword alternative with the
		    // funcall alternative.
		    if ((res = MatchCancelCallOrFuncall(wlist, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        // Only the head, the first solution, is adjoined. Its FunctionRef and Params
		        // become visible to the next stage, while Exp stays reachable through the outer
		        // level.
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        // From here the Params segment decides whether a full value or the default form is
		        // built.
		        return BuildCancelParamFromParams(env, globals);
		    }
		    else
		    {
		        // On no match an empty frame is still adjoined, so this path also gets one extra
		        // environment level even though that level binds nothing.
		        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		        // Shared lazy cache. The one-element list (ConstructorItem) is created on first
		        // use and stored in the static SymbolAtomTable.CachedConstructorList, and every
		        // later call reuses the same Compound, whether from this method or from any other
		        // builder here.
		        if (SymbolAtomTable.CachedConstructorList != null)
		        {
		            constructorArgs = SymbolAtomTable.CachedConstructorList;
		        }
		        else
		        {
		            // The list has ConstructorItem as its only element and Compound.nil as its
		            // tail.
		            constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		            // Storing the list here is what lets the other builders skip allocation;
		            // whichever builder runs first fills the field.
		            SymbolAtomTable.CachedConstructorList = constructorArgs;
		        }
		        // Default result: NewKeyword applied to (Constructor(ConstructorItem)
		        // ParamKeyword()), with ParamKeyword receiving Compound.nil as its argument list
		        // and therefore no parameters.
		        return env.lookupVariable(SymbolRegistry.NewKeyword).
		               apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                     crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
		                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                     null, globals);
		    }
		}

		/// <summary>
		/// Second stage of rule 3. It reads the Params segment bound by the call or funcall matcher
		/// and requires exactly one parameter. On success BuildCancelParamValue builds the full
		/// value. Otherwise the same default NewKeyword form as in BuildCancelParam is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCancelParamFromParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Params holds a SegmentAtom that wraps the operands following the function reference.
		    // For (funcall f a) it wraps (a).
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segs = env.lookupVariable(SymbolRegistry.Params).getHead();
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // With exactly one operand this binds CancelValue. With no operands, with two or more,
		    // or when Params is not a segment, it returns theEmptyStream.
		    if ((res = MatchSingleParamSegment(segs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        // Only the first solution frame is adjoined on top of the level that
		        // BuildCancelParam added.
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        // BuildCancelParamValue looks up FunctionRef, which is still reachable through the
		        // level adjoined in BuildCancelParam.
		        return BuildCancelParamValue(env, globals);
		    }
		    else
		    {
		        // This fallback mirrors BuildCancelParam. An empty frame is adjoined and the
		        // default constructor form is built, for example when the form was (funcall f a b)
		        // with two operands.
		        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		        // Same static cache as in BuildCancelParam.
		        if (SymbolAtomTable.CachedConstructorList != null)
		        {
		            constructorArgs = SymbolAtomTable.CachedConstructorList;
		        }
		        else
		        {
		            constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		            SymbolAtomTable.CachedConstructorList = constructorArgs;
		        }
		        // Produces NewKeyword(Constructor(ConstructorItem), ParamKeyword()) with no
		        // parameter expressions.
		        return env.lookupVariable(SymbolRegistry.NewKeyword).
		               apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                     crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
		                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                     null, globals);
		    }
		}

		/// <summary>
		/// Builds the rule 3 value once exactly one parameter has matched. First it defines
		/// TmpComponentName as GetComponentId applied to (FunctionRef) and forces it. Next it
		/// forces a LogDifferentBehaviorEwi call with the cancel log item. Only then does it
		/// assemble NewKeyword(Constructor(ConstructorItem),
		/// ParamKeyword(Dot(Dot(Id(TmpComponentName), Id(FirstPropertyItem)),
		/// Id(SecondPropertyItem)))). Both forced steps run before the return expression is built,
		/// and the returned value comes from that final expression alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCancelParamValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TmpComponentName,
		                                                                            env.lookupVariable(SymbolRegistry.GetComponentId).apply(
		                                                                                env.lookupVariable(SymbolRegistry.FunctionRef).crossCons(
		                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		                                                                                null, globals))).forceAllSolutions();
		    // One-element list (CancelLogItem), which serves as the argument list of the log call.
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;
		    // Cached in the static CachedCancelLogList after the first call and reused from then
		    // on.
		    if (SymbolAtomTable.CachedCancelLogList != null)
		    {
		        logArgs = SymbolAtomTable.CachedCancelLogList;
		    }
		    else
		    {
		        logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.CancelLogItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedCancelLogList = logArgs;
		    }
		    // forceAllSolutions makes the log call run at this point, and its result is discarded.
		    env.lookupVariable(SymbolRegistry.LogDifferentBehaviorEwi).apply(logArgs, null, globals).forceAllSolutions();
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		    // Same shared (ConstructorItem) cache as the other builders.
		    if (SymbolAtomTable.CachedConstructorList != null)
		    {
		        constructorArgs = SymbolAtomTable.CachedConstructorList;
		    }
		    else
		    {
		        constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedConstructorList = constructorArgs;
		    }
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstProperty;
		    // The two property lists are cached independently. BuildLabelEditParamValue reads and
		    // fills the same two static fields, so both rules share these Compounds.
		    if (SymbolAtomTable.CachedFirstPropertyList != null)
		    {
		        firstProperty = SymbolAtomTable.CachedFirstPropertyList;
		    }
		    else
		    {
		        firstProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.FirstPropertyItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedFirstPropertyList = firstProperty;
		    }
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondProperty;
		    // (SecondPropertyItem) is cached the same way, in CachedSecondPropertyList.
		    if (SymbolAtomTable.CachedSecondPropertyList != null)
		    {
		        secondProperty = SymbolAtomTable.CachedSecondPropertyList;
		    }
		    else
		    {
		        secondProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.SecondPropertyItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedSecondPropertyList = secondProperty;
		    }
		    // The Dot calls nest to the left. The inner Dot joins Id(TmpComponentName) with
		    // Id(FirstPropertyItem), and the outer one joins that result with
		    // Id(SecondPropertyItem). The whole path is the single argument of ParamKeyword.
		    // TmpComponentName is read here, after its definition above was forced.
		    return env.lookupVariable(SymbolRegistry.NewKeyword).
		           apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                 crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                           env.lookupVariable(SymbolRegistry.DotKeyword).apply(
		                               env.lookupVariable(SymbolRegistry.DotKeyword).apply(
		                                   env.lookupVariable(SymbolRegistry.IdKeyword).apply(
		                                       env.lookupVariable(SymbolRegistry.TmpComponentName).crossCons(
		                                       (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
		                                   crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(firstProperty, null, globals).crossCons(
		                                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                                   null, globals).
		                               crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(secondProperty, null, globals).crossCons(
		                                         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                               null, globals).crossCons(
		                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		                           null, globals).crossCons(
		                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                 null, globals);
		}

		/// <summary>
		/// Succeeds only when expr is a SegmentAtom whose segmentValue is a one-element list. On
		/// success it returns the frame extended with CancelValue; otherwise it returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // A Params value that is not a segment cannot hold call operands, so the match fails
		    // at once.
		    if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		    {
		        // segmentValue is cast to Compound before matching, and MatchSingleParam decides
		        // on the length.
		        if ((res = MatchSingleParam((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                                     ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue()),
		                                    cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {
		            // A successful result is the extended frame itself, so it is cast back and
		            // returned below.
		            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res;
		        }
		        else
		        {
		            // A segment with the wrong number of operands fails here.
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		        }
		    }
		    else
		    {
		        // Non-segment input fails without looking inside it.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    // Returns the frame that now carries CancelValue.
		    return cframe;
		}

		/// <summary>
		/// Binds CancelValue to the sole element of a one-element list and returns the extended
		/// frame. This is the same length test as MatchCancelParamArgs: (v) binds CancelValue to v,
		/// while () or (v w) yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The check passes only when the list is not nil and its tail is nil.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // The element is bound as it stands, with no further check of its shape.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.CancelValue,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        return cframe;
		    }
		    else
		    {
		        // Zero or two or more parameters give no match.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Tries the two shapes that the rule 3 argument may have. The call-keyword form is matched
		/// right away. The funcall form is wrapped in a GenericPromise with label 3 and interleaved
		/// with that first result, so the returned stream can hold solutions from either
		/// alternative. BuildCancelParam uses only the head of this stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelCallOrFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wcframe keeps the caller's starting frame for the funcall alternative that is stored
			// in the promise state.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame wcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable wres = null;
			// The call-keyword alternative is evaluated here, eagerly.
			wres = MatchCancelCallKeyword(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = wres;
			VbEventMigrationClosure owner = this;
			// Label 3 selects case 3 in call, which runs DelayedMatchCancelFuncall. Changing one
			// side without the other breaks the dispatch.
			int label = 3;
			// State order is exp, frame, env, globals, and case 3 of call casts state[0] to
			// state[3] in exactly this order.
			object[] state = new object[4];
			state[0] = exp;
			state[1] = wcframe;
			state[2] = env;
			state[3] = globals;
			// interleave merges the immediate call-keyword matches with whatever the promise
			// yields when it is run.
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state));
		}

		/// <summary>
		/// Target of promise label 3. It re-enters the funcall matcher with the arguments unpacked
		/// from the promise state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchCancelFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return MatchCancelFuncall(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a Funcall form. wfeFunctorCheckExpression returns non-null when exp has the
		/// Funcall functor, and that result is cast to Compound so that its cdr gives the operands
		/// after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // exp is overwritten with the check's result, so the cast below applies to that result
		    // rather than to the original argument.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.Funcall))))!= null)
		    {
		        // Only the operands are passed on; the functor itself is dropped.
		        return MatchCancelFuncallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        // Any other functor, or a non-compound exp, gives no match.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Requires at least one operand. The first is bound as FunctionRef, and the rest, possibly
		/// empty, is passed on as the parameter list. For (funcall f a b) this binds FunctionRef to
		/// f and passes (a b) on, while a bare (funcall) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelFuncallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // The function reference is later fed to GetComponentId to produce
		        // TmpComponentName.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.FunctionRef,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        // After this step exp is the tail that follows the function reference.
		        exp = exp.cdr;
		    }
		    else
		    {
		        // A funcall with no operands has no function reference and is rejected.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    // The tail is passed twice, once as exp and once as iseg.
		    return BindCancelFuncallParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to a SegmentAtom that wraps the remaining operands with a nil second
		/// argument, and returns the frame. There is no failure branch, so an empty tail still
		/// produces a segment, in that case wrapping Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelFuncallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The assignment to cframe and the return happen in a single expression, and the value
		    // returned is the extended frame.
		    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                       SymbolRegistry.Params,
		            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same as MatchCancelFuncall but for the CallKeyword functor. This is the alternative that
		/// MatchCancelCallOrFuncall evaluates eagerly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelCallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // A non-null result means exp has the CallKeyword functor, and its cdr gives the
		    // operands.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.CallKeyword))))!= null)
		    {
		        return MatchCancelCallKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Same binding scheme as MatchCancelFuncallArgs: the first operand goes to FunctionRef and
		/// the tail goes to Params. A call form with no operands fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCancelCallKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
		        // For (call f a) this binds FunctionRef to f.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.FunctionRef,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		    // The tail, here (a), becomes the Params segment.
		    return BindCancelCallKeywordParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the call operands as the Params segment exactly as BindCancelFuncallParams does,
		/// so later stages see the same bindings whichever form matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelCallKeywordParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		     // Returns the frame extended with the Params segment, with no failure case.
		     return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                      SymbolRegistry.Params,
		            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Entry matcher for rule 2. The argument list must have exactly one element, and that
		/// element must be a VbSubDecl form. MatchSubDecl binds its seven parts into a new empty
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame
		     cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    // Same one-element test as in the other entry matchers: (d) passes, while () and (d e)
		    // fail.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // The single argument is handed on together with the fresh empty frame.
		        return MatchSubDecl(exp.car, cenv, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Checks for the VbSubDecl functor and passes the operands after it to BindSubDeclParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // A non-null result is treated as a compound whose cdr holds the seven declaration
		    // parts.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.VbSubDecl))))!= null)
		    {
		        return BindSubDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Requires exactly seven operands and binds them in order to Modifiers, Type, MethodName,
		/// Args, Imps, Body and HandlesName. Any other count yields theEmptyStream. RewriteSubDecl
		/// rebuilds the declaration in this same order, so the two must stay aligned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Length 7 is checked first, so each of the seven car/cdr steps below has an element
		    // to read.
		    if (exp.Length() == 7)
		    {
		        // Every part is bound as it stands, with no check on its shape.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Modifiers,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Type,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.MethodName,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        // Args is later passed, together with ListItemC, to the correction call that
		        // prefixes Body.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Args,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Imps,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        // Body is the binding that RewriteSubDecl later replaces with setVariable.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Body,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        // After this seventh binding, the cdr below leaves exp as the empty tail.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.HandlesName,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        // The frame now holds all seven bindings.
		        return cframe;
		    }
		    else
		    {
		        // Declarations with six or eight parts, for example, do not match.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Rewrite for rule 2. It first replaces the Body binding with Seq applied to the result of
		/// RubyEventListViewBeforeLabelEditParameterCorrection on (ListItemC Args), followed by the
		/// old Body items, and forces that update. It then rebuilds the VbSubDecl from the seven
		/// bindings, now carrying the new Body, and returns Seq of ChangeRubyEventParamsToWfcEvents
		/// applied to a Segment of two VbArg templates and the rebuilt declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteSubDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Body is read inside this expression before setVariable replaces it, and crossAppend
		    // splices the correction result and the old body items into one list. The forced
		    // update must come before the lookups at the end, which read the new Body.
		    env.setVariable(SymbolRegistry.Body,
		                    env.lookupVariable(SymbolRegistry.Seq).
		          apply(env.lookupVariable(SymbolRegistry.RubyEventListViewBeforeLabelEditParameterCorrection).
		          apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                 SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(
		                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).
		                 crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(
		                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstConstructorArgs;
		    // (ListItemA) is cached in CachedListA and becomes the constructor argument of the
		    // first VbArg template.
		    if (SymbolAtomTable.CachedListA != null)
		    {
		        firstConstructorArgs = SymbolAtomTable.CachedListA;
		    }
		    else
		    {
		        // ListItemA is the only element, with Compound.nil as the tail.
		        firstConstructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ListItemA,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedListA = firstConstructorArgs;
		    }
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		    // The shared (ConstructorItem) list feeds the second VbArg template.
		    if (SymbolAtomTable.CachedConstructorList != null)
		    {
		        constructorArgs = SymbolAtomTable.CachedConstructorList;
		    }
		    else
		    {
		        constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedConstructorList = constructorArgs;
		    }
		    // The first VbArg is (FALSE Constructor(ListItemA) NilOperand) and the second is
		    // (FALSE Constructor(ConstructorItem) ListItemC). Both sit in one Segment, and that
		    // Segment together with the rebuilt VbSubDecl forms the two arguments of
		    // ChangeRubyEventParamsToWfcEvents. The VbSubDecl arguments follow the same seven-part
		    // order in which BindSubDeclParts read them.
		    return env.lookupVariable(SymbolRegistry.Seq).
		    apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).
		          apply(env.lookupVariable(SymbolRegistry.Segment).
		                apply(env.lookupVariable(SymbolRegistry.VbArg).
		                      apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                             Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(
		                             env.lookupVariable(SymbolRegistry.Constructor).apply(firstConstructorArgs, null, globals).crossCons(
		                             ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                              SymbolAtomTable.NilOperand).crossCons(
		                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).
		                      crossCons(env.lookupVariable(SymbolRegistry.VbArg).
		                                apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                                       Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(
		                                       env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).crossCons(
		                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                                        SymbolAtomTable.ListItemC).crossCons(
		                                       (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
		                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                      null, globals).
		          crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(
		                    env.lookupVariable(SymbolRegistry.Modifiers).
		                    crossCons(env.lookupVariable(SymbolRegistry.Type).
		                    crossCons(env.lookupVariable(SymbolRegistry.MethodName).
		                    crossCons(env.lookupVariable(SymbolRegistry.Args).
		                    crossCons(env.lookupVariable(SymbolRegistry.Imps).
		                    crossCons(env.lookupVariable(SymbolRegistry.Body).
		                    crossCons(env.lookupVariable(SymbolRegistry.HandlesName).
		                    crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),
		                    null, globals).crossCons(
		                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		          null, globals).crossCons(
		          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		          null, globals);
		}

		/// <summary>
		/// Entry matcher for rule 1. It requires exactly two arguments, binding the first as
		/// EventParamName and the second as Args, and any other count gives theEmptyStream. For
		/// example, (e s) binds EventParamName to e and Args to s.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame
		     cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    // Length is checked before the two car/cdr steps, so both have an element to read.
		    if (exp.Length() == 2)
		    {
		        // The event parameter name is later placed inside an Id in the Dot expression of
		        // BuildCancelDefinition.
		        cenv = cenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                      SymbolRegistry.EventParamName,
		                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        // Args is expected to hold the parameter list as a segment.
		        cenv = cenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                      SymbolRegistry.Args,
		                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        return cenv;
		    }
		    else
		    {
		        // One argument or three arguments do not match.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Rewrite for rule 1; all the work is done in BuildCancelDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteEventParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BuildCancelDefinition(env, globals);
		}

		/// <summary>
		/// Looks for a single VbArg in the Args segment with the shape (VbArg f1 (Integer) c). On a
		/// match the result is a Segment holding one form, Def(Cancel, Boolean(),
		/// Dot(Id(EventParamName), Id(CancelMemberItem))). Otherwise the result is Segment applied
		/// to no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCancelDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Args must be a SegmentAtom; MatchArgSegment fails on anything else.
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp attrs = env.lookupVariable(SymbolRegistry.Args).getHead();
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // The match starts from an empty frame, so the adjoined level holds only F1 and
		    // Cancel.
		    if ((res = MatchArgSegment(attrs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        // Only the first solution of the match is used.
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArgs;
		        // (CancelMemberItem) is cached in the static CachedCancelMemberList on first use.
		        if (SymbolAtomTable.CachedCancelMemberList != null)
		        {
		            memberArgs = SymbolAtomTable.CachedCancelMemberList;
		        }
		        else
		        {
		            memberArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.CancelMemberItem,
		                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		            SymbolAtomTable.CachedCancelMemberList = memberArgs;
		        }
		        // Cancel here is the third VbArg part, bound by BindCancelArg, and EventParamName
		        // comes from the level that apply adjoined.
		        return env.lookupVariable(SymbolRegistry.Segment).
		        apply(env.lookupVariable(SymbolRegistry.Def).
		              apply(env.lookupVariable(SymbolRegistry.Cancel).
		                    crossCons(env.lookupVariable(SymbolRegistry.Boolean).apply(
		                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).
		                    crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).
		                              apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(
		                                        env.lookupVariable(SymbolRegistry.EventParamName).crossCons(
		                                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
		                                    crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(memberArgs, null, globals).crossCons(
		                                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                                    null, globals).crossCons(
		                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
		              null, globals).crossCons(
		              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		        null, globals);
		    }
		    else
		    {
		        // A parameter list that does not match still produces a Segment, one with no
		        // items, so this path also returns a segment instead of the empty stream.
		        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        return env.lookupVariable(SymbolRegistry.Segment).
		        		apply(
		        		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		    }
		}

		/// <summary>
		/// Succeeds only for a SegmentAtom. Its segmentValue, cast to Compound, must be a
		/// one-element list whose element is a VbArg form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Any value other than a segment fails without inspection.
		    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		    {
		        return MatchSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
				((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue()), cframe, env, globals);
		    }
		    else
		    {
		        // The non-segment case returns the no-match signal.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// One-element test, after which the element is checked as a VbArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // (a) passes, while () or (a b) fail, so a signature with two parameters is not
		    // rewritten.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		    	return MatchVbArg(exp.car, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Checks for the VbArg functor and matches the operands that follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // A non-null result is a compound whose cdr holds the VbArg parts.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.VbArg))))!= null)
		    {
		    	return MatchVbArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Matches the VbArg operands. The first is bound as F1, the second must be an Integer form
		/// with no operands, and the rest goes to BindCancelArg through a flatmap continuation. For
		/// (f1 (Integer) c) this binds F1 to f1 and Cancel to c, while (f1 (Integer)) or (f1)
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Fails on an empty operand list before anything is bound.
		    if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
		    {
		        // F1 is bound here but not read again in this class.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.F1,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
			// A second operand is needed for the type check.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
			     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
		        // MatchIntegerType returns the frame with F1 unchanged on success, or
		        // theEmptyStream.
		        Zenletia.Kablok.Runtime.evaluator.streams.Flowable delay = MatchIntegerType(exp.car, cframe, env, globals);
			    VbEventMigrationClosure thiscls = this;
			    // Label 1 selects case 1 in call, which runs BindCancelArg with the frame as its
			    // arg.
			    int thislabel = 1;
				// State order is remaining operands, env, globals, matching the casts in case 1 of
				// call. The frame itself arrives as call's arg for each solution of delay.
				return delay.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thiscls, thislabel, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr, env, globals}));
			}
			else
			{
		        // A VbArg with a single operand has no type and is rejected.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for label 1. The operands left after the type must be exactly one element,
		/// which is bound as Cancel in the frame received from the flatmap; otherwise
		/// theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCancelArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // (c) passes, while () and (c d) fail.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // The frame extended here is the one passed in as call's arg.
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                      SymbolRegistry.Cancel,
		                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        return cframe;
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Checks for the Integer functor, after which MatchEmptyTypeArgs requires that no operands
		/// follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Any other type form, for example one with a different functor, returns the empty
		    // stream.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.Integer))))!= null)
		    {
		        return MatchEmptyTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Succeeds only for an empty operand list and then returns cframe unchanged; (Integer)
		/// passes and (Integer x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Only Compound.nil counts as empty.
		    if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		    {
		    	// No bindings are added, so the frame is passed through as the success result.
		    	return cframe;
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Entry matcher for rule 0. It uses the same one-element test as rule 3 and binds Exp to
		/// the sole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.environments.Frame
		     cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		    // The check passes only for a non-nil list with a nil tail.
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
		     || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        // Exp is read back by RewriteLabelEditCall and BuildLabelEditParam.
		        cenv = cenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.Exp,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        return cenv;
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Rewrite for rule 0, parallel to RewriteCancelParamCall. NewParam is defined from
		/// BuildLabelEditParam and forced before ChangeCalleventparams is applied to (Exp
		/// NewParam).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteLabelEditCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewParam, BuildLabelEditParam(env, globals))).forceAllSolutions();
		    // The callee receives exactly two arguments, the original expression and the new
		    // parameter.
		    return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).
		           crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(
		           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same structure as BuildCancelParam but with the label-edit matchers. On a call or
		/// funcall form it continues in BuildLabelEditParamFromParams; otherwise it returns
		/// NewKeyword(Constructor(ConstructorItem), ParamKeyword()).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLabelEditParam(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // The first value of Exp is the argument captured by MatchLabelEditArgs.
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nextdef = env.lookupVariable(SymbolRegistry.Exp).getHead();
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // Only the head of the interleaved stream is used.
		    if ((res = MatchLabelEditCallOrFuncall(nextdef, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        return BuildLabelEditParamFromParams(env, globals);
		    }
		    else
		    {
		        // The fallback adjoins an empty frame and builds the default form.
		        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		        if (SymbolAtomTable.CachedConstructorList != null)
		        {
		            constructorArgs = SymbolAtomTable.CachedConstructorList;
		        }
		        else
		        {
		            constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		            SymbolAtomTable.CachedConstructorList = constructorArgs;
		        }
		        return env.lookupVariable(SymbolRegistry.NewKeyword).
		               apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                     crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
		                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                     null, globals);
		    }
		}

		/// <summary>
		/// Requires the Params segment to hold exactly two parameters, bound as CancelValue and
		/// NewlabelValue; otherwise the default constructor form is returned. For example, (call f
		/// a b) reaches BuildLabelEditParamValue, while (call f a) gets the default.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLabelEditParamFromParams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Params is the segment bound by the label-edit call or funcall matcher.
		    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp attrs = env.lookupVariable(SymbolRegistry.Params).getHead();
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // MatchTwoParamSegment rejects non-segments and segments of any length other than two.
		    if ((res = MatchTwoParamSegment(attrs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        return BuildLabelEditParamValue(env, globals);
		    }
		    else
		    {
		        // The fallback adjoins an empty frame, like the success path adjoins its match
		        // frame, and builds the default form.
		        res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
		        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		        if (SymbolAtomTable.CachedConstructorList != null)
		        {
		            constructorArgs = SymbolAtomTable.CachedConstructorList;
		        }
		        else
		        {
		            constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		            SymbolAtomTable.CachedConstructorList = constructorArgs;
		        }
		        return env.lookupVariable(SymbolRegistry.NewKeyword).
		               apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                     crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
		                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                     null, globals);
		    }
		}

		/// <summary>
		/// Works like BuildCancelParamValue. It defines and forces TmpComponentName from
		/// GetComponentId(FunctionRef), forces a log call with NewlabelLogItem, and then builds
		/// NewKeyword(Constructor(ConstructorItem), ParamKeyword(dotted path, NewlabelValue)). The
		/// differences are the log item and the second ParamKeyword argument, which is the second
		/// parameter bound by MatchTwoParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLabelEditParamValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.TmpComponentName,
		                                                                            env.lookupVariable(SymbolRegistry.GetComponentId).apply(
		                                                                                env.lookupVariable(SymbolRegistry.FunctionRef).crossCons(
		                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                                                                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
		                                                                                null, globals))).forceAllSolutions();
		    // (NewlabelLogItem) is cached in CachedNewlabelLogList on first use.
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound logArgs;
		    if (SymbolAtomTable.CachedNewlabelLogList != null)
		    {
		        logArgs = SymbolAtomTable.CachedNewlabelLogList;
		    }
		    else
		    {
		        logArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.NewlabelLogItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedNewlabelLogList = logArgs;
		    }
		    // The log call is forced for its effect, and its result is discarded.
		    env.lookupVariable(SymbolRegistry.LogDifferentBehaviorEwi).apply(logArgs, null, globals).forceAllSolutions();
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
		    if (SymbolAtomTable.CachedConstructorList != null)
		    {
		        constructorArgs = SymbolAtomTable.CachedConstructorList;
		    }
		    else
		    {
		        constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.ConstructorItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedConstructorList = constructorArgs;
		    }
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstProperty;
		    if (SymbolAtomTable.CachedFirstPropertyList != null)
		    {
		        firstProperty = SymbolAtomTable.CachedFirstPropertyList;
		    }
		    else
		    {
		        firstProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.FirstPropertyItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedFirstPropertyList = firstProperty;
		    }
		    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondProperty;
		    if (SymbolAtomTable.CachedSecondPropertyList != null)
		    {
		        secondProperty = SymbolAtomTable.CachedSecondPropertyList;
		    }
		    else
		    {
		        secondProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
		            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtomTable.SecondPropertyItem,
		            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		        SymbolAtomTable.CachedSecondPropertyList = secondProperty;
		    }
		    // ParamKeyword receives two arguments: Dot(Dot(Id(TmpComponentName),
		    // Id(FirstPropertyItem)), Id(SecondPropertyItem)) and NewlabelValue.
		    return env.lookupVariable(SymbolRegistry.NewKeyword).
		           apply(env.lookupVariable(SymbolRegistry.Constructor).apply(constructorArgs, null, globals).
		                 crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
		                           env.lookupVariable(SymbolRegistry.DotKeyword).apply(
		                               env.lookupVariable(SymbolRegistry.DotKeyword).apply(
		                                   env.lookupVariable(SymbolRegistry.IdKeyword).apply(
		                                       env.lookupVariable(SymbolRegistry.TmpComponentName).crossCons(
		                                       (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
		                                   crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(firstProperty, null, globals).crossCons(
		                                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                                   null, globals).
		                               crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(secondProperty, null, globals).crossCons(
		                                         (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                         Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                               null, globals).
		                           crossCons(env.lookupVariable(SymbolRegistry.NewlabelValue).crossCons(
		                                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                           null, globals).crossCons(
		                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
		                 null, globals);
		}

		/// <summary>
		/// Succeeds only for a SegmentAtom whose value is a two-element list, and returns the frame
		/// extended by MatchTwoParams.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoParamSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
		    // Non-segment values fail at once.
		    if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
		    {
		        // segmentValue is cast to Compound, and MatchTwoParams checks its length.
		        if ((res = MatchTwoParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                                   ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue()),
		                                  cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		        {
		            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res;
		        }
		        else
		        {
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		        }
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    return cframe;
		}

		/// <summary>
		/// Requires exactly two elements and binds the first to CancelValue and the second to
		/// NewlabelValue. For (a b) that gives CancelValue a and NewlabelValue b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // Length is checked first, so both car reads below have an element.
		    if (exp.Length() == 2)
		    {
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.CancelValue,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.NewlabelValue,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		    {
		        // Lists of one or three elements do not match.
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Label-edit counterpart of MatchCancelCallOrFuncall. The call-keyword match runs eagerly
		/// and is interleaved with a GenericPromise using label 0, which call routes to
		/// DelayedMatchLabelEditFuncall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditCallOrFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wcframe holds the caller's starting frame for the promise state.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame wcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable wres = null;
			wres = MatchLabelEditCallKeyword(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = wres;
			VbEventMigrationClosure owner = this;
			// Label 0 must stay paired with case 0 in call.
			int label = 0;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = wcframe;
			state[2] = env;
			state[3] = globals;
			// The state layout is exp, frame, env, globals, matching the casts in case 0 of call.
			return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state));
		}

		/// <summary>
		/// Target of promise label 0. It runs the funcall matcher with the unpacked state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelayedMatchLabelEditFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return MatchLabelEditFuncall(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks for the Funcall functor and passes the operands to MatchLabelEditFuncallArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditFuncall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    // A non-null result is a compound whose cdr holds the operands.
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.Funcall))))!= null)
		    {
				return MatchLabelEditFuncallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Binds the first operand as FunctionRef and passes the tail on as Params; a funcall with
		/// no operands fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditFuncallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		    {
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.FunctionRef,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		    // The tail is passed as both exp and iseg.
		    return BindLabelEditFuncallParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the remaining operands in a SegmentAtom bound as Params and returns the frame,
		/// with no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelEditFuncallParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                       SymbolRegistry.Params,
		            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		               new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Checks for the CallKeyword functor; this is the eager alternative in
		/// MatchLabelEditCallOrFuncall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditCallKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    if ((exp = ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
		                        SymbolRegistry.CallKeyword))))!= null)
		    {
		    	return MatchLabelEditCallKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		    }
		    else
		    {
		        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Same scheme: first operand to FunctionRef and tail to Params; a call with no operands
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelEditCallKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
		        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                  SymbolRegistry.FunctionRef,
		                                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
		        exp = exp.cdr;
			}
			else
			{
			    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		    return BindLabelEditCallKeywordParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params exactly as BindLabelEditFuncallParams does, so the later stages handle both
		/// forms alike.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelEditCallKeywordParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		     return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
		                                      SymbolRegistry.Params,
		            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
		                new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Dispatch for deferred work created by this instance. Labels 0 and 3 unpack a promise
		/// state of (exp, frame, env, globals) and run a funcall matcher. Label 1 receives a frame
		/// as arg and a state of (operands, env, globals). Label 2 receives a match frame as arg
		/// and a state of (globals). A label outside 0 to 3 leaves res null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		    switch (label)
		    {
		        // Deferred funcall alternative for rule 3.
		        case 3:
		            res = DelayedMatchCancelFuncall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		            break;
		        // Continuation created in apply for rule 2 when exp is CallXOperator.
		        case 2:
		            // The head of arg is adjoined onto the inherited env, and the result is stored
		            // in the static InternalFunction.addjoinresult, which is then passed to
		            // RewriteSubDecl.
		            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
		            // globals comes from state[0], the only slot apply filled.
		            res = RewriteSubDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
		            break;
		        // Continuation created in MatchVbArgParts.
		        case 1:
		            // arg is the frame produced by MatchIntegerType, cast to Frame, and state[0]
		            // holds the operands after the type.
		            res = BindCancelArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
		            break;
		        // Deferred funcall alternative for rule 0.
		        case 0:
		            res = DelayedMatchLabelEditFuncall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		            break;
		    }
		    // The result is null when no case matched the label.
		    return res;
		}

		/// <summary>
		/// Selects which rule apply runs. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base class and cid
		/// goes to closureid.
		/// </summary>
		public VbEventMigrationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
		    closureid = cid;
		}

		/// <summary>
		/// Runs the rule selected by closureid on args. A successful match frame is adjoined to env
		/// and passed to that rule's rewrite, and the rewrite result is returned. When the match
		/// fails, the fallback below decides from exp, which is compared with CallXOperator by
		/// reference.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		    Zenletia.Kablok.Runtime.evaluator.streams.Flowable wres = null;
		    switch (closureid)
		    {
		        // Rule 3, cancel parameter: a one-argument call.
		        case 3:
		            // wres keeps the match result so the fallback check after the switch can see a
		            // failed match.
		            if ((wres = MatchCancelParamArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		            {
		                // Only the first solution frame of the match is adjoined.
		                res = RewriteCancelParamCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) wres.getHead()), globals);
		            }
		            break;
		        // Rule 2, sub declaration.
		        case 2:
		            if ((wres = MatchSubDeclArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		            {
		                // Unless exp is CallXOperator, the sub declaration is rewritten at once
		                // from the first frame.
		                if (exp != SymbolRegistry.CallXOperator)
		                {
		                    res = RewriteSubDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) wres.getHead()), globals);
		                }
		                else
		                {
		                    // With CallXOperator the match stream is flatmapped through call label
		                    // 2, so RewriteSubDecl runs for each frame the stream yields.
		                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = wres;
		                    VbEventMigrationClosure owner = this;
		                    // Label 2 must match case 2 of call, which reads globals from
		                    // state[0].
		                    int label = 2;
		                    object[] state = new object[1];
		                    state[0] = globals;
		                    res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state));
		                }
		            }
		            break;
		        // Rule 1, event parameter: two arguments.
		        case 1:
		            if ((wres = MatchEventParamArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		            {
		                res = RewriteEventParam(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) wres.getHead()), globals);
		            }
		            break;
		        // Rule 0, label-edit call: one argument.
		        case 0:
		            if ((wres = MatchLabelEditArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		            {
		                res = RewriteLabelEditCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) wres.getHead()), globals);
		            }
		            break;
		    }
		    // Fallback for a failed match. An unknown closureid leaves wres null, so this block is
		    // skipped and null is returned.
		    if (wres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		    {
		        // For CallXOperator a failed match yields the empty stream.
		        if (exp == SymbolRegistry.CallXOperator)
		        {
		            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		        }
		        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
		        {
		            // A symbol exp is returned unchanged as the result.
		            res = exp;
		        }
		        else
		        {
		            // Any other exp throws OutOfTheLanguageException carrying exp.
		            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		        }
		    }
		    // On success this is the rewrite's stream; after the fallback it is the empty stream
		    // or exp.
		    return res;
		}

		/// <summary>
		/// The copy keeps closureid and takes the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		    // globals is passed as null because the constructor does not use it.
		    return new VbEventMigrationClosure(closureid, env, null);
		}
	}
}
