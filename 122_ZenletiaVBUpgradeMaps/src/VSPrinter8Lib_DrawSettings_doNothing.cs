/*
 * Maps a call with exactly one argument onto the fixed DoNothingPath string. apply checks the
 * argument count through ResolveArguments, extends the closure's environment with an empty frame,
 * looks up the function bound to CoreSymbols.IdSymbol and applies it to a one-element list holding
 * that path. The list is built on the first call and kept in the static
 * CachedMappings.DoNothingCompound, so later calls from any instance pass the same Compound.
 */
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

    [Serializable]
    public class VSPrinter8Lib_DrawSettings_doNothing : ClosureAtom {
        public VSPrinter8Lib_DrawSettings_doNothing(Environment env):base(env){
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
            // An argument list of exactly one element, such as (x), passes; () or (x y) reach this
            // line and throw. The argument's value itself is never read.
            if (fargs == KStream.theEmptyStream) {throw new Exception("Map out the language");}
            //generating new environment
            localEnv = env.adjoin( (Frame) fargs.getHead());
            Compound arguments;
            //evaluating functors
            Flowable functor = (Flowable) localEnv.lookupVariable(pnmtq_esbxTfuujoht_drarovel.CoreSymbols.IdSymbol);
            // Reusing the cached list avoids building a new Compound on every call; only the first
            // call, while the field is still null, takes the else branch and stores the list for
            // everyone after it.
            if (pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoNothingCompound != null) {
                arguments = pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoNothingCompound;
            }
            else  {
                arguments = (new Compound(pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoNothingPath, (Compound) Compound.nil));
                pnmtq_esbxTfuujoht_drarovel.CachedMappings.DoNothingCompound = arguments;
            }
            return functor.apply(arguments, null, globals);
        }
        // helper  function for doNothing
        public Flowable ResolveArguments(Compound exp, Environment env, Globals globals){
            Frame args = (Frame) PairFrame.nil;
            // Only the list's shape is checked: it must be non-nil with a nil cdr. The env and
            // globals parameters are not used here.
            if (( exp != Compound.nil && exp.cdr == Compound.nil)) {
                return args;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
