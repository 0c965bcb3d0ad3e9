/*
 * Implements a closure whose apply method picks one of four argument patterns by closureid,
 * matches the incoming argument list against that pattern, and evaluates a body in the closure's
 * environment extended with the bindings from the match. Each pattern method returns either a
 * binding frame or KStream.theEmptyStream, and apply treats the empty stream as "no match". When
 * the caller passes SymbolRegistry.CallXOperator as exp, patterns that can produce several
 * solutions are flat-mapped through call with a numeric label instead of taking only the first. If
 * nothing matches, exp itself is used as the fallback result or the call is rejected. The nested
 * SingleValueMatcher supplies the check used while matching the third argument of the closureid 3
 * pattern.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
    [System.Serializable]
    public class SchemeFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closureid 3: exactly three arguments, with Name bound to the first and
        /// NewExpr to the second. The third must satisfy SingleValueMatcher, and matching it may
        /// yield several frames, so the result is a stream rather than a single frame. Example: (a
        /// b c) binds Name=a and NewExpr=b, then matches c. Both (a b) and (a b c d) return the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool exhausted = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!exhausted) {
                // Name has to be bound before the third argument is matched, because
                // SingleValueMatcher.CheckSingleValue reads Name from the frame it is given.
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Name, exp.car)));
                exp = exp.cdr;
            } else {
                // An empty argument list fails immediately, and no bindings are produced.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exhausted = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!exhausted) {
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewExpr, exp.car)));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requires exactly one remaining element. Either a nil tail or a tail with more than
            // one element counts as a mismatch.
            exhausted = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!exhausted) {
                // MatchSchArgs checks the third argument against SingleValueMatcher starting from
                // the frame built so far. Each resulting frame is then passed through
                // SchMatcherInternalFunction with SymbolRegistry.Sch, so every solution carries
                // the same matchers and argument.
                return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SingleValueMatcher(env), null), exp.car, frame, env, globals)).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolRegistry.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SingleValueMatcher(env), null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 3, run in an environment that already holds the match bindings. It
        /// applies the function bound to Caret to a two-element list of the Sch value and the
        /// NewExpr value, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (env.lookupVariable(SymbolRegistry.Caret).apply(env.lookupVariable(SymbolRegistry.Sch).crossCons(env.lookupVariable(SymbolRegistry.NewExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Pattern for closureid 2. The length check comes first, so the three car/cdr steps that
        /// follow cannot run off the end of the list. Arguments (x y z) bind Name=x, NewExpr=y and
        /// Body=z. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadThreeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Name, exp.car)));
                exp = exp.cdr;
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewExpr, exp.car)));
                exp = exp.cdr;
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, exp.car)));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2. It returns the third argument exactly as it was bound, without
        /// evaluating it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetThirdBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.Body);
        }
        /// <summary>
        /// Pattern for closureid 1: exactly one argument, which must itself be a VbArg functor
        /// form. That inner form is checked by ParseFunctorArgument, starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return ParseFunctorArgument(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a form headed by VbArg. On
        /// success its result is treated as a Compound whose cdr holds the form's own arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorMatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg);
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)functorMatch) != null)
                    return BindLastOfThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)functorMatch).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Takes the arguments of the VbArg form and binds only the last one to Name. For example,
        /// (VbArg p q r) gives cdr (p q r), skips p and q, and binds Name=r. A form with any
        /// argument count other than three fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastOfThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Name, exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1, and also the target of call label 0. It yields whatever the
        /// pattern bound to Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.Name);
        }
        /// <summary>
        /// Pattern for closureid 0: exactly one argument, bound to Exp. A nil list or a list with
        /// two or more elements gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, exp.car)));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0. It builds a new value, stores it under NewParam in env, and then
        /// hands Exp and that value to the function bound to ChangeCalleventparams. The define step
        /// has to run first, because the final call reads NewParam back from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom targetSymbol = SymbolRegistry.NewParam;
            // The functions bound to NewKeyword, Constructor, ParamKeyword and IdKeyword are all
            // looked up in env. They must therefore be visible from the closure's environment
            // whenever this body runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable defineFunction = env.lookupVariable(SymbolRegistry.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFunction = env.lookupVariable(SymbolRegistry.Constructor);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
            // The one-element argument lists for Constructor and IdKeyword are built on first use
            // and stored in SymbolAtomTable. Later calls reuse the same Compound instead of
            // allocating a new one.
            if ((SymbolAtomTable.ConstructorArgList) != null)
                constructorArgs = SymbolAtomTable.ConstructorArgList;
            else {
                constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ConstructorArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.ConstructorArgList = constructorArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructed = constructorFunction.apply(constructorArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFunction = env.lookupVariable(SymbolRegistry.ParamKeyword);
            // ResolveHead supplies the first element of the list passed to the ParamKeyword
            // function. The second element is the result of applying IdKeyword to the cached
            // IdArgList.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = ResolveHead(env, globals);
            // The nested applies below compute NewKeyword(constructed, ParamKeyword(head,
            // IdKeyword(IdArgList))). defineVariable stores that result under NewParam in
            // targetEnv, which is the same env. forceAllSolutions runs the define stream to
            // completion before the final call reads NewParam.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolRegistry.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
            if ((SymbolAtomTable.IdArgList) != null)
                idArgs = SymbolAtomTable.IdArgList;
            else {
                idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.IdArgAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SymbolAtomTable.IdArgList = idArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable(targetSymbol, defineFunction.apply(constructed.crossCons(paramFunction.apply(head.crossCons(idFunction.apply(idArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // The argument list is (Exp value, NewParam value), and each value is looked up fresh
            // from env after the define above.
            return (env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Takes the head of the value bound to Exp and tries to match it as a CallKeyword form
        /// with three arguments. On a match it returns the third of those arguments, which is bound
        /// as Param2. Otherwise it returns SymbolAtomTable.ListItemG as the default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.Exp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment and the comparison share one condition, so match holds the frame that
            // is used on the next line.
            if (((match = MatchHeadExpression(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The adjoined environment lives only in this local variable. It serves the Param2
                // lookup and does not change the caller's env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()));
                return env.lookupVariable(SymbolRegistry.Param2);
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return SymbolAtomTable.ListItemG;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by CallKeyword. When it
        /// matches, only the form's arguments (its cdr) are passed to BindHeadThree.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorMatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword);
                if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)functorMatch) != null)
                    return BindHeadThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)functorMatch).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds FunctionRef, Param1 and Param2 to the three arguments, in that order. For example,
        /// (f a b) gives FunctionRef=f, Param1=a and Param2=b. Any other length gives the empty
        /// stream, and ResolveHead then falls back to ListItemG.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Param1, exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Param2, exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation that GenericInternalFunction invokes once for each solution when apply
        /// flat-maps a match stream. The label selects which body to run: 1 for the closureid 3
        /// body and 0 for the closureid 1 body. state[0] carries the Globals captured in apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 1:
                    {
                        // The adjoined environment is written to the static
                        // InternalFunction.addjoinresult and then read back on the next line. Any
                        // other code that uses that static field shares this value.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = InvokeWithArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))) ;
                        break;
                    }
                case 0:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                        result = LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))) ;
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four patterns and bodies apply uses. The values 0 through 3 are
        /// handled there, and getcopy carries the value over into copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is accepted here but not stored. The base class receives env, which
        /// is the environment later extended by every match.
        /// </summary>
        public SchemeFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
              : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// exp doubles as a mode flag and a fallback. CallXOperator asks for all solutions of a
        /// multi-solution match, and when nothing matches a symbol exp is returned as the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            bool matched;
            object[] callState;
            switch (closureid) {
                case (3):
                    {
                        matchResult = BuildArgumentFrame(args, env, globals);
                        matched = (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if ((matched)) {
                            // Without CallXOperator, only the head of the match stream is used.
                            // Any further frames that MatchSchArgs produced are ignored.
                            matched = exp != SymbolRegistry.CallXOperator;
                            if ((matched)) {
                                result = InvokeWithArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchResult.getHead())), globals);
                            } else {
                                // With CallXOperator, every frame in the stream is passed to call
                                // with label 1. The results are concatenated by flatmap.
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = matchResult;
                                SchemeFormClosure callTarget = this;
                                System.Int32 callLabel = 1;
                                callState = new System.Object[1];
                                callState[0] = globals;
                                result = solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callTarget, callLabel, callState));
                            }
                        }
                        break;
                    }
                case (2):
                    {
                        // Closureid 2 has no multi-solution branch, because ReadThreeArgumentFrame
                        // yields at most one frame.
                        matchResult = ReadThreeArgumentFrame(args, env, globals);
                        matched = (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if ((matched)) {
                            result = GetThirdBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchResult.getHead())), globals);
                        }
                        break;
                    }
                case (1):
                    {
                        matchResult = ParseSingleArgument(args, env, globals);
                        matched = (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if ((matched)) {
                            // Same split as closureid 3: a single solution normally, or every
                            // solution through call label 0 when exp is CallXOperator.
                            matched = exp != SymbolRegistry.CallXOperator;
                            if ((matched)) {
                                result = LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchResult.getHead())), globals);
                            } else {
                                Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = matchResult;
                                SchemeFormClosure callTarget = this;
                                System.Int32 callLabel = 0;
                                callState = new System.Object[1];
                                callState[0] = globals;
                                result = solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callTarget, callLabel, callState));
                            }
                        }
                        break;
                    }
                case (0):
                    {
                        // Closureid 0 builds at most one frame and always evaluates EvaluateBody
                        // on it, whatever exp is.
                        matchResult = ParseOneArgument(args, env, globals);
                        matched = (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if ((matched)) {
                            result = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchResult.getHead())), globals);
                        }
                        break;
                    }
            }
            // Fallback after a failed match. With CallXOperator the result is the empty stream,
            // meaning no solutions. A symbol exp is returned unchanged. Any other exp raises
            // OutOfTheLanguageException.
            matched = (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!(matched)) {
                matched = exp != SymbolRegistry.CallXOperator;
                if (!(matched)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    matched = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if ((matched)) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the supplied environment. Null is passed for
        /// globals because the constructor does not use them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SchemeFormClosure(closureid, env, null);
        }
        [System.Serializable]
        public class SingleValueMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public SingleValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            /// <summary>
            /// Returns the empty stream unless exp is headed by IdKeyword. Otherwise it checks the
            /// form's arguments with CheckSingleValue.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                {
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorMatch = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeyword);
                    if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)functorMatch) != null)
                        return CheckSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)functorMatch).cdr, cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Succeeds by returning cframe unchanged, so no new binding is added. Example: with
            /// Name bound to foo, the arguments (foo) pass, while (bar), (foo baz) and () all fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The test short-circuits in order. An empty list or extra elements fail before
                // getBinding and equalp are reached.
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolRegistry.Name).firstValue().equalp(exp.car))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Entry point that SchMatcherFuncList calls for each candidate. It delegates to
            /// MatchSingleValue with the same arguments.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return (MatchSingleValue(exp, cframe, env, globals));
            }
        }
    }
}
