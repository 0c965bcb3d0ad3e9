/*
 * Matches class attribute lists and rewrites environment variables to add COM-related attributes,
 * imports and project references. ArgumentStream is a closure whose closureid selects one of four
 * patterns in apply: a single segment holding GlobalNameSpace, Creatable and Exposed VbAttribute
 * entries in either of two orders, any argument list, a single segment holding a VbName attribute,
 * or exactly one argument. Each matcher is a chain of small methods that return a Frame on success
 * or theEmptyStream on failure. A step that must continue later hands a label and a state array to
 * GenericInternalFunction or GenericPromise, and call routes that label back to the next method.
 * On a match, the frame is adjoined to the closure's environment and action methods such as
 * ConvertComExposableClass and AddComClassAttributes look up and apply functions stored there,
 * sharing results through variables such as Attrs, ProgId, Guid, Transaction and AddComplusGlobal.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq
{
/// <summary>
/// The closure's behaviour is fixed by closureid when it is built. The label numbers 0 to 35 passed
/// to GenericInternalFunction and GenericPromise throughout the class must stay in step with the
/// cases of call, because call is the only place a label is turned back into a method call.
/// </summary>
[Serializable()]
public class ArgumentStream:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matcher for closure id 3. It starts from the empty PairFrame and hands the single argument to
/// the attribute-order matcher. An empty list, or a list with two or more elements, gives
/// theEmptyStream, which apply treats as no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComExposableArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The one-element test: the list must be non-nil and its cdr must be nil. For example (seg)
// passes, while () and (seg x) fail.
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.MatchComExposableAttrs(exp.car,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Collects every frame from either attribute ordering. For each one, label 34 (BindAttrs) then
/// binds Attrs to the whole original element exp. The actions can therefore pass the complete
/// attribute segment to helpers such as AddAdditionalComInfo and HasTransactionAttribute, not only
/// the pieces bound as S1 to S4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComExposableAttrs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2 = null;
temp2=this.MatchVbAttributeOrders(exp,cframe,env,globals);
// The state array for label 34 is {exp, env, globals}, matching the casts in call case 34. The
// frame from each ordering arrives there as arg.
return temp2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[]{exp,env,globals}));
}
/// <summary>
/// Target of label 34. It adds the binding Attrs -&gt; exp to the frame passed in by flatmap and
/// returns that frame. A frame is returned directly as a Flowable, which is how every match step in
/// this class reports one successful set of bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAttrs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.AttrsSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Tries the GlobalNameSpace-first ordering at once and defers the Exposed-first ordering behind
/// promise label 33. The two result streams are interleaved, so both orderings can yield solutions.
/// If neither ordering matches, the result is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbAttributeOrders(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// temp2 captures the incoming frame, so the deferred Exposed-first branch starts from the same
// bindings that the first branch received.
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp2 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp4 = null;
temp4=this.MatchGlobalFirstSegment(exp,cframe,env,globals);
return temp4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,33,new object[]{exp,temp2,env,globals}));
}
/// <summary>
/// Target of label 33. It runs the Exposed-first ordering only when the promise is forced.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeExposedFirstOrder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.MatchExposedFirstSegment(exp,cframe,env,globals);
}
/// <summary>
/// Only a SegmentAtom is accepted, and its underlying list from segmentValue is what gets scanned.
/// Any other Sexp, including a plain compound, yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchExposedFirstList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Starts the S1 scan with the cursor exp and the segment start iseg both at the head of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedFirstList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanExposedFirstS1(exp,exp,cframe,env,globals);
}
/// <summary>
/// Finds each position at which an Exposed attribute can occur and binds S1 to the elements skipped
/// before it. For (a b E c), with E the Exposed attribute, S1 becomes (a b) and the cells after E
/// go on to the S2 stage. The first hit is returned at once, interleaved with promise label 32,
/// which rescans from the following cell so that later E positions are offered as further
/// solutions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanExposedFirstS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// temp26 is the frame before S1 is added. The resumed scan under label 32 starts from it, so it
// adds its own fresh S1 segment instead of stacking a second S1 binding on top.
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp26 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result27 = null;
// The segment runs from iseg up to the cursor. It is bound before the loop and then widened in
// place by setEnd, so the S1 value in cframe always reflects where the cursor stands when a match
// is found.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S1Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
// The loop stops at the end of the list. If no element matches, the call after the loop sees nil
// and returns theEmptyStream.
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// A non-empty result means the element at exp is the attribute. Returning here leaves
// textendsegment ending at that element, which is what gives S1 its value.
if ((result27=this.MatchExposedFirstExposed(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result27.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,32,new object[]{exp,iseg,temp26,env,globals}));}
// Advancing the cursor and then moving the segment end keeps S1 equal to every element passed over
// so far.
exp=exp.cdr;
textendsegment.setEnd(exp);
}
// exp is nil here, so this call yields theEmptyStream. It covers a list that ends without any
// matching attribute.
return this.MatchExposedFirstExposed(exp,cframe,env,globals);
}
/// <summary>
/// Checks the element at the cursor for the Exposed attribute. For every frame that check yields,
/// label 31 continues with the cells after the element. An empty list gives theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedFirstExposed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp28 = null;
temp28=this.CheckExposedFirstExposedFunctor(exp.car,cframe,env,globals);
// exp.cdr is captured now, so the next stage starts right after the attribute element, whichever
// frame arrives.
return temp28.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,31,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 31. It starts the S2 scan at the cell after the Exposed attribute, using the
/// frame that already holds S1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartExposedFirstS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanExposedFirstS2(exp,exp,cframe,env,globals);
}
/// <summary>
/// Second stage of the Exposed-first order. It works like the S1 scan but looks for the Creatable
/// attribute and binds S2 to the gap before it. Label 30 resumes one cell later from temp30 to
/// offer later Creatable positions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanExposedFirstS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp30 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result31 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S2Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result31=this.MatchExposedFirstCreatable(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result31.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,30,new object[]{exp,iseg,temp30,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchExposedFirstCreatable(exp,cframe,env,globals);
}
/// <summary>
/// Creatable check on the cursor element. The frame it yields also carries the Creatable binding,
/// and label 29 continues from there into the S3 scan.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedFirstCreatable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp32 = null;
temp32=this.CheckExposedFirstCreatableFunctor(exp.car,cframe,env,globals);
return temp32.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,29,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 29. It begins the S3 scan after the Creatable attribute.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartExposedFirstS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanExposedFirstS3(exp,exp,cframe,env,globals);
}
/// <summary>
/// Third stage of the Exposed-first order. It scans for GlobalNameSpace and binds S3 to the gap,
/// with label 28 offering later positions. Together the three stages need Exposed, Creatable and
/// GlobalNameSpace in that order, with any other elements around them.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanExposedFirstS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp34 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result35 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S3Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result35=this.MatchExposedFirstGlobalNameSpace(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result35.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,28,new object[]{exp,iseg,temp34,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchExposedFirstGlobalNameSpace(exp,cframe,env,globals);
}
/// <summary>
/// GlobalNameSpace check. On success, label 27 binds the remaining cells as S4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExposedFirstGlobalNameSpace(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp36 = null;
temp36=this.CheckExposedFirstGlobalNameSpaceFunctor(exp.car,cframe,env,globals);
return temp36.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 27. It starts the S4 binding at the cell after GlobalNameSpace.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartExposedFirstS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindExposedFirstS4(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds S4 to every cell from exp to the end of the list, which may be none. No further check
/// follows, so this stage always succeeds and returns the finished frame of the Exposed-first
/// ordering.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExposedFirstS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S4Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// An element passes only when WfeHelper.wfeFunctorCheckExpression returns non-null for it against
/// VbAttributeSymbol. The returned value is then used as a compound whose cdr is the attribute's
/// argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstGlobalNameSpaceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckExposedFirstGlobalNameSpaceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly two arguments, the first equal to VbGlobalNameSpaceAtom. The second can be
/// anything and is not bound. For example (VbGlobalNameSpaceAtom x) passes, while a one- or
/// three-argument list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstGlobalNameSpaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbGlobalNameSpaceAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
exp=exp.cdr;
return (cframe);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Creatable functor check for the Exposed-first chain, using the same VbAttributeSymbol gate as
/// the other checks.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstCreatableFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckExposedFirstCreatableArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Same two-argument shape, with VbCreatableAtom first. Unlike the GlobalNameSpace check, the
/// second argument is kept.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstCreatableArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbCreatableAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
// Binds Creatable to the attribute's second argument. The frame then carries that value through
// the later stages to the actions.
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.CreatableSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
exp=exp.cdr;
return (cframe);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Exposed functor check for the Exposed-first chain, using the same VbAttributeSymbol gate.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstExposedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckExposedFirstExposedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Exposed fixes both arguments: VbExposedAtom first and exactly Globals.TRUE second. A value of
/// FALSE, or any other second value, rejects the element, so the surrounding scan moves on to the
/// next cell.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExposedFirstExposedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbExposedAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
if(!(exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
return (cframe);
}
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Entry to the GlobalNameSpace-first ordering. It has the same SegmentAtom requirement as the
/// other ordering and is scanned by the Global-first chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchGlobalFirstList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalFirstList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanGlobalFirstS1(exp,exp,cframe,env,globals);
}
/// <summary>
/// Mirrors the Exposed-first S1 scan but looks for GlobalNameSpace first. Label 26 resumes the scan
/// one cell later from temp10. Because the chain continues with Creatable and then Exposed, this
/// ordering needs GlobalNameSpace, Creatable, Exposed in that order. A list with Creatable first or
/// last matches neither ordering.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanGlobalFirstS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp10 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result11 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S1Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result11=this.MatchGlobalFirstGlobalNameSpace(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result11.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,26,new object[]{exp,iseg,temp10,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchGlobalFirstGlobalNameSpace(exp,cframe,env,globals);
}
/// <summary>
/// GlobalNameSpace check at the cursor. Label 25 then carries each frame into the S2 scan over the
/// cells after the element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalFirstGlobalNameSpace(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp12 = null;
temp12=this.CheckGlobalFirstGlobalNameSpaceFunctor(exp.car,cframe,env,globals);
return temp12.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 25. It starts S2 right after the GlobalNameSpace element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartGlobalFirstS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanGlobalFirstS2(exp,exp,cframe,env,globals);
}
/// <summary>
/// Creatable stage of the Global-first order. S2 is bound to the gap, and label 24 offers later
/// Creatable positions from temp14.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanGlobalFirstS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp14 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result15 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S2Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result15=this.MatchGlobalFirstCreatable(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result15.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,24,new object[]{exp,iseg,temp14,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchGlobalFirstCreatable(exp,cframe,env,globals);
}
/// <summary>
/// Creatable check. Label 23 continues with the S3 scan.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalFirstCreatable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp16 = null;
temp16=this.CheckGlobalFirstCreatableFunctor(exp.car,cframe,env,globals);
return temp16.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,23,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 23.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartGlobalFirstS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanGlobalFirstS3(exp,exp,cframe,env,globals);
}
/// <summary>
/// Exposed stage of the Global-first order. S3 is bound to the gap, and label 22 offers later
/// positions from temp18.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanGlobalFirstS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp18 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result19 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S3Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result19=this.MatchGlobalFirstExposed(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result19.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,22,new object[]{exp,iseg,temp18,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchGlobalFirstExposed(exp,cframe,env,globals);
}
/// <summary>
/// Exposed check. Label 21 binds the rest as S4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGlobalFirstExposed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp20 = null;
temp20=this.CheckGlobalFirstExposedFunctor(exp.car,cframe,env,globals);
return temp20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 21.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartGlobalFirstS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindGlobalFirstS4(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds S4 to the rest of the list, possibly empty. This always succeeds and ends the Global-first
/// ordering.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGlobalFirstS4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S4Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Exposed functor check for the Global-first chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstExposedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckGlobalFirstExposedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Same rule as the Exposed-first variant: VbExposedAtom followed by exactly Globals.TRUE, with two
/// arguments in total.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstExposedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbExposedAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
if(!(exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
return (cframe);
}
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Creatable functor check for the Global-first chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstCreatableFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckGlobalFirstCreatableArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// VbCreatableAtom plus one value. The value is bound to Creatable, exactly as in the Exposed-first
/// variant.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstCreatableArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbCreatableAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.CreatableSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
exp=exp.cdr;
return (cframe);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// GlobalNameSpace functor check for the Global-first chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstGlobalNameSpaceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckGlobalFirstGlobalNameSpaceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// VbGlobalNameSpaceAtom plus one argument of any value, with nothing bound.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGlobalFirstGlobalNameSpaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbGlobalNameSpaceAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
exp=exp.cdr;
return (cframe);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Action for closure id 3. It applies the function obtained from MUtils.the_sexecuting, for
/// IsFeatureOn and the SwitchableFeatureManager value, to the one-element list holding
/// SwFeatureComVisible. A head of FALSE selects TRUE, which has no side effect. Any other head runs
/// AddComVisibleInfo. forceAllSolutions drives the chosen branch to completion before the flag
/// below is set.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertComExposableClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ClassSymbols.IsFeatureOnSymbol,env.lookupVariable(ClassSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(ClassSymbols.SwFeatureComVisibleSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:this.AddComVisibleInfo(env,globals)).forceAllSolutions();
// ConvertingComExposableClass is set to TRUE after the feature-dependent work, whichever branch
// ran. The stream from setVariable is the value of the action.
return (env.setVariable(ClassSymbols.ConvertingComExposableClassSymbol,Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
}
/// <summary>
/// Runs three steps in order. First it calls AddAdditionalComInfo with the matched Attrs, then
/// AddImport with the cached list holding InteropServicesNamespace. Last, a transaction test
/// decides whether AddEnterpriseServices runs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddComVisibleInfo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env.lookupVariable(ClassSymbols.AddAdditionalComInfoSymbol).apply(env.lookupVariable(ClassSymbols.AttrsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// CachedCompound8 is built on first use and reused afterwards, so every call passes the same
// one-element list object to AddImport.
env.lookupVariable(ClassSymbols.AddImportSymbol).apply((ComAttributeAtoms.CachedCompound8!=null?ComAttributeAtoms.CachedCompound8:(ComAttributeAtoms.CachedCompound8=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.InteropServicesNamespace,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).forceAllSolutions();
// Together with labels 20 and 19, this acts as an "or": enterprise services are added when
// HasTransactionAttribute holds for Attrs or, failing that, when AddComplusGlobal is not an empty
// segment. For example, HasTransactionAttribute FALSE with an empty AddComplusGlobal gives FALSE
// at both steps, so TRUE is returned and nothing is added. Only the head of the combined stream is
// tested.
return (env.lookupVariable(ClassSymbols.HasTransactionAttributeSymbol).apply(env.lookupVariable(ClassSymbols.AttrsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,new object[]{env,globals})).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:this.AddEnterpriseServices(env,globals));
}
/// <summary>
/// Target of label 20, which receives each answer of HasTransactionAttribute. A symbolic answer
/// cannot be decided at this point, so UnknownErrorException is thrown. A non-FALSE answer is
/// returned as is and settles the "or".
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTransactionAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((arg.symbolicP()))
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if((arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{
// EmptySegment's head is inverted: an empty AddComplusGlobal gives FALSE and a non-empty one gives
// TRUE. Label 19 then passes that value through CheckComplusGlobal.
return (env.lookupVariable(ClassSymbols.EmptySegmentSymbol).apply(env.lookupVariable(ClassSymbols.AddComplusGlobalSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new object[]{env,globals}));}
else
{
return arg;
}
}
/// <summary>
/// Target of label 19 and the second half of the "or". It rejects symbolic values the same way and
/// otherwise returns its argument, FALSE included, so the head test in AddComVisibleInfo sees the
/// value unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckComplusGlobal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((arg.symbolicP()))
{
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if((arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
{return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
else
{
return arg;
}
}
/// <summary>
/// Adds a project reference and then an import, both for the one-element list holding
/// EnterpriseServicesNamespace. CachedCompound7 is created by whichever expression runs first and
/// then shared by both calls. The reference call is forced fully before the import stream is
/// returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEnterpriseServices(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
(env.lookupVariable(ClassSymbols.AddProjectReferenceSymbol).apply((ComAttributeAtoms.CachedCompound7!=null?ComAttributeAtoms.CachedCompound7:(ComAttributeAtoms.CachedCompound7=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.EnterpriseServicesNamespace,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
return (env.lookupVariable(ClassSymbols.AddImportSymbol).apply((ComAttributeAtoms.CachedCompound7!=null?ComAttributeAtoms.CachedCompound7:(ComAttributeAtoms.CachedCompound7=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.EnterpriseServicesNamespace,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
}
/// <summary>
/// Matcher for closure id 2. It binds Other to the whole argument list, the empty list included, so
/// this closure's matcher never fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return this.BindOther(exp,exp,cframe,env,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOther(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// SegmentAtom(exp, nil) spans from exp to the end of the list. Here it covers every argument.
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.OtherSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Action for closure id 2. It returns the empty compound whatever the bindings are.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
/// <summary>
/// Matcher for closure id 1. It needs exactly one argument, which must be a SegmentAtom containing
/// a VbName attribute somewhere in its list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.MatchClassNameSegment(exp.car,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// A non-segment argument yields theEmptyStream, and apply then falls back to returning exp or
/// throwing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchClassNameList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassNameList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanClassNameS0(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds S0 to the elements before a VbName attribute. Label 16 resumes from the next cell with
/// temp0, so every VbName position is tried. Label 15 binds the cells after the attribute as S1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanClassNameS0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S0Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result1=this.MatchVbNameAttribute(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,16,new object[]{exp,iseg,temp0,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchVbNameAttribute(exp,cframe,env,globals);
}
/// <summary>
/// VbName check at the cursor. Each frame, which now holds ClassNameNoDash, continues through label
/// 15.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbNameAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp2 = null;
temp2=this.CheckVbNameFunctor(exp.car,cframe,env,globals);
return temp2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 15.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartClassNameS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindClassNameS1(exp,exp,cframe,env,globals);
}
/// <summary>
/// S1 gets every cell after the VbName attribute and always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClassNameS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.S1Symbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// VbName functor check, using the same VbAttributeSymbol gate as the COM attribute checks.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckVbNameFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.VbAttributeSymbol)) != null)
{
return this.CheckVbNameArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Two arguments with VbNameAtom first. The second is bound to ClassNameNoDash, which
/// AddComClassAttributes uses to build CompleteName. For example, arguments (VbNameAtom Cls) bind
/// ClassNameNoDash to Cls.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckVbNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if(exp.Length()==2)
{
if(!(exp.car.equalp(ComAttributeAtoms.VbNameAtom)))
{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
exp=exp.cdr;
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.ClassNameNoDashSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
exp=exp.cdr;
return (cframe);
}
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Action for closure id 1, run in the environment extended with ClassNameNoDash. It defines
/// CompleteName as StringAppend of ProjectName, DotString and ClassNameNoDash, and fetches ComInfo
/// with GetUserHints for ProjectName and ComSupportName. It then sets ProgId to CompleteName and
/// Guid and Transaction to nil. Next it calls Segment with no arguments when ComInfo is an empty
/// segment, or ParseComInfoHints otherwise. The defaults must exist before parsing, because the
/// hint parser assigns them with setVariable and the null tests below read them.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddComClassAttributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.CompleteNameSymbol,env.lookupVariable(ClassSymbols.StringAppendSymbol).apply(env.lookupVariable(ClassSymbols.ProjectNameSymbol).crossCons(ComAttributeAtoms.DotString.crossCons(env.lookupVariable(ClassSymbols.ClassNameNoDashSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.ComInfoSymbol,env.lookupVariable(ClassSymbols.GetUserHintsSymbol).apply(env.lookupVariable(ClassSymbols.ProjectNameSymbol).crossCons(ComAttributeAtoms.ComSupportName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.ProgIdSymbol,env.lookupVariable(ClassSymbols.CompleteNameSymbol)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.GuidSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.TransactionSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
((env.lookupVariable(ClassSymbols.EmptySegmentSymbol).apply(env.lookupVariable(ClassSymbols.ComInfoSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals):this.ParseComInfoHints(env,globals)).forceAllSolutions();
// Appends the ProgId attribute only after hint parsing, so a hint-supplied ProgId replaces the
// CompleteName default. The attribute is built as Attribute(Id(ProgIdName), ProgId) and handed to
// AppendAdditionalComAttr.
env.lookupVariable(ClassSymbols.AppendAdditionalComAttrSymbol).apply(env.lookupVariable(ClassSymbols.AttributeKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound16!=null?ComAttributeAtoms.CachedCompound16:(ComAttributeAtoms.CachedCompound16=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.ProgIdName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.ProgIdSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// Appends the ClassInterface attribute unconditionally. Its value is built by DotKeyword from
// Id(ClassInterfaceTypeName) and Id(AutoDualName).
env.lookupVariable(ClassSymbols.AppendAdditionalComAttrSymbol).apply(env.lookupVariable(ClassSymbols.AttributeKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound15!=null?ComAttributeAtoms.CachedCompound15:(ComAttributeAtoms.CachedCompound15=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.ClassInterfaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.DotKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound14!=null?ComAttributeAtoms.CachedCompound14:(ComAttributeAtoms.CachedCompound14=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.ClassInterfaceTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound13!=null?ComAttributeAtoms.CachedCompound13:(ComAttributeAtoms.CachedCompound13=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.AutoDualName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClassSymbols.NewAttrNoDashSymbol,env.lookupVariable(ClassSymbols.AttributeKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound12!=null?ComAttributeAtoms.CachedCompound12:(ComAttributeAtoms.CachedCompound12=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.GuidName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.GuidSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)))).forceAllSolutions();
((env.lookupVariable(ClassSymbols.NullPredicateSymbol).apply(env.lookupVariable(ClassSymbols.GuidSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(ClassSymbols.AppendAdditionalComAttrSymbol).apply(env.lookupVariable(ClassSymbols.NewAttrNoDashSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
// NewAttrNoDash, defined just above, is always built but appended only when Guid is non-null, that
// is, when a hint supplied one. Likewise, AddTransactionAttributes runs only for a non-null
// Transaction; otherwise TRUE is returned. Each null test is inverted twice: a null value turns
// NullPredicate's head into FALSE, and that FALSE selects TRUE.
return ((env.lookupVariable(ClassSymbols.NullPredicateSymbol).apply(env.lookupVariable(ClassSymbols.TransactionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:this.AddTransactionAttributes(env,globals));
}
/// <summary>
/// Adds the serviced-component extension and, for most options, a Transaction attribute. It is
/// reached only when a full hint has set Transaction.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTransactionAttributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// AddComplusGlobal becomes Segment(Extends(ServicedComponentName)). This is the variable whose
// emptiness CheckTransactionAttribute tests.
env.setVariable(ClassSymbols.AddComplusGlobalSymbol,env.lookupVariable(ClassSymbols.SegmentSymbol).apply(env.lookupVariable(ClassSymbols.ExtendsKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound11!=null?ComAttributeAtoms.CachedCompound11:(ComAttributeAtoms.CachedCompound11=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.ServicedComponentName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
// The Transaction attribute is appended only when Transaction is not equal to JustComPrefix. An
// equal value returns TRUE and appends nothing. The attribute value is built by DotKeyword from
// Id(TransactionOptionName) and Id(Transaction).
return ((env.lookupVariable(ClassSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ClassSymbols.TransactionSymbol).crossCons(ComAttributeAtoms.JustComPrefix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(ClassSymbols.AppendAdditionalComAttrSymbol).apply(env.lookupVariable(ClassSymbols.AttributeKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound10!=null?ComAttributeAtoms.CachedCompound10:(ComAttributeAtoms.CachedCompound10=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.TransactionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.DotKeywordSymbol).apply(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(
(ComAttributeAtoms.CachedCompound9!=null?ComAttributeAtoms.CachedCompound9:(ComAttributeAtoms.CachedCompound9=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.TransactionOptionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(ClassSymbols.IdKeywordSymbol).apply(env.lookupVariable(ClassSymbols.TransactionSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals):Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
}
/// <summary>
/// Tries three hint shapes on the head of ComInfo, most specific first. Only the first solution of
/// the first shape that matches is used: its frame is adjoined to env and the matching assignments
/// run. If no shape matches, the hint format error path is taken.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseComInfoHints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// getHead takes the first value of ComInfo. Each shape requires it to be a SegmentAtom whose list
// holds Epair entries.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expressions15 = env.lookupVariable(ClassSymbols.ComInfoSymbol).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result16 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe17 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Order matters here. A value with two separators would also match the ProgId-Guid shape, with the
// second separator and option left inside Guid, and any value matches the ProgId shape. The full
// shape must therefore be tried first.
if((result16=this.MatchFullHintSegment(expressions15,cframe17,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// The adjoined frame makes ProgIdSegment, GuidSegment and TransactionOption visible to
// ApplyFullHints.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result16.getHead());
return this.ApplyFullHints(env,globals);}
else
{

// ProgId-Guid shape: a single separator split, checked only after the full shape has failed.
if((result16=this.MatchProgIdGuidHintSegment(expressions15,cframe17,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result16.getHead());
return this.ApplyProgIdGuidHints(env,globals);}
else
{

// ProgId-only shape: the whole hint string is the value, with no separator required.
if((result16=this.MatchProgIdHintSegment(expressions15,cframe17,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result16.getHead());
// The whole hint string becomes ProgId. Guid and Transaction keep their nil defaults, so no Guid
// or Transaction attribute follows.
return env.setVariable(ClassSymbols.ProgIdSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.ProgIdSegmentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));}
else
{
// No shape matched, for example because no Epair key equals CompleteName. env is adjoined with the
// head of PairFrame.nil, and Wc is applied to the cached one-element list holding
// UserHintFormatError. Its stream is returned.
result16=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result16.getHead());
return env.lookupVariable(ClassSymbols.WcSymbol).apply(
(ComAttributeAtoms.CachedCompound17!=null?ComAttributeAtoms.CachedCompound17:(ComAttributeAtoms.CachedCompound17=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ComAttributeAtoms.UserHintFormatError, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
}
}
}
}
/// <summary>
/// The ProgId shape also needs a SegmentAtom. Any other head gives theEmptyStream, and
/// ParseComInfoHints then reaches its error branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchProgIdHintList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanProgIdHintBefore(exp,exp,cframe,env,globals);
}
/// <summary>
/// Searches the hint list for an Epair whose key equals CompleteName and binds Before to the
/// entries ahead of it. Label 14 resumes one cell later from temp17, so every matching entry is
/// offered. Label 13 binds After to the entries that follow it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanProgIdHintBefore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp17 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result18 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.BeforeSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result18=this.MatchProgIdHintPair(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result18.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,14,new object[]{exp,iseg,temp17,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchProgIdHintPair(exp,cframe,env,globals);
}
/// <summary>
/// Epair check at the cursor. Each surviving frame continues through label 13, which binds After
/// over the cells beyond the entry.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp19 = null;
temp19=this.CheckProgIdHintPairFunctor(exp.car,cframe,env,globals);
return temp19.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 13.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartProgIdHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindProgIdHintAfter(exp,exp,cframe,env,globals);
}
/// <summary>
/// After takes every entry following the matched Epair and always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.AfterSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Only Epair elements pass. The cdr of the recognised compound is the pair's argument list, (key
/// value).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckProgIdHintPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.EpairSymbol)) != null)
{
return this.MatchProgIdHintPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds Key to the first argument and keeps the frame only if Key equals CompleteName. Surviving
/// frames then match the remaining arguments through label 12.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp20 = null;
// BindProgIdHintKey runs first and always yields a frame. FilterProgIdHintKey then decides whether
// that frame survives.
temp20=this.FilterProgIdHintKey(this.BindProgIdHintKey(exp.car,cframe,env,globals),env,globals);
return temp20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 12. It requires exactly one argument after the key, as in Epair(key, "text"). No
/// value, or two values, fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.MatchProgIdHintString(exp.car,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Only a StringAtom value passes. Its characters, as the list from toCharList, are what the ProgId
/// segment is built from.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return this.MatchProgIdHintChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdHintChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindProgIdHintSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// ProgIdSegment takes every character, so in this shape the whole string is the ProgId, separators
/// included.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdHintSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.ProgIdSegmentSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Runs the key test in env adjoined with the candidate frame, so Key resolves to the bound value.
/// An empty matchresult or an empty test result gives theEmptyStream. A singleton result is
/// compared directly with Globals.FALSE: anything else keeps matchresult, and FALSE drops it. A
/// longer stream is flatmapped through label 11, which keeps matchresult once for each non-FALSE
/// answer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterProgIdHintKey(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result21 = null;
result21=this.TestProgIdHintKey(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if((result21==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result21=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
if( (result21.isSingletonStream()))
{
if (!((result21 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
result21 = matchresult; } else {
result21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
else
{result21= result21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{matchresult}));
}
}
return result21;
}
}
/// <summary>
/// EqualPredicate applied to Key and CompleteName. Hints are therefore looked up under the name
/// built from ProjectName and ClassNameNoDash, and an entry under the bare class name does not
/// match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestProgIdHintKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ClassSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ClassSymbols.KeySymbol).crossCons(env.lookupVariable(ClassSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// Adds Key -&gt; exp to the frame and returns it. This cannot fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdHintKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.KeySymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Target of the ProgId-Guid shape. ProgId is assigned from ProgIdSegment and forced, then Guid is
/// assigned from GuidSegment; each character segment is passed to String to form the value.
/// Transaction keeps its nil default.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyProgIdGuidHints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env.setVariable(ClassSymbols.ProgIdSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.ProgIdSegmentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
return env.setVariable(ClassSymbols.GuidSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.GuidSegmentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
}
/// <summary>
/// Same SegmentAtom gate for the ProgId-Guid shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchProgIdGuidHintList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanProgIdGuidHintBefore(exp,exp,cframe,env,globals);
}
/// <summary>
/// Same Epair search as the ProgId shape. Label 10 resumes it, label 9 binds After, and label 8
/// matches the value after a key that passes the filter.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanProgIdGuidHintBefore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp2 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result3 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.BeforeSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result3=this.MatchProgIdGuidHintPair(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,iseg,temp2,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchProgIdGuidHintPair(exp,cframe,env,globals);
}
/// <summary>
/// Epair check. Label 9 continues by binding After.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp4 = null;
temp4=this.CheckProgIdGuidHintPairFunctor(exp.car,cframe,env,globals);
return temp4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 9.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartProgIdGuidHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindProgIdGuidHintAfter(exp,exp,cframe,env,globals);
}
/// <summary>
/// After takes the rest of the hint list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdGuidHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.AfterSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Epair gate for the ProgId-Guid shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckProgIdGuidHintPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.EpairSymbol)) != null)
{
return this.MatchProgIdGuidHintPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Key binding and CompleteName filter, as in the ProgId shape. Label 8 then matches the value
/// argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp6 = null;
temp6=this.FilterProgIdGuidHintKey(this.BindProgIdGuidHintKey(exp.car,cframe,env,globals),env,globals);
return temp6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 8. Exactly one value argument is allowed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.MatchProgIdGuidHintString(exp.car,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The value must be a StringAtom, and its character list is then split at a separator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return this.MatchProgIdGuidHintChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanProgIdGuidHintProgId(exp,exp,cframe,env,globals);
}
/// <summary>
/// Splits the character list at a separator: ProgIdSegment binds the characters before the cursor,
/// and label 7 resumes one character later. Writing # for HintSeparatorChar, "A#B" gives
/// ProgIdSegment (A) and GuidSegment (B). For "A#B#C" the first solution splits at the first #, and
/// the second # is offered only as a later solution.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanProgIdGuidHintProgId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp8 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result9 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.ProgIdSegmentSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result9=this.MatchProgIdGuidHintSeparator(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result9.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,iseg,temp8,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchProgIdGuidHintSeparator(exp,cframe,env,globals);
}
/// <summary>
/// Consumes one HintSeparatorChar at the cursor. GuidSegment then takes everything after it,
/// possibly nothing, so "A#" gives an empty Guid segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgIdGuidHintSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(ComAttributeAtoms.HintSeparatorChar)))
{
exp= exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return this.BindProgIdGuidHintGuid(exp,exp,cframe,env,globals);
}
/// <summary>
/// GuidSegment spans from just after the separator to the end of the string.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdGuidHintGuid(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.GuidSegmentSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Same filter as the ProgId shape, with label 6 as the per-answer check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterProgIdGuidHintKey(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result7 = null;
result7=this.TestProgIdGuidHintKey(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if((result7==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result7=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
if( (result7.isSingletonStream()))
{
if (!((result7 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
result7 = matchresult; } else {
result7 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
else
{result7= result7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{matchresult}));
}
}
return result7;
}
}
/// <summary>
/// Same key comparison against CompleteName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestProgIdGuidHintKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ClassSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ClassSymbols.KeySymbol).crossCons(env.lookupVariable(ClassSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// Binds Key for the ProgId-Guid filter.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgIdGuidHintKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.KeySymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Target of the full shape. It assigns Transaction, ProgId and Guid in that order, forcing the
/// first two, and each value is String applied to its character segment. A non-null Transaction is
/// what leads AddComClassAttributes on to AddTransactionAttributes.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFullHints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env.setVariable(ClassSymbols.TransactionSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.TransactionOptionSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
env.setVariable(ClassSymbols.ProgIdSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.ProgIdSegmentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
return env.setVariable(ClassSymbols.GuidSymbol,env.lookupVariable(ClassSymbols.StringSymbol).apply(env.lookupVariable(ClassSymbols.GuidSegmentSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
}
/// <summary>
/// Same SegmentAtom gate for the full ProgId-Guid-option shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
{
return this.MatchFullHintList((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanFullHintBefore(exp,exp,cframe,env,globals);
}
/// <summary>
/// Epair search for the full shape. Label 5 resumes it, label 4 binds After, and label 3 matches
/// the value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFullHintBefore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp4 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result5 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.BeforeSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result5=this.MatchFullHintPair(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[]{exp,iseg,temp4,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchFullHintPair(exp,cframe,env,globals);
}
/// <summary>
/// Epair check. Label 4 continues by binding After.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp6 = null;
temp6=this.CheckFullHintPairFunctor(exp.car,cframe,env,globals);
return temp6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFullHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.BindFullHintAfter(exp,exp,cframe,env,globals);
}
/// <summary>
/// After takes the remaining hint entries.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFullHintAfter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.AfterSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Epair gate for the full shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFullHintPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp= Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClassSymbols.EpairSymbol)) != null)
{
return this.MatchFullHintPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Key binding and CompleteName filter. Label 3 then matches the value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp8 = null;
temp8=this.FilterFullHintKey(this.BindFullHintKey(exp.car,cframe,env,globals),env,globals);
return temp8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Target of label 3. Exactly one value argument is allowed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return this.MatchFullHintString(exp.car,cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The value must be a StringAtom. Its characters feed the two-separator split.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
{
return this.MatchFullHintChars((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList()),cframe,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return this.ScanFullHintProgId(exp,exp,cframe,env,globals);
}
/// <summary>
/// First split: ProgIdSegment is the characters before a separator, and label 2 offers later
/// separators as alternatives.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFullHintProgId(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp2 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result3 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.ProgIdSegmentSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result3=this.MatchFullHintFirstSeparator(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,2,new object[]{exp,iseg,temp2,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchFullHintFirstSeparator(exp,cframe,env,globals);
}
/// <summary>
/// Consumes the first separator, then starts the Guid scan at the next character.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintFirstSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(ComAttributeAtoms.HintSeparatorChar)))
{
exp= exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return this.ScanFullHintGuid(exp,exp,cframe,env,globals);
}
/// <summary>
/// Second split: GuidSegment runs from just after the first separator to the next one, and label 1
/// tries later ones. Writing # for HintSeparatorChar, "A#B#C" gives ProgIdSegment (A), GuidSegment
/// (B) and TransactionOption (C) as the first solution, while "A#B" fails here for lack of a second
/// separator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFullHintGuid(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame temp2 = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result3 = null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom textendsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.GuidSegmentSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(textendsegment)));
while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
if ((result3=this.MatchFullHintSecondSeparator(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return result3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,temp2,env,globals}));}
exp=exp.cdr;
textendsegment.setEnd(exp);
}
return this.MatchFullHintSecondSeparator(exp,cframe,env,globals);
}
/// <summary>
/// Consumes the second separator. TransactionOption then gets the rest, which may itself contain
/// separators.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFullHintSecondSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.car.equalp(ComAttributeAtoms.HintSeparatorChar)))
{
exp= exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return this.BindFullHintTransactionOption(exp,exp,cframe,env,globals);
}
/// <summary>
/// TransactionOption takes every remaining character and always succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFullHintTransactionOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.TransactionOptionSymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
}
/// <summary>
/// Same filter logic for the full shape, with label 0 as the per-answer check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFullHintKey(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if((matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result21 = null;
result21=this.TestFullHintKey(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if((result21==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
result21=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
else
{
if( (result21.isSingletonStream()))
{
if (!((result21 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
result21 = matchresult; } else {
result21 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
}
else
{result21= result21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult}));
}
}
return result21;
}
}
/// <summary>
/// Full-shape key comparison against CompleteName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFullHintKey(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ClassSymbols.EqualPredicateSymbol).apply(env.lookupVariable(ClassSymbols.KeySymbol).crossCons(env.lookupVariable(ClassSymbols.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
/// <summary>
/// Binds Key for the full-shape filter.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFullHintKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ClassSymbols.KeySymbol,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Matcher for closure id 0. It succeeds with the empty frame for exactly one argument of any kind
/// and binds nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
return cframe;}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Action for closure id 0. It calls Segment with no arguments and returns its stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
}
/// <summary>
/// Resumes suspended steps. label is the number given to GenericInternalFunction or GenericPromise,
/// state holds the values captured then, and arg is the value passed on, usually the Frame from the
/// previous step. Labels 32, 30, 28, 26, 24, 22, 16, 14, 10, 7, 5, 2 and 1 restart a scan at the
/// cell after state[0], using the frame saved before that scan's segment binding. The other labels
/// continue forward.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

switch(label)
{
case 35:
// Labels 35, 18 and 17 are the all-solutions paths of apply. The head of each result is adjoined
// to the closure's env, and the action runs in that environment. The adjoined environment is
// stored in the static InternalFunction.addjoinresult before use.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return this.ConvertComExposableClass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
// "Start" labels such as 34, 31 and 29 take arg as the frame built so far and state[0] as the cell
// list to continue with.
case 34:
return this.BindAttrs((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 33:
return this.ResumeExposedFirstOrder((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
case 32:
return this.ScanExposedFirstS1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 31:
return this.StartExposedFirstS2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 30:
return this.ScanExposedFirstS2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 29:
return this.StartExposedFirstS3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 28:
return this.ScanExposedFirstS3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 27:
return this.StartExposedFirstS4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 26:
return this.ScanGlobalFirstS1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 25:
return this.StartGlobalFirstS2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 24:
return this.ScanGlobalFirstS2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 23:
return this.StartGlobalFirstS3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 22:
return this.ScanGlobalFirstS3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 21:
return this.StartGlobalFirstS4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
// Labels 20 and 19 pass each stream value as arg into the two halves of the transaction "or".
case 20:
return this.CheckTransactionAttribute(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
case 19:
return this.CheckComplusGlobal(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
case 18:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return this.ReturnNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
case 17:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
return this.AddComClassAttributes(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
case 16:
return this.ScanClassNameS0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 15:
return this.StartClassNameS1((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 14:
return this.ScanProgIdHintBefore(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 13:
return this.StartProgIdHintAfter((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 12:
return this.MatchProgIdHintValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 11:
// Key-filter labels 11, 6 and 0 keep the captured frame state[0] when the test value is not FALSE,
// and drop it otherwise.
if (!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; } else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
case 10:
return this.ScanProgIdGuidHintBefore(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 9:
return this.StartProgIdGuidHintAfter((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 8:
return this.MatchProgIdGuidHintValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 7:
return this.ScanProgIdGuidHintProgId(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 6:
if (!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; } else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
case 5:
return this.ScanFullHintBefore(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 4:
return this.StartFullHintAfter((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 3:
return this.MatchFullHintValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
case 2:
return this.ScanFullHintProgId(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 1:
return this.ScanFullHintGuid(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
case 0:
if (!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]; } else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
// A label with no case returns null.
default:return result;
}
}
/// <summary>
/// Copies the closure for another environment. closureid is kept, so the copy applies the same
/// pattern, and globals is passed as null.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new ArgumentStream(this.closureid,env,null);
}
/// <summary>
/// Selects the pattern in apply: 3 for COM-exposable attributes, 2 for any arguments, 1 for the
/// VbName class name and 0 for a single argument. Other values match no case.
/// </summary>
public int closureid = 0;
/// <summary>
/// Stores cid. env goes to the ClosureAtom base, which apply reads as this.env.
/// </summary>
public ArgumentStream(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
this.closureid=cid;
}
/// <summary>
/// Runs the matcher for closureid against args, starting from the empty frame. When exp is not
/// CallXOperatorSymbol, only the first solution is used: its frame is adjoined to this.env and the
/// action's result is returned directly. When exp is CallXOperatorSymbol, every solution goes to
/// the action through flatmap with label 35, 18 or 17. Closure id 0 always uses the first solution.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
switch (this.closureid)
{
case 3:
result=this.MatchComExposableArgs(args,this.env,globals);
if((result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((exp==ClassSymbols.CallXOperatorSymbol))) {
return this.ConvertComExposableClass(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals); } else {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,35,new object[]{globals})); }
}
break;
case 2:
result=this.MatchOtherArgs(args,this.env,globals);
if((result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((exp==ClassSymbols.CallXOperatorSymbol))) {
return this.ReturnNil(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals); } else {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,18,new object[]{globals})); }
}
break;
case 1:
result=this.MatchClassNameArgs(args,this.env,globals);
if((result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((exp==ClassSymbols.CallXOperatorSymbol))) {
return this.AddComClassAttributes(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals); } else {
return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[]{globals})); }
}
break;
case 0:
result=this.MatchSingleArg(args,this.env,globals);
if((result!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
return this.ApplySegment(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()),globals);
}
break;
}
// No match. With CallXOperatorSymbol, the empty stream reports failure to the caller. Otherwise a
// SymbolAtom exp is returned unchanged, and anything else raises OutOfTheLanguageException. For
// example, closure id 1 called with two arguments returns exp when exp is a symbol.
if((result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if ((exp==ClassSymbols.CallXOperatorSymbol)) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } else { if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
return exp; } else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); }
 }
}
// Reached only when no case of the switch ran, because a matching case returns and a failed one is
// handled above. result is then still null, so null is returned for a closureid outside 0 to 3.
return result;
}
}
}
