/*
 * Implements four rule procedures that share the pattern-then-body dispatch of a closure-id
 * switch. Rules 3 and 1 accept exactly one argument and bind it, while rules 2 and 0 accept only
 * an empty argument list. Rules 2 and 1 choose their action from whether GenerateCsharpAtom is
 * FALSE in the environment. Rule 1's DefineFactResult also defines ResultAtom in that environment
 * before returning it. A pattern mismatch ends in the same tail as the other closures: the empty
 * stream for CallxOperatorAtom, exp itself for other symbols, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    [System.Serializable]
    public class FactClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3's pattern takes a one-element list, such as (L), and binds GLabelAtom to L. Any
        /// other length yields the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.GLabelAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Joins GotoPrefix with the bound label through StringAppendAtom and passes the joined
        /// string as the single argument of RemMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitListResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbStatementSymbols.RemMarker).apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.GotoPrefix).crossCons(env.lookupVariable(VbStatementSymbols.GLabelAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// When GenerateCsharpAtom's head is anything but FALSE, this calls CallMarker with two
        /// arguments: IdMarker applied to (DebuggerBreak), and ParamMarker called with no
        /// arguments. Otherwise it calls StopMarker with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalAssert(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;
            if ((object)env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(VbStatementSymbols.CallMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(VbStatementSymbols.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
                // The list (DebuggerBreak) is created once and cached in the static
                // KnownAtoms.ReservedCompound10.
                if ((object)KnownAtoms.ReservedCompound10 != null) c = KnownAtoms.ReservedCompound10; else {
                    c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.DebuggerBreak, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    KnownAtoms.ReservedCompound10 = c;
                }
                d = a.apply(b.apply(c, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ParamMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else d = env.lookupVariable(VbStatementSymbols.StopMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return d;
        }
        /// <summary>
        /// Rule 1's pattern takes a one-element list and binds ReturnTypeAtom to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ReturnTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A FALSE GenerateCsharpAtom calls ExitPropertyMarker with no arguments. Any other value
        /// defines and returns ResultAtom through DefineFactResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChooseAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (object)env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbStatementSymbols.ExitPropertyMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : DefineFactResult(env, globals);
        }
        /// <summary>
        /// Defines ResultAtom in env as ReturnMarker's result, then reads the definition back with
        /// lookupVariable. The flag e is the inverse of NullPredicate on the return type. For
        /// example, a null return type gives e = FALSE, so ReturnMarker is called with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFactResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment b = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom c = VbStatementSymbols.ResultAtom;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = env.lookupVariable(VbStatementSymbols.ReturnMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
            // A non-FALSE NullPredicate result means the return type is null, which sets e to
            // FALSE.
            if ((object)env.lookupVariable(VbStatementSymbols.NullPredicate).apply(env.lookupVariable(VbStatementSymbols.ReturnTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                e = a;
            } else e = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)b.defineVariable(c, d.apply(((object)e.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.GetDefaultValueAtom).apply(env.lookupVariable(VbStatementSymbols.ReturnTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(VbStatementSymbols.ResultAtom);
        }
        /// <summary>
        /// Rule 0's body calls ExitSubMarker with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbStatementSymbols.ExitSubMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Ids 0 to 3 select the rules, and any other id returns null from apply.
        /// </summary>
        public int closureid = 0;
        public FactClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Rules 2 and 0 test args against nil directly instead of calling a binding method. An
        /// empty list runs the body over PairFrame.nil, and any argument sets b to the sentinel.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
            case 3:
                b = BindGoalArgument(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = EmitListResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 2:
                d = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!d) {
                    b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The environment here comes from PairFrame.nil, so the body sees no new
                    // bindings from the arguments.
                    a = ConditionalAssert(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                } else {
                    b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                b = BindGoalFrame(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = ChooseAlternative(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 0:
                d = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!d) {
                    b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    a = FailGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                } else {
                    b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // This tail is reached only on a pattern mismatch. It returns the empty stream for
            // CallxOperatorAtom, returns exp for other symbols, and throws for anything else.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                d = !((object)exp == (object)VbStatementSymbols.CallxOperatorAtom);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Copies the rule id into a new closure over another environment, and the constructor
        /// ignores the null globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new FactClosure(closureid, env, null);
        }
    }
}
