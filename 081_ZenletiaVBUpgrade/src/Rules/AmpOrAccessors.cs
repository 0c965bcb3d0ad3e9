/*
 * Supplies the accessor closures of an AmpOr node, whose state is held in the variables Type and
 * IsBitExp of the node's environment. One class serves four behaviours chosen by closureid: 0 sets
 * Type, 1 reads it, 2 sets IsBitExp and 3 returns a fixed text. apply matches the arguments for
 * the chosen id, adjoins the resulting frame of bindings to the captured env and runs the body.
 * When the arguments do not fit, a shared fallback returns an empty stream, hands back a symbol or
 * throws.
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
    public class AmpOrAccessors : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Body for id 3: returns the constant AtomConstants.OrText whatever the node's state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AtomConstants.OrText;
        }

        /// <summary>
        /// Argument pattern for id 2. The condition holds only when exp is non-empty and its tail
        /// is empty. So (e) yields a frame binding BitExp to e, while () or (e f) yield
        /// KStream.theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetIsBitExpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.BitExp, exp.car));
                return a;
            }

            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 2: copies the matched argument into IsBitExp, which execbody starts at FALSE
        /// and AmpOrConversions.ToResBody reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetIsBitExpBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(CommonSymbols.IsBitExp, env.lookupVariable(CommonSymbols.BitExp));
        }

        /// <summary>
        /// Body for id 1. If IsEqual says Type is no longer AtomConstants.UnknownType, the stored
        /// Type is returned. Otherwise a type is derived by calling GetBooleanBitwiseOpType with
        /// TRUE followed by the operands in Params, appended rather than nested as one element. The
        /// derived type is not stored, so each such call derives it again.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(AtomConstants.UnknownType.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : env.lookupVariable(CommonSymbols.GetBooleanBitwiseOpType).apply(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(CommonSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Argument pattern for id 0: the same one-argument rule as MatchSetIsBitExpArgs, but the
        /// argument is bound to NewType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.NewType, exp.car));
                return a;
            }

            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 0: overwrites Type, so GetType returns the new value unless it equals
        /// UnknownType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
        }

        public int closureid = 0;
        public AmpOrAccessors(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on closureid. After the switch, b holds the bindings frame on a match or
        /// KStream.theEmptyStream on a failed one, and a holds the body's result. The closing
        /// checks look only at b.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
                case 3:
                    // Ids 1 and 3 take no arguments: only an empty args list matches, and an empty
                    // PairFrame then serves as the bindings adjoined to env.
                    d = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    if(!d){
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        a = GetStrBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    else {
                        b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    b = MatchSetIsBitExpArgs(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!d){
                        a = SetIsBitExpBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                case 1:
                    d = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    if(!d){
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        a = GetTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    else {
                        b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    b = MatchSetTypeArgs(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if(!d){
                        a = SetTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed match: if exp equals CommonSymbols.Callxoperator the result is
            // the empty stream, any other SymbolAtom is returned as the result, and anything else
            // raises OutOfTheLanguageException.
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
        /// Makes a closure with the same id bound to the given environment; globals is passed as
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
        {
            return new  AmpOrAccessors(closureid, env, null);
        }

    }
}
