namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
    
    
    /// <summary>
    /// A single closure class serves five rule bodies; closureid picks which matcher and body apply
    /// runs. call dispatches continuation labels, which are numbered independently of closure ids.
    /// </summary>
    [Serializable()]
    public class DataBindingRuleClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the rule run by apply: 0 eval, 1 compound, 2 depth-first, 3 statement, 4 segment
        /// item. It is copied by getcopy and passed to the constructor when rules create each other
        /// (EvalCompound makes id 2, TranslateStatement makes id 4).
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals on every call
        /// instead, which is why getcopy can pass null here.
        /// </summary>
        public DataBindingRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher for closureid over args; on a match the first frame of the result
        /// stream is adjoined to env and the rule body runs in that extended environment. exp is
        /// the operator form used for the call: it selects the all-solutions path in case 1 and
        /// decides what is returned when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable f = null;
            Flowable stream = null;
            switch (closureid) {
                // Segment-item rule: exactly one argument, bound to X, then translated or
                // commented out by TranslateSegmentItem.
                case 4:
                    stream = MatchSegmentItemArgs(args, env, globals);
                    if ((stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        f = TranslateSegmentItem(env.adjoin(((Frame)(stream.getHead()))), globals);
                    }
                    break;
                // Depth-first rule: exactly one argument, bound to X, then passed to the
                // EvalDepthFirst function from the environment.
                case 2:
                    stream = MatchDepthFirstArgs(args, env, globals);
                    if ((stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        f = EvalDepthFirst(env.adjoin(((Frame)(stream.getHead()))), globals);
                    }
                    break;
                // Statement rule: exactly one argument, bound to the StatementKeyword symbol and
                // expanded by TranslateStatement.
                case 3:
                    stream = MatchStatementArgs(args, env, globals);
                    if ((stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        f = TranslateStatement(env.adjoin(((Frame)(stream.getHead()))), globals);
                    }
                    break;
                // Compound rule: the single argument must pass the functor-call check. It yields
                // frames binding Functor, Rest and OriginalStructure.
                case 1:
                    stream = MatchCompoundArgs(args, env, globals);
                    if ((stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // For an ordinary call only the head of the stream, which is the first
                        // matching frame, is evaluated.
                        if ((exp != SymbolRegistry.CallXOperatorSymbol)) {
                            f = EvalCompound(env.adjoin(((Frame)(stream.getHead()))), globals);
                        }
                        else {
                            // Under the CallX operator every frame in the stream is evaluated:
                            // flatmap hands each frame to call with label 1, which runs
                            // EvalCompound on it, and the per-frame results are combined into one
                            // stream.
                            Flowable s = stream;
                            DataBindingRuleClosure obj = this;
                            int label = 1;
                            object[] state = new object[1];
                            state[0] = globals;
                            f = s.flatmap(new GenericInternalFunction(obj, label, state));
                        }
                    }
                    break;
                // Eval rule: exactly one argument, bound to X, evaluated by EvalExpression.
                case 0:
                    stream = MatchEvalArgs(args, env, globals);
                    if ((stream != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        f = EvalExpression(env.adjoin(((Frame)(stream.getHead()))), globals);
                    }
                    break;
            }
            // A failed match does not always raise an error. Under CallX it returns the empty
            // stream, so the caller just gets no solutions. A symbol operator is returned
            // unchanged. Any other operator form raises OutOfTheLanguageException.
            if ((stream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    f = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        f = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return f;
        }
        
        /// <summary>
        /// Continuation entry point for GenericInternalFunction, which supplies the label and state
        /// given at creation and one stream element as arg. Each label expects a fixed state
        /// layout. Labels 0, 2 and 3 use [expression or remaining list, environment, globals];
        /// label 1 uses [globals] and reads the environment from the closure itself.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 3:
                    // Label 3 comes from MatchSetArgs: state[0] is the Set argument list after its
                    // first element, and arg is the frame produced by MatchIdAmpInSet.
                    result = BindTheRsForSet(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    // Label 2 comes from MatchSetEqualArgs and has the same layout as label 3,
                    // with the SetEqual argument list in state[0].
                    result = BindTheRsForSetEqual(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    // Label 1 comes from the CallX path in apply. The adjoined environment is also
                    // stored in the static InternalFunction.addjoinresult, which is shared and
                    // overwritten on every such call.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = EvalCompound(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    // Label 0 comes from MatchOriginalStructure: state[0] is the whole matched
                    // call form, which is added to the functor/rest frame as OriginalStructure.
                    result = BindOriginalStructure(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Produces the same rule over a different environment; the constructor ignores globals, so
        /// null loses nothing.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new DataBindingRuleClosure(this.closureid, env, null);
        }

        #region
        
        /// <summary>
        /// Succeeds only for a one-element list. For example, (a) yields a frame with X bound to a,
        /// while () or (a b) yields the empty stream. The frame itself is returned as the
        /// one-solution result, and apply reads it back through getHead().
        /// </summary>
        public Flowable MatchDepthFirstArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Final step of the SetEqual pattern: after the first argument has matched, exactly one
        /// argument must remain, and it is bound to TheRs. With remaining list (r), TheRs becomes
        /// r; with () or (r s) the match fails.
        /// </summary>
        public Flowable BindTheRsForSetEqual(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TheRsSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an argument list that holds exactly the DataName atom, compared with
        /// equalp. It adds no bindings and returns the incoming frame unchanged.
        /// </summary>
        public Flowable MatchDataNameInSetEqual(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(UpgradeAtomTable.DataName))) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same as BindTheRsForSetEqual but reached from the Set pattern through continuation label
        /// 3.
        /// </summary>
        public Flowable BindTheRsForSet(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TheRsSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the arguments of a Set form: the first must be an IdAmp form whose only argument
        /// is DataName, and label 3 then requires and binds one more argument as TheRs. An empty
        /// list fails at once.
        /// </summary>
        public Flowable MatchSetArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Flowable res1 = MatchIdAmpInSet(exp.car, cframe, env, globals);
                DataBindingRuleClosure obj = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // The rest of the list is carried in state[0] because the continuation runs later,
                // once for each frame the first-element match produces.
                return res1.flatmap(new GenericInternalFunction(obj, label, state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Mirror of MatchSetArgs for SetEqual forms, using MatchIdAmpInSetEqual and continuation
        /// label 2.
        /// </summary>
        public Flowable MatchSetEqualArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Flowable res2 = MatchIdAmpInSetEqual(exp.car, cframe, env, globals);
                DataBindingRuleClosure obj = this;
                int label = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return res2.flatmap(new GenericInternalFunction(obj, label, state));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Set-side twin of MatchDataNameInSetEqual: one element, equal to DataName, with the frame
        /// passed through unchanged.
        /// </summary>
        public Flowable MatchDataNameInSet(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(UpgradeAtomTable.DataName))) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates X by applying the environment's Eval function to X and the optimized
        /// environment. The value is defined as Result, and forceAllSolutions drives the define
        /// before Result is read back.
        /// </summary>
        public Flowable EvalExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.ResultSymbol);
        }

        /// <summary>
        /// First defines NewRest by mapping a new depth-first closure (id 2) over the Rest segment,
        /// so each argument is evaluated on its own. It then evaluates Functor with Eval in the
        /// optimized environment and applies that value to NewRest; crossAppend with nil splices
        /// the evaluated arguments in as separate arguments. For example, Functor F with Rest (a b)
        /// applies the value of F to the evaluated a and b. The order matters because the second
        /// define reads NewRest.
        /// </summary>
        public Flowable EvalCompound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.NewRestSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new DataBindingRuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.FunctorSymbol).crossCons(((Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.NewRestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.ResultSymbol);
        }
        
        /// <summary>
        /// Delegates entirely to the EvalDepthFirst function bound in the environment, with X as
        /// its only argument.
        /// </summary>
        public Flowable EvalDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// IsVbComment yields Globals.TRUE or FALSE. An item that is not a VB comment statement is
        /// rewritten by CommentOutItem; an item that is a comment statement is passed to the
        /// ResultArrow function.
        /// </summary>
        public Flowable TranslateSegmentItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((IsVbComment(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return CommentOutItem(env, globals);
            }
            return env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Builds the translated statement as a Seq. It holds the translated statement items,
        /// followed by one assignment: the IdColon of ClassGetDataMemberName receives the Funcall
        /// of a getter on DataMember and the IdColon of DataName. The getter is the member named by
        /// GetDataMemberName, accessed with DotColon on the Funcall of CType over the ResultArrow
        /// of Rs and the IdColon of DataSourceBindingName.
        /// </summary>
        public Flowable TranslateStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            SymbolAtom rsSymbol = SymbolRegistry.RsSymbol;
            Flowable recordsetIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            // Each PendingCompound field is built on first use and then reused by every later
            // statement translation, because the fields are static on UpgradeAtomTable.
            if ((UpgradeAtomTable.PendingCompound20 == null)) {
                UpgradeAtomTable.PendingCompound20 = new Compound(UpgradeAtomTable.RecordsetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // Rs is defined with its initial value, the IdColon of RecordsetName, before the
            // statements are mapped. CommentOutItem, reached through closure 4, changes Rs with
            // setVariable when an item is a Set or SetEqual of the DataName form.
            Flowable recordset = recordsetIdColon.apply(UpgradeAtomTable.PendingCompound20, null, globals);
            ((Sexp)(targetEnv.defineVariable(rsSymbol, recordset))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.StatsSymbol, ExtractStatements(env, globals)))).forceAllSolutions();
            // Seq is looked up first and applied last, to the assembled argument list.
            Flowable head = env.lookupVariable(SymbolRegistry.SeqSymbol);
            // The id-4 closure captures this env, which already holds Rs and Stats, so
            // ExtractRecordset works on the same Rs binding that the data lookup below reads.
            Flowable res2 = env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new DataBindingRuleClosure(4, env, globals).crossCons(env.lookupVariable(SymbolRegistry.StatsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Flowable res3 = env.lookupVariable(SymbolRegistry.AssignSymbol);
            Flowable targetIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound19 == null)) {
                UpgradeAtomTable.PendingCompound19 = new Compound(UpgradeAtomTable.ClassGetDataMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Flowable target = targetIdColon.apply(UpgradeAtomTable.PendingCompound19, null, globals);
            Flowable res5 = env.lookupVariable(SymbolRegistry.FuncallSymbol);
            Flowable dotColon = env.lookupVariable(SymbolRegistry.DotColonSymbol);
            Flowable funcall = env.lookupVariable(SymbolRegistry.FuncallSymbol);
            Flowable cTypeIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound18 == null)) {
                UpgradeAtomTable.PendingCompound18 = new Compound(UpgradeAtomTable.CTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Flowable cType = cTypeIdColon.apply(UpgradeAtomTable.PendingCompound18, null, globals);
            // Rs is read here, after the segment map, through the ResultArrow function.
            Flowable data = env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.RsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Flowable bindingIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound17 == null)) {
                UpgradeAtomTable.PendingCompound17 = new Compound(UpgradeAtomTable.DataSourceBindingName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // The CType call takes two arguments in this order: the ResultArrow of Rs, then the
            // DataSourceBindingName identifier.
            Flowable arg1 = funcall.apply((cType.crossCons(data.crossCons(bindingIdColon.apply(UpgradeAtomTable.PendingCompound17, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            Flowable getterIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound16 == null)) {
                UpgradeAtomTable.PendingCompound16 = new Compound(UpgradeAtomTable.GetDataMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // Member access on the CType result, selecting the GetDataMemberName identifier.
            Flowable getter = dotColon.apply((arg1.crossCons(getterIdColon.apply(UpgradeAtomTable.PendingCompound16, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            Flowable dataMemberIdColon = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound15 == null)) {
                UpgradeAtomTable.PendingCompound15 = new Compound(UpgradeAtomTable.DataMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            Flowable dataMember = dataMemberIdColon.apply(UpgradeAtomTable.PendingCompound15, null, globals);
            Flowable res4 = env.lookupVariable(SymbolRegistry.IdColonSymbol);
            if ((UpgradeAtomTable.PendingCompound14 == null)) {
                UpgradeAtomTable.PendingCompound14 = new Compound(UpgradeAtomTable.DataName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            // The mapped items are spliced in with crossAppend, and the single assignment form
            // follows them as the last element of the Seq arguments.
            return head.apply((res2.crossAppend(res3.apply((target.crossCons(res5.apply((getter.crossCons(dataMember.crossCons(res4.apply(UpgradeAtomTable.PendingCompound14, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Checks that the head is a Set form through WfeHelper. On success the returned expression
        /// is treated as a Compound, and its arguments (the cdr) go to MatchSetArgs.
        /// </summary>
        public Flowable MatchSet(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SetSymbol)) != null)) {
                return MatchSetArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Never fails: it records the whole matched call form as OriginalStructure next to Functor
        /// and Rest.
        /// </summary>
        public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.OriginalStructureSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts an IdAmp form whose argument list is exactly (DataName); anything else gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchIdAmpInSetEqual(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdAmpSymbol)) != null)) {
                return MatchDataNameInSetEqual(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// SetEqual counterpart of MatchSet; a form with a different functor yields the empty
        /// stream.
        /// </summary>
        public Flowable MatchSetEqual(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SetEqualSymbol)) != null)) {
                return MatchSetEqualArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only needs the expression to pass wfeCheckExpression. Any functor is accepted, and its
        /// parts are bound by MatchFunctorCallArgs.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)) {
                return MatchFunctorCallArgs(((Compound)(exp)), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same one-argument shape as MatchDepthFirstArgs: (a) binds X to a; an empty or longer
        /// list fails.
        /// </summary>
        public Flowable MatchEvalArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and delegates its structure check to
        /// MatchOriginalStructure. The result may be a multi-frame stream, which the CallX path in
        /// apply processes frame by frame.
        /// </summary>
        public Flowable MatchCompoundArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchOriginalStructure(exp.car, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the call form, then uses flatmap with label 0 to add the OriginalStructure
        /// binding to every resulting frame, holding the same exp from state[0].
        /// </summary>
        public Flowable MatchOriginalStructure(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable matched = MatchFunctorCall(exp, cframe, env, globals);
            DataBindingRuleClosure obj = this;
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return matched.flatmap(new GenericInternalFunction(obj, label, state));
        }
        
        /// <summary>
        /// One-argument match that binds StatementKeyword; TranslateStatement later reads it
        /// through ExtractStatements.
        /// </summary>
        public Flowable MatchStatementArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.StatementKeywordSymbol, ((Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Set-side twin of MatchIdAmpInSetEqual, delegating to MatchDataNameInSet.
        /// </summary>
        public Flowable MatchIdAmpInSet(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdAmpSymbol)) != null)) {
                return MatchDataNameInSet(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Fallback alternative for IsVbComment. It binds Else to the expression and returns a
        /// frame rather than the empty stream, so IsVbComment answers FALSE for any item that is
        /// not a comment.
        /// </summary>
        public Flowable MatchElse(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// A type test rather than a structural one: it succeeds when AMHelper reports expr as a
        /// VbCommentStatement, and adds no bindings.
        /// </summary>
        public Flowable MatchVbComment(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((AMHelper.isType(SymbolRegistry.VbCommentStatementSymbol, expr, env, globals) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Splits a non-empty call form into head and tail. For example, (F a b) binds Functor to F
        /// and Rest to a segment over (a b). An empty compound fails.
        /// </summary>
        public Flowable MatchFunctorCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctorSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only AmpSeq forms and binds their argument list as the Statement segment.
        /// </summary>
        public Flowable MatchAmpSeq(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AmpSeqSymbol)) != null)) {
                return MatchAmpSeqArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Any argument list is accepted, including an empty one.
        /// </summary>
        public Flowable MatchAmpSeqArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindStatements(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining list in a SegmentAtom so that the later map and crossAppend treat it
        /// as a spliceable sequence rather than one list value.
        /// </summary>
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, ((Flowable)(new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Reads the statement keyword's value. An AmpSeq form gives its arguments as the Statement
        /// segment. Any other form gives the Segment function applied to nil, so TranslateStatement
        /// still gets a segment to map over.
        /// </summary>
        public Flowable ExtractStatements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.StatementKeywordSymbol).getHead();
            Flowable solution = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((solution = MatchAmpSeq(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(solution.getHead())));
                return env.lookupVariable(SymbolRegistry.StatementSymbol);
            }
            else {
                // The fallback adjoins the head of an empty frame, so the environment gains no
                // bindings before Segment is called.
                solution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Frame)(solution.getHead())));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// Same wrapping as BindRest, bound under Statement.
        /// </summary>
        public Flowable BindStatements(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.StatementSymbol, ((Flowable)(new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Tests X as an ordered pair of alternatives: the comment type test first, then the
        /// always-matching Else branch. It returns the TRUE or FALSE atom directly rather than a
        /// frame.
        /// </summary>
        public Flowable IsVbComment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.XSymbol).getHead();
            Flowable solution = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((solution = MatchVbComment(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                if ((solution = MatchElse(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else {
                    // Raised with MatchCaseMarker only when neither alternative yields a match.
                    throw new OutOfTheLanguageException(UpgradeAtomTable.MatchCaseMarker);
                }
            }
        }
        
        /// <summary>
        /// Runs ExtractRecordset first for its effect on Rs; forceAllSolutions makes that update
        /// happen before the item is formatted. It then passes X to the FormatExpression function
        /// obtained through MUtils.the_sexecuting and wraps the result in a Rem call.
        /// </summary>
        public Flowable CommentOutItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ExtractRecordset(env, globals).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.RemSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetExprSymbol, env.lookupVariable(SymbolRegistry.FormatExpressionSymbol)).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same one-argument shape: (item) binds X to the item; any other length fails and leads to
        /// the no-match handling in apply.
        /// </summary>
        public Flowable MatchSegmentItemArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries SetEqual before Set. On the first match it sets Rs to the bound TheRs. For
        /// example, X = (SetEqual (IdAmp DataName) r) goes through MatchSetEqual,
        /// MatchIdAmpInSetEqual on the first argument and label 2 on the remaining (r), so Rs
        /// becomes r. If neither form matches, it returns nil and leaves Rs unchanged.
        /// </summary>
        public Flowable ExtractRecordset(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Sexp head = env.lookupVariable(SymbolRegistry.XSymbol).getHead();
            Flowable solution = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((solution = MatchSetEqual(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // setVariable is called on the adjoined environment, and the temporary TheRs
                // binding stays in the adjoined frame. The change reaches the Rs that
                // TranslateStatement defined in the captured environment, or the nearest enclosing
                // one.
                env = env.adjoin(((Frame)(solution.getHead())));
                return env.setVariable(SymbolRegistry.RsSymbol, env.lookupVariable(SymbolRegistry.TheRsSymbol));
            }
            else {
                if ((solution = MatchSet(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Frame)(solution.getHead())));
                    return env.setVariable(SymbolRegistry.RsSymbol, env.lookupVariable(SymbolRegistry.TheRsSymbol));
                }
                else {
                    // The no-match branch has no effect and returns the nil compound, which
                    // CommentOutItem discards after forcing it.
                    solution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        #endregion
    }
}
