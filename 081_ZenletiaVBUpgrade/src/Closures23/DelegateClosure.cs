/*
 * Defines an option type whose three methods return a fixed token or a delegated value, depending
 * on whether they are called with arguments. DefineDelegateVariable builds a DelegateConstructor,
 * which binds itself under VbOption and is then bound under the caller's functor. Its execbody
 * installs three DelegateClosure instances on GetStr, Lprint and ToResSymbol. Each closure's
 * closureid picks what apply yields: VbTokens.EmptyString, the OptionCompareBinStatement token, or
 * the result of applying whatever OptionCmpBinKeyword is bound to.
 */
namespace Zenletia.VBUpgrade.Closures23 {
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
    using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

    [System.Serializable()]
    public class DelegateConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Succeeds with the empty PairFrame.nil binding set only when exp is Compound.nil, and
        /// yields the empty stream for any argument list, so this type matches only its
        /// argument-free form.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { 
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { 
                return frame; 
            } else { 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            } 
        } 
        /// <summary>
        /// By the time defineVariable runs, the constructor has already bound the new instance
        /// under VbOption in env, so it ends up reachable under two names; the return value is
        /// whatever defineVariable gives for functor.
        /// </summary>
        public static Flowable DefineDelegateVariable (SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { 
            return env.defineVariable(functor, new DelegateConstructor(env, globals)); 
        } 

        /// <summary>
        /// The VbOption binding is a side effect on e of every construction, not just of
        /// DefineDelegateVariable; e and g are stored on the inherited fields for later use.
        /// </summary>
        public DelegateConstructor (Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KeywordSymbols.OptionCmpBinMarker)
        { 
            env = e; 
            globals = g; 
            type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this); 
        }
        public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are added only while env reports it is not initialized; ids map GetStr to 0
            // (ProduceDefault), Lprint to 1 (ProduceAlternate) and ToResSymbol to 2
            // (InvokeDelegate).
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr, new DelegateClosure(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint, new DelegateClosure(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol, new DelegateClosure(2, env, globals));
            }
        }
    };
    [System.Serializable()]
    public class DelegateClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Applies whatever OptionCmpBinKeyword is bound to, with Compound.nil arguments and a null
        /// exp; a closure shaped like this one would take its no-argument branch and never read
        /// that null.
        /// </summary>
        public Flowable InvokeDelegate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.OptionCmpBinKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        public Flowable ProduceAlternate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.OptionCompareBinStatement;
        }
        public Flowable ProduceDefault(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.EmptyString;
        }
        /// <summary>
        /// Chooses apply's behaviour; execbody sets 0, 1 or 2, and any other value leaves solution
        /// and probuilder null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        public DelegateClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable solution = null;
            Flowable probuilder = null;
            bool bpro;
            // Each case first tests for an empty argument list: with none, probuilder becomes
            // PairFrame.nil and solution is computed at once in the inherited env adjoined with
            // the empty frame's head; with arguments, probuilder becomes the empty stream and
            // solution is settled after the switch.
            switch (closureid)
            {
                case 2:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = InvokeDelegate(env.adjoin(probuilder.getHead() as Frame), globals);
                    }
                    else
                        probuilder = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = ProduceAlternate(env.adjoin(probuilder.getHead() as Frame), globals);
                    }
                    else
                        probuilder = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = ProduceDefault(env.adjoin(probuilder.getHead() as Frame), globals);
                    }
                    else
                        probuilder = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            // Only calls that carried arguments enter this block. Example: args non-empty and exp
            // equal to CallXOperator gives the empty stream, while exp being a SymbolAtom x gives
            // x itself.
            bpro = (probuilder != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!bpro)
            {
                bpro = (exp != KeywordSymbols.CallXOperator);
                if (!bpro)
                    solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // Any other exp, including null or a compound, raises
                    // OutOfTheLanguageException carrying exp.
                    bpro = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!bpro)
                        solution = exp;
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return solution;
    }
        /// <summary>
        /// Keeps the id but attaches the copy to the given env; passing null globals loses nothing
        /// because the constructor never reads that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new DelegateClosure(closureid, env, null);
        }
	}
}
