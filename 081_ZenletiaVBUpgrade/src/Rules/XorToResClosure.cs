/*
 * Produces the ToRes result for a Xor node, plus the per-operand conversion used inside it;
 * closureid chooses which of the two entry points apply runs. ToResBody compares the node's type
 * with the boolean type and passes the outcome through OnIsBoolean and then OnTargetChecked via
 * the call continuation. A FALSE outcome, meaning a non-boolean type while GenerateCsharp is set,
 * emits BitXor over forced types; any other outcome goes to TranslateXor. TranslateXor maps the
 * operands through a closure with id 1, whose MapElement forces date operands to long and others
 * to boolean, then emits Xor over the mapped list.
 */
using System;

namespace Zenletia.VBUpgrade.Rules
{
    [Serializable()]
    public class XorToResClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Trace: if IsEqual reports the type is not boolean and GenerateCsharp is set, OnIsBoolean
        /// yields FALSE and the BitXor branch runs on ForceTypes applied to the current type and
        /// the Params operands. If the type is boolean, or GenerateCsharp is FALSE, the head is
        /// non-FALSE and TranslateXor runs. Only the head of the flatmapped stream is inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                        env,
                        globals})).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.BitXor).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ForceTypes).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : TranslateXor(env, globals));

        }

        /// <summary>
        /// Continuation label 1 for the IsEqual result. A symbolic result cannot be branched on and
        /// raises an error. A FALSE result becomes FALSE when GenerateCsharp's head is not FALSE,
        /// and TRUE otherwise, and is then passed on to label 0. Any other result is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnIsBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {

                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {

                return ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GenerateCsharp).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            env,
                            globals}));
            }
            else
            {

                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
            }
        }

        /// <summary>
        /// Continuation label 0. It rejects a symbolic value just as OnIsBoolean does, and
        /// otherwise returns FALSE or the value itself, so the caller always branches on a concrete
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OnTargetChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {

                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {

                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            }
            else
            {

                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
            }
        }

        /// <summary>
        /// Runs in a child environment so the NewParams binding stays local to this call and is not
        /// added to the caller's environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateXor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.defineVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.NewParams, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Rules.XorToResClosure(1, env, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            // Called only for its effect on the original Params. The forced result is discarded,
            // and this call does not receive the converted operands.
            env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();

            // The emitted Xor takes the converted operands in NewParams, not the original Params.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Xor).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.NewParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));

        }

        /// <summary>
        /// Argument pattern for id 1: exactly one argument, bound to X. An empty list, or two or
        /// more arguments, gives the empty stream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));

                return cframe;

            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// A non-date operand is first reduced with GetDefaultPropsToScalar and then forced to the
        /// boolean type. A date operand is forced to the long type directly, with no
        /// default-property step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)IsDateType(env, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ForceType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetDefaultPropsToScalar).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))
                        : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.ForceType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)));

        }

        /// <summary>
        /// Reads the type of X through GetOnlyType and answers TRUE only when MatchDate accepts it.
        /// The empty PairFrame.nil frame serves as the starting frame for that match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDateType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetOnlyType).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((matched = MatchDate(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {

                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

            }
        }

        /// <summary>
        /// Accepts a type expression whose functor is AmpDate and then requires that it carry no
        /// arguments. Any other functor gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Rules.CommonSymbols.AmpDate)) != null))
            {

                return MatchNoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Succeeds only on an empty argument list and then returns the incoming frame unchanged.
        /// As a result, the date type matches only when it has no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {

                return cframe;
            }
            else
            {

                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }
        }

        /// <summary>
        /// Dispatches continuations built with GenericInternalFunction: label 1 goes to OnIsBoolean
        /// and label 0 to OnTargetChecked. state[0] and state[1] hold the environment and globals
        /// packed when each continuation was created; any other label yields null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 1:
                    result = OnIsBoolean(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    result = OnTargetChecked(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Selects what apply does: 0 is the zero-argument ToRes method installed by XorType, and 1
        /// is the per-operand mapper built in TranslateXor.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply receives globals on each call instead.
        /// </summary>
        public XorToResClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : 
                base(env)
        {
            this.closureid = cid;

        }

        /// <summary>
        /// Matches args against the pattern for the current closureid, adjoins the resulting frame
        /// to the captured environment and runs the body. If the pattern fails, the outcome depends
        /// on exp: Callxoperator gives the empty stream, any other symbol is returned as is, and
        /// any other value raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cps = null;
            switch (closureid)
            {
                case 1:
                    cps = MatchSingleElement(args, env, globals);
                    if ((cps != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {

                        result = MapElement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    break;
                case 0:
                    // ToRes takes no arguments and runs in the captured environment extended by an
                    // empty frame. Any argument sends the call to the fallback below.
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cps.getHead()))), globals);
                    }
                    else
                    {
                        cps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            if ((cps == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator))
                {

                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {

                    return exp;
                }
                else
                {

                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return result;
        }
        /// <summary>
        /// Builds a closure with the same id bound to another environment. Null globals is passed
        /// because the constructor does not keep them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Rules.XorToResClosure(this.closureid, env, null);
        }
    }
}
