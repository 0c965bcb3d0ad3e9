/*
 * Holds the method bodies ListPairConstructor registers, chosen by closureid. With nil arguments,
 * id 0 applies the value of z135359 to an empty list and id 1 returns MigrationConstants.m35458.
 * Id 2 applies the value of z135461 to a list nested from the values of z135451 and m35452, which
 * ListPairConstructor.match binds. With other arguments, apply falls through to the check on exp.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq{
	[System.Serializable]
	public class PairConsClosure : ClosureAtom{
		/// <summary>
		/// getcopy copies this into each new instance, so a copy runs the same body in the
		/// environment it is given. getcopy passes null for globals, which the constructor does not
		/// keep.
		/// </summary>
		public int  closureid=0;
		public  Flowable BuildPairCons(Environment env, Globals globals)	{
			return env.lookupVariable(ClosureSymbols.z135461).apply(env.lookupVariable(ClosureSymbols.z135451).crossCons(env.lookupVariable(ClosureSymbols.m35452).crossCons(Compound.nil as Compound)), null, globals);		}
		public  Flowable ReturnPairStopValue(Environment env, Globals globals)	{
			return MigrationConstants.m35458;		}
		public  Flowable EvaluatePairNilCall(Environment env, Globals globals)	{
			return env.lookupVariable(ClosureSymbols.z135359).apply(Compound.nil as Compound, null, globals);		}
		public PairConsClosure(int cid,Environment env, Globals globals)	: base(env)	{
			closureid = cid;		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)	{
			Flowable acum=null;
			Flowable attempt=null;
			Boolean negation= false;
switch (closureid)
{
case 2:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = BuildPairCons(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 1:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = ReturnPairStopValue(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 0:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = EvaluatePairNilCall(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
}

negation = attempt!=KStream.theEmptyStream;
if(!negation){
// Reached only after a rejected call. exp equal to z135341 yields the empty stream, a SymbolAtom
// is returned unchanged, and anything else throws.
negation = exp!=ClosureSymbols.z135341;
if(!negation){
acum = KStream.theEmptyStream;}else{
negation = !(exp is SymbolAtom);
if(!negation){
acum = exp;}else{
			throw new OutOfTheLanguageException(exp);}}}

			return acum;		}
		public override ClosureAtom getcopy(Environment env)	{
			return new PairConsClosure(closureid, env, null);		}
	}
}
