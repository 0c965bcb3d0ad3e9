/*
 * Matches a Call expression whose first argument is Dot(FunCall(Id(ErrObjectName)),
 * Id(RaiseName)), each Id holding exactly that one atom, and binds Rest to all remaining call
 * arguments. The chain MatchExpression, MatchRest, MatchFirst and MatchTail checks each functor
 * and peels off its arguments, and each nested wrapper must have exactly one element. After a part
 * matches, the rest of that list is handled through flatmap with a GenericInternalFunction that
 * re-enters via call. Label 0 checks the second Dot argument and label 1 binds Rest. Matching
 * starts from the empty frame in smatch.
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
public class SequencePattern2 : Property
{
public Flowable MatchExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.Call ) ) != null )
return this.MatchRest( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchRest( Compound exp, Frame cframe, Environment env, Globals globals )
{
// A call with no arguments gives the empty stream. Otherwise every frame produced by the first
// argument is passed, together with the remaining arguments, to label 1.
if( exp != Compound.nil )
return MatchFirst( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( this, 1, exp.cdr, env, globals) );
else return KStream.theEmptyStream;
}
public Flowable MatchAllSegments( Compound exp, Frame cframe, Environment env, Globals globals )
{
return this.BindSegment( exp, exp, cframe, env, globals );
}
public Flowable BindSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
{
	// Rest covers exp through the end of the list; if the call had only its first argument, exp is
	// nil and Rest is an empty segment.
	return cframe = cframe.addBinding( new Binding( RuleSymbols.Rest, new SegmentAtom( exp, Compound.nil ) ) );
}
public Flowable MatchFirst( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.Dot ) ) != null )
return this.MatchTail( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchTail( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( exp != Compound.nil )
return MatchHeadPart( exp.car, cframe, env, globals ).flatmap( new GenericInternalFunction( this, 0, exp.cdr, env, globals) );
else return KStream.theEmptyStream;
}
public Flowable MatchSingle( Compound exp, Frame cframe, Environment env, Globals globals )
{
// The condition reduces to exp being non-nil with a nil cdr, meaning exactly one element; (x)
// passes, while () and (x y) give the empty stream.
if( !( !( exp != Compound.nil ) || ( exp.cdr != Compound.nil ) ) )
return MatchWrapped( exp.car, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchWrapped( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.Id ) ) != null )
return this.MatchEndMarker( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchEndMarker( Compound exp, Frame cframe, Environment env, Globals globals )
{
// Succeeds only for a one-element list whose atom equalp RaiseName, and returns the incoming frame
// unchanged since nothing is bound here.
if( !(  ( exp == Compound.nil ) ||
          ( exp.cdr != Compound.nil ) ||
          ( !exp.car.equalp( ErrorToTryCatchAtoms.RaiseName ) ) ) )
{
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable MatchHeadPart( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.FunCall ) ) != null )
return this.MatchSinglePart( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchSinglePart( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( !( !( exp != Compound.nil ) || ( exp.cdr != Compound.nil ) ) )
return this.MatchWrappedPart( exp.car, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchWrappedPart( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp,RuleSymbols.Id ) ) != null )
return this.MatchEndLiteral( ( exp as Compound ).cdr, cframe, env, globals );
else return KStream.theEmptyStream;
}
public Flowable MatchEndLiteral( Compound exp, Frame cframe, Environment env, Globals globals )
{
if( !(  ( exp == Compound.nil ) ||
          ( exp.cdr != Compound.nil ) ||
          ( !exp.car.equalp( ErrorToTryCatchAtoms.ErrObjectName ) ) ) )
{
return cframe;
}
else return KStream.theEmptyStream;
}
/// <summary>
/// Dispatches the continuations built in MatchRest and MatchTail: state[0] is the remaining list
/// and arg is the frame produced by the earlier step. Other labels return null.
/// </summary>
public override Flowable call( int label, Object[] state, Sexp arg )
{
Flowable result = null;
switch( label )
{
case 1:
result = MatchAllSegments(((Compound)state[0]), ((Frame)arg),
((Environment)state[1]), ((Globals)state[2]));
break;
case 0:
result = MatchSingle(((Compound)state[0]), ((Frame)arg),
((Environment)state[1]), ((Globals)state[2]));
break;
}
return result;
}
public SequencePattern2( Environment e, Globals g )
{
	this.env = e;
	this.globals = g;
	this.type = RuleSymbols.RBlockFinalizerRecursive;
	// The instance registers itself in env under the same symbol it uses as its type.
	this.env.defineVariable( RuleSymbols.RBlockFinalizerRecursive, this );
}
public override Flowable smatch( Sexp exp, Environment env, Globals globals )
{
Flowable result = null;
Frame cframe = PairFrame.nil;
result = MatchExpression( exp, cframe, env, globals );
return result;
}
}
}
