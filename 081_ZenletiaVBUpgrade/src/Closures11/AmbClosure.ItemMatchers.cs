/*
 * Rewrites expressions by pattern matching. Each Expand method reads a bound value from the
 * environment and runs a chain of Match methods over it. On success it adjoins the first resulting
 * frame to the environment, then builds the output expression from constructor functions looked up
 * by keyword. Matchers take a frame and return either KStream.theEmptyStream for failure or a
 * stream of frames; several return the frame itself as the single success. Segment matchers bind
 * S1, S2 or Rest to SegmentAtom spans of a list, and further alternatives are deferred through
 * GenericPromise and GenericInternalFunction callbacks, numbered by index, on this closure.
 */
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures11
{
	public partial class AmbClosure:ClosureAtom
	{
		/// <summary>
		/// Takes the head of P2. When it equals EmptyStringValue, builds a call of the
		/// Concat/String/Join dotted member on ResP1 alone; otherwise builds a call of the dotted
		/// member ending in KillCompound on two arguments, P2 forced to the string type and ResP1.
		/// </summary>
		public Flowable Expand(Environment env, Globals globals)

{
Sexp value;
Flowable frames;
// Used on the failure branch so env is still extended by one frame, giving both branches the same
// environment depth.
Frame emptyFrame=PairFrame.nil;
value=env.lookupVariable(KeywordSymbols.P2).getHead();
Sexp iExp=value;
// Reference comparison with theEmptyStream is the failure test used throughout; any other stream
// counts as a match.
if(!((object)(frames=MatchKeyword(iExp, PairFrame.nil,env,globals))==(object)KStream.theEmptyStream))
{

// Only the first frame of the match stream is used; later solutions are ignored.
env=env.adjoin((Frame)(object)frames.getHead());
// Each cached Compound field on VisualBasicAliasTable is created on first use and reused
// afterwards, so the same identifier lists are shared across calls. The nesting reads as
// Call(Dot(Dot(Id, Id), Id), args).
return (Flowable)(env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.ConcatCompound=(VisualBasicAliasTable.ConcatCompound!=null) ? VisualBasicAliasTable.ConcatCompound : new Compound(VisualBasicAliasTable.SystemNamespaceName,Compound.nil))
,null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.StringCompound=(VisualBasicAliasTable.StringCompound!=null) ? VisualBasicAliasTable.StringCompound : new Compound(VisualBasicAliasTable.StringName,Compound.nil))
,null,globals)
.crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.JoinCompound=(VisualBasicAliasTable.JoinCompound!=null) ? VisualBasicAliasTable.JoinCompound : new Compound(VisualBasicAliasTable.ConcatName,Compound.nil))
,null,globals)
.crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.ResP1).crossCons(Compound.nil)),null,globals));
}
else
{
frames=emptyFrame;

env=env.adjoin((Frame)(object)frames.getHead());
// Same shape as the match branch, but the last member uses KillCompound, built from JoinName, and
// the argument list gains P2 wrapped by ForceType over StringType ahead of ResP1.
return (Flowable)(env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.ConcatCompound=(VisualBasicAliasTable.ConcatCompound!=null) ? VisualBasicAliasTable.ConcatCompound : new Compound(VisualBasicAliasTable.SystemNamespaceName,Compound.nil))
,null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.StringCompound=(VisualBasicAliasTable.StringCompound!=null) ? VisualBasicAliasTable.StringCompound : new Compound(VisualBasicAliasTable.StringName,Compound.nil))
,null,globals)
.crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply((Compound)(VisualBasicAliasTable.KillCompound=(VisualBasicAliasTable.KillCompound!=null) ? VisualBasicAliasTable.KillCompound : new Compound(VisualBasicAliasTable.JoinName,Compound.nil))
,null,globals)
.crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil,null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.P2).crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.ResP1).crossCons(Compound.nil))),null,globals));
}

		}

		/// <summary>
		/// Succeeds with the unchanged frame only for an expression equalp to EmptyStringValue; no
		/// bindings are added.
		/// </summary>
		public Flowable MatchKeyword(Sexp expr,Frame cframe,Environment env,Globals globals)

{
if(!expr.equalp(VisualBasicAliasTable.EmptyStringValue))
{
return KStream.theEmptyStream;
}
return cframe;

		}

		/// <summary>
		/// If the inner type of P1 is an AmpArray form whose first argument is a VbPrimitiveType,
		/// continues in ExpandRest with Rest bound; otherwise wraps P1 as
		/// ForceType(AmpArray(ObjectType()), P1).
		/// </summary>
		public Flowable ExpandTemplate(Environment env,Globals globals)

{
Sexp innerType;
Flowable frames;
Frame emptyFrame=PairFrame.nil;
// The GetType callable comes from MUtils.the_sexecuting over the SymbolTable variable; its result
// for P1 is fed to GetInnerType, and the head of that result is what gets matched.
innerType=env.lookupVariable(KeywordSymbols.GetInnerType).apply(MUtils.the_sexecuting(KeywordSymbols.GetType,env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.P1)
.crossCons(Compound.nil),null,globals)
.crossCons(Compound.nil),null,globals).getHead();
Sexp iExp=innerType;
if(!((object)(frames=MatchHead(iExp, PairFrame.nil,env,globals))==(object)KStream.theEmptyStream))
{

env=env.adjoin((Frame)(object)frames.getHead());
return (Flowable)ExpandRest(env,globals);
}
else
{
frames=emptyFrame;

env=env.adjoin((Frame)(object)frames.getHead());
return (Flowable)(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.AmpArray).apply(env.lookupVariable(KeywordSymbols.ObjectType).apply(Compound.nil,null,globals)
.crossCons(Compound.nil),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.P1)
.crossCons(Compound.nil)),null,globals));
}

		}

		/// <summary>
		/// Reads the Rest segment bound by AddTailBinding. If some item in it matches, P1 is forced
		/// to an object array; otherwise P1 goes through ToRes.
		/// </summary>
		public Flowable ExpandRest(Environment env,Globals globals)

{
Sexp rest;
Flowable frames;
Frame emptyFrame=PairFrame.nil;
rest=env.lookupVariable(KeywordSymbols.Rest).getHead();
Sexp iExp=rest;
if(!((object)(frames=MatchSegmentAtom(iExp, PairFrame.nil,env,globals))==(object)KStream.theEmptyStream))
{

env=env.adjoin((Frame)(object)frames.getHead());
return (Flowable)(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.AmpArray).apply(env.lookupVariable(KeywordSymbols.ObjectType).apply(Compound.nil,null,globals)
.crossCons(Compound.nil),null,globals)
.crossCons(env.lookupVariable(KeywordSymbols.P1)
.crossCons(Compound.nil)),null,globals));
}
else
{
frames=emptyFrame;

env=env.adjoin((Frame)(object)frames.getHead());
return (Flowable)(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.P1)
.crossCons(Compound.nil),null,globals));
}

		}

		public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// Any value that is not a SegmentAtom fails here.
if((object)exp is SegmentAtom)
{
return (Flowable)MatchSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
return KStream.theEmptyStream;

		}

		/// <summary>
		/// exp is passed twice so the segment start and the scan cursor begin at the same list.
		/// </summary>
		public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals)

{
return (Flowable)MatchSegmentItems(exp,exp,cframe,env,globals);

		}

		/// <summary>
		/// Scans exp for the first position where MatchFirstItem succeeds, with S1 bound to the
		/// span of items skipped so far. Example: for items (a b c) where only b matches, the try
		/// on (a b c) fails, the cursor moves to (b c) and S1's end becomes (b c), so S1 covers
		/// just a when b's match is returned.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)

{
// startFrame keeps the frame from before S1 is bound; it is handed to the deferred promise so
// later alternatives rebind S1 from scratch.
Frame startFrame=cframe;
Flowable matches=null;
SegmentAtom segment=new SegmentAtom(iseg,exp);
// segment is a mutable object shared with this binding, so setEnd below changes what S1 holds in
// cframe.
cframe=(Frame)cframe.addBinding(new Binding(KeywordSymbols.S1,segment));
while(exp!=Compound.nil)
{
if(!((object)(matches=MatchFirstItem(exp, cframe,env,globals))==(object)KStream.theEmptyStream))
{
// Found frames come first; promise 2 captures the current cursor, iseg and startFrame to produce
// further matches lazily, only when the stream is read past them.
return (Flowable)(matches.interleave(new GenericPromise(this,2,new object [] {exp, iseg, startFrame, env, globals})));
}
exp=(Compound)exp.cdr;
segment.setEnd(exp);
}
// Reached with exp at nil, where MatchFirstItem yields the empty stream, so a list with no
// matching item fails.
return (Flowable)MatchFirstItem(exp, cframe,env,globals);

		}

		public Flowable MatchFirstItem(Compound exp,Frame cframe,Environment env,Globals globals)

{
if(exp!=Compound.nil)
{
// Each frame from matching the first item is passed with the remaining items to callback 1 of this
// closure, and flatmap joins the resulting streams.
return (Flowable)MatchFunctor(exp.car, cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object [] {exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}

		}

		public Flowable BindSegment(Compound exp,Frame cframe,Environment env,Globals globals)

{
return (Flowable)AddSegmentBinding(exp,exp,cframe,env,globals);

		}

		/// <summary>
		/// Binds S2 to all of exp up to the list end; the returned frame is the single success.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)

{
return (Frame)(cframe=(Frame)cframe.addBinding(new Binding(KeywordSymbols.S2,new SegmentAtom(exp,Compound.nil))));

		}

		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// The check yields the expression when it is a ToType form, else null; its arguments go on to
// MatchPair.
if((exp=(Sexp)WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ToType))!=null)
{
return (Flowable)MatchPair(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}

		}

		public Flowable MatchPair(Compound exp,Frame cframe,Environment env,Globals globals)

{
// Exactly two arguments are required; any other count fails.
if(!(exp.Length()==2))
{
return KStream.theEmptyStream;
}
// The test is inverted: the frame is returned unchanged only when MatchElement's stream is the
// empty-stream object itself, and a non-empty result makes the pair fail.
if(!((object)MatchElement(exp.car, cframe,env,globals)==(object)KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
else
{
// The second argument is not examined; these steps only move exp past both arguments.
exp=(Compound)exp.cdr;
exp=(Compound)exp.cdr;
return (Frame)cframe;
}

		}

		public Flowable MatchElement(Sexp exp,Frame cframe,Environment env,Globals globals)

{
Flowable matches=null;
matches=MatchSeparator(exp, cframe,env,globals);
// MatchSeparator's result comes first; promise 0 holds exp and cframe so further alternatives for
// the same element are computed only when requested.
return (Flowable)(matches.interleave(new GenericPromise(this,0,new object [] {exp, cframe, env, globals})));

		}

		public Flowable MatchDots(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// Succeeds with the unchanged frame only for a value equalp to OneValue.
if(!exp.equalp(VisualBasicAliasTable.OneValue))
{
return KStream.theEmptyStream;
}
return cframe;

		}

		public Flowable MatchSeparator(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// Succeeds with the unchanged frame only for a value equalp to ZeroValue.
if(!exp.equalp(VisualBasicAliasTable.ZeroValue))
{
return KStream.theEmptyStream;
}
return cframe;

		}

		public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// Requires an AmpArray form; its argument list goes to MatchTail.
if((exp=(Sexp)WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.AmpArray))!=null)
{
return (Flowable)MatchTail(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}

		}

		public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals)

{
if(!(exp!=Compound.nil))
{
return KStream.theEmptyStream;
}
// The first argument must be a VbPrimitiveType per AMHelper.isType; for example AmpArray(t, x, y)
// with a primitive t binds Rest to (x y).
if(!AMHelper.isType(KeywordSymbols.VbPrimitiveType,exp.car, env,globals))
{
return KStream.theEmptyStream;
}
exp=(Compound)exp.cdr;
return (Flowable)AddTailBinding(exp,exp,cframe,env,globals);

		}

		public Flowable AddTailBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)

{
// Rest spans from exp to the list end, so an AmpArray holding only the type argument binds Rest to
// an empty segment.
return (Frame)(cframe=(Frame)cframe.addBinding(new Binding(KeywordSymbols.Rest,new SegmentAtom(exp,Compound.nil))));

		}

		public Flowable MatchSpread(Sexp exp,Frame cframe,Environment env,Globals globals)

{
// Only ParamListType forms go on to MatchLeadingItem; others fail.
if((exp=(Sexp)WfeHelper.wfeFunctorCheckExpression(exp,KeywordSymbols.ParamListType))!=null)
{
return (Flowable)MatchLeadingItem(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}

		}

		public Flowable MatchLeadingItem(Compound exp,Frame cframe,Environment env,Globals globals)

{
if(!(exp!=Compound.nil))
{
return KStream.theEmptyStream;
}
// P1 is bound to the first argument before the remaining arguments and the extended frame pass to
// InterleaveAlternatives; an empty argument list fails before any binding.
cframe=(Frame)cframe.addBinding(new Binding(KeywordSymbols.P1,exp.car));
exp=(Compound)exp.cdr;
return (Flowable)InterleaveAlternatives(exp,cframe,env,globals);

		}
}
}
