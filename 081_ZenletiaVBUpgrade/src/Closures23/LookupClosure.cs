/*
 * Builds an option type whose methods return a fixed token or whatever OptionCmpDatabaseKeyword
 * yields, depending on the call's arguments. DefineLookupVariable creates a LookupConstructor,
 * which binds itself under VbOption, and then binds it under the given functor. Its execbody
 * installs three LookupClosure instances on GetStr, Lprint and ToResSymbol. For an argument-free
 * call, closureid 0 gives VbTokens.EmptyString, 1 gives the OptionCompareBinStatement token and 2
 * applies OptionCmpDatabaseKeyword's value; calls with arguments resolve from exp instead.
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
    public class LookupConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Only the empty compound matches, producing the empty PairFrame.nil binding frame; any
        /// other exp gets the empty stream, which stands for no match.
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
        /// The constructor has already put the instance under VbOption, so the later binding under
        /// functor gives it a second name; the return value is defineVariable's.
        /// </summary>
        public static Flowable DefineLookupVariable (SymbolAtom functor, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { 
            return env.defineVariable(functor, new LookupConstructor(env, globals)); 
        } 

        /// <summary>
        /// Besides passing OptionCmpDatabaseMarker to the base, every construction stores e and g
        /// and binds VbOption in e.
        /// </summary>
        public LookupConstructor (Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KeywordSymbols.OptionCmpDatabaseMarker)
        { 
            env = e; 
            globals = g; 
            type = KeywordSymbols.VbOption;
            e.defineVariable(KeywordSymbols.VbOption, this); 
        }
        public override void execbody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Guarded by IsInitialized, so methods are only added to a fresh environment; GetStr
            // maps to id 0 (ProduceDefault), Lprint to id 1 (ProduceAlternate), ToResSymbol to id
            // 2 (InvokeLookup).
            if (!env.IsInitialized())
            {
                env.defineMethod(KeywordSymbols.GetStr, new LookupClosure(0, env, globals));
                env.defineMethod(KeywordSymbols.Lprint, new LookupClosure(1, env, globals));
                env.defineMethod(KeywordSymbols.ToResSymbol, new LookupClosure(2, env, globals));
            }
        }
    };
    [System.Serializable()]
    public class LookupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks up OptionCmpDatabaseKeyword in the given env and applies it with Compound.nil and
        /// a null exp; an applied closure of this kind takes its no-argument branch, so the null
        /// exp is never consulted there.
        /// </summary>
        public Flowable InvokeLookup(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.OptionCmpDatabaseKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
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
        /// Set once by the constructor; ids other than 0, 1 and 2 match no case, leaving solution
        /// null as the return value.
        /// </summary>
        public int closureid = 0;
        public LookupClosure (int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable solution = null;
            Flowable probuilder = null;
            bool bpro;
            // In every case an empty argument list sets probuilder to PairFrame.nil and produces
            // solution right away, in the inherited env adjoined with the head of that empty
            // frame; arguments set probuilder to the empty stream and defer to the check below.
            switch (closureid)
            {
                case 2:
                    bpro = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!bpro)
                    {
                        probuilder = PairFrame.nil;
                        solution = InvokeLookup(env.adjoin(probuilder.getHead() as Frame), globals);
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
            // Reached with an empty-stream probuilder only when arguments were given. Example: exp
            // equal to CallXOperator yields the empty stream, and exp being SymbolAtom s yields s.
            bpro = (probuilder != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!bpro)
            {
                bpro = (exp != KeywordSymbols.CallXOperator);
                if (!bpro)
                    solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                {
                    // Anything that is not a SymbolAtom, null included, is reported through
                    // OutOfTheLanguageException with exp attached.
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
        /// Same id on a new env; the null globals does no harm because the constructor never uses
        /// it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LookupClosure(closureid, env, null);
        }
	}
}
