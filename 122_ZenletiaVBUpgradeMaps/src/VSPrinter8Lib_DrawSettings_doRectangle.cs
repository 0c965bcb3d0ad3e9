namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.VBUpgrade.Maps.pnmtq_esbxTfuujoht_drarovel;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Rule object for the doRectangle drawing setting, mapping a single-argument call to the
    /// helper DrawSettings.doRectangle member.
    /// </summary>
    [Serializable]
    public class VSPrinter8Lib_DrawSettings_doRectangle : ClosureAtom {
        public VSPrinter8Lib_DrawSettings_doRectangle(Environment env):base(env){
        }
        
    /****************
     * As the caller to the compiled code is the async processor, 
     * then we can use the globals to do the trampoline making the
     * expression flow a tail-recursion, avoiding big memory usages.
     * apply : CompoundSexp -> Flowable -> Globals -> CompoundSexp
     ****************/
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment localEnv = null;
            Flowable fargs = this.ResolveArguments(args, localEnv, globals);
            // If the call does not have exactly one argument, ResolveArguments signals no match
            // and this throws.
            if (fargs == KStream.theEmptyStream) {throw new Exception("Map out the language");}
            //generating new environment
            localEnv = env.adjoin( (Frame) fargs.getHead());
            Compound arguments;
            //evaluating functors
            Flowable functor = (Flowable) localEnv.lookupVariable(pnmtq_esbxTfuujoht_drarovel.CoreSymbols.IdSymbol);
            // The compound is created on first use and reused afterwards; every rewrite returns
            // the same shared instance.
            if (pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoRectangleCompound != null) {
                arguments = pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoRectangleCompound;
            }
            else  {
                arguments = (new Compound(pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoRectanglePath, (Compound) Compound.nil));
                pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoRectangleCompound = arguments;
            }
            return functor.apply(arguments, null, globals);
        }
        // helper  function for doRectangle
        // KArguments( s ). get( 's' )
        public Flowable ResolveArguments(Compound exp, Environment env, Globals globals){
            Frame args = (Frame) PairFrame.nil;
            // Only a one-element argument list matches, and no bindings are produced, so the
            // returned frame is always nil.
            if (( exp != Compound.nil && exp.cdr == Compound.nil)) {
                return args;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
