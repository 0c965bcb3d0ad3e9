/*
 * Holds the three method bodies that HeadConstructor registers, and closureid chooses which one
 * apply runs. A body runs only on a call with no arguments. Id 0 applies the value bound to
 * z135359 to an empty list, and id 1 returns MigrationConstants.z135475. Id 2 applies the value of
 * m35478 to a list made from the value of m35414, the symbol HeadConstructor.match binds. A call
 * with arguments falls through to a check on exp.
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
	public class ConsClosure : ClosureAtom{
		/// <summary>
		/// Set once by the constructor and carried over by getcopy; only 0, 1 and 2 select a body.
		/// </summary>
		public int  closureid=0;
		public  Flowable BuildCons(Environment env, Globals globals)	{
			return env.lookupVariable(ClosureSymbols.m35478).apply(env.lookupVariable(ClosureSymbols.m35414).crossCons(Compound.nil as Compound), null, globals);		}
		public  Flowable ReturnStopValue(Environment env, Globals globals)	{
			return MigrationConstants.z135475;		}
		public  Flowable EvaluateEmptyCall(Environment env, Globals globals)	{
			return env.lookupVariable(ClosureSymbols.z135359).apply(Compound.nil as Compound, null, globals);		}
		public ConsClosure(int cid,Environment env, Globals globals)	: base(env)	{
			closureid = cid;		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)	{
			Flowable acum=null;
			Flowable attempt=null;
			Boolean negation= false;
switch (closureid)
{
case 2:

// Any argument list other than nil rejects the body and leaves attempt as the empty stream for the
// check below.
negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = BuildCons(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 1:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = ReturnStopValue(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 0:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = EvaluateEmptyCall(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
}

negation = attempt!=KStream.theEmptyStream;
if(!negation){
// For a rejected call, exp equal to z135341 gives the empty stream and another SymbolAtom is
// returned as is. Anything else throws OutOfTheLanguageException.
negation = exp!=ClosureSymbols.z135341;
if(!negation){
acum = KStream.theEmptyStream;}else{
negation = !(exp is SymbolAtom);
if(!negation){
acum = exp;}else{
			throw new OutOfTheLanguageException(exp);}}}

			return acum;		}
		public override ClosureAtom getcopy(Environment env)	{
			return new ConsClosure(closureid, env, null);		}
	}
}
