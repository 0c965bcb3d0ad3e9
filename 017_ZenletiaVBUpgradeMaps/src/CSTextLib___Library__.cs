/*
 * Implements a closure that takes exactly one argument, binds it to x in a new frame over its
 * captured environment, and applies the epair and extend values resolved there to a fixed list.
 * That list is built on first use from two LiteralCache atoms and reused afterwards. Any other
 * argument count throws before any lookup.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.Literals;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable]
    public class CSTextLib___Library__ : ClosureAtom
    {
        public CSTextLib___Library__(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment frameEnv = null;
            Flowable frame = BuildArgumentFrame(args, frameEnv, globals);
            // The empty stream is BuildArgumentFrame's failure sentinel, so an empty list or a
            // list of two or more elements throws here.
            if ((object)frame == (object)KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            frameEnv = env.adjoin((Frame)(object)frame.getHead());
            Flowable extend = frameEnv.lookupVariable(SymbolNames.ExtendSymbol);
            Flowable epair = frameEnv.lookupVariable(SymbolNames.EpairSymbol);
            Compound form;
            // Built on the first call and stored in a shared static, so later calls hand epair the
            // same Compound instance.
            if ((object)LiteralCache.CachedCompound01 != null)
            {
                form = LiteralCache.CachedCompound01;
            }
            else
            {
                form = new Compound(LiteralCache.ActiveXToIntrinsicKey, new Compound(LiteralCache.MappedMarker, (Compound)Compound.nil));
                LiteralCache.CachedCompound01 = form;
            }
            return extend.apply(epair.apply(form, null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }

        /// <summary>
        /// Accepts only a one-element list: for args (a) it returns a frame binding x to a, while
        /// nil or (a b) return the empty stream instead of a frame.
        /// </summary>
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.XSymbol, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
    }
}
