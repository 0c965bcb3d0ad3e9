/*
 * Runs one of four rule bodies, with closureid choosing which one apply runs. Id 0 takes a single
 * attribute segment and, unless the additional attribute list already holds an Attribute call led
 * by Id(TransactionName), builds such an attribute from a VbMtsTransactionModeAtom entry and
 * appends it. Id 1 gates a value on a feature-manager check. Ids 2 and 3 take argument lists apart
 * and rebuild them through functors looked up in the environment. Matching runs through chains of
 * small methods that return a Frame for one success, KStream.theEmptyStream for failure, or a
 * stream of frames. Continuation steps are GenericInternalFunction or GenericPromise objects
 * carrying an integer label that call dispatches back into this class, and the bound symbols are
 * read later by lookupVariable once the frame is adjoined.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq
{
    [Serializable]
    public class MatchingClosure : ClosureAtom
    {
        
        /// <summary>
        /// Pattern for closure id 3. An empty argument list fails. Otherwise the first argument
        /// goes through BindItemVariable and the ApplyMatchResult guard, and each frame that
        /// survives is passed through label 12 to MatchSequenceRest together with the remaining
        /// arguments.
        /// </summary>
        public  Flowable MatchSequence(Compound exp, Environment env, Globals globals)
        {
            // Each match starts from an empty frame, so the frame it returns holds only bindings
            // made by this pattern.
            Frame emptyFrame = PairFrame.nil;
            if(exp != Compound.nil)
            {
                return ApplyMatchResult(BindItemVariable(exp.car, emptyFrame, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passing exp twice makes the rest segment start, and at first end, at the same place, so
        /// it begins empty.
        /// </summary>
        public  Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom over every remaining argument, provided each one
        /// passes MatchSegmentItem. For a remaining list (b c) in which neither item has the
        /// checked type, both are consumed, the segment end moves to nil and the frame with Rest =
        /// (b c) is returned. If c had the type, FinishSegmentMatch would see a non-nil tail and
        /// the whole match would fail.
        /// </summary>
        public  Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            var itemFrame = cframe;
            // The binding is added before the loop but holds this same SegmentAtom object, so the
            // setEnd calls below widen what Rest covers. cframe keeps the Rest binding, while
            // itemFrame carries the frames returned by the item checks.
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ClassSymbols.RestSymbol, segment));
            while(exp != Compound.nil)
            {
                // Comparing by reference against the shared empty stream is how every failure is
                // detected in this class.
                if((Object)(result = MatchSegmentItem(exp.car, itemFrame, env, globals)) != (Object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // With a single frame the loop continues in place. With several frames the
                    // walk resumes once per frame through label 11, which re-enters this method
                    // with the unconsumed tail and the original segment start.
                    if(result.isSingletonStream())
                    {
                        itemFrame = (Frame)(object)result.getHead();
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 11, new Object[]{exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // Reached when an item fails. exp still holds that item, so FinishSegmentMatch
                    // returns failure here.
                    return FinishSegmentMatch(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return FinishSegmentMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe unchanged only when MatchTypedItem fails, that is, when the item is
        /// not of the ComVisibleAttributePropSymbol type. An item of that type ends the segment.
        /// </summary>
        public  Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( MatchTypedItem(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                return cframe;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when all input has been consumed, and adds no bindings.
        /// </summary>
        public  Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Type test through AMHelper.isType. It returns cframe when exp has the
        /// ComVisibleAttributePropSymbol type and the empty stream otherwise, adding no bindings.
        /// </summary>
        public  Flowable MatchTypedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(AMHelper.isType(ClassSymbols.ComVisibleAttributePropSymbol, exp, env, globals))
            {
            } else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Guard on a match. The frame is joined onto env and ResolveFinalCheck is evaluated there.
        /// An empty guard result fails. A single value passes the original frame unless it is
        /// Globals.FALSE. Several values go through label 10, which yields the frame once per
        /// non-FALSE value, so two true answers give the frame twice.
        /// </summary>
        public  Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if(matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tempresult = null;
            // The cast needs matchresult to be one Frame. BindItemVariable produces only a Frame
            // or the empty stream, and the empty stream was rejected above.
            tempresult = ResolveFinalCheck(env.adjoin((Frame)(object)matchresult), globals);
            if(tempresult == KStream.theEmptyStream)
            {
                tempresult = KStream.theEmptyStream;
            }
            else
            {
                if(tempresult.isSingletonStream())
                {
                    if(tempresult != Globals.FALSE)
                    {
                        tempresult = matchresult;
                    }
                    else
                    {
                        tempresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    tempresult = tempresult.flatmap(new GenericInternalFunction(this, 10, new Object[]{matchresult}));
                }
            }
            return tempresult;
        }
        
        /// <summary>
        /// Looks up IsConvertingComVisibleSymbol in the adjoined environment and calls it with no
        /// arguments. The match bindings are visible to that lookup but are not passed in.
        /// </summary>
        public  Flowable ResolveFinalCheck(Environment env, Globals globals)
        {
            return env.lookupVariable(ClassSymbols.IsConvertingComVisibleSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Binds FirstSymbol to exp only when CheckTypedItem fails. So the first argument, like
        /// every item of the rest segment, must not have the ComVisibleAttributePropSymbol type.
        /// </summary>
        public  Flowable BindItemVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( CheckTypedItem(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                cframe = cframe.addBinding(new Binding(ClassSymbols.FirstSymbol, exp));
                return cframe;
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchTypedItem. This one serves the first argument, while MatchTypedItem
        /// serves the rest segment.
        /// </summary>
        public  Flowable CheckTypedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(AMHelper.isType(ClassSymbols.ComVisibleAttributePropSymbol, exp, env, globals))
            {
            } else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Output for closure id 3: the InterfaceKeywordSymbol functor applied to a list of the
        /// ComVisibleAttributeSymbol value, then the First value, then the Rest elements spliced in
        /// by crossAppend. With First = a and Rest = (b c), the list is that value followed by a b
        /// c.
        /// </summary>
        public  Flowable ConsBindings(Environment env, Globals globals)
        {
            return env.lookupVariable(ClassSymbols.InterfaceKeywordSymbol).apply(env.lookupVariable(ClassSymbols.ComVisibleAttributeSymbol).crossCons(env.lookupVariable(ClassSymbols.FirstSymbol).crossCons(env.lookupVariable(ClassSymbols.RestSymbol).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Pattern for closure id 2. The first argument must be an EnumKeywordSymbol call with at
        /// least one argument. Its first argument becomes First, its other arguments become Rest,
        /// and the outer arguments after it become S2. An empty argument list fails.
        /// </summary>
        public  Flowable MatchTailSequence(Compound exp, Environment env, Globals globals)
        {
            Frame emptyFrame = PairFrame.nil;
            if(exp != Compound.nil)
            {
                return MatchFunctorHead(exp.car, emptyFrame, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchTailSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to all remaining outer arguments with no checks. The segment runs from exp to
        /// nil, so this step always succeeds, even for an empty tail.
        /// </summary>
        public  Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.S2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp is not a call of the given functor.
        /// Otherwise its result is used as a compound whose cdr holds the call's arguments.
        /// </summary>
        public  Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ClassSymbols.EnumKeywordSymbol)) != null)
            {
                return MatchFunctorBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument inside the enum call. It binds the first argument without a
        /// type test, applies the same IsConvertingComVisible guard as closure id 3, and then label
        /// 7 binds Rest to the other arguments.
        /// </summary>
        public  Flowable MatchFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                return ApplyFunctorResult(BindFunctorItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest takes every remaining argument of the enum call, possibly none.
        /// </summary>
        public  Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.RestSymbol, new SegmentAtom((Compound)exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same guard logic as ApplyMatchResult, with label 6 as the per-value continuation.
        /// </summary>
        public  Flowable ApplyFunctorResult(Flowable matchresult, Environment env, Globals globals)
        {
            if(matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tempresult = null;
            tempresult = ResolveFunctorCheck(env.adjoin((Frame)(object)matchresult), globals);
            if(tempresult == KStream.theEmptyStream)
            {
                tempresult = KStream.theEmptyStream;
            }
            else
            {
                if(tempresult.isSingletonStream())
                {
                    if(tempresult != Globals.FALSE)
                    {
                        tempresult = matchresult;
                    }
                    else
                    {
                        tempresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    tempresult = tempresult.flatmap(new GenericInternalFunction(this, 6, new Object[]{matchresult}));
                }
            }
            return tempresult;
        }
        
        public  Flowable ResolveFunctorCheck(Environment env, Globals globals)
        {
            return env.lookupVariable(ClassSymbols.IsConvertingComVisibleSymbol).apply(Compound.nil, null, globals);
        }
        
        public  Flowable BindFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.FirstSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Output for closure id 2: PackageKeywordSymbol applied to a list holding the BlankLine
        /// result, the ComVisibleAttributeSymbol value, the Enum functor rebuilt from First and
        /// Rest, and then the S2 elements. For arguments ((enum x y) z), First = x, Rest = (y) and
        /// S2 = (z), so the list ends with the rebuilt Enum call of x and y, followed by z.
        /// </summary>
        public  Flowable BuildApplyExpression(Environment env, Globals globals)
        {
            var packageFunctor = env.lookupVariable(ClassSymbols.PackageKeywordSymbol);
            var blankLineFunctor = env.lookupVariable(ClassSymbols.BlankLineKeywordSymbol);
            // The ?? assignment builds the constant one-element list once and stores it in the
            // shared ComAttributeAtoms field, so later calls reuse that object.
            return packageFunctor.apply(blankLineFunctor.apply(ComAttributeAtoms.CachedCompound1 ?? (ComAttributeAtoms.CachedCompound1 = new Compound((Sexp)ComAttributeAtoms.NotSupportedOptionValue, Compound.nil)), null, globals).crossCons(env.lookupVariable(ClassSymbols.ComVisibleAttributeSymbol).crossCons(env.lookupVariable(ClassSymbols.EnumKeywordSymbol).apply(env.lookupVariable(ClassSymbols.FirstSymbol).crossCons(env.lookupVariable(ClassSymbols.RestSymbol).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ClassSymbols.S2Symbol).crossAppend(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Closure id 1. MUtils.the_sexecuting builds a call of IsFeatureOnSymbol on the
        /// SwitchableFeatureManagerSymbol value, and that call is applied to a one-element list
        /// holding the SwFeatureComVisibleSymbol value. Only the head of the answer is tested:
        /// FALSE gives Globals.FALSE, and anything else gives the value of
        /// ConvertingComExposableClassSymbol.
        /// </summary>
        public  Flowable RunExecutingCheck(Environment env, Globals globals)
        {
            if(MUtils.the_sexecuting(ClassSymbols.IsFeatureOnSymbol, env.lookupVariable(ClassSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(ClassSymbols.SwFeatureComVisibleSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return env.lookupVariable(ClassSymbols.ConvertingComExposableClassSymbol);
            }
        }
        
        /// <summary>
        /// Closure id 0 accepts exactly one argument and binds it as ClassAttributesSymbol. Zero
        /// arguments, or two or more, fail.
        /// </summary>
        public  Flowable CheckSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(ClassSymbols.ClassAttributesSymbol, exp.car));
                return bindings;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns TRUE without changes when the attribute list already has the Id(TransactionName)
        /// entry. Otherwise ExecuteDefinition tries to add one and returns its own TRUE or FALSE.
        /// </summary>
        public  Flowable EvaluateConditional(Environment env, Globals globals)
        {
            if(CheckAnyMatch(env, globals).getHead() == Globals.FALSE)
            {
                return ExecuteDefinition(env, globals);
            }
            else
            {
                return Globals.TRUE;
            }
        }
        
        /// <summary>
        /// Only tests whether the head of the AdditionalComAttrsSymbol value matches. The frames
        /// are discarded, and later matches sit behind promises that this test never forces.
        /// </summary>
        public  Flowable CheckAnyMatch(Environment env, Globals globals)
        {
            var additionalAttributes = env.lookupVariable(ClassSymbols.AdditionalComAttrsSymbol).getHead();
            Flowable matchFrames = null;
            Frame emptyFrame = PairFrame.nil;
            if((matchFrames = MatchWfeItem(additionalAttributes, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The value must be an AttributeListKeywordSymbol call. Its arguments are then searched
        /// for an element that passes MatchTaggedItem.
        /// </summary>
        public  Flowable MatchWfeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ClassSymbols.AttributeListKeywordSymbol)) != null)
            {
                return MatchWfeBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchWfeBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Positional search. S1 binds the prefix before the candidate element, a segment from iseg
        /// that setEnd grows. At each position MatchSegmentTail tries the element at exp. The first
        /// success is interleaved with a label 5 promise that resumes one element later from
        /// startFrame. For (p q r) where q matches, S1 = (p) and S2 = (r).
        /// </summary>
        public  Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame keeps the frame without S1, so a resumed search adds its own S1 binding
            // instead of stacking a second one.
            var startFrame = cframe;
            Flowable result = null;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ClassSymbols.S1Symbol, segment));
            while(exp != Compound.nil)
            {
                if((result = MatchSegmentTail(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 5, new Object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop exp is nil, so this call returns the empty stream. An empty list, or
            // one with no match, fails.
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the element at exp through MatchTaggedItem. Label 4 then binds S2 to the elements
        /// after it.
        /// </summary>
        public  Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                return MatchTaggedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 takes everything after the matched element, possibly nothing.
        /// </summary>
        public  Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.S2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The element must be an AttributeKeywordSymbol call.
        /// </summary>
        public  Flowable MatchTaggedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ClassSymbols.AttributeKeywordSymbol)) != null)
            {
                return MatchTaggedBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Attribute call needs at least one argument, and the first must pass
        /// MatchTaggedEntry. Label 3 then binds RestAttrSymbol to its remaining arguments.
        /// </summary>
        public  Flowable MatchTaggedBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                return MatchTaggedEntry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable BindTaggedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTaggedVariable(exp, exp, cframe, env, globals);
        }
        
        public  Flowable BindTaggedVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.RestAttrSymbol, new SegmentAtom((Compound)exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The first Attribute argument must be an IdKeywordSymbol call.
        /// </summary>
        public  Flowable MatchTaggedEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ClassSymbols.IdKeywordSymbol)) != null)
            {
                return CheckTaggedEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the Id call has exactly one argument and it is equalp to
        /// ComAttributeAtoms.TransactionName. No bindings are added.
        /// </summary>
        public  Flowable CheckTaggedEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)ComAttributeAtoms.TransactionName))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The ClassAttributesSymbol value must be a SegmentAtom. Its elements are searched for a
        /// VbAttribute entry whose value is not NoneOptionValue. Only the first matching frame is
        /// adjoined, so AttrValue is visible to DefineVariable. A value that is not a segment, or a
        /// search with no match, returns FALSE and defines nothing.
        /// </summary>
        public  Flowable ExecuteDefinition(Environment env, Globals globals)
        {
            var classAttributes = env.lookupVariable(ClassSymbols.ClassAttributesSymbol).getHead();
            Flowable matchFrames = null;
            Frame emptyFrame = PairFrame.nil;
            if((matchFrames = ExtractSegmentValue(classAttributes, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)matchFrames.getHead());
                return DefineVariable(env, globals);
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Defines NewAttrSymbol as an Attribute call whose first argument is Id(TransactionName),
        /// followed by the elements from BuildDefinitionArgs. forceAllSolutions drives the lazily
        /// produced result, so the definition exists before the next statement runs.
        /// </summary>
        public  Flowable DefineVariable(Environment env, Globals globals)
        {
            var definitionEnv = env;
            var newAttrSymbol = ClassSymbols.NewAttrSymbol;
            var attributeFunctor = env.lookupVariable(ClassSymbols.AttributeKeywordSymbol);
            var idFunctor = env.lookupVariable(ClassSymbols.IdKeywordSymbol);
            ((Sexp)definitionEnv.defineVariable(newAttrSymbol, attributeFunctor.apply(idFunctor.apply(ComAttributeAtoms.CachedCompound10 ?? (ComAttributeAtoms.CachedCompound10 = new Compound((Sexp)ComAttributeAtoms.TransactionName, Compound.nil)), null, globals).crossCons(BuildDefinitionArgs(env, globals).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
            // Passes the new attribute to AppendAdditionalComAttrSymbol. It must come after the
            // definition above, because it reads NewAttrSymbol back by lookup; forcing it makes
            // the append happen before TRUE is returned.
            env.lookupVariable(ClassSymbols.AppendAdditionalComAttrSymbol).apply(env.lookupVariable(ClassSymbols.NewAttrSymbol).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return Globals.TRUE;
        }
        
        /// <summary>
        /// Maps AttrValue to a Segment call. The literal tests run in the order NotSupported,
        /// Required, Supported, RequiresNew, and each pairs its option value with Id of the
        /// matching option name. For example, AttrValue equalp RequiredOptionValue gives
        /// Segment(Id(RequiredOptionNameAtom)). The literal matchers add no bindings, so each
        /// adjoin adds an empty frame.
        /// </summary>
        public  Flowable BuildDefinitionArgs(Environment env, Globals globals)
        {
            var attrValue = env.lookupVariable(ClassSymbols.AttrValueSymbol).getHead();
            Flowable result = null;
            if((result = MatchLiteralD(attrValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(ComAttributeAtoms.CachedCompound6 ?? (ComAttributeAtoms.CachedCompound6 = new Compound((Sexp)ComAttributeAtoms.NotSupportedOptionNameAtom, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
            {
                if((result = MatchLiteralC(attrValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)(object)result.getHead());
                    return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(ComAttributeAtoms.CachedCompound5 ?? (ComAttributeAtoms.CachedCompound5 = new Compound((Sexp)ComAttributeAtoms.RequiredOptionNameAtom, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                }
                else
                {
                    if((result = MatchLiteralB(attrValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)(object)result.getHead());
                        return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(ComAttributeAtoms.CachedCompound4 ?? (ComAttributeAtoms.CachedCompound4 = new Compound((Sexp)ComAttributeAtoms.SupportedOptionNameAtom, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                    }
                    else
                    {
                        if((result = MatchLiteralA(attrValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                        {
                            env = env.adjoin((Frame)(object)result.getHead());
                            return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(ComAttributeAtoms.CachedCompound3 ?? (ComAttributeAtoms.CachedCompound3 = new Compound((Sexp)ComAttributeAtoms.RequiresNewOptionNameAtom, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                        }
                        else
                        {
                            // No literal matched. Segment is applied to an empty list, so the new
                            // attribute gets only the Id argument.
                            result = PairFrame.nil;
                            env = env.adjoin((Frame)(object)result.getHead());
                            return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Each of the four MatchLiteral methods runs one equalp test against a fixed
        /// ComAttributeAtoms value and returns cframe unchanged or the empty stream.
        /// </summary>
        public  Flowable MatchLiteralA(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if(!expr.equalp((Sexp)ComAttributeAtoms.RequiresNewOptionValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public  Flowable MatchLiteralB(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if(!expr.equalp((Sexp)ComAttributeAtoms.SupportedOptionValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public  Flowable MatchLiteralC(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if(!expr.equalp((Sexp)ComAttributeAtoms.RequiredOptionValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public  Flowable MatchLiteralD(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if(!expr.equalp((Sexp)ComAttributeAtoms.NotSupportedOptionValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Only SegmentAtom values are accepted. segmentValue gives the covered elements as a list,
        /// and that list is searched position by position.
        /// </summary>
        public  Flowable ExtractSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp is SegmentAtom)
            {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentCollect(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same positional search as MatchSegmentBody. S1 is the prefix, the candidate is tested by
        /// MatchSegmentTailItem, S2 is bound through label 1, and later positions are reached
        /// through a label 2 promise from startFrame.
        /// </summary>
        public  Flowable BindSegmentCollect(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            var startFrame = cframe;
            Flowable result = null;
            var segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ClassSymbols.S1Symbol, segment));
            while(exp != Compound.nil)
            {
                if((result = MatchSegmentTailItem(exp, cframe, env, globals)) != (Object)KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 2, new Object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchSegmentTailItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the element at exp through MatchQuotedItem. Label 1 then binds S2 to the elements
        /// after it. A nil exp fails.
        /// </summary>
        public  Flowable MatchSegmentTailItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                return MatchQuotedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public  Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public  Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.S2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// The element must be a VbAttributeSymbol call.
        /// </summary>
        public  Flowable MatchQuotedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)ClassSymbols.VbAttributeSymbol)) != null)
            {
                return MatchQuotedBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return (Flowable)KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The call must have exactly two arguments, and the first must be equalp to
        /// VbMtsTransactionModeAtom. The second is bound as AttrValue and checked by
        /// TestQuotedPredicate. Three arguments, or a different first argument, fail.
        /// </summary>
        public  Flowable MatchQuotedBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil && exp.car.equalp((Sexp)ComAttributeAtoms.VbMtsTransactionModeAtom))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return ApplyQuotedResult(BindQuotedItem(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same guard logic as ApplyMatchResult, with label 0 as the per-value continuation.
        /// </summary>
        public  Flowable ApplyQuotedResult(Flowable matchresult, Environment env, Globals globals)
        {
            if(matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable tempresult = null;
            tempresult = TestQuotedPredicate(env.adjoin((Frame)(object)matchresult), globals);
            if(tempresult == KStream.theEmptyStream)
            {
                tempresult = KStream.theEmptyStream;
            }
            else
            {
                if(tempresult.isSingletonStream())
                {
                    if(tempresult != Globals.FALSE)
                    {
                        tempresult = matchresult;
                    }
                    else
                    {
                        tempresult = KStream.theEmptyStream;
                    }
                }
                else
                {
                    tempresult = tempresult.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
                }
            }
            return tempresult;
        }
        
        /// <summary>
        /// Negates EqualPredicateSymbol applied to the AttrValue value and NoneOptionValue. An
        /// equal value gives FALSE, so entries set to NoneOptionValue are skipped by the search.
        /// </summary>
        public  Flowable TestQuotedPredicate(Environment env, Globals globals)
        {
            if(env.lookupVariable(ClassSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ClassSymbols.AttrValueSymbol).crossCons(((Sexp)ComAttributeAtoms.NoneOptionValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return Globals.TRUE;
            }
        }
        
        public  Flowable BindQuotedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ClassSymbols.AttrValueSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Selects which of the four rule bodies apply runs. It is set at construction and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored. Only env reaches the base class.
        /// </summary>
        public MatchingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above. arg is the output of the previous step: a frame for the matching labels,
        /// a guard value for labels 0, 6 and 10. Each state array layout must match its creation
        /// site; label 11, for example, expects remaining list, segment start, env, globals. Labels
        /// 2 and 5 resume a search at the cdr from the saved start frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 0:
                    if(arg != Globals.FALSE)
                    {
                        return (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                case 1:
                    result = MatchSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = BindSegmentCollect(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    result = BindTaggedSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = MatchSegmentEntry((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = MatchSegmentBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    if(arg != Globals.FALSE)
                    {
                        return (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                case 7:
                    result = MatchFunctorTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = MatchTailSequenceRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    // env here is the closure's own environment, not one taken from state. The
                    // static InternalFunction.addjoinresult holds the adjoined environment only
                    // until the next line reads it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildApplyExpression(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    if(arg != Globals.FALSE)
                    {
                        return (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                case 11:
                    result = MatchSegmentRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 12:
                    result = MatchSequenceRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ConsBindings(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Runs the pattern for closureid against args. exp acts as a mode marker. When it is
        /// CallXOperatorSymbol, every binding frame yields output through labels 9 or 13. Otherwise
        /// only the first frame is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch(closureid)
            {
                case 0:
                    bindings = CheckSingleArgument(args, env, globals);
                    if(bindings != KStream.theEmptyStream)
                    {
                        result = EvaluateConditional(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    if(args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        // Closure id 1 takes no arguments. The empty frame is adjoined so the body
                        // runs in a fresh scope level.
                        result = RunExecutingCheck(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    bindings = MatchTailSequence(args, env, globals);
                    if(bindings != KStream.theEmptyStream)
                    {
                        if(exp != ClassSymbols.CallXOperatorSymbol)
                        {
                            result = BuildApplyExpression(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 9, new Object[]{globals}));
                        }
                    }
                    break;
                case 3:
                    bindings = MatchSequence(args, env, globals);
                    if(bindings != KStream.theEmptyStream)
                    {
                        if(exp != ClassSymbols.CallXOperatorSymbol)
                        {
                            result = ConsBindings(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 13, new Object[]{globals}));
                        }
                    }
                    break;
            }
            // Shared failure handling. In CallXOperator mode a failed match yields the empty
            // stream. Otherwise a SymbolAtom exp is returned as it is, and any other exp raises
            // OutOfTheLanguageException.
            if(bindings == KStream.theEmptyStream)
            {
                if(exp == ClassSymbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps the same closureid but binds the copy to the given environment. Passing null for
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchingClosure(closureid, env, null);
        }
    }
}
