/*
 * Produces an AmpOr node's result expression and constant value through one closure class whose
 * closureid picks the behaviour. Id 0 passes the operands to ConstExpression and id 1 builds the
 * result expression. Ids 2 and 3 are one-argument helpers that ToResDefault maps over the
 * operands. apply matches the arguments, adjoins the resulting frame to the captured env and runs
 * the body, with the same fallback as AmpOrAccessors when matching fails. The result ToResBody
 * picks depends on design mode, on the type from GetType and on the IsBitExp flag, which the
 * accessor closures manage.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Rules {
    [Serializable]
    public class AmpOrConversions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 1, which picks one of three results. In design mode with a non-null name
        /// from GetExceptionalDesigntimeEnumName, the ArrowRes results of the operands are combined
        /// with BitOr. Otherwise, when the type is AmpBoolean and IsBitExp is FALSE, ToResDefault
        /// builds a logical Or. In the remaining cases the operands are forced to the current type
        /// by ForceTypes and combined with BitOr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a, b;
            // b is TRUE only when IsDesignMode is set and IsNull reports the design-time enum name
            // for Self as not null; for example, design mode with a null name gives FALSE.
            if (env.lookupVariable(CommonSymbols.IsDesignMode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                if (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.GetExceptionalDesigntimeEnumName).apply(env.lookupVariable(CommonSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    b = a;
                } else
                    b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            else
                b = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d;
            // ArrowRes receives the Params segment as its single argument, and its results are
            // appended so that BitOr gets them as separate arguments.
            if (b.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                d = env.lookupVariable(CommonSymbols.BitOr).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;
                // c is TRUE only when GetType() equals AmpBoolean() and IsBitExp is FALSE. A
                // boolean-typed node flagged as a bit expression gives FALSE and so takes the
                // BitOr branch below.
                if (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    if (env.lookupVariable(CommonSymbols.IsBitExp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        c = a;
                    } else
                        c = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                else
                    c = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

                // When c is FALSE, the nested test compares TRUE with FALSE and so leads to BitOr
                // over the ForceTypes results for the current type and the operands. When c is
                // TRUE, ToResDefault is used.
                d = c.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(CommonSymbols.BitOr).apply(env.lookupVariable(CommonSymbols.ForceTypes).apply(env.lookupVariable(CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : ToResDefault(env, globals);
            }

            return d;
        }

        /// <summary>
        /// Builds a logical Or in three ordered steps. First, each operand is mapped through
        /// closure id 2, GetDefaultPropsToScalar, and the results are stored as NewParams. Next,
        /// the converted operands go to LogAspStringLogicEwiIfNeeded. Last, each converted operand
        /// is mapped through id 3, forcing it to AmpBoolean, and the results are combined with Or.
        /// NewParams must be defined before the last two steps, which read it back from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions runs the returned stream out here, and its value is discarded.
            env.defineVariable(CommonSymbols.NewParams, env.lookupVariable(CommonSymbols.MapSegment).apply(new AmpOrConversions(2, env, globals).crossCons(env.lookupVariable(CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The logging call's result is ignored; forcing it makes any work it does happen
            // before the Or is built.
            env.lookupVariable(CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(env.lookupVariable(CommonSymbols.NewParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.Or).apply(env.lookupVariable(CommonSymbols.MapSegment).apply(new AmpOrConversions(3, env, globals).crossCons(env.lookupVariable(CommonSymbols.NewParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Argument pattern for id 3. Only a one-element list matches, binding X to its element:
        /// (p) binds X to p, while () or (p q) give the empty stream and reach the fallback in
        /// apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForceTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
                return a;
            }

            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 3: calls ForceType with the AmpBoolean type and the operand bound to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Argument pattern for id 2: the same one-argument rule as MatchForceTypeArgs, also
        /// binding X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultPropsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
                return a;
            }

            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 2: passes X to GetDefaultPropsToScalar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultPropsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Body for id 0: passes the operands in Params, appended as separate arguments, to
        /// whatever ConstExpression resolves to in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConstExpressionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Set by the creator: AmpOrConstructor uses 0 and 1, and ToResDefault creates 2 and 3 for
        /// its mappings.
        /// </summary>
        public int closureid = 0;
        public AmpOrConversions(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid. Ids 0 and 1 accept only an empty argument list and use an empty
        /// PairFrame as bindings, while ids 2 and 3 accept exactly one argument. b ends as the
        /// frame on success or KStream.theEmptyStream on failure.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
                case 3:
                    b = MatchForceTypeArgs(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!d){
                        a = ForceTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                case 2:
                    b = MatchDefaultPropsArgs(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!d){
                        a = DefaultPropsBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                case 1:
                    d = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    if(!d){
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        a = ToResBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    else {
                        b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    d = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    if(!d){
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        a = ConstExpressionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    else {
                        b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Fallback on a failed match: Callxoperator yields the empty stream, another
            // SymbolAtom is returned as it is, and anything else throws OutOfTheLanguageException.
            d = b != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if(!d){
                d = exp != CommonSymbols.Callxoperator;
                if(!d){
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    d = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if(!d){
                        a = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Rebinds the same behaviour to another environment; globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
        {
            return new  AmpOrConversions(closureid, env, null);
        }

    }
}
