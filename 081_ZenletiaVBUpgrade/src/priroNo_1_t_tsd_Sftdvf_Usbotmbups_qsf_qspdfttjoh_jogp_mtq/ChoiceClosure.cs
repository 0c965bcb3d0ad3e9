/*
 * Implements six rule closures in one class, picked by closureid: four rules that load per-project
 * information files and two that handle single entries from those files. apply runs a matcher that
 * checks the argument list and builds a binding frame. It then runs the matching body in the
 * closure's environment extended by that frame. Ids 2 and 4 map new closures with ids 3 and 5 over
 * a loaded file's contents, so each entry is matched and passed to an add-info procedure. With the
 * CallxOperator marker, the entry rules go through a flatmap that re-enters call with a label and
 * shares the extended environment through the static InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
    
    
    [Serializable()]
    public class ChoiceClosure : ClosureAtom
    {
        
        /// <summary>
        /// Matcher for rule 4. The test passes only when args is non-empty and its cdr is nil, so
        /// exactly one argument: (p) binds Prj to p, while () or (p q) return the empty stream,
        /// which apply treats as no match.
        /// </summary>
        public Flowable MatchByrefArgs(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Prj, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for rule 4. It stores the file name built from Prj and the byref-info file kind as
        /// FileInfoName, then probes it. A probe whose head is FALSE gives TRUE, so a missing file
        /// counts as success with nothing loaded. Otherwise the loaded contents are mapped through
        /// a new ChoiceClosure with id 5, one call per entry.
        /// </summary>
        public Flowable ByrefInfoBody(Environment env, Globals globals)
        {
            // forceAllSolutions is called on the result of defineVariable so the definition is
            // finished before the next line looks up FileInfoName.
            env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(Constants.ByrefInfoFileKind.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return ((env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(Symbols.MapSegment).apply(new ChoiceClosure(5, env, globals).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Matcher for rule 5. It takes exactly one argument, the same one-element test as
        /// MatchByrefArgs, and hands that element to the functor check with a fresh empty frame.
        /// </summary>
        public Flowable MatchByrefEntry(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                return MatchByrefEntryFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A non-null result from the functor check is cast to Compound, and its cdr, the entry's
        /// own arguments, is matched next. A null result means the element is not a ByrefInfoEntry
        /// form, and the rule does not match.
        /// </summary>
        public Flowable MatchByrefEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByrefInfoEntry) != null))
            {
                return MatchByrefEntryArgs(((Compound)(WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByrefInfoEntry))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchByrefEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindByrefEntryParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Params to a segment that runs from exp up to nil, so all the entry's arguments are
        /// bound together. For example, an entry with arguments a and b binds Params to the segment
        /// a b. The frame is returned as the match result.
        /// </summary>
        public Flowable BindByrefEntryParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Appending the Params segment onto an empty list gives the argument list handed to
        /// PpinfoByrefAddInfo.
        /// </summary>
        public Flowable ByrefEntryBody(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PpinfoByrefAddInfo).apply(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 2. It has the same one-argument rule as MatchByrefArgs and binds that
        /// argument to Prj.
        /// </summary>
        public Flowable MatchConstantsArgs(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Prj, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for rule 2. It follows the same steps as ByrefInfoBody but uses the constants-info
        /// file kind and maps a new ChoiceClosure with id 3 over the loaded entries.
        /// </summary>
        public Flowable ConstantsInfoBody(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(Constants.ConstantsInfoFileKind.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return ((env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(Symbols.MapSegment).apply(new ChoiceClosure(3, env, globals).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Matcher for rule 3. It takes exactly one argument, which must then pass the
        /// ConstantsInfoEntry functor check.
        /// </summary>
        public Flowable MatchConstantsEntry(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                return MatchConstantsEntryFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A non-null check result is read as a Compound whose cdr holds the entry's arguments. A
        /// null result ends the match with the empty stream.
        /// </summary>
        public Flowable MatchConstantsEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ConstantsInfoEntry) != null))
            {
                return MatchConstantsEntryArgs(((Compound)(WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ConstantsInfoEntry))).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchConstantsEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindConstantsEntryParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds every argument of the constants entry to Params as a single segment, the same way
        /// BindByrefEntryParams does.
        /// </summary>
        public Flowable BindConstantsEntryParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Passes the Params segment contents as the argument list of PpinfoConstantsAddInfo.
        /// </summary>
        public Flowable ConstantsEntryBody(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PpinfoConstantsAddInfo).apply(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for rule 1. It accepts exactly one argument and binds it to TargetDir instead of
        /// Prj.
        /// </summary>
        public Flowable MatchGlobalInterfacesArgs(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                cframe = cframe.addBinding(new Binding(Symbols.TargetDir, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for rule 1. The file name is built from TargetDir and the global-interfaces kind. A
        /// missing file yields TRUE. Otherwise the loaded contents go as one argument to
        /// GlobalInterfacesAddProjectBinaryName, with no per-entry closure.
        /// </summary>
        public Flowable GlobalInterfacesBody(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(Constants.GlobalInterfacesFileKind.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return ((env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(Symbols.GlobalInterfacesAddProjectBinaryName).apply(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
        }

        /// <summary>
        /// Matcher for rule 0. It has the same one-argument rule and binds TargetDir.
        /// </summary>
        public Flowable MatchExposedTypesArgs(Compound exp, Environment env, Globals globals)
        {
            
            Frame cframe=PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false))
            {
                cframe = cframe.addBinding(new Binding(Symbols.TargetDir, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for rule 0. For an existing exposed-user-types file, IncludeValuesInTable receives
        /// ExposedUserTypes followed by the loaded contents appended after it. A missing file gives
        /// TRUE.
        /// </summary>
        public Flowable ExposedTypesBody(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(Constants.ExposedUserTypesFileKind.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return ((env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.ExposedUserTypes).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Re-entry point for the flatmap built in apply. Each stream element is a match result
        /// whose head is used as the frame. Label 1 runs the byref entry body and label 0 the
        /// constants entry body, matching the labels that cases 5 and 3 of apply pass. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            
            Flowable cframe=null;
            switch (label)
            {
                case 1:
                    
                    // The extended environment goes into a static field before the body runs, so
                    // it is shared by all instances and is overwritten on every call.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    // state[0] holds the globals that apply packed into the state array.
                    cframe = ByrefEntryBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    cframe = ConstantsEntryBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
            }
            return cframe;
        }
        /// <summary>
        /// Picks the rule that apply runs: 0 exposed types, 1 global interfaces, 2 constants file,
        /// 3 constants entry, 4 byref file, 5 byref entry.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The constructor keeps only the id and the environment passed to the base class; the
        /// globals argument is not stored.
        /// </summary>
        public ChoiceClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid. On a match, the body sees the closure's environment
        /// extended with the frame. When nothing matches, the code after the switch decides between
        /// failure, returning exp, or throwing.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            
            Flowable cframe=null;
            Flowable upgradeTmpFlowable = null;
            bool upgradeTmpBool;
            object[] upgradeTmpState;
            switch(this.closureid)
            {
                case 5:
                    
                    upgradeTmpFlowable = MatchByrefEntry(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        // Without the CallxOperator marker, only the head of the match result is
                        // used, and the body runs once right away.
                        upgradeTmpBool = (exp == Symbols.CallxOperator);
                        if (upgradeTmpBool == false)
                        {
                            cframe = ByrefEntryBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                        }
                        else
                        {
                            // With the marker, the match stream is flatmapped through a
                            // GenericInternalFunction. It calls back into call with label 1 and
                            // the globals in the state array, so the body runs for each element.
                            ChoiceClosure upgradeTmpClosure = this;
                            int upgradeTmpInt = 1;
                            upgradeTmpState = new object [] {globals, };
                            cframe = upgradeTmpFlowable.flatmap(new GenericInternalFunction(upgradeTmpClosure, upgradeTmpInt, upgradeTmpState));
                        }
                    }
                    break;
                case 3:
                    
                    upgradeTmpFlowable = MatchConstantsEntry(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        // Same split as case 5, but label 0 routes the flatmap to the constants
                        // entry body.
                        upgradeTmpBool = (exp == Symbols.CallxOperator);
                        if (upgradeTmpBool == false)
                        {
                            cframe = ConstantsEntryBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                        }
                        else
                        {
                            ChoiceClosure upgradeTmpClosure = this;
                            int upgradeTmpInt = 0;
                            upgradeTmpState = new object [] {globals, };
                            cframe = upgradeTmpFlowable.flatmap(new GenericInternalFunction(upgradeTmpClosure, upgradeTmpInt, upgradeTmpState));
                        }
                    }
                    break;
                case 4:
                    
                    // Cases 4, 2, 1 and 0 have no CallxOperator branch and always run their body
                    // directly on the first frame.
                    upgradeTmpFlowable = MatchByrefArgs(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        cframe = ByrefInfoBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                    }
                    break;
                case 2:
                    
                    upgradeTmpFlowable = MatchConstantsArgs(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        cframe = ConstantsInfoBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                    }
                    break;
                case 1:
                    
                    upgradeTmpFlowable = MatchGlobalInterfacesArgs(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        cframe = GlobalInterfacesBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                    }
                    break;
                case 0:
                    
                    upgradeTmpFlowable = MatchExposedTypesArgs(args, env, globals);
                    upgradeTmpBool = (upgradeTmpFlowable != KStream.theEmptyStream);
                    if (upgradeTmpBool == true)
                    {
                        cframe = ExposedTypesBody(env.adjoin(((Frame)(upgradeTmpFlowable.getHead()))), globals);
                    }
                    break;
            }
            // Only reached with an empty-stream result when the matcher rejected the arguments. A
            // match leaves cframe set by the body.
            upgradeTmpBool = (upgradeTmpFlowable == KStream.theEmptyStream);
            if (upgradeTmpBool == true)
            {
                upgradeTmpBool = (exp != Symbols.CallxOperator);
                if (upgradeTmpBool == false)
                {
                    // Under CallxOperator a failed match is a failure, so the empty stream is
                    // returned.
                    cframe = KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol exp is returned unchanged as the result. Any other exp
                    // raises OutOfTheLanguageException carrying exp.
                    upgradeTmpBool = (exp is SymbolAtom);
                    if (upgradeTmpBool == true)
                    {
                        cframe = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return cframe;
        }

        /// <summary>
        /// The copy keeps closureid and takes the new environment, so it runs the same rule against
        /// different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChoiceClosure(closureid, env, null);
        }
    }
}
