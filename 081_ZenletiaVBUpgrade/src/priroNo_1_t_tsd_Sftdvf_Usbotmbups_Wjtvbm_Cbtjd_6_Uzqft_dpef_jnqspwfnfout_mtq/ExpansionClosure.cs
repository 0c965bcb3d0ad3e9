/*
 * Rewrites a call form into a new call expression, choosing one of four rewrites by the id given
 * at construction. apply first binds a two-element argument list to Args and Expr in a fresh frame
 * and adjoins it to the closure's environment. For ids 1 to 3, the chosen expansion then takes the
 * head of Args, which must be a SegmentAtom holding a fixed number of items. Those items are bound
 * to named variables in a second frame. Each expansion builds its result by applying functions
 * looked up in that environment and chaining the pieces with crossCons. When the first binding
 * fails, apply returns the empty stream, returns exp unchanged, or throws, depending on exp.
 */
using System;
using System.IO;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
/// <summary>
/// The closure id, set by the constructor, selects which Bind*Pair method and which expansion apply
/// runs; getcopy keeps that id when it rebinds the closure to another environment.
/// </summary>
[Serializable]
public class ExpansionClosure : ClosureAtom {
/// <summary>
/// Returns a one-frame result holding Args and Expr, or KStream.theEmptyStream as a no-match signal
/// when the argument count is not exactly two; for args (x y) it binds Args=x and Expr=y.
/// </summary>
public Flowable BindFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Frame frame = PairFrame.nil;
// Only an exact length of two matches, so (x) or (x y z) both fall to the empty stream.
if (( exp ).Length() == 2)
{
frame = frame.addBinding( new Binding( SymbolCatalog.Args, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
frame = frame.addBinding( new Binding( SymbolCatalog.Expr, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Used by apply for closure id 3, after the Args/Expr frame has been adjoined to env.
/// </summary>
public Flowable Expand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ExpandCore( env, globals );
}
public Flowable ExpandCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Args must already be bound by BindFirstPair, since its head is what must hold the single segment
// item.
Sexp argsHead = env.lookupVariable( SymbolCatalog.Args ).getHead();
Flowable temp = null;
Frame ftemp = PairFrame.nil;
// A failed segment match sends control to the else branch, which returns an empty list, not the
// empty stream, so apply does not reach its no-match fallback.
if	 ( !( ( temp = BindSegment( argsHead , PairFrame.nil , env, globals ) ) == KStream.theEmptyStream ))
{
// Layers the Filenum binding over the Args/Expr frame so the lookups below can see Filenum.
env = env.adjoin( ((Frame)temp.getHead() ) ) ;
// Builds nested calls: ColonId applied to the cached FileSystemSeekText list, then a ForceType of
// AmpInteger around Filenum; both go to ColonFuncall, and that result plus a ColonInteger value go
// to ColonCast. The cached Compound is created on first use, stored in
// VbNameMappings.PendingCompound88, and reused on later calls.
return env.lookupVariable( SymbolCatalog.ColonCast ).apply(	env.lookupVariable( SymbolCatalog.ColonFuncall ).apply(	env.lookupVariable( SymbolCatalog.ColonId ).apply(
	VbNameMappings.PendingCompound88 != null ?
		VbNameMappings.PendingCompound88 : VbNameMappings.PendingCompound88 =		new Compound(
	VbNameMappings.FileSystemSeekText ,
		(Compound)Compound.nil

) 	,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpInteger ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Filenum ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ColonInteger ).apply(
	
			(Compound)Compound.nil ,
		null ,
		globals
) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
);
}
else
{
temp = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// Matches only when expr is a SegmentAtom; its contents are handed to BindSingleItem, and any
/// failure along the way becomes the empty stream.
/// </summary>
public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable temp;
if	( expr is SegmentAtom  )
{
temp = BindSingleItem( ((SegmentAtom)expr).segmentValue() , cframe , env, globals );
if	 ( temp == KStream.theEmptyStream )
{
return KStream.theEmptyStream ;
}
cframe = ((Frame)temp ) ;	}
else
{
return KStream.theEmptyStream ;
}
return cframe ;	}
/// <summary>
/// Adds Filenum to cframe when exp holds exactly one element: (a) binds Filenum=a, while nil or (a
/// b) give the empty stream.
/// </summary>
public Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if	( ( exp!=Compound.nil && exp.cdr== Compound.nil	) )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog.Filenum , ((Flowable)exp.car )  )) ;
return cframe ; }
else
{
return KStream.theEmptyStream ;
}
}
/// <summary>
/// Same check and bindings as BindFirstPair, used by apply for closure id 2.
/// </summary>
public Flowable BindSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Frame frame = PairFrame.nil;
if (( exp ).Length() == 2)
{
frame = frame.addBinding( new Binding( SymbolCatalog.Args, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
frame = frame.addBinding( new Binding( SymbolCatalog.Expr, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ExpandRestPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ExpandRestPairsCore( env, globals );
}
/// <summary>
/// Same steps as ExpandCore, but the segment must hold four items, and the result is a helper
/// method call instead of a cast.
/// </summary>
public Flowable ExpandRestPairsCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Sexp argsHead = env.lookupVariable( SymbolCatalog.Args ).getHead();
Flowable temp = null;
Frame ftemp = PairFrame.nil;
// A failed match returns an empty list from the else branch, so apply treats it as a result and
// not as a no-match.
if	 ( !( ( temp = BindRestSegment( argsHead , PairFrame.nil , env, globals ) ) == KStream.theEmptyStream ))
{
env = env.adjoin( ((Frame)temp.getHead() ) ) ;
// The function comes from MUtils.the_sexecuting, given ScPlusMethodCall and the StarHelpers value.
// Its argument list holds the InteractionHelperName and SaveSettingRegistryKeyText values, then
// Appname, Section, Key and Setting, each wrapped in a ForceType of AmpString, kept in that order.
return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolCatalog.ScPlusMethodCall, env.lookupVariable( SymbolCatalog.StarHelpers )).apply(	
	VbNameMappings.InteractionHelperName				.crossCons(	
	VbNameMappings.SaveSettingRegistryKeyText				.crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpString ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Appname ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpString ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Section ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpString ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Key ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpString ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Setting ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(
			(Compound)Compound.nil
))))))	,
	null ,
	globals
);
}
else
{
temp = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// Mirrors BindSegment, but delegates to BindRestFourItems.
/// </summary>
public Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable temp;
if	( expr is SegmentAtom  )
{
temp = BindRestFourItems( ((SegmentAtom)expr).segmentValue() , cframe , env, globals );
if	 ( temp == KStream.theEmptyStream )
{
return KStream.theEmptyStream ;
}
cframe = ((Frame)temp ) ;	}
else
{
return KStream.theEmptyStream ;
}
return cframe ;	}
/// <summary>
/// Binds the four items in order: for (a b c d) the result is Appname=a, Section=b, Key=c,
/// Setting=d.
/// </summary>
public Flowable BindRestFourItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Three or five items fail with the empty stream, so no partial bindings reach the caller.
if	( ( exp).Length() == 4 )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog.Appname , ((Flowable)exp.car )  )) ;
exp = exp.cdr ;
cframe = cframe.addBinding( new Binding( SymbolCatalog.Section , ((Flowable)exp.car )  )) ;
exp = exp.cdr ;
cframe = cframe.addBinding( new Binding( SymbolCatalog.Key , ((Flowable)exp.car )  )) ;
exp = exp.cdr ;
cframe = cframe.addBinding( new Binding( SymbolCatalog.Setting , ((Flowable)exp.car )  )) ;
exp = exp.cdr ;
return cframe ; }
else
{
return KStream.theEmptyStream ;
}
}
/// <summary>
/// Same check and bindings as BindFirstPair, used by apply for closure id 1.
/// </summary>
public Flowable BindThirdPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Frame frame = PairFrame.nil;
if (( exp ).Length() == 2)
{
frame = frame.addBinding( new Binding( SymbolCatalog.Args, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
frame = frame.addBinding( new Binding( SymbolCatalog.Expr, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ExpandTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return ExpandTailCore( env, globals );
}
/// <summary>
/// Expects a segment of exactly one item, bound to Path, before building the call.
/// </summary>
public Flowable ExpandTailCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Sexp argsHead = env.lookupVariable( SymbolCatalog.Args ).getHead();
Flowable temp = null;
Frame ftemp = PairFrame.nil;
if	 ( !( ( temp = BindTailSegment( argsHead , PairFrame.nil , env, globals ) ) == KStream.theEmptyStream ))
{
env = env.adjoin( ((Frame)temp.getHead() ) ) ;
// ColonFuncall receives ColonId applied to the cached DirectoryDeleteText list, followed by Path
// wrapped in a ForceType of AmpString; the cached list lives in VbNameMappings.PendingCompound89.
return env.lookupVariable( SymbolCatalog.ColonFuncall ).apply(	env.lookupVariable( SymbolCatalog.ColonId ).apply(
	VbNameMappings.PendingCompound89 != null ?
		VbNameMappings.PendingCompound89 : VbNameMappings.PendingCompound89 =		new Compound(
	VbNameMappings.DirectoryDeleteText ,
		(Compound)Compound.nil

) ,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ForceType ).apply(
	env.lookupVariable( SymbolCatalog.AmpString ).apply(
	
		(Compound)Compound.nil ,
	null ,
	globals

) .crossCons(	env.lookupVariable( SymbolCatalog.Path ) .crossCons(
			(Compound)Compound.nil
))	,
	null ,
	globals
) .crossCons(
			(Compound)Compound.nil
)) ,
	null ,
	globals
) ;
}
else
{
temp = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// Mirrors BindSegment, but delegates to BindTailItem.
/// </summary>
public Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable temp;
if	( expr is SegmentAtom  )
{
temp = BindTailItem( ((SegmentAtom)expr).segmentValue() , cframe , env, globals );
if	 ( temp == KStream.theEmptyStream )
{
return KStream.theEmptyStream ;
}
cframe = ((Frame)temp ) ;	}
else
{
return KStream.theEmptyStream ;
}
return cframe ;	}
/// <summary>
/// Same one-element rule as BindSingleItem, but binds Path: (p) gives Path=p.
/// </summary>
public Flowable BindTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if	( ( exp!=Compound.nil && exp.cdr== Compound.nil	) )
{
cframe = cframe.addBinding( new Binding( SymbolCatalog.Path , ((Flowable)exp.car )  )) ;
return cframe ; }
else
{
return KStream.theEmptyStream ;
}
}
/// <summary>
/// Same check and bindings as BindFirstPair, used by apply for closure id 0.
/// </summary>
public Flowable BindFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Frame frame = PairFrame.nil;
if (( exp ).Length() == 2)
{
frame = frame.addBinding( new Binding( SymbolCatalog.Args, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
frame = frame.addBinding( new Binding( SymbolCatalog.Expr, ((Flowable)( exp ).car) ) );
exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Unlike the other expansions, ExpandLast runs no segment match, so it never returns an empty list
/// for a bad argument shape.
/// </summary>
public Flowable ExpandLast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// ColonId is applied to the cached FileSystemResetText list, reused through
// VbNameMappings.PendingCompound90. The ArrowRes result on Args is joined with crossAppend rather
// than crossCons, and both go to ColonFuncall.
return env.lookupVariable( SymbolCatalog.ColonFuncall ).apply(	env.lookupVariable( SymbolCatalog.ColonId ).apply(
	VbNameMappings.PendingCompound90 != null ?
		VbNameMappings.PendingCompound90 : VbNameMappings.PendingCompound90 =		new Compound(
	VbNameMappings.FileSystemResetText ,
		(Compound)Compound.nil

) ,
	null ,
	globals
) .crossCons(	env.lookupVariable( SymbolCatalog.ArrowRes ).apply(
	env.lookupVariable( SymbolCatalog.Args ) .crossCons(
		(Compound)Compound.nil
) ,
	null ,
	globals
) .crossAppend(
			(Compound)Compound.nil
)) ,
	null ,
	globals
) ;
}
/// <summary>
/// Read by apply and copied by getcopy; the values 0 to 3 each select one rewrite.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env reaches the base ClosureAtom; globals is not stored, which is why getcopy can pass null
/// for it.
/// </summary>
public ExpansionClosure( int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base( env) {
closureid = cid;
}
/// <summary>
/// Either the first binding step fails and the fallback below decides the result, or the chosen
/// expansion's value is returned.
/// </summary>
public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable temp = null;
Flowable st =  null;
// Each case checks temp before expanding, so an expansion runs only after its Args/Expr frame
// exists.
switch( closureid ) {
case 3:
temp = BindFirstPair( args, env, globals ) ;
if	 ( temp != KStream.theEmptyStream )
{
	st = Expand ( env.adjoin( ((Frame)temp.getHead() ) ) , globals ) ;
}
break;
case 2:
temp = BindSecondPair( args, env, globals ) ;
if	 ( temp != KStream.theEmptyStream )
{
	st = ExpandRestPairs ( env.adjoin( ((Frame)temp.getHead() ) ) , globals ) ;
}
break;
case 1:
temp = BindThirdPair( args, env, globals ) ;
if	 ( temp != KStream.theEmptyStream )
{
	st = ExpandTail ( env.adjoin( ((Frame)temp.getHead() ) ) , globals ) ;
}
break;
case 0:
temp = BindFourthPair( args, env, globals ) ;
if	 ( temp != KStream.theEmptyStream )
{
	st = ExpandLast ( env.adjoin( ((Frame)temp.getHead() ) ) , globals ) ;
}
break;
}
// Reached only when the two-element Args/Expr binding failed for the chosen id.
if	 ( temp == KStream.theEmptyStream )
{
// The CallxOperator symbol asks for a silent no-match, so the empty stream is passed back up.
if	 ( exp == SymbolCatalog.CallxOperator )
{
return KStream.theEmptyStream;
}
else
if	( exp is SymbolAtom  )
{
// Any other symbol is returned as-is, leaving it unexpanded.
return exp ;
}
else
{
// Any non-symbol exp with a wrong argument count is rejected as outside the language.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) ;
}
}
// Holds the expansion result, which may be an empty list when a segment match failed inside a Core
// method.
return st ;
}
/// <summary>
/// Gives the same rewrite over a new environment; globals is not kept, so null is passed.
/// </summary>
public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new ExpansionClosure(closureid, env, null ) ;
}
}
}
