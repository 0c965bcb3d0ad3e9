/*
 * Sets up an option type whose three methods answer with fixed tokens or, after setting
 * OptionCompareText to TRUE, with a delegated value. DefineTrueSolutionsVariable creates a
 * TrueSolutionsConstructor, which binds itself under VbOption before the caller's functor is bound
 * to it. Its execbody installs TrueSolutionsClosure instances on GetStr, Lprint and ToResSymbol
 * with ids 0, 1 and 2. When called without arguments, id 0 returns VbTokens.EmptyString, id 1 the
 * OptionCompareTextStatement token and id 2 the result of RunTrueSolutions; calls with arguments
 * are settled from exp alone.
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
    public class TrueSolutionsConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Matches only Compound.nil, with the empty PairFrame.nil as its frame; every other exp
        /// returns the empty stream, so argument lists never match.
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
        /// The new instance binds itself under VbOption while being constructed, so after
        /// defineVariable it is reachable under both that name and functor.
        /// </summary>
        public static Flowable DefineTrueSolutionsVariable (SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { 
            return env.defineVariable(functor, new TrueSolutionsConstructor(env, globals)); 
        } 

        /// <summary>
        /// OptionCmpTxtMarker is handed to the base constructor, and each construction also stores
        /// e and g and binds VbOption in e.
        /// </summary>
        public TrueSolutionsConstructor (Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KeywordSymbols.OptionCmpTxtMarker)
        { 
            env = e; 
            globals = g; 
            type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this); 
        }
        public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are added only while env is not initialized: GetStr gets id 0
            // (ProduceDefault), Lprint id 1 (ProduceAlternate), ToResSymbol id 2
            // (RunTrueSolutions).
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr, new TrueSolutionsClosure(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint, new TrueSolutionsClosure(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol, new TrueSolutionsClosure(2, env, globals));
            }
        }
    };
    [System.Serializable()]
    public class TrueSolutionsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// OptionCompareText is set to Globals.TRUE and forceAllSolutions is called on
        /// setVariable's result first; only then is OptionCmpTxtKeyword looked up and applied with
        /// Compound.nil and a null exp, so the lookup follows the assignment.
        /// </summary>
        public Flowable RunTrueSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(KeywordSymbols.OptionCompareText, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            return env.lookupVariable(KeywordSymbols.OptionCmpTxtKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        public Flowable ProduceAlternate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.OptionCompareTextStatement;
        }
        public Flowable ProduceDefault(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return VbTokens.EmptyString;
        }
        /// <summary>
        /// Decides apply's branch; only 0, 1 and 2 have cases, and any other id leaves both locals
        /// null so apply returns null.
        /// </summary>
        public int closureid = 0;
        public TrueSolutionsClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable solution = null;
            Flowable probuilder = null;
            bool bpro;
            // Every case branches on an empty argument list: with none, probuilder is
            // PairFrame.nil and solution is computed in the inherited env adjoined with that
            // frame's head; with arguments, probuilder is the empty stream and solution stays
            // unset until the check below.
            switch (closureid)
            {
                case 2:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = RunTrueSolutions(env.adjoin(probuilder.getHead() as Frame), globals);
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
            // Entered only after a call with arguments. Example: with exp equal to CallXOperator
            // the empty stream comes back, and with exp a SymbolAtom t, t is returned.
            bpro = (probuilder != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!bpro)
            {
                bpro = (exp != KeywordSymbols.CallXOperator);
                if (!bpro)
                    solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // Any exp that is not a SymbolAtom, null or a compound among them, makes apply
                    // throw OutOfTheLanguageException carrying exp.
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
        /// Copies keep closureid but live in the supplied env; globals can be null because the
        /// constructor does not read it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TrueSolutionsClosure(closureid, env, null);
        }
	}
}
