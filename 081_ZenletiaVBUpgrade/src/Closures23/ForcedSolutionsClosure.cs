/*
 * Registers an option type whose three methods answer with a fixed token, or with a delegated
 * value after setting OptionsBase. DefineForcedSolutionsVariable creates a
 * ForcedSolutionsConstructor, which first binds itself under VbOption and is then bound under the
 * supplied functor. Its execbody installs ForcedSolutionsClosure instances with ids 0, 1 and 2 on
 * GetStr, Lprint and ToResSymbol. The closureid decides what apply produces for an argument-free
 * call: VbTokens.EmptyString, the OptionBase1Statement token, or OptionBase1Keyword's value after
 * OptionsBase is set to OneInteger.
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
    public class ForcedSolutionsConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Returns the empty PairFrame.nil frame as a single successful match only for
        /// Compound.nil, and the empty stream, meaning no match, for anything else.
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
        /// The instance is bound under VbOption inside its constructor before defineVariable binds
        /// it under functor, so both names refer to the same object.
        /// </summary>
        public static Flowable DefineForcedSolutionsVariable (SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { 
            return env.defineVariable(functor, new ForcedSolutionsConstructor(env, globals)); 
        } 

        /// <summary>
        /// OptionBase1Marker goes to the base constructor; storing e and g and binding VbOption in
        /// e happen on every construction.
        /// </summary>
        public ForcedSolutionsConstructor (Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KeywordSymbols.OptionBase1Marker)
        { 
            env = e; 
            globals = g; 
            type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this); 
        }
        public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Installation happens only on an environment not yet initialized; GetStr gets id 0
            // (ProduceDefault), Lprint id 1 (ProduceAlternate) and ToResSymbol id 2
            // (RunForcedSolutions).
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr, new ForcedSolutionsClosure(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint, new ForcedSolutionsClosure(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol, new ForcedSolutionsClosure(2, env, globals));
            }
        }
    };
    [System.Serializable()]
    public class ForcedSolutionsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Order matters: OptionsBase is set to OneInteger, and forceAllSolutions is called on
        /// setVariable's result before OptionBase1Keyword is looked up and applied. The lookup
        /// therefore comes after that result has been forced, and the applied value gets
        /// Compound.nil arguments and a null exp.
        /// </summary>
        public Flowable RunForcedSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(KeywordSymbols.OptionsBase, VbTokens.OneInteger).forceAllSolutions();
            return env.lookupVariable(KeywordSymbols.OptionBase1Keyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        public Flowable ProduceAlternate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.OptionBase1Statement;
        }
        public Flowable ProduceDefault(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.EmptyString;
        }
        /// <summary>
        /// 0, 1 and 2 are the ids execbody uses; with any other id the switch matches nothing,
        /// probuilder stays null and apply returns null.
        /// </summary>
        public int closureid = 0;
        public ForcedSolutionsClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable solution = null;
            Flowable probuilder = null;
            bool bpro;
            // For each id, an empty argument list sets probuilder to PairFrame.nil and computes
            // solution immediately in the inherited env adjoined with that frame's head; a
            // non-empty list sets probuilder to the empty stream instead.
            switch (closureid)
            {
                case 2:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = RunForcedSolutions(env.adjoin(probuilder.getHead() as Frame), globals);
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
            // This block handles calls that had arguments. Example: with args present, exp equal
            // to CallXOperator returns the empty stream, and a SymbolAtom exp is returned
            // unchanged.
            bpro = (probuilder != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!bpro)
            {
                bpro = (exp != KeywordSymbols.CallXOperator);
                if (!bpro)
                    solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // A non-symbol exp, null included, ends in OutOfTheLanguageException rather
                    // than a result.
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
        /// The copy keeps closureid and uses the new env; null is safe to pass for globals since
        /// the constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ForcedSolutionsClosure(closureid, env, null);
        }
	}
}
