/*
 * Implements four interpreter special forms in one closure, and closureid picks which body runs.
 * Each apply first pattern-matches the argument list into a frame of bindings, then adjoins that
 * frame to the closure's environment and runs the body against it. Matching helpers return either
 * a Frame or KStream.theEmptyStream, so a failed match at any depth ends in the no-match handling
 * at the end of apply. Bodies look up every operation, such as PutHash, StringAppend or IsEqual,
 * by symbol in the environment and pass arguments as crossCons lists. Where a stream must be
 * continued, flatmap hands a GenericInternalFunction back to call, and its integer label selects
 * the continuation.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid and whose bindings live in the inherited
    /// env. Truth tests throughout compare by reference with Globals.FALSE, so any other object
    /// counts as true.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs: 0 is the seven-argument class form, 1 the one-argument form
        /// yielding nil, 2 the TypeMarker interface form and 3 the TypeDotMarker form. Any other
        /// value matches no case, leaves frames null and makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored here; env goes to the base constructor, and getcopy passes null for
        /// globals.
        /// </summary>
        public SpecialFormClosure(int cid, Environment env, Globals globals) 
            : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// exp decides how a match is used and how a failed match is reported. When exp is the
        /// CallXOperator symbol, forms 3 and 2 flatmap over every matching frame; otherwise only
        /// the head frame is adjoined and run.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    // For (TypeDotMarker (IdMarker a) (IdMarker b)) the frame binds Left to a and
                    // Right to b; any other shape yields the empty stream.
                    frames = EvaluateSingleArgument(args, env, globals);
                    if ((object)frames != KStream.theEmptyStream) 
                    {
                        // The CallXOperator path uses label 4 in call, which adjoins each frame to
                        // env and runs RunConditionalBody, so every solution is produced rather
                        // than just the head.
                        if ((object)exp != SymbolCatalog.CallXOperator) 
                        {
                            result = RunConditionalBody(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else 
                            result = frames.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                    break;
                case 2:
                    // Matches (TypeMarker x) with exactly one argument and binds InterfaceName to
                    // x.
                    frames = ParseFrameArgument(args, env, globals);
                    if ((object)frames != KStream.theEmptyStream) 
                    {
                        // The CallXOperator path uses label 2 in call, running EvaluateNegatedTest
                        // once per frame.
                        if ((object)exp != SymbolCatalog.CallXOperator) 
                        {
                            result = EvaluateNegatedTest(env.adjoin((Frame)(object)frames.getHead()), globals);
                        }
                        else 
                            result = frames.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                    }
                    break;
                case 1:
                    // Any one-element argument list matches with no bindings; the body then
                    // returns nil whatever the argument was.
                    frames = ReturnEmptyFrame(args, env, globals);
                    if ((object)frames != KStream.theEmptyStream) 
                    {
                        result = ReturnNilList(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    // Needs exactly seven arguments; ParseSevenArguments binds them by position.
                    frames = ParseSevenArguments(args, env, globals);
                    if ((object)frames != KStream.theEmptyStream) 
                    {
                        result = DefineAndRunProgram(env.adjoin((Frame)(object)frames.getHead()), globals);
                    }
                    break;
            }
            // frames is the empty stream only when the selected form's pattern failed. Under
            // CallXOperator the failure becomes an empty result stream, a symbol exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if ((object)frames == KStream.theEmptyStream)
            {
                if ((object)exp == SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom )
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
        /// <summary>
        /// Entry for form 3: the argument list must hold exactly one item, which is checked against
        /// an empty PairFrame as the starting frame.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                return MatchFunctorArguments(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp is headed by TypeDotMarker; on
            // success the cdr of the returned compound is the functor's argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDotMarker)) != null)
            {
                return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails; otherwise the first item is matched to bind Left.
            if ((object)exp != Compound.nil)
            {
                Flowable tstart = ResolveFunctorHead(exp.car, cframe, env, globals);
                // Label 3 continues with the frame holding Left plus the remaining arguments, so
                // EvaluateFramedArgument extends that same frame with Right.
                return tstart.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvaluateFramedArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list must hold exactly one item, so form 3 accepts exactly two
            // IdMarker arguments; one or three or more fail.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                return MatchFramedFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFramedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check as ResolveFunctorHead, but this is the second argument and binds
            // Right.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != null)
            {
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                // addBinding yields the extended frame, which is returned as the single solution.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Right, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ResolveFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first TypeDotMarker argument must be (IdMarker x) with exactly one argument; x
            // becomes Left.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != null)
            {
                return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable RunConditionalBody(Environment env, Globals globals)
        {
            // If Left is not equal to ProjectName, the name passed on is Left, Dot and Right
            // appended; if it is equal, only Right is used. Either way the string is wrapped by
            // TypeMarker and handed to SkeletonEvalImplements, so (TypeDotMarker (IdMarker P)
            // (IdMarker I)) with P equal to ProjectName reduces to SkeletonEvalImplements of
            // TypeMarker applied to I.
            if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.SkeletonEvalImplements).apply(env.lookupVariable(SymbolCatalog.TypeMarker).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.Right).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
            }
            else 
                return env.lookupVariable(SymbolCatalog.SkeletonEvalImplements).apply(env.lookupVariable(SymbolCatalog.TypeMarker).apply(env.lookupVariable(SymbolCatalog.Right).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry for form 2: exactly one argument, which must be a TypeMarker functor with exactly
        /// one argument.
        /// </summary>
        public Flowable ParseFrameArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                return MatchFrameFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFrameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeMarker)) != null)
            {
                return BindFrameArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFrameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                // The interface name is the only binding form 2 needs.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.InterfaceName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Unless ProcessingActiveX is set, the interface is first registered through the
        /// AddClassWithInterface operation that MUtils.the_sexecuting obtains from
        /// InterfacesManager, and that call is forced before continuing. The returned stream is the
        /// AddImplementsIntoImplementsTable call with CurrentModuleName and InterfaceName, so the
        /// implements entry is requested in both cases.
        /// </summary>
        public Flowable EvaluateNegatedTest(Environment env, Globals globals)
        {
            ((object)env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(SymbolCatalog.AddClassWithInterface, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.InterfaceName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The module name comes first and the interface name second in the argument list.
            return MUtils.the_sexecuting(SymbolCatalog.AddImplementsIntoImplementsTable, env.lookupVariable(SymbolCatalog.InterfacesManager)).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.InterfaceName).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// An empty list or a list with two or more items yields the empty stream; a one-item list
        /// yields a frame with no bindings.
        /// </summary>
        public Flowable ReturnEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                return cframe;
            }
            else 
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The environment is not consulted; the result is always Compound.nil.
        /// </summary>
        public Flowable ReturnNilList(Environment env, Globals globals)
        {
            return Compound.nil;
        }
        /// <summary>
        /// Binds the seven positional arguments, in order, to IsGlobal, ClassName, IsParent,
        /// IsRenames, IsEventInterface, OriginalName and Skeleton; any other length fails with no
        /// bindings made.
        /// </summary>
        public Flowable ParseSevenArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsGlobal, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ClassName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsParent, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsEventInterface, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Skeleton, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs its steps in sequence and forces each step with forceAllSolutions before the next,
        /// so the order of these environment updates and table writes matters. Before the renaming
        /// step, ParentType and UpgradeSupportType are defined as nil. A type map keyed by
        /// ClassName is written only when IsParent equals PrefixedParentKind, using the
        /// ClassNamePrefix-prefixed name for the type options and ProjectName, Dot, prefix and
        /// ClassName for the constructor. CurrentLibraryCompleteName becomes CurrentLibraryName,
        /// Dot and OriginalName.
        /// </summary>
        public Flowable DefineAndRunProgram(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ParentType, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.UpgradeSupportType, Compound.nil)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(((Sexp)CachedConstants.PrefixedParentKind).crossCons(env.lookupVariable(SymbolCatalog.IsParent).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)CachedConstants.ClassNamePrefix).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp)CachedConstants.Dot).crossCons(((Sexp)CachedConstants.ClassNamePrefix).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CurrentLibraryCompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentLibraryName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.OriginalName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // Four outcomes: if IsRenames is not NoneValue, EvaluateFallbackBranch maps the new
            // name. Otherwise, with ProcessingActiveX false nothing happens, with
            // RenamedActiveXName equal to NoneValue the result is TRUE, and in the remaining case
            // EvaluateAlternateBranch runs.
            Flowable renameResult;
            if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(((Sexp)CachedConstants.NoneValue).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
                renameResult = EvaluateFallbackBranch(env, globals);
            else if ((object)env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() == Globals.FALSE)
                renameResult = Compound.nil;
            else if ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.NoneValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                renameResult = Globals.TRUE;
            else
                renameResult = EvaluateAlternateBranch(env, globals);
            // Forces the chosen branch before the following steps; both mapping branches read
            // CurrentLibraryCompleteName, so its definition must stay above. Next, the event
            // interface is recorded when IsEmptySegment reports IsEventInterface non-empty.
            // Class-module and form flags are set when LoadingUserSkeletons is set, and
            // inheritance is recorded when IsParent is not NoneValue.
            renameResult.forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsEventInterface).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : ResolveSegmentTail(env, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() == Globals.FALSE ? Compound.nil : ProcessBranchAndSet(env, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.NoneValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Compound.nil : ConstructAndEvaluate(env, globals)).forceAllSolutions();
            // LoadingRenamedClass is TRUE exactly when IsRenames is not NoneValue. Then a global
            // class met while LoadingUserSkeletons is set is marked in UserGlobalClasses. A global
            // class outside user-skeleton loading goes through AssignMainVariable, and every other
            // class goes through ClearAndRunFlag.
            env.setVariable(SymbolCatalog.LoadingRenamedClass, (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(((Sexp)CachedConstants.NoneValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).forceAllSolutions();
            ((object)((object)env.lookupVariable(SymbolCatalog.IsGlobal).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.LoadingUserSkeletons)).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobalClasses).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            (((object)env.lookupVariable(SymbolCatalog.IsGlobal).getHead() != Globals.FALSE && (object)env.lookupVariable(SymbolCatalog.LoadingUserSkeletons).getHead() == Globals.FALSE) ? AssignMainVariable(env, globals) : ClearAndRunFlag(env, globals)).forceAllSolutions();
            // The flag is cleared whatever IsRenames was, so it is only TRUE while the skeleton
            // steps above run.
            env.setVariable(SymbolCatalog.LoadingRenamedClass, Globals.FALSE).forceAllSolutions();
            // The parent is appended to the module's WithEventsTable entry only when
            // BasicSkeletonsLoaded is set and IsParent is not NoneValue; otherwise the form yields
            // TRUE.
            if ((object)env.lookupVariable(SymbolCatalog.BasicSkeletonsLoaded).getHead() != Globals.FALSE && (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.NoneValue).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
            {
                return ExpandSegmentAppend(env, globals);
            }
            return Globals.TRUE;
        }
        /// <summary>
        /// Reads the module's WithEventsTable entry with GetHash. A SegmentAtom entry has its
        /// contents bound to List, and the stored value is rebuilt by Segment from List with
        /// IsParent added through crossAppend. Any other entry value is replaced by a segment built
        /// from IsParent alone.
        /// </summary>
        public Flowable ExpandSegmentAppend(Environment env, Globals globals)
        {
            Sexp testValue = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(Compound.nil)), null, globals).getHead();
            Flowable cond = null;
            Frame cframe = PairFrame.nil;
            // MatchSegmentAtom fails for anything that is not a SegmentAtom, which selects the
            // else branch.
            if ((object)(cond = MatchSegmentAtom(testValue, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cond.getHead());
                return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.List).crossAppend(env.lookupVariable(SymbolCatalog.IsParent).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
            }
            else
            {
                // No List binding exists on this path, so the Segment call below receives only
                // IsParent.
                cond = PairFrame.nil;
                env = env.adjoin((Frame)(object)cond.getHead());
                return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.WithEventsTable).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
            }
        }
        /// <summary>
        /// Succeeds only for a SegmentAtom; its segment value is passed on to be rewrapped.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return ExtractSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExtractSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds List to a new SegmentAtom built from the segment's list and nil; this step has
            // no failure case.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.List, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Saves CurrentModuleName in OldModuleName, lets ResetMainVariable switch it when
        /// BasicSkeletonsLoaded is set, and runs ProcessSkeletonElems over Skeleton under the
        /// possibly switched name.
        /// </summary>
        public Flowable AssignMainVariable(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.OldModuleName, env.lookupVariable(SymbolCatalog.CurrentModuleName))).forceAllSolutions();
            ((object)env.lookupVariable(SymbolCatalog.BasicSkeletonsLoaded).getHead() == Globals.FALSE ? Compound.nil : ResetMainVariable(env, globals)).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ProcessSkeletonElems).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Restoring the saved name is the final step, after the skeleton has been processed.
            return env.setVariable(SymbolCatalog.CurrentModuleName, env.lookupVariable(SymbolCatalog.OldModuleName));
        }
        /// <summary>
        /// Marks the current module in GlobalClasses and sets ProcessingAGlobalClass before the
        /// name changes, so the GlobalClasses key is the unswitched module name.
        /// </summary>
        public Flowable ResetMainVariable(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.GlobalClasses).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            env.setVariable(SymbolCatalog.ProcessingAGlobalClass, Globals.TRUE).forceAllSolutions();
            // CurrentModuleName becomes GetLeftSide applied to itself, and AssignMainVariable
            // restores the old value afterwards.
            return env.setVariable(SymbolCatalog.CurrentModuleName, env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals));
        }
        public Flowable ClearAndRunFlag(Environment env, Globals globals)
        {
            // DefiningAClass is TRUE only while ProcessSkeletonElems runs over Skeleton and is set
            // back to FALSE afterwards.
            env.setVariable(SymbolCatalog.DefiningAClass, Globals.TRUE).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ProcessSkeletonElems).apply(env.lookupVariable(SymbolCatalog.Skeleton).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.setVariable(SymbolCatalog.DefiningAClass, Globals.FALSE);
        }
        /// <summary>
        /// ParentType becomes TypeMarker applied to IsParent and is passed through the
        /// PreProcessType operation that MUtils.the_sexecuting obtains from SymbolTableMap. A class
        /// without a parent keeps the nil ParentType defined at the start of DefineAndRunProgram.
        /// </summary>
        public Flowable ConstructAndEvaluate(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.ParentType, env.lookupVariable(SymbolCatalog.TypeMarker).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            MUtils.the_sexecuting(SymbolCatalog.PreProcessType, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.ParentType).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // The module's InheritanceTable entry holds the same ParentType value.
            return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.InheritanceTable).crossCons(env.lookupVariable(SymbolCatalog.ParentType).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Marks the module in ClassModules. It then sets IsMigratingAForm when IsParent is
        /// FormKind or MdiFormKind, or else sets IsMigratingUserControl when IsParent is
        /// UserControlKind.
        /// </summary>
        public Flowable ProcessBranchAndSet(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.ClassModules).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // The FormKind test is flatmapped through label 1. When it is FALSE, ReduceToConstant
            // runs the MdiFormKind test through label 0, so the combined head is non-false for
            // either kind.
            Flowable isForm = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.FormKind).crossCons(Compound.nil)), null, globals);
            ((object)isForm.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Globals.FALSE ? ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.UserControlKind).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.setVariable(SymbolCatalog.IsMigratingUserControl, Globals.TRUE)) : env.setVariable(SymbolCatalog.IsMigratingAForm, Globals.TRUE)).forceAllSolutions();
            // The returned stream adds ClassName to FormsTable for FormKind, stores ClassName in
            // NameForMdiForm for MdiFormKind, and is FALSE for any other parent.
            return (object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.FormKind).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? ((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.MdiFormKind).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.setVariable(SymbolCatalog.NameForMdiForm, env.lookupVariable(SymbolCatalog.ClassName))) : ReturnNilAfterSet(env, globals);
        }
        public Flowable ReturnNilAfterSet(Environment env, Globals globals)
        {
            // For the FormKind case, the table key is ClassName, not CurrentModuleName.
            env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.FormsTable).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            return Compound.nil;
        }
        /// <summary>
        /// Continuation for label 1. A symbolic value cannot be tested and raises
        /// UnknownErrorException. FALSE triggers the MdiFormKind test, and any other value passes
        /// through unchanged.
        /// </summary>
        public Flowable ReduceToConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsParent).crossCons(((Sexp)CachedConstants.MdiFormKind).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            return arg;
        }
        /// <summary>
        /// Continuation for label 0. It uses the same symbolic check as ReduceToConstant; otherwise
        /// the value is returned as it is, FALSE included.
        /// </summary>
        public Flowable ReduceToBoolean(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Expects IsEventInterface to be a segment holding exactly one EventInterfaceInfoMarker
        /// term with three arguments. A Bag of ExternLibraryName, InterfaceFullName and
        /// InterfaceOriginalName is then stored in ActiveXEventInterface under the key
        /// CurrentLibraryName, Dot, ClassName. Any other shape yields nil and records nothing.
        /// </summary>
        public Flowable ResolveSegmentTail(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.IsEventInterface).getHead();
            Flowable cond = null;
            Frame cframe = PairFrame.nil;
            if ((object)(cond = MatchSegmentValue(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cond.getHead());
                return env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentLibraryName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ActiveXEventInterface).crossCons(env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ExternLibraryName).crossCons(env.lookupVariable(SymbolCatalog.InterfaceFullName).crossCons(env.lookupVariable(SymbolCatalog.InterfaceOriginalName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
            }
            return Compound.nil;
        }
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Anything that is not a SegmentAtom fails before the element check.
            if (exp is SegmentAtom)
            {
                return ParseSegmentArguments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ParseSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The segment must hold exactly one term.
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
            {
                return MatchThreeArgFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchThreeArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A term with the marker but not exactly three arguments is rejected by
            // BindThreeArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EventInterfaceInfoMarker)) != null)
            {
                return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length is checked first, so each car taken below exists.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ExternLibraryName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.InterfaceFullName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.InterfaceOriginalName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Looks up GetActiveXToInstrinsicAllSources for the module. A nil result defers to
        /// CheckNotNil. Any other value is bound as NewName, and when IsString accepts it, a type
        /// map keyed by CurrentLibraryCompleteName is written. That map uses
        /// StandardTypeOptionsWithInterfaceVerification of NewName and a constructor named
        /// ProjectName, Dot, NewName.
        /// </summary>
        public Flowable EvaluateAlternateBranch(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.GetActiveXToInstrinsicAllSources).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead();
            Flowable cond = null;
            if ((object)(cond = MatchNilOrFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cond.getHead());
                return CheckNotNil(env, globals);
            }
            if ((object)(cond = BindExpressionFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cond.getHead());
                // A non-string NewName yields TRUE and writes no type map.
                return (object)env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.CurrentLibraryCompleteName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptionsWithInterfaceVerification).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
            }
            // Reached only if BindExpressionFrame yields the empty stream.
            throw new OutOfTheLanguageException((Flowable)CachedConstants.UnmatchedExpression);
        }
        public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole value as NewName with no shape check.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NewName, expr));
            return cframe;
        }
        /// <summary>
        /// Always returns nil. It writes a type map for CurrentLibraryCompleteName only when
        /// IsMappedActiveX is false for the module and IsNull holds for its GetTypeMapsAllSources
        /// result. Both the type options and the constructor use RenamedActiveXName, Dot,
        /// ClassName.
        /// </summary>
        public Flowable CheckNotNil(Environment env, Globals globals)
        {
            ((object)((object)env.lookupVariable(SymbolCatalog.IsMappedActiveX).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetTypeMapsAllSources).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.CurrentLibraryCompleteName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
            return Compound.nil;
        }
        /// <summary>
        /// Succeeds with the unchanged frame only for Compound.nil; every other value fails, so the
        /// caller tries its next pattern.
        /// </summary>
        public Flowable MatchNilOrFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if ((object)expr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// NewName starts as the IsRenames value and may be replaced by ResolveOrDefine. If
        /// TypeHasMapping on MappingTable is non-false for the module, the result is TRUE.
        /// Otherwise a type map for CurrentLibraryCompleteName is written with StandardTypeOptions
        /// of NewName and a constructor named RenamedActiveXName, Dot, NewName.
        /// </summary>
        public Flowable EvaluateFallbackBranch(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.IsRenames))).forceAllSolutions();
            // Must run after NewName is defined and before the mapping below, because it may
            // overwrite NewName.
            ResolveOrDefine(env, globals).forceAllSolutions();
            return (object)MUtils.the_sexecuting(SymbolCatalog.TypeHasMapping, env.lookupVariable(SymbolCatalog.MappingTable)).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.CurrentLibraryCompleteName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.Dot).crossCons(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
        }
        /// <summary>
        /// A nil mapping leaves NewName as the caller defined it and yields nil. Any other value is
        /// bound as NameKeyword and copied into NewName.
        /// </summary>
        public Flowable ResolveOrDefine(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.GetActiveXToInstrinsicAllSources).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), null, globals).getHead();
            Flowable cond = null;
            if ((object)(cond = MatchNilOrEmpty(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Compound.nil;
            }
            if ((object)(cond = BindAlternativeExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cond.getHead());
                // setVariable is given the adjoined environment, whose added frame holds only
                // NameKeyword.
                return env.setVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.NameKeyword));
            }
            throw new OutOfTheLanguageException((Flowable)CachedConstants.UnmatchedExpression);
        }
        public Flowable BindAlternativeExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.NameKeyword, expr));
            return cframe;
        }
        /// <summary>
        /// Same test as MatchNilOrFrame: only Compound.nil matches.
        /// </summary>
        public Flowable MatchNilOrEmpty(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if ((object)expr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Continuations for GenericInternalFunction, where each label must agree with the state
        /// array built at its creation. Labels 4 and 2 carry just globals, label 3 carries the
        /// remaining arguments, env and globals, and labels 1 and 0 carry env and globals. An
        /// unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    // Labels 4 and 2 adjoin the frame to this closure's own env, not to a state
                    // entry, and pass the result through the static
                    // InternalFunction.addjoinresult.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = RunConditionalBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    // Here arg itself is cast to the frame holding Left; its head is not taken.
                    result = EvaluateFramedArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvaluateNegatedTest(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = ReduceToConstant(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 0:
                    result = ReduceToBoolean(arg, (Environment)state[0], (Globals)state[1]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gives a closure with the same form selector bound to env, so the same special form runs
        /// against different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null);
        }
    }
}
