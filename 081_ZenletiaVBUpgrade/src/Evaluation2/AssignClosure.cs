/*
 * Implements the two setter closures of a pair-like record, chosen by closureid: id 0 writes its
 * single argument to First, id 1 writes it to Second. apply first matches the argument list
 * against a one-element pattern that binds X in a fresh frame. On success it adjoins that frame to
 * the closure's environment and copies X into the target variable. When the match fails, the
 * result depends on exp: the call operator yields an empty stream, a symbol is returned as is, and
 * anything else raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class AssignClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the branch taken in apply: 0 runs the First setter and 1 runs the Second setter.
        /// getcopy carries the id over to the copy.
        /// </summary>
        public int @closureid = 0;

        public AssignClosure(int cid, Environment @env, Globals @globals) : base(@env)
        {
            this.@closureid = cid;
        }

        /// <summary>
        /// Succeeds only for a one-element list. For (5) it returns a frame binding X to 5, while
        /// () or (5 6) give the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable ExtractArgumentFrame(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @rulePattern= PairFrame.nil;
            if ((((Sexp) @exp) == Compound.nil || ((Sexp) @exp.cdr) != Compound.nil) == false)
            {
                @rulePattern = @rulePattern.addBinding(new Binding(SymbolCatalog.X, (Flowable)@exp.car));
                return @rulePattern;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads X from the adjoined frame and assigns it to Second by calling setVariable on that
        /// same extended environment.
        /// </summary>
        public Flowable StoreValue(Environment @env, Globals @globals)
        {
            return @env.setVariable(SymbolCatalog.Second, @env.lookupVariable(SymbolCatalog.X));
        }

        /// <summary>
        /// Performs the same one-element match as ExtractArgumentFrame and is used by the id-0
        /// path.
        /// </summary>
        public Flowable ExtractOperandFrame(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @rulePattern = PairFrame.nil;
            if ((((Sexp) @exp) == Compound.nil || ((Sexp) @exp.cdr) != Compound.nil) == false)
            {
                @rulePattern = @rulePattern.addBinding(new Binding(SymbolCatalog.X, (Flowable)@exp.car));
                return @rulePattern;
            }
            return KStream.theEmptyStream;
        }

        public Flowable StoreTarget(Environment @env, Globals @globals)
        {
            return @env.setVariable(SymbolCatalog.First, @env.lookupVariable(SymbolCatalog.X));
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable rdnsm2 = null;
            bool ktyvsn;
            switch (closureid)
            {
                case 0:
                    rdnsm2 = ExtractOperandFrame(args, env, globals);
                    ktyvsn = rdnsm2 == KStream.theEmptyStream;
                    if (! ktyvsn)
                    {
                        // X exists only in the environment adjoined for this call, so StoreTarget
                        // must receive that extended environment rather than env itself.
                        result = StoreTarget(env.adjoin((Frame)(object)rdnsm2.getHead()), globals);
                    }
                break;
                case 1:
                    rdnsm2 = ExtractArgumentFrame(args, env, globals);
                    ktyvsn = rdnsm2 == KStream.theEmptyStream;
                    if (! ktyvsn)
                    {
                        result = StoreValue(env.adjoin((Frame)(object)rdnsm2.getHead()), globals);
                    }
                break;
            }

            // The test is on rdnsm2 rather than result, so a failed match reaches the fallback.
            // For an id other than 0 or 1, rdnsm2 stays null, the fallback is skipped and null is
            // returned.
            ktyvsn = ! (rdnsm2 == KStream.theEmptyStream);
            
            if (! ktyvsn)
            {
                ktyvsn = exp == SymbolCatalog.CallXOperator;
                if (ktyvsn)
                {
                        result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
           // The copy keeps the id but is bound to the given environment. globals is passed as
           // null because the constructor does not store it.
           return new AssignClosure(this.closureid, env, null);
        }
    }
}
