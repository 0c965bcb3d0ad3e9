/*
 * Implements four related closures, picked by closureid and run through apply. Id 3 takes one
 * class name, binds it as ClassName in a new frame, and runs the IsClassFromCompServer query. If
 * that query yields FALSE, it falls back to the IsUserClass query combined with
 * IsCurrentClassNotCreatable. Ids 0 and 1 compare the AttributesTypeOption value with
 * PublicNotCreatable or PrivateWord. Id 2 builds a Segment, adding a logged instancing-change item
 * when the COM-visible feature is off and the current class is not creatable. Stream continuations
 * come back through call, using labels that carry env and globals in a two-slot state array.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq {
using Kablok = global::Zenletia.Kablok.Runtime;

    [Serializable]
    public class ConditionalClosure : Kablok.parser.sexpressions.atoms.ClosureAtom {
        
        
        /// <summary>
        /// Returns a one-binding frame for exactly one argument, otherwise theEmptyStream, which
        /// apply treats as "arguments did not match".
        /// </summary>
        public Kablok.evaluator.streams.Flowable BuildBindings(Kablok.parser.sexpressions.compounds.Compound exp, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            Kablok.evaluator.environments.Frame val = Kablok.evaluator.environments.PairFrame.nil;
            // The test passes only for a list of length one: (Foo) binds ClassName to Foo, while
            // () or (Foo Bar) fall to the empty stream.
            if (!(exp == Kablok.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Kablok.parser.sexpressions.compounds.Compound.nil))) {
                // The car is stored uncast beyond Flowable, so the bound class name is the
                // argument exactly as passed.
                val = val.addBinding(new Kablok.evaluator.environments.Binding(LispSymbols.ClassName, ((Kablok.evaluator.streams.Flowable)(exp.car))));
                return val;
            }
            else {
                return Kablok.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the IsClassFromCompServer query against the ActiveX components manager with the
        /// single argument (ClassName). Each resulting value is flat-mapped through label 1, which
        /// call routes to EvaluateAlternative with this env and globals.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateBranches(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            return Kablok.matcher.MUtils.the_sexecuting(LispSymbols.IsClassFromCompServer, env.lookupVariable(LispSymbols.ActivexComponentsManagerGlobal)).apply(env.lookupVariable(LispSymbols.ClassName).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil))), ((Kablok.evaluator.streams.Flowable)(null)), globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 1, new object[] {
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Acts as the right side of an or: a non-FALSE answer from the component-server query is
        /// returned unchanged. Only FALSE triggers the second check.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateAlternative(Kablok.parser.sexpressions.Sexp arg, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            // A still-symbolic value means the query could not be decided, so evaluation stops
            // rather than guessing a branch.
            if (arg.symbolicP()) {
                throw new Kablok.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Kablok.evaluator.Globals.FALSE)) {
                // The IsUserClass test gates the creatable check: if its head is FALSE, FALSE is
                // used directly and IsCurrentClassNotCreatable is never applied. The result is
                // then flat-mapped through label 0 into ReduceConstant.
                return (Kablok.matcher.MUtils.the_sexecuting(LispSymbols.IsUserClass, env.lookupVariable(LispSymbols.SymbolTableGlobal)).apply(env.lookupVariable(LispSymbols.ClassName).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil))), ((Kablok.evaluator.streams.Flowable)(null)), globals).getHead() == Kablok.evaluator.Globals.FALSE ? Kablok.evaluator.Globals.FALSE : env.lookupVariable(LispSymbols.IsCurrentClassNotCreatable).apply(((Kablok.parser.sexpressions.compounds.Compound)(Kablok.parser.sexpressions.compounds.Compound.nil)), ((Kablok.evaluator.streams.Flowable)(null)), globals)).flatmap(new Kablok.utils.GenericInternalFunction(this, 0, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Validates the final branch value: it rejects symbolic values and otherwise passes the
        /// value through, returning FALSE for FALSE.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ReduceConstant(Kablok.parser.sexpressions.Sexp arg, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Kablok.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Kablok.evaluator.Globals.FALSE)) {
                return Kablok.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Yields a Segment call with no arguments, or with one logged item when the instancing
        /// change must be reported.
        /// </summary>
        public Kablok.evaluator.streams.Flowable EvaluateDisjunction(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            Kablok.evaluator.streams.Flowable tempVar;
            // Any head other than FALSE counts as "feature on". In that case tempVar becomes
            // FALSE, so tempVar holds the negation of the feature test.
            if (Kablok.matcher.MUtils.the_sexecuting(LispSymbols.IsFeatureOn, env.lookupVariable(LispSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(LispSymbols.SwFeatureComVisible).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil))), ((Kablok.evaluator.streams.Flowable)(null)), globals).getHead() != Kablok.evaluator.Globals.FALSE) {
                Kablok.evaluator.streams.Flowable tempVar2 = Kablok.evaluator.Globals.FALSE;
                tempVar = tempVar2;
            }
            else {
                tempVar = Kablok.evaluator.Globals.TRUE;
            }
            // Trace: with the feature off, tempVar is TRUE, so IsCurrentClassNotCreatable is
            // applied. If that also returns non-FALSE, Segment receives the result of
            // LogAndGetEwi(LogmAttributesInstancingChange). Every other combination calls Segment
            // with no arguments.
            return ((tempVar.getHead() == Kablok.evaluator.Globals.FALSE ? Kablok.evaluator.Globals.FALSE : env.lookupVariable(LispSymbols.IsCurrentClassNotCreatable).apply(((Kablok.parser.sexpressions.compounds.Compound)(Kablok.parser.sexpressions.compounds.Compound.nil)), ((Kablok.evaluator.streams.Flowable)(null)), globals)).getHead() == Kablok.evaluator.Globals.FALSE ? env.lookupVariable(LispSymbols.Segment).apply(((Kablok.parser.sexpressions.compounds.Compound)(Kablok.parser.sexpressions.compounds.Compound.nil)), ((Kablok.evaluator.streams.Flowable)(null)), globals) : env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmAttributesInstancingChange).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil))), ((Kablok.evaluator.streams.Flowable)(null)), globals).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil))), ((Kablok.evaluator.streams.Flowable)(null)), globals));
        }
        
        /// <summary>
        /// Applies whatever EqualKeyword is bound to on the two-element list (AttributesTypeOption
        /// PrivateWord), built by nesting crossCons onto nil.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ReduceLeft(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.EqualKeyword).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.PrivateWord).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil)))), ((Kablok.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Same comparison as ReduceLeft, but against PublicNotCreatable.
        /// </summary>
        public Kablok.evaluator.streams.Flowable ReduceRight(Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.EqualKeyword).apply(env.lookupVariable(LispSymbols.AttributesTypeOption).crossCons(env.lookupVariable(LispSymbols.PublicNotCreatable).crossCons(((Kablok.evaluator.streams.Flowable)(Kablok.parser.sexpressions.compounds.Compound.nil)))), ((Kablok.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Chooses which of the four bodies apply runs. It is copied by getcopy, so a copy keeps
        /// the same behaviour in a new environment.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored; globals are supplied again on every apply and call.
        /// </summary>
        public ConditionalClosure(int cid, Kablok.evaluator.environments.Environment env, Kablok.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Ids 0 to 2 accept only an empty argument list, and id 3 needs exactly one argument. Any
        /// other shape leaves newframe as theEmptyStream and drops into the fallback below.
        /// </summary>
        public override Kablok.evaluator.streams.Flowable apply(Kablok.parser.sexpressions.compounds.Compound args, Kablok.evaluator.streams.Flowable exp, Kablok.evaluator.Globals globals) {
            Kablok.evaluator.streams.Flowable result = null;
            Kablok.evaluator.streams.Flowable newframe = null;
            if ((this.closureid == 3)) {
                newframe = BuildBindings(args, this.env, globals);
                if ((newframe != Kablok.evaluator.streams.KStream.theEmptyStream)) {
                    // The new frame is adjoined to the captured environment, so ClassName is
                    // visible only while this evaluation runs.
                    result = EvaluateBranches(this.env.adjoin(((Kablok.evaluator.environments.Frame)(newframe.getHead()))), globals);
                }
            }
            if ((this.closureid == 2)) {
                if ((args == Kablok.parser.sexpressions.compounds.Compound.nil)) {
                    newframe = Kablok.evaluator.environments.PairFrame.nil;
                    result = EvaluateDisjunction(this.env.adjoin(((Kablok.evaluator.environments.Frame)(newframe.getHead()))), globals);
                }
                else {
                    newframe = Kablok.evaluator.streams.KStream.theEmptyStream;
                }
            }
            if ((this.closureid == 1)) {
                if ((args == Kablok.parser.sexpressions.compounds.Compound.nil)) {
                    newframe = Kablok.evaluator.environments.PairFrame.nil;
                    result = ReduceLeft(this.env.adjoin(((Kablok.evaluator.environments.Frame)(newframe.getHead()))), globals);
                }
                else {
                    newframe = Kablok.evaluator.streams.KStream.theEmptyStream;
                }
            }
            if ((this.closureid == 0)) {
                if ((args == Kablok.parser.sexpressions.compounds.Compound.nil)) {
                    newframe = Kablok.evaluator.environments.PairFrame.nil;
                    result = ReduceRight(this.env.adjoin(((Kablok.evaluator.environments.Frame)(newframe.getHead()))), globals);
                }
                else {
                    newframe = Kablok.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // A mismatch returns the empty stream when the call came through CallXOperator, and
            // returns the expression itself when it is a symbol. For any other expression it
            // throws OutOfTheLanguageException.
            if ((newframe == Kablok.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == LispSymbols.CallXOperator)) {
                    result = Kablok.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Kablok.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Kablok.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // A closureid outside 0 to 3 leaves newframe null, so neither a body nor the fallback
            // runs and null is returned.
            return result;
        }
        
        /// <summary>
        /// Passing null for globals is harmless because the constructor ignores that argument.
        /// </summary>
        public override Kablok.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.evaluator.environments.Environment env) {
            return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq.ConditionalClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry point for GenericInternalFunction: state[0] is the environment and
        /// state[1] the globals, in the order packed by the callers. Labels other than 0 and 1
        /// return null.
        /// </summary>
        public override Kablok.evaluator.streams.Flowable call(int label, object[] state, Kablok.parser.sexpressions.Sexp arg) {
            Kablok.evaluator.streams.Flowable val = null;
            switch (label) {
                    case 1:
                    val = this.EvaluateAlternative(arg, ((Kablok.evaluator.environments.Environment)(state[0])), ((Kablok.evaluator.Globals)(state[1])));
                    break;
                    case 0:
                    val = this.ReduceConstant(arg, ((Kablok.evaluator.environments.Environment)(state[0])), ((Kablok.evaluator.Globals)(state[1])));
                    break;
            }
            return val;
        }
    }
}
