/*
 * Implements four rewrite rules in one closure, and closureid picks which rule apply runs. Each
 * rule first matches the argument list against a fixed shape and binds its pieces into a frame. It
 * then extends the closure environment with that frame and builds a replacement expression from
 * functions looked up by symbol. Matchers return either a frame or KStream.theEmptyStream;
 * alternatives are combined lazily with interleave and flatmap, and their deferred steps come back
 * through call by numeric label. Rules 0 and 3 rewrite a call or funcall into a NewKeyword
 * constructor, rule 1 turns a pair of VbArg entries into a Def segment, and rule 2 wraps a
 * VbSubDecl with a logged EWI and an event-parameter conversion.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    /// <summary>
    /// Besides closureid and the inherited env, the only state touched is static: the lazily cached
    /// lists in SymbolAtomTable and InternalFunction.addjoinresult.
    /// </summary>
    [SerializableAttribute]
    public class PatternClosure : ClosureAtom
    {

        /// <summary>
        /// Entry match for rule 3. A one-element list such as (x) binds Exp to x, and the frame
        /// itself is returned as the single solution.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Reads as "non-nil and tail is nil", so the test passes for exactly one element. nil,
            // or two or more elements, give the empty stream.
            if((! (exp == Compound.nil || ! (exp.cdr == Compound.nil))))
            {
	            cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable)exp.car)));
	            return (cframe);
            }
            else 
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Rewrite for rule 3, run in an env where Exp is bound. NewParam is defined from
        /// SplitFirstMatch before the lookups below, so ChangeCalleventparams receives the list
        /// (Exp NewParam) with the new value.
        /// </summary>
        public Flowable ExpandSingleBinding(Environment env, Globals globals)
        {
            Flowable segs = null;

            // segs is the constructor expression derived from the head of Exp. forceAllSolutions
            // is then called on what defineVariable returns, before NewParam is looked up.
            segs = SplitFirstMatch(env, globals);
	        ((Sexp) env.defineVariable(SymbolRegistry.NewParam, segs)).forceAllSolutions();
			return 
				env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(
					env.lookupVariable(SymbolRegistry.Exp).crossCons(
						env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)),
			null, globals);
        }

        /// <summary>
        /// Builds the replacement constructor for rule 3. The head of Exp is matched as a
        /// CallKeyword or Funcall form, and only the first solution is used: its FunctionRef and
        /// Params go to ExpandSegmentBranch. With no match the result is NewKeyword(Constructor(B),
        /// ParamKeyword()), where B is the cached list.
        /// </summary>
        public Flowable SplitFirstMatch(Environment env, Globals globals)
        {
            Flowable segs = null;

            // Only the head of Exp's value is matched; later solutions of Exp are not examined.
            Sexp segdefs_exp = env.lookupVariable(SymbolRegistry.Exp).getHead();
            
            Flowable sub = null;
            Frame init0 = PairFrame.nil;

            // Starts from an empty frame, so every binding comes from this match alone.
            sub = InterleaveWithSegments(segdefs_exp, init0, env, globals);
	        if(! (sub == KStream.theEmptyStream)) 
	        {
                // Only the first frame is adjoined, even when the interleaved stream holds a
                // second one.
                env = env.adjoin((Frame)sub.getHead ());
                segs = ExpandSegmentBranch(env, globals);
	        }
            else
            {
	            // No call form matched. The env is still extended from the empty frame before the
	            // default constructor expression is built.
	            sub = PairFrame.nil;
	            env = env.adjoin((Frame)sub.getHead());
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);
                // On first use this builds the one-element list of ListItemB and stores it in the
                // static SymbolAtomTable.CachedListB. Later calls, here and in rule 2, reuse that
                // same instance.
                Compound _fcompound_1_args = SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : (Compound)(SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil));

	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);
	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals);
	            // Argument list for NewKeyword, (constructor params), built back to front with
	            // crossCons onto nil.
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

                segs = env_component.apply(_fsub_comp, null, globals);
            }
            return (segs);
        }

        /// <summary>
        /// Chooses the parameters of the rule 3 constructor from the Params segment. A segment of
        /// exactly two items, e.g. (p c), gives NewKeyword(Constructor(B), ParamKeyword(c)); p is
        /// bound as PpdispVariable but does not appear in the result. Any other shape gives
        /// ParamKeyword with no arguments.
        /// </summary>
        public Flowable ExpandSegmentBranch(Environment env, Globals globals)
        {
            Flowable segs = null;

            // Params was bound by BindSegmentRest or BindHeadSegment to a SegmentAtom holding the
            // call's arguments after the function reference.
            Sexp segdefs_exp = env.lookupVariable(SymbolRegistry.Params).getHead();
            Flowable sub = null;
            Frame init0 = PairFrame.nil;

            sub = MatchSegmentRest(segdefs_exp, PairFrame.nil, env, globals);

            if (sub == KStream.theEmptyStream)
            {
	            // Same default expression as the no-match branch of SplitFirstMatch.
	            sub = PairFrame.nil;
	            env = env.adjoin((Frame)sub.getHead());
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);
                Compound _fcompound_1_args = SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : (Compound)(SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil));
	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);

	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals);
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

	            segs = env_component.apply(_fsub_comp, null, globals);
            }
            else
            {
                // Adjoining the frame makes PpdispVariable and CancelVariable visible to the
                // lookups below.
                env = env.adjoin((Frame)sub.getHead ()); 
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);
                Compound _fcompound_1_args = SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : (Compound)(SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil));

	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);

	            // CancelVariable, the second segment item, becomes the only argument of
	            // ParamKeyword.
	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.CancelVariable).crossCons(Compound.nil), null, globals);
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

                segs = env_component.apply(_fsub_comp, null, globals);
            }
            return (segs);
        }

        /// <summary>
        /// Accepts only a SegmentAtom whose contents pass BindPairOfArguments. Any other Sexp, or a
        /// segment of the wrong length, yields the empty stream; on success the extended frame is
        /// the solution.
        /// </summary>
        public Flowable MatchSegmentRest(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
	        if(expr is SegmentAtom)
            {
		        Flowable sub = BindPairOfArguments(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
		        if(sub == KStream.theEmptyStream)
		        {
			        return (KStream.theEmptyStream);
		        }
		        cframe = (Frame)sub;
            }
            else 
            {
		        return (KStream.theEmptyStream);
            }

            return (cframe);
        }

        /// <summary>
        /// Binds PpdispVariable and then CancelVariable to the two items of a two-element list. Any
        /// other length, including zero, gives the empty stream.
        /// </summary>
        public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp.Length() == 2)
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.PpdispVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Lists every way the expression matches a call. The CallKeyword form is tried at once
        /// through MatchHeadCall, and the Funcall form is wrapped in a GenericPromise so it runs
        /// only when the stream is forced. The promise reaches DelayInterleave through call with
        /// label 3 and the saved arguments.
        /// </summary>
        public Flowable InterleaveWithSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the incoming frame so the deferred branch starts from the same bindings as the
            // immediate one.
            Frame cframe_temp_x = cframe;
            Flowable cframe_y = null;
	        cframe_y = MatchHeadCall(exp, cframe, env, globals);
            Flowable _fThis_ = cframe_y;
            // Must equal the label that call maps to DelayInterleave; if the two differ, the
            // promise runs the wrong method.
            int _fLabelConstant = 3;
            return _fThis_.interleave(new GenericPromise(this, _fLabelConstant, new object[] { exp, cframe_temp_x, env, globals })); 
        }

        /// <summary>
        /// Deferred half of InterleaveWithSegments, reached from call with label 3.
        /// </summary>
        public Flowable DelayInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchCallRest(exp, cframe, env, globals));
        }

        /// <summary>
        /// Matches a Funcall form. wfeFunctorCheckExpression yields the checked expression or null,
        /// and on success the tail after the functor is bound.
        /// </summary>
        public Flowable MatchCallRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
	        {
                return BindRestPattern(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Needs at least one item after the functor. The first item is bound as FunctionRef and
        /// the rest, possibly nil, goes to BindSegmentRest; e.g. (Funcall f a b) binds FunctionRef
        /// to f and Params to a segment of (a b). An empty tail gives the empty stream.
        /// </summary>
        public Flowable BindRestPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(!(exp == Compound.nil))
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, ((Flowable)exp.car)));
		        exp = exp.cdr;
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
            	
	        return (BindSegmentRest(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Wraps the remaining items in a SegmentAtom under Params. This step cannot fail, so a
        /// call with only a function reference gets a segment of nil.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// The CallKeyword counterpart of MatchCallRest; the two are the alternatives combined in
        /// InterleaveWithSegments.
        /// </summary>
        public Flowable MatchHeadCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
	        {
                return BindHeadPattern(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds as BindRestPattern does: FunctionRef from the first item, Params from the rest,
        /// and an empty tail fails.
        /// </summary>
        public Flowable BindHeadPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(!(exp == Compound.nil))
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, ((Flowable)exp.car)));
		        exp = exp.cdr;
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
            	
	        return (BindHeadSegment(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Wraps the remaining call arguments under Params; this step always succeeds.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Entry match for rule 2. The argument list must hold exactly one element, and that
        /// element must be a VbSubDecl form with seven fields; anything else gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchClauseArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if((! (exp == Compound.nil || ! (exp.cdr == Compound.nil))))
            {
                return MatchClauseHead(exp.car, cframe, env, globals);
            }
            else 
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Checks the VbSubDecl functor and passes the fields after it to BindSevenArguments.
        /// </summary>
        public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null)
	        {
                return BindSevenArguments(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds the seven VbSubDecl fields by position: Modifiers, Type, MethodName, Args, Imps,
        /// Body, HandlesName. The count must be exactly 7, so six or eight fail.
        /// ExpandSevenArgumentTemplate rebuilds the VbSubDecl in this same order.
        /// </summary>
        public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp.Length() == 7)
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Rewrite for rule 2, run in an env holding the seven VbSubDecl bindings. It first defines
        /// Controlname as GetComponentId(AmpId(MethodName)). It then sets Body to Seq over
        /// RubyEventWebBrowserNewWindow2ParameterCorrection(ListItemC, Args) crossAppended with the
        /// old Body. The rebuilt VbSubDecl in the returned expression reads Body again, so it gets
        /// the updated value only because setVariable runs first.
        /// </summary>
        public Flowable ExpandSevenArgumentTemplate(Environment env, Globals globals)
        {
	        ((Sexp) env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
	        ((Sexp) env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserNewWindow2ParameterCorrection).apply(((Sexp) SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
	        // Lazily cached one-element lists used as Constructor arguments: A for the first new
	        // VbArg, B for the second. B is the same cached list that rule 3 uses.
	        Compound _fcompound_1_args = SymbolAtomTable.CachedListA != null ? SymbolAtomTable.CachedListA : (Compound)(SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, Compound.nil));
	        Compound _fcompound_2_args = SymbolAtomTable.CachedListB != null ? SymbolAtomTable.CachedListB : (Compound)(SymbolAtomTable.CachedListB = new Compound(SymbolAtomTable.ListItemB, Compound.nil));
	        // Result shape: Seq(LogAndGetEwi(LogmObjNotUpgraded, EwiArgumentA, EwiArgumentB),
	        // ChangeRubyEventParamsToWfcEvents(Segment(VbArg(FALSE, Constructor(A), NilOperand),
	        // VbArg(FALSE, Constructor(B), ListItemC)), VbSubDecl(Modifiers, Type, MethodName,
	        // Args, Imps, Body, HandlesName))).
	        return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmObjNotUpgraded).crossCons( ((Sexp) SymbolAtomTable.EwiArgumentA).crossCons( ((Sexp) SymbolAtomTable.EwiArgumentB).crossCons(Compound.nil))), null, globals).crossCons(
		        env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
			        env.lookupVariable(SymbolRegistry.Segment).apply(
				        env.lookupVariable(SymbolRegistry.VbArg).apply( ((Sexp) Globals.FALSE).crossCons( env.lookupVariable(SymbolRegistry.Constructor).apply(_fcompound_1_args, null, globals).crossCons( ((Sexp) SymbolAtomTable.NilOperand).crossCons(Compound.nil)))
					        , null, globals).crossCons(
					        env.lookupVariable(SymbolRegistry.VbArg).apply( ((Sexp) Globals.FALSE).crossCons( env.lookupVariable(SymbolRegistry.Constructor).apply(_fcompound_2_args, null, globals).crossCons( ((Sexp) SymbolAtomTable.ListItemC).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))
				        , null, globals).crossCons(
				        env.lookupVariable(SymbolRegistry.VbSubDecl).apply( env.lookupVariable(SymbolRegistry.Modifiers).crossCons( env.lookupVariable(SymbolRegistry.Type).crossCons( env.lookupVariable(SymbolRegistry.MethodName).crossCons( env.lookupVariable(SymbolRegistry.Args).crossCons( env.lookupVariable(SymbolRegistry.Imps).crossCons( env.lookupVariable(SymbolRegistry.Body).crossCons( env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil))
			        , null, globals).crossCons(Compound.nil))
	        , null, globals);
        }

        /// <summary>
        /// Entry match for rule 1. Exactly two arguments, bound as EventParamName and Args; any
        /// other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
	        Frame c_init = PairFrame.nil;
	        if(exp.Length() == 2)
	        {
		        c_init = c_init.addBinding(new Binding(SymbolRegistry.EventParamName, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        c_init = c_init.addBinding(new Binding(SymbolRegistry.Args, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (c_init);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Rewrite for rule 1, called with EventParamName and Args already in the env.
        /// </summary>
        public Flowable ExpandTwoArgumentBody(Environment env, Globals globals)
        {
            return ExpandTwoArgumentHead(env, globals);
        }

        /// <summary>
        /// Expects Args to hold a segment of exactly two VbArg entries. For (VbArg(a, t1, p),
        /// VbArg(b, t2, c)) the match binds F1=a, Type1=t1, PdispVariable=p, F2=b, Type2=t2,
        /// CancelVariable=c. The result is then Segment(Def(c, StringKeyword(),
        /// DotKeyword(IdKeyword(EventParamName), IdKeyword(ListItemD)))); any other shape gives
        /// Segment().
        /// </summary>
        public Flowable ExpandTwoArgumentHead(Environment env, Globals globals)
        {
            Flowable segs = null;

            // Only the first solution of Args is examined.
            Sexp segdefs_exp = env.lookupVariable(SymbolRegistry.Args).getHead();
            Flowable sub = null;
            Frame init0 = PairFrame.nil;

            sub = MatchSegmentArgument(segdefs_exp, init0, env, globals);
	        if(! (sub == KStream.theEmptyStream)) 
	        {
                // The first frame from the flatmapped match carries the bindings of both VbArg
                // entries.
                env = env.adjoin((Frame)sub.getHead ());
                // Lazily cached one-element list of ListItemD, used as the IdKeyword argument
                // after the dot.
                Compound _fcompound_1_args = SymbolAtomTable.CachedListD != null ? SymbolAtomTable.CachedListD : (Compound)(SymbolAtomTable.CachedListD = new Compound(SymbolAtomTable.ListItemD, Compound.nil));
	            segs = env.lookupVariable(SymbolRegistry.Segment).apply(
		            env.lookupVariable(SymbolRegistry.Def).apply(
			            env.lookupVariable(SymbolRegistry.CancelVariable)
				            .crossCons( env.lookupVariable(SymbolRegistry.StringKeyword).apply(Compound.nil, null, globals).crossCons(
					            env.lookupVariable(SymbolRegistry.DotKeyword).apply(
						            env.lookupVariable(SymbolRegistry.IdKeyword).apply( env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil), null, globals).crossCons(
							            env.lookupVariable(SymbolRegistry.IdKeyword).apply(_fcompound_1_args, null, globals).crossCons(Compound.nil))
					            , null, globals).crossCons(Compound.nil)))
		            , null, globals).crossCons(Compound.nil)
	            , null, globals);
	        }
            else
            {
	            // No pair matched, so Segment is applied to an empty list.
	            sub = PairFrame.nil;
	            env = env.adjoin((Frame)sub.getHead());
	            segs = env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals);
            }
            return (segs);
        }

        /// <summary>
        /// Requires a SegmentAtom and hands its item list to FlatMapSegments; anything else fails.
        /// </summary>
        public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp is SegmentAtom)
	        {
                return FlatMapSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Matches the first item as a VbArg. For each frame that yields, a GenericInternalFunction
        /// with label 1 continues in MatchFirstClause with the remaining items. An empty list fails
        /// here, and MatchFirstClause then requires exactly one more item.
        /// </summary>
        public Flowable FlatMapSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(!(exp == Compound.nil))
	        {
                Flowable _fThis_ = MatchThreeArgumentCall(exp.car, cframe, env, globals);
                // Must equal the label that call maps to MatchFirstClause.
                int _fLabelConstant = 1;
                return _fThis_.flatmap(new GenericInternalFunction(this, _fLabelConstant, new object[] { exp.cdr, env, globals }));
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Continuation of FlatMapSegments. The remaining list must hold exactly one three-field
        /// VbArg, matched into the frame handed over by flatmap; a segment of three VbArg entries
        /// therefore fails here.
        /// </summary>
        public Flowable MatchFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if((! (exp == Compound.nil || ! (exp.cdr == Compound.nil))))
            {
                return MatchThreeArgumentHead(exp.car, cframe, env, globals);
            }
            else 
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Matches the second VbArg of the pair.
        /// </summary>
        public Flowable MatchThreeArgumentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
	        {
                return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds the second VbArg's fields as F2, Type2 and CancelVariable; exactly three fields
        /// are required.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp.Length() == 3)
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Matches the first VbArg of the pair.
        /// </summary>
        public Flowable MatchThreeArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
	        {
                return BindThreeArgumentTail(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds F1, Type1 and PdispVariable in field order; a VbArg with any other field count
        /// fails.
        /// </summary>
        public Flowable BindThreeArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp.Length() == 3)
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Entry match for rule 0, the same test as BindSingleArgument: exactly one argument, bound
        /// as Exp.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
	        Frame cframe = PairFrame.nil;
	        if((! (exp == Compound.nil || ! (exp.cdr == Compound.nil))))
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable)exp.car)));
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Rewrite for rule 0, in the same order as ExpandSingleBinding. NewParam comes from
        /// SplitSingleValue and is defined before ChangeCalleventparams is applied to (Exp
        /// NewParam).
        /// </summary>
        public Flowable ExpandSingleValueHead(Environment env, Globals globals)
        {
            Flowable segs = null;

            segs = SplitSingleValue(env, globals);
	        ((Sexp) env.defineVariable(SymbolRegistry.NewParam, segs)).forceAllSolutions();
			return 
				env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(
					env.lookupVariable(SymbolRegistry.Exp).crossCons(
						env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)),
			null, globals);
        }

        /// <summary>
        /// Rule 0 version of SplitFirstMatch. It matches the head of Exp as a CallKeyword or
        /// Funcall form and uses the first solution only. Otherwise it builds
        /// NewKeyword(Constructor(E), ParamKeyword()) from the cached list E.
        /// </summary>
        public Flowable SplitSingleValue(Environment env, Globals globals)
        {
            Flowable segs = null;

            Sexp segdefs_exp = env.lookupVariable(SymbolRegistry.Exp).getHead();
            
            Flowable sub = null;
            Frame init0 = PairFrame.nil;

            sub = InterleaveSingleValue(segdefs_exp, init0, env, globals);
	        if(! (sub == KStream.theEmptyStream)) 
	        {
                env = env.adjoin((Frame)sub.getHead ());
                segs = ExpandSegmentHead(env, globals);
	        }
            else
            {
	            sub = PairFrame.nil;
	            env = env.adjoin((Frame)sub.getHead());
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);
                // On first use this builds the one-element list of ListItemE in the static
                // CachedListE; later calls reuse it.
                Compound _fcompound_1_args = SymbolAtomTable.CachedListE != null ? SymbolAtomTable.CachedListE  : (Compound)(SymbolAtomTable.CachedListE  = new Compound(SymbolAtomTable.ListItemE, Compound.nil));

	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);
	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals);
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

                segs = env_component.apply(_fsub_comp, null, globals);
            }
            return (segs);
        }

        /// <summary>
        /// A Params segment of exactly two items, e.g. (p u), gives NewKeyword(Constructor(E),
        /// ParamKeyword(u)), with u bound as UrlVariable; any other shape gives an empty
        /// ParamKeyword. It differs from ExpandSegmentBranch only in the cached list and in using
        /// UrlVariable instead of CancelVariable.
        /// </summary>
        public Flowable ExpandSegmentHead(Environment env, Globals globals)
        {
            Flowable segs = null;

            Sexp segdefs_exp = env.lookupVariable(SymbolRegistry.Params).getHead();
            Flowable sub = null;
            Frame init0 = PairFrame.nil;

            sub = MatchSegmentValue(segdefs_exp, PairFrame.nil, env, globals);

            if (sub == KStream.theEmptyStream)
            {
	            sub = PairFrame.nil;
	            env = env.adjoin((Frame)sub.getHead());
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);

                Compound _fcompound_1_args = SymbolAtomTable.CachedListE != null ? SymbolAtomTable.CachedListE  : (Compound)(SymbolAtomTable.CachedListE  = new Compound(SymbolAtomTable.ListItemE, Compound.nil));

	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);

	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil, null, globals);
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

	            segs = env_component.apply(_fsub_comp, null, globals);
            }
            else
            {
                // Adjoining the frame makes PdispVariable and UrlVariable visible to the lookups
                // below.
                env = env.adjoin((Frame)sub.getHead ());
	            Flowable env_component = env.lookupVariable(SymbolRegistry.NewKeyword);
	            Flowable _fcomp_1 = env.lookupVariable(SymbolRegistry.Constructor);

                Compound _fcompound_1_args = SymbolAtomTable.CachedListE != null ? SymbolAtomTable.CachedListE  : (Compound)(SymbolAtomTable.CachedListE  = new Compound(SymbolAtomTable.ListItemE, Compound.nil));

	            Flowable _fsub_x = _fcomp_1.apply(_fcompound_1_args, null, globals);

	            // UrlVariable, the second segment item, is the only parameter.
	            Flowable _fsub_y = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(Compound.nil), null, globals);
	            Compound _fsub_comp = _fsub_x.crossCons(_fsub_y.crossCons(Compound.nil));

                segs = env_component.apply(_fsub_comp, null, globals);
            }
            return (segs);
        }

        /// <summary>
        /// Checks for a SegmentAtom and then applies BindTwoArgumentTail. It fails on any other
        /// Sexp or on a segment whose length is not two.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
	        if(expr is SegmentAtom)
            {
                Flowable sub = BindTwoArgumentTail(((SegmentAtom)expr).segmentValue (), cframe, env, globals);
                if(sub == KStream.theEmptyStream)
                {
	                return (KStream.theEmptyStream);
                }
                cframe = (Frame)sub;
            }
            else 
            {
		        return (KStream.theEmptyStream);
	        }

            return (cframe);
        }

        /// <summary>
        /// Binds PdispVariable and then UrlVariable to the two segment items; any other length
        /// fails.
        /// </summary>
        public Flowable BindTwoArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(exp.Length() == 2)
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, ((Flowable)exp.car)));
		        exp = exp.cdr;
		        return (cframe);
	        }
	        else 
	        {
		        return (KStream.theEmptyStream);
	        }
        }


        /// <summary>
        /// Rule 0 counterpart of InterleaveWithSegments. The CallKeyword match runs now, and the
        /// Funcall match is deferred in a promise whose label 0 leads call to
        /// DelayInterleaveSingle.
        /// </summary>
        public Flowable InterleaveSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_temp_x = cframe;
            Flowable cframe_y = null;
	        cframe_y = MatchValueHead(exp, cframe, env, globals);
            Flowable _fThis_ = cframe_y;
            // Must equal the label that call maps to DelayInterleaveSingle.
            int _fLabelConstant = 0;
            return _fThis_.interleave(new GenericPromise(this, _fLabelConstant, new object[] { exp, cframe_temp_x, env, globals })); 
        }

        /// <summary>
        /// Deferred half of InterleaveSingleValue, reached from call with label 0.
        /// </summary>
        public Flowable DelayInterleaveSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchValueRest(exp, cframe, env, globals));
        }

        /// <summary>
        /// Matches a Funcall form for rule 0 and binds the tail after the functor.
        /// </summary>
        public Flowable MatchValueRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null)
	        {
                return BindValueRest(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else 
            {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds FunctionRef from the first item and Params from the rest; an empty tail fails.
        /// </summary>
        public Flowable BindValueRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(!(exp == Compound.nil))
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, ((Flowable)exp.car)));
		        exp = exp.cdr;
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
            	
	        return (BindValueSegment(exp, exp, cframe, env, globals));
        }

        public Flowable BindValueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
        }

        /// <summary>
        /// Matches a CallKeyword form for rule 0; this is the immediate branch of
        /// InterleaveSingleValue.
        /// </summary>
        public Flowable MatchValueHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
	        if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null)
	        {
                return BindValueClause(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
        }

        /// <summary>
        /// Binds FunctionRef from the first item and Params from the rest; an empty tail fails.
        /// </summary>
        public Flowable BindValueClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
	        if(!(exp == Compound.nil))
	        {
		        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, ((Flowable)exp.car)));
		        exp = exp.cdr;
	        }
	        else
	        {
		        return (KStream.theEmptyStream);
	        }
            	
	        return (BindValueSegmentTail(exp, exp, cframe, env, globals));
        }

        public Flowable BindValueSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, ((Flowable)new SegmentAtom(exp, Compound.nil)))));
        }

        
        /// <summary>
        /// Resumes deferred work from promises and internal functions created in this class. Labels
        /// 3 and 0 are the delayed Funcall matches, with state holding exp, frame, env and globals.
        /// Label 1 continues the VbArg pair match, and label 2 finishes rule 2 for one solution.
        /// Any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg /*arguments*/)
        {
            Flowable answer = null;

            switch(label)
            {
                case 3: 
                    answer = DelayInterleave((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    break;
                case 2: 
                    // arg is a stream of frames here. Its head is adjoined to the closure's own
                    // env, not to an env from state, and the result goes into the static
                    // InternalFunction.addjoinresult before use.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead ());
                    answer = ExpandSevenArgumentTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1: 
                    // arg is the frame from MatchThreeArgumentCall. state holds the remaining
                    // segment items, env and globals as packed by FlatMapSegments.
                    answer = MatchFirstClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0: 
                    answer = DelayInterleaveSingle((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);                    
                    break;
            }
	    return (answer);
        }

        /// <summary>
        /// cid selects the rule that apply runs; env becomes the closure environment that match
        /// frames are adjoined to.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid. For rules 0, 1 and 3, and for rule 2 unless exp is
        /// CallXOperator, only the first matched frame is adjoined to env and expanded. For a
        /// closureid outside 0 to 3, exp_test stays null, so the method returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable exp_test = null;
            switch(closureid)
            {
                case 3: 
                    exp_test = BindSingleArgument(args, env, globals);
                    if(exp_test != KStream.theEmptyStream)
                        answer = ExpandSingleBinding(env.adjoin((Frame)exp_test.getHead()), globals);
                    break;
                case 2: 
                    exp_test = MatchClauseArguments(args, env, globals);
                    if(exp_test != KStream.theEmptyStream)
                    {
                        // Without CallXOperator the first frame alone is expanded. With it, every
                        // frame is expanded lazily through the label 2 internal function, and the
                        // result is a stream of rewrites.
                        if(exp != SymbolRegistry.CallXOperator)
                        {
                            answer = ExpandSevenArgumentTemplate(env.adjoin((Frame)exp_test.getHead ()), globals);
                        }
                        else
                        {
                            Flowable _fThis_ = exp_test;
                            int _fLabelConstant = 2;
                            answer = _fThis_.flatmap(new GenericInternalFunction(this, _fLabelConstant, new object[] { globals }));
                        }
                    }
                    break;
                case 1: 
                    exp_test = BindTwoArguments(args, env, globals);
                    if(exp_test != KStream.theEmptyStream)
                        answer = ExpandTwoArgumentBody(env.adjoin((Frame)exp_test.getHead ()), globals);
                    break;
                case 0: 
                    exp_test = BindSingleValue(args, env, globals);
                    if(exp_test != KStream.theEmptyStream)
                        answer = ExpandSingleValueHead(env.adjoin((Frame)exp_test.getHead()), globals);
                    break;
            }
            // A failed match gives the empty stream when exp is CallXOperator. Otherwise a symbol
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if(exp_test == KStream.theEmptyStream)
            {
                if(exp == SymbolRegistry.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        answer = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
	        return (answer);
        }

        /// <summary>
        /// Copies the rule selection into a new closure over the given env; globals is passed as
        /// null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
	        return new PatternClosure(closureid,env,null);
        }
        /// <summary>
        /// Selects the rule in apply and is read by getcopy; it is set from the constructor's cid.
        /// </summary>
        public int closureid = 0;
    }
}
