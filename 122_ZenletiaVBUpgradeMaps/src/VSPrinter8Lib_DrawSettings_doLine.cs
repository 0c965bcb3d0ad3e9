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
    /// Rule object for the doLine drawing setting: it accepts only a call with exactly one argument
    /// and rewrites it into a reference to the helper DrawSettings.doLine member.
    /// </summary>
    [Serializable]
    public class VSPrinter8Lib_DrawSettings_doLine : ClosureAtom {
        public VSPrinter8Lib_DrawSettings_doLine(Environment env):base(env){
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
            // ResolveArguments returns the empty stream for any argument count other than one, so
            // a non-matching call stops here with an exception instead of reaching the lookup.
            if (fargs == KStream.theEmptyStream) {throw new Exception("Map out the language");}
            //generating new environment
            localEnv = env.adjoin( (Frame) fargs.getHead());
            // The frame adjoined above is always empty, so the lookup below resolves through the
            // closure's captured environment.
            Compound arguments;
            //evaluating functors
            Flowable functor = (Flowable) localEnv.lookupVariable(pnmtq_esbxTfuujoht_drarovel.CoreSymbols.IdSymbol);
            // The one-element compound is built once and shared by every later call through
            // CachedMappings; it must not be modified after this, since all doLine rewrites reuse
            // the same instance.
            if (pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoLineCompound != null) {
                arguments = pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoLineCompound;
            }
            else  {
                arguments = (new Compound(pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoLinePath, (Compound) Compound.nil));
                pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoLineCompound = arguments;
            }
            // Returning the id functor's result directly keeps this a tail call, matching the
            // trampoline note above.
            return functor.apply(arguments, null, globals);
        }
        // helper  function for doLine
        // KArguments( s ). get( 's' )
        public Flowable ResolveArguments(Compound exp, Environment env, Globals globals){
            Frame args = (Frame) PairFrame.nil;
            // Exactly one argument passes: exp must be non-empty and its cdr empty. For example,
            // (a) matches, while () and (a b) do not.
            if (( exp != Compound.nil && exp.cdr == Compound.nil)) {
                return args;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
