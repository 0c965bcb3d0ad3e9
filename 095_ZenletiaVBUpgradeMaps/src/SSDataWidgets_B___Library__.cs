/*
 * Implements a callable closure that takes exactly one argument and binds it to x in a new frame
 * layered over its captured environment. It then runs the epair procedure on a fixed two-element
 * list and passes the result to extend. BuildArgumentFrame checks the argument count and builds
 * the frame, and apply throws on anything else. The fixed list is built on first use and cached in
 * a static field, so later calls from every instance reuse the same Compound.
 */
using System ;
using System . Collections ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment ;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B___Library__ : ClosureAtom
    {
        public SSDataWidgets_B___Library__(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Left at its default value, which is null. BuildArgumentFrame never reads its env
            // parameter, so passing null here has no effect.
            Environment env = default(Environment);
            Flowable maps = BuildArgumentFrame(args, env, globals);
            // An empty stream means the argument count was not one, for example no arguments or (a
            // b).
            if (maps == KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // Adjoining to the captured env makes extend and epair resolve there, with the new x
            // binding on top.
            env = this.env.adjoin((Frame)maps.getHead());
            Flowable extend = env.lookupVariable(GridUpgradeMaps.SymbolConstants.ExtendSymbol);
            Flowable epair = env.lookupVariable(GridUpgradeMaps.SymbolConstants.EpairSymbol);
            Compound compounds;
            // The list is built only when the static cache is null, so every later call shares one
            // instance.
            if (GridUpgradeMaps.LibraryConstants.CachedArgumentList != null)
            {
                compounds = GridUpgradeMaps.LibraryConstants.CachedArgumentList;
            }
            else
            {
                compounds = new Compound(GridUpgradeMaps.LibraryConstants.ActiveXToIntrinsicKeyword, new Compound(GridUpgradeMaps.LibraryConstants.SpareStringAtom, (Compound)Compound.nil));
                GridUpgradeMaps.LibraryConstants.CachedArgumentList = compounds;
            }
            // The epair result goes through crossCons with nil before extend receives it, and the
            // value extend returns becomes the closure's result.
            return extend.apply(epair.apply(compounds, null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For example, args (a) has a nil cdr and yields the frame {x: a}, while () and (a b)
            // both fall through to the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                pairFrame = pairFrame.addBinding(new Binding(GridUpgradeMaps.SymbolConstants.XVariableSymbol, exp.car));
                return pairFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
