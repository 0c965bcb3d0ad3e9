/*
 * Sets up a two-operand relation built on the AmpCaret functor. RelationConstructor4 splits a
 * two-element expression into Number and Exp bindings. On the first execution in an environment,
 * it also installs four ControlClosure methods and a GuardClosure. Each ControlClosure's closureid
 * picks its body in apply: 0 formats both operands, 1 stores one argument into Type, 2 works out a
 * result type, and 3 passes both operands to whatever ConstExpression resolves to. The bodies read
 * Number and Exp through the environment chain, so those names must be bound above the closure's
 * captured environment. AssertClosure uses the same dispatch with one body over A and B.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;


namespace Zenletia.VBUpgrade.Rules {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid when it is built. Every body runs against the
    /// environment captured through the ClosureAtom base, and the bodies differ only in which
    /// helper apply calls.
    /// </summary>
    [System.Serializable()]
    public class ControlClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the two-element list (Number Exp) and applies to it the ConstExpression value
        /// found from the adjoined environment. That call's stream is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunConsequent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Number).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// The first statement is run only for its side effect: forceAllSolutions drives it to
        /// completion and its value is dropped. If Asp() yields FALSE, or HasSomeType returns FALSE
        /// for AmpDate() and the Segment of both operand types, the conditional ends in a constant
        /// and nothing is logged. Otherwise LogEwi is called with LogmAspDateArithmetic.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((((env.lookupVariable(CommonSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Picks the type in tiers. If GenerateCsharp is not FALSE, the result is AmpDouble().
            // Otherwise, unless MigratingConstant is set and both operands pass HasSolution and
            // IsProvable, the result is GetHighestNumericType of (Number Exp). In the remaining
            // case, if both operands pass IsNumber, the result is GetType of Expt(Number, Exp). If
            // either fails IsNumber, the result is GetNextNumtype applied to the highest numeric
            // type.
            return (env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(CommonSymbols.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : ((((env.lookupVariable(CommonSymbols.MigratingConstant).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (HasSolution(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : IsProvable(env, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetHighestNumericType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Number).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : ((((env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(CommonSymbols.GetNextNumtype).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetHighestNumericType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Number).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Expt).apply(env.lookupVariable(CommonSymbols.Number).crossCons(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
        }
        /// <summary>
        /// Yields TRUE when the type GetOnlyType reports for Number is a VbNumericType, and FALSE
        /// otherwise. Only the head of GetOnlyType's stream is inspected, so any later solutions
        /// are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasSolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp operandType = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Starts from the empty frame. Success is detected by reference inequality with
            // theEmptyStream, not by frame contents, so handing back an empty frame still counts
            // as a match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((object)(match = MatchTypeOrEmpty(operandType, frame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns the caller's frame unchanged, with no new bindings, when AMHelper.isType accepts
        /// expr as a VbNumericType. Otherwise it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the same test as HasSolution, but on Exp, the second operand, via MatchTypeFrame.
        /// EvaluateCondition calls it only after HasSolution's head is not FALSE, so together the
        /// two checks require both operands to be numeric types.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp operandType = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((object)(match = MatchTypeFrame(operandType, frame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Same body as MatchTypeOrEmpty. Returning cframe on success gives IsProvable a result
        /// that is not theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument, since the test rejects nil and any list with a non-nil
        /// cdr. For args (Long) it returns a frame binding NewType to Long. For () or (Long Short)
        /// it returns theEmptyStream, which sends apply into its fallback handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) {
                frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.NewType, exp.car))));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in the environment adjoined with BindArgument's frame, so NewType resolves to the
        /// bound argument there. Whatever setVariable returns becomes the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
        }
        /// <summary>
        /// Formats Number and Exp separately with the GetExpr member reached through
        /// FormatExpression. StringAppend then joins three pieces in order: formatted Number,
        /// OperatorSeparator, formatted Exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(AtomConstants.OperatorSeparator)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Chooses the body apply runs: 0 EvaluateSequence, 1 BindArgument then AssignArgument, 2
        /// EvaluateCondition, 3 RunConsequent. Any other value matches no case, leaves match null
        /// and makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public ControlClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Cases 0, 2 and 3 accept only an empty argument list; a non-empty list sets match to
        /// theEmptyStream. When they match, they adjoin the empty PairFrame to the captured
        /// environment, so the body runs one empty scope below it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            switch (closureid) {
                case 3: if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
                        {
                            match = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                            result = RunConsequent(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals);
                        }
                    } else {
                        match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ; break;;
                case 2: if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
                        {
                            match = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                            result = EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals);
                        }
                    } else {
                        match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ; break;;
                case 1: match = BindArgument(args, env, globals);
                    if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        {
                            result = AssignArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals);
                        }
                    }
                    ; break;;
                case 0: if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
                        {
                            match = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                            result = EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals);
                        }
                    } else {
                        match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ; break;;
            }
            // Fallback when the chosen case did not match. The identity check against
            // Callxoperator runs first, so that value yields theEmptyStream whatever its type. Any
            // other SymbolAtom is returned as the result, and every other exp, null included,
            // raises OutOfTheLanguageException.
            if ((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                {
                    if ((object)exp == (object)CommonSymbols.Callxoperator) {
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true) {
                        {
                            result = exp;
                        }
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the closure with the same closureid over the given environment. The copy runs
        /// the same body against that environment's bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ControlClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for the AmpCaret functor. It installs the operation's methods and
    /// destructures its operands.
    /// </summary>
    [System.Serializable()]
    public class RelationConstructor4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new instance in env. The constructor also binds VbOperation in env to
        /// that same instance, so one call makes two bindings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new RelationConstructor4(env, globals));
        }
        /// <summary>
        /// The method definitions run only while env reports it is not initialized. Type is reset
        /// to DefaultType on every run, so a value stored through SetType is replaced when execbody
        /// runs again on the same environment.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((env.IsInitialized() == false)) {
                {
                    // Maps each method name to a closure body: GetStr formats, SetType stores its
                    // argument into Type, GetType computes the result type, and ConstExpression
                    // forwards both operands.
                    env.defineMethod(CommonSymbols.GetStr, new ControlClosure(0, env, globals));
                    env.defineMethod(CommonSymbols.SetType, new ControlClosure(1, env, globals));
                    env.defineMethod(CommonSymbols.GetType, new ControlClosure(2, env, globals));
                    env.defineMethod(CommonSymbols.ConstExpression, new ControlClosure(3, env, globals));
                    env.defineMethod(CommonSymbols.ToRes, new GuardClosure(0, env, globals));
                }
            }
            env.defineVariable(CommonSymbols.Type, AtomConstants.DefaultType);
        }
        /// <summary>
        /// Destructures a two-element expression by position; for (x 3) the frame binds Number to x
        /// and Exp to 3. Any other length, empty included, returns theEmptyStream before any
        /// binding is made.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((exp.Length() == 2)) {
                {
                    frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Number, exp.car))));
                    exp = exp.cdr;
                    frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Exp, exp.car))));
                    exp = exp.cdr;
                    return frame;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fixes the functor as AmpCaret and the type as VbOperation. Because defineVariable runs
        /// here, each newly built instance rebinds VbOperation in e.
        /// </summary>
        public RelationConstructor4(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(CommonSymbols.AmpCaret) {
            env = e;
            globals = g;
            type = CommonSymbols.VbOperation;
            e.defineVariable(CommonSymbols.VbOperation, this);
        }
    }
    /// <summary>
    /// Closure with a single body, selected by closureid 0, using the same dispatch and fallback
    /// scheme as ControlClosure.
    /// </summary>
    [System.Serializable()]
    public class AssertClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// First runs the same Asp/AmpDate logging check as EvaluateCondition, but on A and B and
        /// only for its side effect. The result is BackslashMinus applied to A and B, each first
        /// passed through ForceType with AmpInteger()'s result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((((env.lookupVariable(CommonSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.BackslashMinus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Only 0 has a case; any other value leaves match null, and apply returns null.
        /// </summary>
        public int closureid = 0;
        public AssertClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Accepts only an empty argument list. On a mismatch it behaves like ControlClosure.apply:
        /// theEmptyStream for Callxoperator, exp itself for other symbols, and an exception
        /// otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            switch (closureid) {
                case 0: if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == true) {
                        {
                            match = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
                            result = EvaluateAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())), globals);
                        }
                    } else {
                        match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    ; break;;
            }
            if ((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                {
                    if ((object)exp == (object)CommonSymbols.Callxoperator) {
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true) {
                        {
                            result = exp;
                        }
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closureid onto a closure over the new environment. Passing null globals is
        /// harmless because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AssertClosure(closureid, env, null);
        }
    }
}
