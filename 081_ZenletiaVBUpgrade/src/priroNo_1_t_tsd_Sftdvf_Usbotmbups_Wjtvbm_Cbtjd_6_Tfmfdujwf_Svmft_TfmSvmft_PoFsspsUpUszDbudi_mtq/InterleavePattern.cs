/*
 * Matches a Seq expression whose arguments hold an element of type RBlockFinalizerRecursive,
 * followed only by elements of type RCommentStatement up to the end, and binds S1 to the elements
 * before it. InterleaveSegments walks the argument list and widens the S1 segment one element at a
 * time. At each position it calls MatchLeadingType, which then calls MatchTypedRest. On the first
 * hit, that result is interleaved with a promise that resumes the scan one element later, so later
 * split points are produced lazily through call with label 1. Label 0 resumes MatchTypedRest when
 * a type check yields several frames.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
/// <summary> 
/// Defines a property of the evaluator
/// </summary>
[Serializable]
public class InterleavePattern : Property
{
public Flowable MatchGroups( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.Seq ) ) != null )
return this.MatchAllGroups( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchAllGroups( Compound exp, Frame cframe, Environment env, Globals globals )
{
return this.InterleaveSegments( exp, exp, cframe, env, globals );
}
public Flowable InterleaveSegments( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
{
Frame aframe = cframe;
Flowable atlast = null;
// The segment starts empty, with start and end both iseg, and setEnd widens it as exp advances;
// for (a b c) with b matching, S1 covers just a when b is tried.
SegmentAtom segmentAtom = new SegmentAtom( iseg, exp );
cframe = cframe.addBinding( new Binding( RuleSymbols.S1, segmentAtom ) );
while( exp != Compound.nil )
{
if( ( atlast = this.MatchLeadingType( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
return atlast.interleave( new GenericPromise( this, 1, exp, iseg, aframe, env, globals) );
exp = exp.cdr;
segmentAtom.setEnd( exp );
}
// This is reached only after the whole list has been scanned; with exp nil, MatchLeadingType
// yields the empty stream.
return this.MatchLeadingType( exp, cframe, env, globals );
}
public Flowable MatchLeadingType( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( exp != Compound.nil )
{
if( !AMHelper.isType( RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals ) ) return KStream.theEmptyStream;
exp = exp.cdr;
}
else return KStream.theEmptyStream;
return MatchTypedRest( exp, exp, cframe, env, globals );
}
public Flowable MatchTypedRest( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
{
Flowable atlast = null;
Frame aframe = cframe;
while( exp != Compound.nil )
{
// MatchTypeMarker returns the unchanged frame on success. A single resulting frame is followed in
// this loop, while several are continued through flatmap with label 0 on the remaining elements.
if( ( atlast = MatchTypeMarker( exp.car, aframe, env, globals ) ) != KStream.theEmptyStream )
{
exp = exp.cdr;
if( atlast.isSingletonStream() )
{
aframe = (Frame)atlast.getHead();
}
else return atlast.flatmap( new GenericInternalFunction( this, 0, exp, iseg, env, globals ) );
}
else return MatchEmpty( exp, cframe, env, globals );
}
return MatchEmpty( exp, cframe, env, globals );
}
public Flowable MatchTypeMarker( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( !AMHelper.isType( RuleSymbols.RCommentStatement, exp, env, globals ) ) return KStream.theEmptyStream;
else return cframe;
}
public Flowable MatchEmpty( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( exp == Compound.nil )
return cframe;
else return KStream.theEmptyStream;
}
/// <summary>
/// Resumes deferred work: label 1 restarts the scan after state[0], and label 0 continues
/// MatchTypedRest with the frame passed as arg. Other labels return null.
/// </summary>
public override Flowable call( int label, Object[] state, Sexp arg )
{
Flowable result = null;
switch( label )
{
case 1:
result = InterleaveSegments(((Compound)state[0]).cdr, ((Compound)state[1]),
((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 0:
result = MatchTypedRest(((Compound)state[0]), ((Compound)state[1]),
((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
break;
}
return result;
}
public InterleavePattern( Environment e, Globals g )
{
	this.env = e;
	this.globals = g;
	this.type = RuleSymbols.RBlockFinalizerRecursive;
	this.env.defineVariable( RuleSymbols.RBlockFinalizerRecursive, this );
}
public override Flowable smatch( Sexp exp, Environment env, Globals globals )
{
Flowable result = null;
Frame cframe = PairFrame.nil;
result = MatchGroups( exp, cframe, env, globals );
return result;
}
}
}
