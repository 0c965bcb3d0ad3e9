/*
 * Defines a type constructor that installs four primitive methods and one conditional-expansion
 * method in an environment, and that matches argument lists of the form (var index...); a closure
 * class carries out those primitives. Create binds the constructor to a functor symbol, and
 * execbody installs the methods once per environment while resetting the by-reference and
 * out-parameter flags to FALSE on every run. Each ControlPrimitivesClosure picks its behaviour by
 * closureid: it first matches its arguments into a frame, then runs a body in the environment
 * extended by that frame. Matchers return frames as streams, and the empty stream means no match.
 */
#pragma warning disable CS0108 //the member hides an inheritable member but does not use new keyword to explicit say it

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
    [System.Serializable]
    public class ControlPrimitives : TypeConstructor
    {
        /// <summary>
        /// Binds the functor to a fresh instance and returns whatever defineVariable yields; the
        /// constructor itself also registers the instance under RIdentifier in the same
        /// environment.
        /// </summary>
        public static Flowable Create(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ControlPrimitives(env, globals));
        }

        public ControlPrimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
            : base(ExpressionSymbols.ValInArrayKeyword)
        {
            env = e;
            globals = g;
            type = ExpressionSymbols.RIdentifier;
            // Because this happens during construction, RIdentifier is bound as soon as the object
            // exists, before Create binds the functor.
            e.defineVariable(ExpressionSymbols.RIdentifier, this);
        }
                
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Methods are defined only while the environment is not yet initialized, but the two
            // flags below are reset to FALSE on every run of the body.
            if (!env.IsInitialized())
            {
                // The numbers are closure ids that ControlPrimitivesClosure.apply dispatches on: 0
                // CloneInfo, 1 SetIsRefParam, 2 SetIsOutParam, 3 ExpressionType.
                env.defineMethod(ExpressionSymbols.CloneInfo, new ControlPrimitivesClosure(0, env, globals));
                env.defineMethod(ExpressionSymbols.SetIsRefParam, new ControlPrimitivesClosure(1, env, globals));
                env.defineMethod(ExpressionSymbols.SetIsOutParam, new ControlPrimitivesClosure(2, env, globals));
                env.defineMethod(ExpressionSymbols.ExpressionType, new ControlPrimitivesClosure(3, env, globals));
                // ResTo uses a separate closure class, so its id 0 is unrelated to the ids above.
                env.defineMethod(ExpressionSymbols.ResTo, new ConditionalExpansionClosure(0, env, globals));
            }
            env.defineVariable(ExpressionSymbols.IsRefParamP, Globals.FALSE);
            env.defineVariable(ExpressionSymbols.IsOutParamP, Globals.FALSE);
        }

        /// <summary>
        /// Splits the expression into a head bound to Var and a tail handled by MatchIndexes; an
        /// empty expression gives no match. Example: (a i j) binds Var to a, then checks i and j as
        /// indexes.
        /// </summary>
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Var, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;

            // The tail is passed twice: once as the cursor that advances, and once as the fixed
            // start of the Indexes segment.
            return MatchIndexes(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Keeps lframe as the frame produced by the last element match and cframe as the result
        /// frame carrying the Indexes binding. The SegmentAtom runs from iseg to the cursor, and
        /// its end moves forward after each accepted element, so on success it covers the whole
        /// tail. One failing element fails the whole match, because MatchEnd then sees a non-empty
        /// remainder.
        /// </summary>
        public Flowable MatchIndexes(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Flowable cflow = null;
            Frame lframe = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ExpressionSymbols.Indexes, seg));
            while (exp != Compound.nil)
            {
                if ((cflow = MatchIndex(exp.car, lframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // When an element match yields several frames, the rest of the list is matched
                    // once per frame through flatmap, which calls back into call with label 0 and
                    // the saved cursor, segment start, environment and globals.
                    if (cflow.isSingletonStream())
                        lframe = (Frame)cflow.getHead();
                    else return cflow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                }
                else return MatchEnd(exp, cframe, env, globals);
                seg.setEnd(exp);
            }
            // Reached when the list is exhausted, so MatchEnd returns cframe; for (a) alone,
            // Indexes is bound to an empty segment.
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// An index is accepted only if AMHelper reports it is of type RExpression; it adds no
        /// bindings and returns the incoming frame unchanged.
        /// </summary>
        public Flowable MatchIndex(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            //@matcher body modified - begin
            if (!AMHelper.isType(ExpressionSymbols.RExpression, exp, env, globals))
                return KStream.theEmptyStream;
            return cframe;
            //@matcher body modified - end
        }

        public Flowable MatchEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry for flatmap: label 0 resumes MatchIndexes with the saved state, using
        /// the frame from the stream as the current frame; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0: result = MatchIndexes((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]); break;
            }
            return result;
        }
    }

    [System.Serializable]
    public class ControlPrimitivesClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses which primitive apply runs, using the ids assigned in execbody.
        /// </summary>
        public int closureid = 0;
        public ControlPrimitivesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
            : base(env) 
        { 
            closureid = cid;
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to GlobalP; zero arguments, or two or more,
        /// give no match.
        /// </summary>
        public Flowable MatchExpressionTypeArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.GlobalP, exp.car));
                return cframe; 
            }
            else return KStream.theEmptyStream;
        }

        public Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return ComputeExpressionType(env, globals);
        }

        public Flowable ComputeExpressionType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Calls the procedure bound to GetTypeSymbol with Var and GlobalP and keeps only its
            // first result. This closure's own argument match does not bind Var, so Var must be
            // found in an enclosing environment.
            Sexp expression = env.lookupVariable(ExpressionSymbols.GetTypeSymbol).apply(env.lookupVariable(ExpressionSymbols.Var).crossCons(env.lookupVariable(ExpressionSymbols.GlobalP).crossCons(
                (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // If the type has the shape (ArrayKeyword dim type), its element type is passed to
            // ReduceType and that stream is returned. Example: arguments 2 and T bind Dim to 2 and
            // TypeSymbol to T, then ReduceType is called on T.
            if ((result = MatchArrayType(expression, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(ExpressionSymbols.ReduceType).apply(env.lookupVariable(ExpressionSymbols.TypeSymbol).crossCons(
                    (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            // Any other type shape ends in a call to the Throw procedure with the quoted
            // RescueError symbol and a second atom argument.
            cframe = PairFrame.nil;
            env = env.adjoin(((Frame)cframe.getHead()));

            //@matcher body modified - begin

            return env.lookupVariable(ExpressionSymbols.Throw).apply(
                ( new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(ExpressionSymbols.RescueError) ).crossCons(
                    (AtomConstants.EmptyString).crossCons( (Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            //@matcher body modified - end
        }

        /// <summary>
        /// Checks the expression's functor against ArrayKeyword through WfeHelper; a non-null
        /// result is treated as a compound whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchArrayType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            //@matcher body modified - begin
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.ArrayKeyword)) != null)
                return MatchArrayTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
            //@matcher body modified - end
        }

        public Flowable MatchArrayTypeArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Requires exactly two arguments, bound in order to Dim and TypeSymbol; any other
            // count gives no match.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Dim, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Like the other argument matchers, takes exactly one argument, here bound to Value.
        /// </summary>
        public Flowable MatchSetIsOutParamArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable SetIsOutParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Overwrites the out-parameter flag that execbody defines with FALSE.
            return env.setVariable(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.Value));
        }

        public Flowable MatchSetIsRefParamArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable SetIsRefParamBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Overwrites the by-reference flag in the same way, with the single matched argument.
            return env.setVariable(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.Value));
        }

        public Flowable MatchCloneInfoArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ExpressionSymbols.OtherId, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Copies both flags from the object bound to OtherId by evaluating each flag symbol
        /// through MUtils.the_sexecuting. The first assignment's stream is discarded, so
        /// forceAllSolutions makes it run before the second assignment, whose stream is returned.
        /// </summary>
        public Flowable CloneInfoBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            env.setVariable(ExpressionSymbols.IsRefParamP, MUtils.the_sexecuting(ExpressionSymbols.IsRefParamP, env.lookupVariable(ExpressionSymbols.OtherId))).forceAllSolutions();
            return env.setVariable(ExpressionSymbols.IsOutParamP, MUtils.the_sexecuting(ExpressionSymbols.IsOutParamP, env.lookupVariable(ExpressionSymbols.OtherId)));
        }

        /// <summary>
        /// Runs the argument matcher for this closureid and, on a match, runs the body in the
        /// environment extended with the matched frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable outflow = null;
            Flowable cflow = null;
            switch (closureid)
            {
                case 3:
                    if ((cflow = MatchExpressionTypeArgs(args, env, globals)) != KStream.theEmptyStream)
                        outflow = ExpressionTypeBody(env.adjoin(cflow.getHead()), globals);
                    break;
                case 2:
                    if ((cflow = MatchSetIsOutParamArgs(args, env, globals)) != KStream.theEmptyStream)
                        outflow = SetIsOutParamBody(env.adjoin(cflow.getHead()), globals);
                    break;
                case 1:
                    if ((cflow = MatchSetIsRefParamArgs(args, env, globals)) != KStream.theEmptyStream)
                        outflow = SetIsRefParamBody(env.adjoin(cflow.getHead()), globals);
                    break;
                case 0:
                    if ((cflow = MatchCloneInfoArgs(args, env, globals)) != KStream.theEmptyStream)
                        outflow = CloneInfoBody(env.adjoin(cflow.getHead()), globals);
                    break;
            }
            // When the arguments don't match, the result depends on exp: the CallXOperator marker
            // gets an empty stream, any other symbol is returned as is, and anything else raises
            // OutOfTheLanguageException. An unknown closureid leaves cflow null, skips this branch
            // and returns null.
            if (cflow == KStream.theEmptyStream)
                if (exp == ExpressionSymbols.CallXOperator)
                    return KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    return exp;
                else throw new OutOfTheLanguageException(exp);
            return outflow;
        }

        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the id and is bound to the given environment. The constructor does
            // not store globals, so passing null loses nothing, since apply works with the globals
            // it receives.
            return new ControlPrimitivesClosure(closureid, env, null); 
        }
    }
}
