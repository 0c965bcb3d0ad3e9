/*
 * Four closure bodies share one class, and the integer given at construction picks which one runs.
 * apply first checks that the arguments are exactly one element and binds it to XSymbol. It then
 * evaluates the chosen body in the closure's environment extended with that binding. Each body
 * looks up the value of ConstructorKeyword and applies it to a one-element compound holding a
 * type-name atom. Those compounds are cached in static TypeNameAtoms fields that are shared with
 * other closures, such as MapClosure. When the match fails, apply falls back on the exp argument
 * instead.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures10
{
    [Serializable()]
    public class FilterClosure : ClosureAtom
    {
        /// <summary>
        /// A successful match returns the new Frame itself as the Flowable, and a failure returns
        /// theEmptyStream. For example, args (a) yields a frame binding XSymbol to a, while () or
        /// (a b) yield the empty stream.
        /// </summary>
        public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
        {
            Frame _result = PairFrame.nil;
            // Both tests are reference comparisons against the nil sentinel, so only a list of
            // length one matches.
            if (((System.Object)exp != (System.Object)Compound.nil && ((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                _result = _result.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return _result;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalCase3(Environment env, Globals globals)
        {
            Flowable flow = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            // The compound is built on first use and then reused by every later call. The null
            // test is a reference check, so a cached value is never rebuilt.
            Compound args0 = TypeNameAtoms.ReservedCompound86;
            if ((System.Object)args0 == null)
            {
                args0 = new Compound((Sexp)TypeNameAtoms.FormName, Compound.nil);
                TypeNameAtoms.ReservedCompound86 = args0;
            }
            // The second argument to apply is null, which is the exp that apply consults only when
            // matching fails.
            return flow.apply(args0, null, globals);
        }
        public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
        {
            Frame _result = PairFrame.nil;
            if (((System.Object)exp != (System.Object)Compound.nil && ((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                _result = _result.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return _result;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// This body has the same shape as EvalCase3, but uses ListBoxName and its own cache field,
        /// ReservedCompound102.
        /// </summary>
        public Flowable EvalCase2(Environment env, Globals globals)
        {
            Flowable flow1 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound args1 = TypeNameAtoms.ReservedCompound102;
            if ((System.Object)args1 == null)
            {
                args1 = new Compound((Sexp)TypeNameAtoms.ListBoxName, Compound.nil);
                TypeNameAtoms.ReservedCompound102 = args1;
            }
            return flow1.apply(args1, null, globals);
        }
        public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
        {
            Frame _result = PairFrame.nil;
            if (((System.Object)exp != (System.Object)Compound.nil && ((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                _result = _result.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return _result;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The cache field here is ReservedCompound106, holding LabelName.
        /// </summary>
        public Flowable EvalCase1(Environment env, Globals globals)
        {
            Flowable flow2 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound args2 = TypeNameAtoms.ReservedCompound106;
            if ((System.Object)args2 == null)
            {
                args2 = new Compound((Sexp)TypeNameAtoms.LabelName, Compound.nil);
                TypeNameAtoms.ReservedCompound106 = args2;
            }
            return flow2.apply(args2, null, globals);
        }
        public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
        {
            Frame _result = PairFrame.nil;
            if (((System.Object)exp != (System.Object)Compound.nil && ((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                _result = _result.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return _result;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalCase0(Environment env, Globals globals)
        {
            Flowable flow3 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            // This body uses ReservedCompound94, holding PictureBoxName, and follows the same
            // lazy-fill pattern as the other cases.
            Compound args3 = TypeNameAtoms.ReservedCompound94;
            if ((System.Object)args3 == null)
            {
                args3 = new Compound((Sexp)TypeNameAtoms.PictureBoxName, Compound.nil);
                TypeNameAtoms.ReservedCompound94 = args3;
            }
            return flow3.apply(args3, null, globals);
        }
        /// <summary>
        /// Only the values 0 to 3 have a case in apply. With any other value no body runs, flow
        /// stays null and res stays null.
        /// </summary>
        public int closureid = 0;
        public FilterClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// apply matches first and evaluates second. The body only runs when the match result is
        /// not the empty-stream sentinel.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable flow = null;
            switch (closureid)
            {
                case 3:
                {
                    flow = MatchCase3(args, env, globals);
                    if ((System.Object)flow != (System.Object)KStream.theEmptyStream)
                    {
                        // The head of the match result is cast to Frame and adjoined to the stored
                        // env, so the body runs in a child scope that sees the XSymbol binding.
                        res = EvalCase3(env.adjoin((Frame) flow.getHead()), globals);
                    }
                    break;
                }
                case 2:
                {
                    flow = MatchCase2(args, env, globals);
                    if ((System.Object)flow != (System.Object)KStream.theEmptyStream)
                    {
                        res = EvalCase2(env.adjoin((Frame) flow.getHead()), globals);
                    }
                    break;
                }
                case 1:
                {
                    flow = MatchCase1(args, env, globals);
                    if ((System.Object)flow != (System.Object)KStream.theEmptyStream)
                    {
                        res = EvalCase1(env.adjoin((Frame) flow.getHead()), globals);
                    }
                    break;
                }
                case 0:
                {
                    flow = MatchCase0(args, env, globals);
                    if ((System.Object)flow != (System.Object)KStream.theEmptyStream)
                    {
                        res = EvalCase0(env.adjoin((Frame) flow.getHead()), globals);
                    }
                    break;
                }
            }
            // On a failed match, exp decides the result. The CallXOperatorSymbol object gives the
            // empty stream, and any other SymbolAtom is returned unchanged. Anything else,
            // including null unless CallXOperatorSymbol is itself null, raises
            // OutOfTheLanguageException.
            if ((System.Object)flow == (System.Object)KStream.theEmptyStream)
            {
                if ((System.Object)exp == (System.Object)SymbolRegistry.CallXOperatorSymbol)
                {
                    res = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the given env. Passing null for globals is
        /// harmless because the constructor never reads it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new FilterClosure(closureid, env, null);
        }
    }
}
