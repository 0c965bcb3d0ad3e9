/*
 * Holds the three method bodies that SegmentConstructor registers, picked by closureid. On a call
 * with nil arguments, id 0 applies the value of z135359 to an empty list and id 1 returns
 * MigrationConstants.m35494. Id 2 applies the value of z135497 to the value of z135489 after a
 * crossAppend onto nil. With any other arguments, apply ends in the shared check on exp.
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
	public class FlattenClosure : ClosureAtom{
		public int  closureid=0;
		public  Flowable BuildFlattened(Environment env, Globals globals)	{
			// z135489 is bound by SegmentConstructor.MatchSegment to a SegmentAtom. That is why
			// this body uses crossAppend rather than the crossCons the pair-based closures use to
			// form the argument list.
			return env.lookupVariable(ClosureSymbols.z135497).apply(env.lookupVariable(ClosureSymbols.z135489).crossAppend(Compound.nil as Compound), null, globals);		}
		public  Flowable ReturnDefaultValue(Environment env, Globals globals)	{
			return MigrationConstants.m35494;		}
		public  Flowable EvaluateNilCall(Environment env, Globals globals)	{
			return env.lookupVariable(ClosureSymbols.z135359).apply(Compound.nil as Compound, null, globals);		}
		public FlattenClosure(int cid,Environment env, Globals globals)	: base(env)	{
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
acum = BuildFlattened(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 1:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = ReturnDefaultValue(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
case 0:

negation = args!=Compound.nil;
if(!negation){
attempt = PairFrame.nil;
acum = EvaluateNilCall(env.adjoin((Frame)(object)attempt.getHead()), globals);}else{
attempt = KStream.theEmptyStream;}

break;
}

negation = attempt!=KStream.theEmptyStream;
if(!negation){
// Equality with z135341 picks the empty-stream result. A SymbolAtom exp is handed back and any
// other exp throws OutOfTheLanguageException.
negation = exp!=ClosureSymbols.z135341;
if(!negation){
acum = KStream.theEmptyStream;}else{
negation = !(exp is SymbolAtom);
if(!negation){
acum = exp;}else{
			throw new OutOfTheLanguageException(exp);}}}

			return acum;		}
		public override ClosureAtom getcopy(Environment env)	{
			return new FlattenClosure(closureid, env, null);		}
	}
}
