/*
 * Rewrites a matched call expression into a new call form. The argument given to apply is matched
 * against the Expression pattern, and its head is parsed as a CallParam form. That form's first
 * argument must be a DotParam form with exactly two operands, and its second must be a ParamList
 * form. Parsing threads a Frame through ParseTwoArgs, EvaluateBindingArgs and BindSegment,
 * chaining the later steps with flatmap and GenericInternalFunction callbacks that land in call by
 * label. Any shape mismatch yields the empty stream, which ExecuteQuery turns into Compound.nil,
 * and the index expression used in the output is cached in the shared
 * AdoMigrationMap.IndexExpression field.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable()]
    public class ADODB_RecordSet_Find : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment passed here goes to the base closure; apply matches incoming arguments
        /// against this.env rather than a caller-supplied environment.
        /// </summary>
        public ADODB_RecordSet_Find(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Only args is matched here. The result of ExecuteQuery, either the rewritten call or
        /// Compound.nil, is returned unchanged.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
            // mmpat binds the Expression symbol from args in a new environment, and ExecuteQuery
            // reads the value back by that same symbol.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(LispSymbols.Expression, args, this.env);
            return ExecuteQuery(matchEnv, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the matched value is parsed; any further elements bound to
            // Expression are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query = env.lookupVariable(LispSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Parsing starts from the empty PairFrame and adds bindings for X, Y, Filter, Params
            // and S, in that order.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The comparison is by reference, since every parse helper returns the shared
            // theEmptyStream instance when the shape does not fit.
            if ((frames = ParseQueryArgs(query, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first frame of the result is used. Adjoining it makes the X, Filter and
                // other bindings visible to the lookups below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())));
                // The funcall, dot and id values are closures applied below to build the output,
                // looked up in the extended environment.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(LispSymbols.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(LispSymbols.DotKeyword);
                // Applies the ResArrow closure to a one-element argument list holding the X
                // operand of the DotParam form, giving the object part of the output call.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(LispSymbols.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound findName = null;
                // The index expression is built once and stored in the shared static field, so
                // later calls reuse the same Compound. If the field is already set, that value is
                // used instead of building from FindName.
                if ((AdoMigrationMap.IndexExpression != null)) {
                    findName = AdoMigrationMap.IndexExpression;
                }
                else {
                    // A one-element list holding FindName, e.g. (FindName).
                    findName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AdoMigrationMap.FindName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    AdoMigrationMap.IndexExpression = findName;
                }
                // Builds funcall(dot(target, id(findName)), ResArrow(Filter)). The dot form joins
                // the converted X with the wrapped index name, and the funcall form calls it with
                // the converted first ParamList operand as its one argument.
                return funcall.apply(dot.apply(target.crossCons(id.apply(findName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Filter).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // A failed parse returns Compound.nil, not the empty stream, so callers of apply
                // get an empty list.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from the check means exp is not a CallParam form; otherwise its cdr holds the
            // call's argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallParam)) != null) {
                return EvaluateQueryArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list fails, because both a DotParam argument and a ParamList
            // argument are required.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headFrames = ParseTwoArgs(exp.car, cframe, env, globals);
                ADODB_RecordSet_Find _this = this;
                // Each frame from the DotParam parse goes through flatmap to the
                // GenericInternalFunction, which calls back into call with label 1 and the
                // remaining arguments, env and globals as state.
                return headFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Here exp is the argument list after the DotParam form; if it is empty, the whole
            // parse fails.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headFrames = ParseSegmentArgs(exp.car, cframe, env, globals);
                ADODB_RecordSet_Find _this = this;
                // Label 0 sends each frame from the ParamList parse to BindSegment, along with the
                // arguments after the ParamList form, so those arguments become the S segment.
                return headFrames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // There is no failure branch here, so even an empty tail yields a frame, with S bound
            // to a segment over Compound.nil.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps the argument list in a SegmentAtom so that S stands for a run of expressions
            // rather than one. The updated frame is itself the returned stream.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same check as for CallParam, but here the form must be headed by ParamList.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamList)) != null) {
                return BindFirstAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A ParamList form with no operands fails. A single operand gives Filter and a Params
            // segment over Compound.nil.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first operand is bound as Filter; ExecuteQuery later passes it through
                // ResArrow to form the call argument.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Filter, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // For operands (f p q), Filter is f and Params is the segment over (p q).
            return AddRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Params holds every operand after the first, as one segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The first call argument must be headed by DotParam, or the parse fails with the
            // empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotParam)) != null) {
                return BindTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two operands are needed. For (a b), X is a and Y is b, while (a) or (a b c)
            // gives the empty stream and the whole parse fails.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolY, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The frame is returned as the stream, and ExecuteQuery casts the head of the
                // final stream back to Frame.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Callback entry for GenericInternalFunction. The label selects the continuation, state
        /// holds the remaining argument list, the environment and the globals in that order, and
        /// arg is the frame produced by the previous step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 1:
                    result = EvaluateBindingArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    result = BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // An unknown label returns null; the only labels this class creates are 0 and 1.
                default:
                    break;
            }
            return result;
        }
    }
}
