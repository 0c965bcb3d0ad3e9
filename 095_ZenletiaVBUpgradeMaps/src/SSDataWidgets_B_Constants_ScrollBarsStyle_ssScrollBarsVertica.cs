/*
 * Maps the vertical ScrollBarsStyle constant as a closure that takes exactly one argument and
 * returns the environment's Id procedure applied to the list (VerticalSymbol). BuildArgumentFrame
 * validates and binds that argument, apply layers the frame over the captured env, and Id is then
 * looked up there. The argument list for Id is built the first time it is needed and stored in a
 * static CachedCompounds field shared by all instances.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    [System.SerializableAttribute()]
    public class SSDataWidgets_B_Constants_ScrollBarsStyle_ssScrollBarsVertica : ClosureAtom
    {
        public SSDataWidgets_B_Constants_ScrollBarsStyle_ssScrollBarsVertica(Environment env) :
                base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            Flowable flo1 = BuildArgumentFrame(args, env1, globals);
            // Any argument count other than one makes BuildArgumentFrame return the empty stream,
            // and apply throws instead of continuing.
            if ((flo1 == KStream.theEmptyStream))
            {
                throw new Exception("Map out the language");
            }
            // The argument frame is placed ahead of the captured env, so Id resolves from the
            // frame before the outer environment.
            env1 = this.env.adjoin(((Frame)(flo1.getHead())));
            Flowable flo10 = env1.lookupVariable(SymbolKeys.Id);
            Compound com13;
            // VerticalArgs is null before the first call, so it is filled once here and reused on
            // later calls.
            if ((CachedCompounds.VerticalArgs 
                        != null))
            {
                com13 = CachedCompounds.VerticalArgs;
            }
            else
            {
                com13 = new Compound(CachedCompounds.VerticalSymbol, 
                            ((Compound)(Compound.nil)));
                CachedCompounds.VerticalArgs = com13;
            }
            // The value returned is Id's result for (VerticalSymbol).
            return flo10.apply(com13, ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Returns a frame with ArgumentSymbol bound only when exp has exactly one element.
        /// Otherwise it returns the empty stream, which apply checks for.
        /// </summary>
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame fra1 = PairFrame.nil;
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                fra1 = fra1.addBinding(new Binding(SymbolKeys.ArgumentSymbol, 
                                ((Flowable)(exp.car))));
                return fra1;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
