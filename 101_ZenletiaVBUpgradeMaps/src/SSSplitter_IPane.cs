/*
 * Implements a one-argument closure that binds its argument to SymbolKeys.z175 through
 * BuildPaneFrame, which returns KStream.theEmptyStream unless exactly one argument is given. Then,
 * in the extended environment, it calls m102 on three results of z1103, built from constants
 * shared in CachedConstants.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using SymbolKeys = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel.SymbolKeys;
using CachedConstants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel.CachedConstants;

namespace Zenletia.VBUpgrade.Maps
{
[System.Serializable()]
    public class SSSplitter_IPane: ClosureAtom
    {
        public SSSplitter_IPane(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// Evaluation runs left to right: z1103 on the cached (z141 m104), then m106 on (m46)
        /// feeding z1103 with m44 in front, then m108 on (m104) feeding z1103 with m48 in front.
        /// The three results are joined by crossCons with Compound.nil at the tail and passed to
        /// m102.
        /// </summary>
        public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(  Compound args, Flowable exp, Globals globals) {
	Environment TempEnv__Inter__Return100=null;
	Flowable TempC__Inter__Return100=BuildPaneFrame(args, TempEnv__Inter__Return100, globals);
	if (TempC__Inter__Return100==KStream.theEmptyStream) {
		throw new System.Exception("Map out the language");
}
TempEnv__Inter__Return100=this.env.adjoin((Frame)TempC__Inter__Return100.getHead());
return TempEnv__Inter__Return100.lookupVariable(SymbolKeys.m102).apply(
TempEnv__Inter__Return100.lookupVariable(SymbolKeys.z1103).apply(
(((CachedConstants.z1105!=null)?CachedConstants.z1105:(CachedConstants.z1105=new Compound(CachedConstants.z141, new Compound(CachedConstants.m104, Compound.nil))))), null, globals)

.crossCons(TempEnv__Inter__Return100.lookupVariable(SymbolKeys.z1103).apply(
CachedConstants.m44.crossCons(TempEnv__Inter__Return100.lookupVariable(SymbolKeys.m106).apply(
(((CachedConstants.z1107!=null)?CachedConstants.z1107:(CachedConstants.z1107=new Compound(CachedConstants.m46, Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals)

.crossCons(TempEnv__Inter__Return100.lookupVariable(SymbolKeys.z1103).apply(
CachedConstants.m48.crossCons(TempEnv__Inter__Return100.lookupVariable(SymbolKeys.m108).apply(
(((CachedConstants.z1109!=null)?CachedConstants.z1109:(CachedConstants.z1109=new Compound(CachedConstants.m104, Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);

        }
/// <summary>
/// Returns a Frame binding z175 to the single argument, or the empty-stream marker when exp is ()
/// or has more than one element, which apply reports by throwing.
/// </summary>
public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPaneFrame(  Compound exp, Environment env, Globals globals) {
 	Frame Lret100=PairFrame.nil;
	if(exp!=Compound.nil&&exp.cdr==Compound.nil){
	Lret100=Lret100.addBinding(new Binding(SymbolKeys.z175, (Flowable)exp.car));
	return Lret100;
	} else {
	return KStream.theEmptyStream;
	}
}

    }
}
