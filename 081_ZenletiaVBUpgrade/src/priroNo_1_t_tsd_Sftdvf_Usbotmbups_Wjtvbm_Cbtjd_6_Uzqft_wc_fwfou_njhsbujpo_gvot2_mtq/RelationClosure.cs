/*
 * Implements several curried rewrite functions as one closure type whose integer id selects the
 * behaviour in apply. Each call first matches the argument list against a pattern and binds the
 * argument values in a fresh frame. It then evaluates a body in the captured environment extended
 * by that frame. Id 0 takes two arguments and returns an id-1 closure that captures them. Ids 1
 * and 2 take one expression and pass it, together with a value built from NewSymbol,
 * ConstructorSymbol and ParamSymbol, to the procedure bound to ChangeCallEventParams, while id 3
 * returns its single argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    /// <summary>
    /// Serializable closure atom whose only added state is closureid; the environment is held by
    /// the base class.
    /// </summary>
    [global::System.Serializable]
    public class RelationClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matches a list of exactly one element: for (a) it returns a frame binding Exp to a,
        /// while () or (a b) return theEmptyStream, which apply treats as no match.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition reads: exp is not nil and its tail is nil, so the list has exactly one
            // element.
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 3: yields the value just bound to Exp, so that closure returns its one
        /// argument unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstArgument(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.Exp);
        }

        /// <summary>
        /// Identical to BindFirstArgument and BindGoalArgument, and used by id 2.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 2: looks up four procedures and the bound Exp, then applies
        /// ChangeCallEventParams to two arguments. These are Exp and the result of NewSymbol
        /// applied to ConstructorSymbol's result on the cached type-name list and ParamSymbol's
        /// result on no arguments. It matches DefineAndSolve but uses fixed inputs in place of
        /// NewEventArgsList and ConstructorParams.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeJoinQuery(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable changeCallEventParams = env.lookupVariable(Symbols.ChangeCallEventParams);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable expValue = env.lookupVariable(Symbols.Exp);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorSymbol = env.lookupVariable(Symbols.ConstructorSymbol);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eventArgsCompound;
            // The one-element list holding SystemEventArgsTypeName is built on first use and
            // stored in the shared CompoundSlot067, so later calls from any instance reuse the
            // same Compound.
            if (CachedConstants.CompoundSlot067 != null)
                eventArgsCompound = CachedConstants.CompoundSlot067;
            else
            {
                eventArgsCompound = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.SystemEventArgsTypeName, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot067 = eventArgsCompound;
            }
            // Each nested crossCons chain ends in Compound.nil to form an argument list, and every
            // inner apply receives null as its exp.
            return changeCallEventParams.apply(expValue.crossCons(newSymbol.apply(constructorSymbol.apply(eventArgsCompound, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches exactly two arguments: for (x y) it binds NewEventArgsList to x and
        /// ConstructorParams to y, and any other length gives theEmptyStream; id 0 uses it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventArgsList, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ConstructorParams, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 0: returns an id-1 closure over env, which now holds both bindings from
        /// BindTwoArguments. Calling id 0 with two values and then calling the result with one
        /// expression therefore reaches DefineAndSolve.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateRuleClosure(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return new RelationClosure(1, env, globals);
        }

        /// <summary>
        /// One-element match for id 1; it binds Exp in a frame adjoined to the env that already
        /// holds NewEventArgsList and ConstructorParams.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 1: defines ColArgs as NewSymbol applied to two values. The first is
        /// ConstructorSymbol applied to the single value of NewEventArgsList. The second is
        /// ParamSymbol applied to ConstructorParams, which crossAppend passes so that its elements
        /// become the arguments instead of being wrapped as one. forceAllSolutions runs the
        /// definition's result before the next statement reads ColArgs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ColArgs, env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.NewEventArgsList).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ConstructorParams).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Same call shape as ComposeJoinQuery, with ColArgs as the second argument; this
            // lookup depends on the defineVariable above having run in this env.
            return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.ColArgs).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Selects the branch in apply (0, 1, 2 or 3), and getcopy carries it over unchanged.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public RelationClosure (int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. The matching Bind method returns either a frame, whose head is
        /// cast to Frame and adjoined to the captured env for the body, or theEmptyStream, in which
        /// case the body is skipped. An id outside 0 to 3 leaves both stream and aux null, so null
        /// is returned.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
            switch (this.closureid) {
                
                case 1: 
                    aux = this.BindGoalArgument(args, this.env, globals);
                    if (!(aux == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        stream = this.DefineAndSolve(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                    }
                    break;
                
                case 3: 
                    aux = this.BindFirstArgument(args, this.env, globals);
                    if (!(aux == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        stream = this.ReadFirstArgument(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                    }
                    break;
                
                case 2: 
                    aux = this.BindSecondArgument(args, this.env, globals);
                    if (!(aux == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        stream = this.ComposeJoinQuery(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                    }
                    break;
                
                case 0: 
                    aux = this.BindTwoArguments(args, this.env, globals);
                    if (!(aux == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        stream = this.CreateRuleClosure(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aux.getHead()))), globals);
                    }
                    break;
            }
            // No-match fallback, decided by exp rather than args: CallXOperator yields an empty
            // stream, any other SymbolAtom is returned as is, and anything else raises
            // OutOfTheLanguageException.
            if ((aux == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    stream = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    stream = exp;
                }
                else {
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return stream;
        }
        
        /// <summary>
        /// Copies the closure onto another environment with the same closureid; passing null
        /// globals has no effect because the constructor does not use it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RelationClosure(this.closureid, env, null);
        }
    }
}
