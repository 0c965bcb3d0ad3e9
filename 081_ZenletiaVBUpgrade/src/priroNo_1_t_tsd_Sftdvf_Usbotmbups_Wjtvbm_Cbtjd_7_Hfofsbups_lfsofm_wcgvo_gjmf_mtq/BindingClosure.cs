/*
 * Implements a two-argument closure for the Kablok runtime. apply sends the argument list to
 * BindArguments. If the list has exactly two elements, they are bound to XKeyword and YKeyword in
 * a new frame, that frame is adjoined to the captured environment, and BuildPairExpansion reads
 * both names back from it. Any other argument count makes BindArguments return
 * KStream.theEmptyStream as a no-match marker, and apply then falls back on the shape of exp.
 * getcopy rebuilds the closure with the same closureid over a different environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
    [System.Serializable()]
    public class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from the empty PairFrame.nil. A list of length 2 becomes a frame binding XKeyword
        /// to its first element and YKeyword to its second, so (a b) gives X=a, Y=b. The list is
        /// walked with car/cdr on the local exp only.
        /// </summary>
        public Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.XKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.YKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // Lists of length 0, 1 or 3 and more give this shared empty stream, which apply
                // tests for by reference identity.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs an environment where XKeyword and YKeyword are bound, as apply provides. Each
        /// value is crossConsed onto Compound.nil and passed to ResConverter. The two results are
        /// crossConsed into one list, and PointGsMarker is applied to that list.
        /// </summary>
        public Flowable BuildPairExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(PrintSymbols.PointGsMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.XKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.YKeyword).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Chooses the branch in apply's switch; only 0 has a case.
        /// </summary>
        public int closureid = 0;
        
        public BindingClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            int id = closureid;
            switch (id)
            {
                case 0:
                    {
                        bindings = BindArguments(args, env, globals);
                        if (((object)bindings != (object)KStream.theEmptyStream))
                        {
                            // The frame taken from the head of bindings is adjoined to the
                            // closure's own captured env, not the caller's, so the X and Y lookups
                            // see these arguments first.
                            result = BuildPairExpansion(env.adjoin(((Frame)(bindings.getHead()))), globals);
                        }
                        break;
                    }
            }

            // Object casts make these identity checks against the shared singletons, so any
            // overloaded equality is never used.
            if (((object)bindings == (object)KStream.theEmptyStream))
            {
                // When the call did not bind, the marker symbol yields the empty stream, any other
                // symbol is returned unchanged, and a non-symbol raises OutOfTheLanguageException
                // carrying exp.
                if (((object)exp == (object)PrintSymbols.CallXOperatorKeyword))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// globals is passed as null, which the constructor never reads, so only closureid and the
        /// new env carry over.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
        {
            return new BindingClosure(closureid, env, null);
        }
    }
}
