/*
 * Implements a family of closures for a rule-based evaluator, where one integer fixed at
 * construction decides which pattern and rule apply runs. Four of them match an argument list
 * against a fixed shape: a one-element list, or a list headed by an add-dependency, mark-element
 * or register-element tag. On a match they bind its parts in a fresh frame and run a rule in the
 * captured environment extended with that frame. The rules drive the graph value in ConstantsGraph
 * and, while PreProcessingPhaseVar is not FALSE, also rebuild PpinfoConstantsTable with an entry
 * for the matched form. The process rule builds two more closures of this type, a condition and a
 * body, which share ConstantToReadonly and are handed to DoWhile.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
    using System;
    using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
    [System.Serializable()]
    public class DebugProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Accepts only a list of exactly one element: not nil, with a nil cdr. For args (X) it
        /// returns a frame binding TargetDirectoryName to X. For (), (X Y) or any longer list it
        /// returns theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProcessPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TargetDirectoryName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs with the frame from MatchProcessPattern adjoined. It calls ProcessResults on the
        /// ConstantsGraph value with no arguments, then defines ConstantToReadonly as
        /// Constants.NoElement in this environment. It then hands DoWhile a condition closure and a
        /// body closure that both capture this same environment, so the value LoopCondition stores
        /// is the one LoopBody reads. Returns Compound.nil whatever the loop produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The results of the three calls in this method are dropped after forceAllSolutions;
            // the caller sees only their effects on the graph and the environment.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ProcessResults, env.lookupVariable(Symbols.ConstantsGraph)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.ConstantToReadonly, Constants.NoElement))).forceAllSolutions();
            // The list passed is (closure 4, closure 5). In apply, id 4 dispatches to
            // LoopCondition and id 5 to LoopBody.
            env.lookupVariable(Symbols.DoWhile).apply(new DebugProcedure(4, env, globals).crossCons(new DebugProcedure(5, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Calls the Puthash value with three arguments in order: the current ConstantToReadonly
        /// (set by the last LoopCondition), the value of PpinfoConstantsToReadonly, and
        /// Globals.TRUE. It returns that call's result without forcing it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.ConstantToReadonly).crossCons(env.lookupVariable(Symbols.PpinfoConstantsToReadonly).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoopCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Fetches the next element with GetNextMarkedElement on the graph and stores it in
            // ConstantToReadonly, the binding ProcessRule defined in the shared environment.
            env.setVariable(Symbols.ConstantToReadonly, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetNextMarkedElement, env.lookupVariable(Symbols.ConstantsGraph)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // IsEqual is applied to (current element, Constants.NoElement), and any head other
            // than FALSE counts as equal. Once the graph hands back NoElement, the condition
            // yields FALSE; for any other element it yields TRUE. For example, elements A, B, then
            // NoElement give TRUE, TRUE, FALSE.
            if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.ConstantToReadonly).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.NoElement)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                result= v;
            } else {
                result= Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return result;
        }
        
        /// <summary>
        /// Matches a four-element list whose first element is equalp to Constants.AddDependencyTag.
        /// For (tag A B M) the frame binds FullConstantName1 to A, FullConstantName2 to B and
        /// Modifiers to M. A wrong length or a different head gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddDependencyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Length is checked before the head, so a list of the wrong size fails without
            // comparing tags.
            if ((exp.Length() == 4)) {
                if ((exp.car.equalp(Constants.AddDependencyTag) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Each step moves exp one cell down before reading car, so the bindings follow
                // list order after the tag.
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullConstantName1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullConstantName2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Records the pair in the graph by calling AddDependency with (FullConstantName1,
        /// FullConstantName2). This call runs whatever the phase.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDependencyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddDependency, env.lookupVariable(Symbols.ConstantsGraph)).apply(env.lookupVariable(Symbols.FullConstantName1).crossCons(env.lookupVariable(Symbols.FullConstantName2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The phase test compares PreProcessingPhaseVar's head by reference with
            // Globals.FALSE, and when it is FALSE the rule just yields TRUE. Otherwise
            // ConstantsInfoEntry builds an entry from the same four items the pattern matched: the
            // tag, both names and the modifiers. Segment is then called with that entry followed
            // by the current elements of PpinfoConstantsTable. Its result is stored back into
            // PpinfoConstantsTable, and the rule returns whatever setVariable gives.
            return ((object)env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoConstantsTable, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ConstantsInfoEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.AddDependencyTag)).crossCons(env.lookupVariable(Symbols.FullConstantName1).crossCons(env.lookupVariable(Symbols.FullConstantName2).crossCons(env.lookupVariable(Symbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Same shape test as the add-dependency matcher, but for three elements headed by
        /// Constants.MarkElementTag: (tag N M) binds FullConstantName to N and Modifiers to M.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp.Length() == 3)) {
                if ((exp.car.equalp(Constants.MarkElementTag) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullConstantName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls MarkElement on the graph with FullConstantName alone; Modifiers is used only in
        /// the table entry below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MarkElementRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.MarkElement, env.lookupVariable(Symbols.ConstantsGraph)).apply(env.lookupVariable(Symbols.FullConstantName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Same phase-dependent table update as AddDependencyRule, with a three-item entry
            // (MarkElementTag, FullConstantName, Modifiers).
            return ((object)env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoConstantsTable, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ConstantsInfoEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.MarkElementTag)).crossCons(env.lookupVariable(Symbols.FullConstantName).crossCons(env.lookupVariable(Symbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Identical to MatchMarkElementPattern except that the head must be equalp to
        /// Constants.RegisterElementTag. Both bind the same names, so both rules read
        /// FullConstantName and Modifiers the same way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRegisterElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp.Length() == 3)) {
                if ((exp.car.equalp(Constants.RegisterElementTag) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullConstantName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                newFrame= newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp= exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls RegisterElement on the graph with FullConstantName only. It then applies the same
        /// phase test and table update as the other rules, tagged with RegisterElementTag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterElementRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.RegisterElement, env.lookupVariable(Symbols.ConstantsGraph)).apply(env.lookupVariable(Symbols.FullConstantName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            
            return ((object)env.lookupVariable(Symbols.PreProcessingPhaseVar).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.PpinfoConstantsTable, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ConstantsInfoEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.RegisterElementTag)).crossCons(env.lookupVariable(Symbols.FullConstantName).crossCons(env.lookupVariable(Symbols.Modifiers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Selects the matcher and rule in apply: 0 register, 1 mark, 2 add dependency, 3 process,
        /// 4 loop condition, 5 loop body. Any other value matches no case and leaves primrez null,
        /// so apply returns null without reaching the fallback.
        /// </summary>
        public int closureid= 0;
        
        /// <summary>
        /// The environment goes to the ClosureAtom base as the captured one that apply extends, and
        /// cid picks the behavior.
        /// </summary>
        public DebugProcedure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
                base(env) {
            closureid= cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. Cases 0–3 run a matcher over args and, on a match, adjoin the
        /// head of its result to the captured env and run the rule there. Cases 4 and 5 take no
        /// arguments and adjoin the head of PairFrame.nil before running the loop pieces. sink
        /// carries the rule's result, and primrez keeps the match result for the fallback test
        /// below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sink= null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable primrez= null;
            
            switch (closureid) {
            case (5): 
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {{
                        primrez= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame fr03002= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv0;
                        
                        newEnv0= env.adjoin(fr03002);
                        sink= LoopBody(newEnv0, globals);
                    }
                }
                else {
                    // Any argument makes the zero-argument closures a non-match, which sends
                    // control to the fallback below.
                    primrez= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case (4): 
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {{
                        primrez= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame fr13001= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                        Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv1;
                        
                        newEnv1= env.adjoin(fr13001);
                        sink= LoopCondition(newEnv1, globals);
                    }
                }
                else {
                    primrez= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case (3): {
                    primrez= MatchProcessPattern(args, env, globals);
                    // theEmptyStream is the only no-match value, and it is compared by reference.
                    if ((primrez != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {{
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr23000= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv2;
                            
                            newEnv2= env.adjoin(fr23000);
                            sink= ProcessRule(newEnv2, globals);
                        }
                    }
                }
                break;
            case (2): {
                    primrez= MatchAddDependencyPattern(args, env, globals);
                    if ((primrez != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {{
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr33005= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv3;
                            
                            newEnv3= env.adjoin(fr33005);
                            sink= AddDependencyRule(newEnv3, globals);
                        }
                    }
                }
                break;
            case (1): {
                    primrez= MatchMarkElementPattern(args, env, globals);
                    if ((primrez != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {{
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr43006= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv4;
                            
                            newEnv4= env.adjoin(fr43006);
                            sink= MarkElementRule(newEnv4, globals);
                        }
                    }
                }
                break;
            case (0): {
                    primrez= MatchRegisterElementPattern(args, env, globals);
                    if ((primrez != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {{
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr53007= ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)primrez.getHead()));
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv5;
                            
                            newEnv5= env.adjoin(fr53007);
                            sink= RegisterElementRule(newEnv5, globals);
                        }
                    }
                }
                break;
            }
            // Fallback when no pattern matched. If exp is Symbols.CallxOperator, the call fails
            // with theEmptyStream; if exp is any other symbol atom, that symbol itself is
            // returned. Anything else raises OutOfTheLanguageException carrying exp.
            if ((primrez == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Symbols.CallxOperator)) {
                    sink= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        sink= exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return sink;
        }
        
        /// <summary>
        /// The copy keeps closureid, so it dispatches to the same matcher and rule, but it captures
        /// the given environment; globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new DebugProcedure(closureid, env, null);
        }
    }
}
