/*
 * Dispatches on closureid just like FilterClosure. Each case first requires a one-element argument
 * list bound to XSymbol, then evaluates in the extended environment. Case 3 takes its constructor
 * from MUtils.the_sexecuting over the HelpersSymbol value instead of from ConstructorKeyword. Case
 * 1 picks one of two type names from the result of a feature check. Case 0 builds an array from a
 * dimensions value and a newly constructed Form. The argument compounds are cached lazily in
 * static TypeNameAtoms fields. ReservedCompound86 is the same field FilterClosure case 0 fills, so
 * whichever closure runs first creates the shared instance.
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
    public class MapClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when the argument list has exactly one element, returning a Frame that
        /// binds it to XSymbol. An empty or longer list returns theEmptyStream.
        /// </summary>
        public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
        {
            Frame _result = PairFrame.nil;
            if (((System.Object)exp != (System.Object)Compound.nil && ((System.Object)exp.cdr == (System.Object)Compound.nil)))
            {
                _result = _result.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable)exp.car));
                return _result;
            }
            return KStream.theEmptyStream;
        }
        public Flowable EvalCase3(Environment env, Globals globals)
        {
            // The applied value comes from MUtils.the_sexecuting with ScConstructorSymbol and the
            // environment's HelpersSymbol binding, not from ConstructorKeyword.
            Flowable flow = MUtils.the_sexecuting(SymbolRegistry.ScConstructorSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
            // The first call stores the EofActionEnumName compound in ReservedCompound81, and
            // later calls reuse it.
            Compound args1 = TypeNameAtoms.ReservedCompound81;
            if ((System.Object)args1 == null)
            {
                args1 = new Compound((Sexp)TypeNameAtoms.EofActionEnumName, Compound.nil);
                TypeNameAtoms.ReservedCompound81 = args1;
            }
            return flow.apply(args1, null, globals);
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
        public Flowable EvalCase2(Environment env, Globals globals)
        {
            // This case follows the common pattern, applying the constructor value to the
            // ShortcutName compound cached in ReservedCompound82.
            Flowable flow1 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound args2 = TypeNameAtoms.ReservedCompound82;
            if ((System.Object)args2 == null)
            {
                args2 = new Compound((Sexp)TypeNameAtoms.ShortcutName, Compound.nil);
                TypeNameAtoms.ReservedCompound82 = args2;
            }
            return flow1.apply(args2, null, globals);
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
        public Flowable EvalCase1(Environment env, Globals globals)
        {
            Flowable flowable1;
            // This applies the IsFeatureOnSymbol value to the one-element list holding the
            // WebGuiTestFeature value, then compares the head of the result to Globals.FALSE by
            // reference. Any head other than that exact object selects the MenuItemName branch.
            // Only Globals.FALSE itself selects ToolStripMenuItemName.
            if (((System.Object)MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.WebGuiTestFeature).crossCons(Compound.nil), null, globals).getHead() != (System.Object)Globals.FALSE))
            {
                // This branch uses its own cache field, ReservedCompound83, which is separate from
                // the other branch's, so each branch's compound is built the first time that
                // branch runs.
                Flowable flow6 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
                Compound args6 = TypeNameAtoms.ReservedCompound83;
                if ((System.Object)args6 == null)
                {
                    args6 = new Compound((Sexp)TypeNameAtoms.MenuItemName, Compound.nil);
                    TypeNameAtoms.ReservedCompound83 = args6;
                }
                flowable1 = flow6.apply(args6, null, globals);
            }
            else
            {
                // When the feature check yields Globals.FALSE, the ToolStripMenuItemName compound
                // cached in ReservedCompound84 is used instead.
                Flowable flow5 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
                Compound args5 = TypeNameAtoms.ReservedCompound84;
                if ((System.Object)args5 == null)
                {
                    args5 = new Compound((Sexp)TypeNameAtoms.ToolStripMenuItemName, Compound.nil);
                    TypeNameAtoms.ReservedCompound84 = args5;
                }
                flowable1 = flow5.apply(args5, null, globals);
            }
            return flowable1;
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
            // The array function is fetched first. The dimensions value is then applied to an
            // empty argument list before the Form constructor runs, so any effects of those calls
            // happen in that order.
            Flowable p281 = env.lookupVariable(SymbolRegistry.ArrayKeyword);
            Flowable p282 = env.lookupVariable(SymbolRegistry.DimensionsKeyword).apply(Compound.nil, null, globals);
            Flowable flow13 = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Compound args13 = TypeNameAtoms.ReservedCompound86;
            if ((System.Object)args13 == null)
            {
                args13 = new Compound((Sexp)TypeNameAtoms.FormName, Compound.nil);
                TypeNameAtoms.ReservedCompound86 = args13;
            }
            // The array function receives a two-element list: first the dimensions result, then
            // the constructed Form. For example, it receives (p282 f), where f is the
            // constructor's result.
            return p281.apply(p282.crossCons(flow13.apply(args13, null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Values 0 to 3 select a case in apply. Any other value runs no case and leaves both flow
        /// and res null.
        /// </summary>
        public int closureid = 0;
        public MapClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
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
                        // The match result's head is cast to Frame and layered over env, so the
                        // body can see the binding for XSymbol.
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
            // This fallback is reached only when the chosen match failed. The CallXOperatorSymbol
            // object yields the empty stream, and other SymbolAtoms pass through unchanged. Any
            // other exp throws OutOfTheLanguageException.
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
        /// The copy is rebound to a new environment with the same closureid. The globals argument
        /// is not stored, so passing null loses nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MapClosure(closureid, env, null);
        }
    }
}
