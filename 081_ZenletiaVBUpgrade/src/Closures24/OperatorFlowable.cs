/*
 * Implements four list-rewriting operators, chosen by closureid in apply: module, form, spliced
 * form and web class. Each Match* chain walks the argument list and yields Frames that bind
 * pattern variables. For the module, form and web class patterns the list is split into a free
 * prefix (ScratchSymbolOne), a run of VB comment statements (CommentsSymbol), one single property
 * declaration (PropDeclSymbol) and the remainder (ScratchSymbolTwo). The spliced form instead
 * binds a prefix, the contents of one SegmentAtom element and the elements after it. Alternatives
 * are explored lazily through promise and function objects that call back into call() with a label
 * and captured state, and a Build* method then assembles the replacement list from the bindings.
 */
namespace Zenletia.VBUpgrade.Closures24 {
    /// <summary>
    /// One class serves all four operators, so every label passed to GenericPromise or
    /// GenericInternalFunction below must have a case in call that rebuilds the same arguments from
    /// state in the same order.
    /// </summary>
    [System.Serializable]
    public class OperatorFlowable:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// Entry point for the web class pattern: it starts from the empty frame with iseg equal to
        /// exp, so the first attempt uses an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClass(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return MatchWebClassPrefix(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Searches split points for the leading segment. iseg stays at the list head while exp
        /// walks forward, and the segment bound to ScratchSymbolOne runs from iseg up to exp, not
        /// including it. Example (a b c1 p x), with c1 a comment and p a property declaration: the
        /// start at a fails, the start at b fails, and the start at c1 succeeds with prefix (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClassPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The frame without the ScratchSymbolOne binding, kept so a resumed search binds a fresh prefix
// segment instead of adding a second binding on top of this one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
// act is bound once and then stretched in place by setEnd, so the binding already inside cframe
// always reflects the current prefix length without rebuilding the frame.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom act=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolOne,act));
// On the first start position that yields anything, those frames are interleaved with a promise.
// When forced through label 10, the promise resumes at exp.cdr from oldcframe with a new
// SegmentAtom, so the segment held by frames already returned is not stretched further, and longer
// prefixes are tried only on demand.
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((res=MatchWebClassComments(exp, cframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,exp,iseg,oldcframe,env,globals));}
// This start position failed: move one element on and make the prefix cover the element just
// skipped.
exp=exp.cdr; act.setEnd(exp);}
// Reached only with exp at nil: the comment scan then skips its loop and the property step has no
// element to test, so the result is the empty stream.
return MatchWebClassComments(exp, cframe, env,globals);}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClassComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The comments segment starts where the prefix ended, so it is empty until comment elements are
// consumed.
return MatchWebClassCommentsFrom(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Consumes consecutive VB comment statements greedily. Each match advances exp and
        /// stretches tri, and the first non-comment element is passed to the property step with the
        /// frame that holds CommentsSymbol. There is no backtracking here; a shorter comment run is
        /// covered only when the prefix search resumes one element later. With (c1 c2 p) the
        /// comments bind to (c1 c2) and p is tested next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClassCommentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;
// newcframe is taken before CommentsSymbol is added, so frames passed on through label 9 lack that
// binding and the restarted scan adds it exactly once.
Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe=cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tri=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,tri));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((matched=MatchWebClassComment(exp.car, newcframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{exp=exp.cdr;
// A single result replaces newcframe and the scan continues. With several results, the rest of the
// scan restarts for each frame through label 9, keeping the same iseg. Each restart therefore
// builds its own comments segment from the first comment up to the already advanced exp.
if(matched.isSingletonStream())
{newcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)matched.getHead()));
}else
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable aggregation=matched;
return aggregation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp,iseg,env,globals));
}}
else
{return MatchWebClassProperty(exp, cframe, env,globals);}
// Grow the comments segment to include the element just consumed.
tri.setEnd(exp);}
// Every remaining element was a comment, so exp is nil here and the property step returns the
// empty stream.
return MatchWebClassProperty(exp, cframe, env,globals);}

        /// <summary>
        /// Tests one element against the VB comment statement type through AMHelper.isType with
        /// env. On success the incoming frame is returned unchanged as the result. On failure it
        /// returns the shared KStream.theEmptyStream, which callers compare by reference, so any
        /// failure path must return that exact instance.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClassComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol,exp,env,globals))==false))
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;}

        /// <summary>
        /// Requires exactly one element of the single property declaration type at exp. An empty
        /// list or any other element gives the empty stream. On success the element itself is bound
        /// to PropDeclSymbol, and matching moves past it to bind the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebClassProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((((object)exp)!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol,exp.car,env,globals))!=false))
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropDeclSymbol,exp.car));else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
exp = exp.cdr;}else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// exp is passed as both start and head, so the remainder segment begins right after the
// declaration.
return BindWebClassRest(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Binds ScratchSymbolTwo to a SegmentAtom running from exp to nil, which is all elements
        /// after the property declaration and empty when the declaration was last. The extended
        /// frame is returned as this branch's match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWebClassRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolTwo,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

        /// <summary>
        /// Runs in the closure environment adjoined with one match frame, so each lookupVariable
        /// reads either a binding made by the matcher or a rewrite function from the enclosing
        /// environment. The web class modifier receives the prefix elements followed by the
        /// elements of the CreatePropertyDeclarations result, spliced in with crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWebClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// CreatePropertyDeclarations gets (MapSetArrow() Segment() comments... propdecl rest...). For
// prefix (a b), comments (c1), property p and rest (x), it gets (MapSetArrow() Segment() c1 p x),
// and its elements then follow a b in the modifier's argument.
return env.lookupVariable(SymbolCatalog.VbObjectWebClassModifierSymbol).apply(
    env.lookupVariable(SymbolCatalog.ScratchSymbolOne).crossAppend(
        env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(
            env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(
                        env.lookupVariable(SymbolCatalog.PropDeclSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.ScratchSymbolTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
            null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
    null, globals);}

        /// <summary>
        /// Entry point for the spliced form: it finds an element that is itself a SegmentAtom and
        /// binds the elements before it, its contents and the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplicedForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return MatchSplicedFormPrefix(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Same prefix search as MatchWebClassPrefix, but it tries MatchSplicedSegment at each
        /// position and resumes through label 7. For (a S b), where S is a SegmentAtom, the start
        /// at a fails and the start at S matches with prefix (a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplicedFormPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom act=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
// Bound before the loop and stretched by setEnd below, as in the web class search.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolOne,act));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((res=MatchSplicedSegment(exp, cframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,exp,iseg,oldcframe,env,globals));}
exp=exp.cdr; act.setEnd(exp);}
// Only reached at nil, where MatchSplicedSegment has no element and returns the empty stream.
return MatchSplicedSegment(exp, cframe, env,globals);}

        /// <summary>
        /// Tests the element at exp as a SegmentAtom. For each resulting frame it binds the
        /// elements after it through label 6, which captures exp.cdr, env and globals. At nil there
        /// is no element, so the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplicedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((((object)exp)!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
return (MatchSegmentAtom(exp.car, cframe, env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,exp.cdr,env,globals));
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSplicedFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The remainder segment begins right after the spliced element.
return BindSplicedFormRest(exp, exp, cframe, env, globals);}

        /// <summary>
        /// ScratchSymbolThree takes every element after the spliced segment, as a SegmentAtom from
        /// exp to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSplicedFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolThree,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

        /// <summary>
        /// Only a SegmentAtom element passes, and its segmentValue list is what gets bound. Any
        /// other element, including an ordinary list, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
return MatchSegmentContents(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,globals);
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindSegmentContents(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Binds ScratchSymbolTwo to the whole segment contents from exp to nil, so the contents
        /// are taken as they are without further matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolTwo,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

        /// <summary>
        /// Rebuilds the list with the segment's contents inlined. Prefix, contents and remainder
        /// are appended in that order and passed to the form modifier, so for (a S b) with S
        /// holding (x y) the modifier receives (a x y b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSplicedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(SymbolCatalog.VbObjectFormModifierSymbol).apply(
    env.lookupVariable(SymbolCatalog.ScratchSymbolOne).crossAppend(
        env.lookupVariable(SymbolCatalog.ScratchSymbolTwo).crossAppend(
            env.lookupVariable(SymbolCatalog.ScratchSymbolThree).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
    null, globals);}

        /// <summary>
        /// Form pattern: the same steps as the web class pattern, resuming through labels 4 and 3
        /// and built by BuildForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return MatchFormPrefix(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Prefix search with resumption through label 4; see MatchWebClassPrefix for how act and
        /// oldcframe are used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom act=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolOne,act));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((res=MatchFormComments(exp, cframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp,iseg,oldcframe,env,globals));}
exp=exp.cdr; act.setEnd(exp);}
// Only reached at nil, which yields the empty stream.
return MatchFormComments(exp, cframe, env,globals);}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return MatchFormCommentsFrom(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Greedy comment scan as in MatchWebClassCommentsFrom, restarting through label 3 when a
        /// comment test yields several frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormCommentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe=cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tri=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,tri));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((matched=MatchFormComment(exp.car, newcframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{exp=exp.cdr;
// One frame continues the scan in place; several frames restart it per frame with the same iseg.
if(matched.isSingletonStream())
{newcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)matched.getHead()));
}else
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable aggregation=matched;
return aggregation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp,iseg,env,globals));
}}
else
{return MatchFormProperty(exp, cframe, env,globals);}
// Stretch the comments segment over the consumed element.
tri.setEnd(exp);}
return MatchFormProperty(exp, cframe, env,globals);}

        /// <summary>
        /// Comment test for the form pattern; it returns the same frame on success and the shared
        /// empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol,exp,env,globals))==false))
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;}

        /// <summary>
        /// Exactly one single property declaration must follow the comments; it is bound to
        /// PropDeclSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((((object)exp)!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol,exp.car,env,globals))!=false))
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropDeclSymbol,exp.car));else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
exp = exp.cdr;}else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return BindFormRest(exp, exp, cframe, env, globals);}

        /// <summary>
        /// ScratchSymbolTwo takes every element after the property declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolTwo,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

        /// <summary>
        /// Same argument layout as BuildWebClass, except that the CreatePropertyDeclarations result
        /// is added as one element with crossCons instead of spliced, and the form modifier is
        /// applied. With prefix (a b), the modifier receives a and b followed by that single
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(SymbolCatalog.VbObjectFormModifierSymbol).apply(
    env.lookupVariable(SymbolCatalog.ScratchSymbolOne).crossAppend(
        env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(
            env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(
                        env.lookupVariable(SymbolCatalog.PropDeclSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.ScratchSymbolTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
    null, globals);}

        /// <summary>
        /// Module pattern: the same steps as the web class pattern, resuming through labels 1 and 0
        /// and built by BuildModule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return MatchModulePrefix(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Prefix search with resumption through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModulePrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom act=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolOne,act));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((res=MatchModuleComments(exp, cframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,exp,iseg,oldcframe,env,globals));}
exp=exp.cdr; act.setEnd(exp);}
return MatchModuleComments(exp, cframe, env,globals);}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return MatchModuleCommentsFrom(exp, exp, cframe, env, globals);}

        /// <summary>
        /// Greedy comment scan, restarting through label 0 when a comment test yields several
        /// frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleCommentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe=cframe;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tri=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,tri));
while(((object)((exp)))!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{if(((object)((matched=MatchModuleComment(exp.car, newcframe, env,globals))))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{exp=exp.cdr;
if(matched.isSingletonStream())
{newcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)matched.getHead()));
}else
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable aggregation=matched;
return aggregation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp,iseg,env,globals));
}}
else
{return MatchModuleProperty(exp, cframe, env,globals);}
tri.setEnd(exp);}
return MatchModuleProperty(exp, cframe, env,globals);}

        /// <summary>
        /// Comment test for the module pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleComment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbCommentStatementSymbol,exp,env,globals))==false))
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return cframe;}

        /// <summary>
        /// A single property declaration must follow the comments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((((object)exp)!=(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{if(((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.JavaSinglePropDeclarationSymbol,exp.car,env,globals))!=false))
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropDeclSymbol,exp.car));else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
exp = exp.cdr;}else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
return BindModuleRest(exp, exp, cframe, env, globals);}

        /// <summary>
        /// ScratchSymbolTwo takes every element after the property declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ScratchSymbolTwo,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}

        /// <summary>
        /// Same layout as BuildForm, with the CreatePropertyDeclarations result added as one
        /// element, but applied through the module modifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildModule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(SymbolCatalog.VbModuleModifierSymbol).apply(
    env.lookupVariable(SymbolCatalog.ScratchSymbolOne).crossAppend(
        env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(
            env.lookupVariable(SymbolCatalog.MapSetArrowSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(
                        env.lookupVariable(SymbolCatalog.PropDeclSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.ScratchSymbolTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
            null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
    null, globals);}

        /// <summary>
        /// Runs deferred work. state holds the values given after the label, in the same order, and
        /// arg is the stream element being mapped. Labels 1, 4, 7 and 10 resume a prefix search.
        /// Labels 0, 3 and 9 resume a comment scan from frame arg. Label 6 binds the spliced
        /// remainder, and labels 2, 5, 8 and 11 run a builder.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch(label) {
case 10 :
// state is exp, iseg, oldcframe, env and globals from MatchWebClassPrefix; cdr skips the start
// position that already produced results.
result = MatchWebClassPrefix((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]))).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
break;
case 11 :
// Builder step for every web class frame. The closure's own env is adjoined with the frame read
// from arg and stored in the static InternalFunction.addjoinresult before use, and state[0] is the
// globals captured in apply.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg.getHead()))));result = BuildWebClass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 8 :
// Builder step for every spliced form frame, in the same way as label 11.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg.getHead()))));result = BuildSplicedForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 9 :
// state is the advanced exp, iseg, env and globals; arg is one of several frames from a comment
// test and becomes the new cframe.
result = MatchWebClassCommentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg))),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
break;
case 6 :
// state is the list after the SegmentAtom, then env and globals; arg is the frame where the
// contents are already bound.
result = MatchSplicedFormRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg))),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
break;
case 7 :
// Resume the spliced form prefix search one element further on.
result = MatchSplicedFormPrefix((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]))).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
break;
case 5 :
// Builder step for every form frame.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg.getHead()))));result = BuildForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 3 :
// Resume the form comment scan from frame arg.
result = MatchFormCommentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg))),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
break;
case 4 :
// Resume the form prefix search one element further on.
result = MatchFormPrefix((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]))).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
break;
case 2 :
// Builder step for every module frame.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg.getHead()))));result = BuildModule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
break;
case 0 :
// Resume the module comment scan from frame arg.
result = MatchModuleCommentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)arg))),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
break;
case 1 :
// Resume the module prefix search one element further on.
result = MatchModulePrefix((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]))).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
break;
}
// A label with no case leaves result null.
return result;}

        /// <summary>
        /// Chooses the operator in apply: 0 module, 1 form, 2 spliced form, 3 web class.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the base class and is the environment used for type tests and builds; only
        /// cid is kept here.
        /// </summary>
        public  OperatorFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base (env){
closureid = cid;
}

        /// <summary>
        /// Matches args against the pattern chosen by closureid. If exp is not CallXOperatorSymbol,
        /// only the first frame (the shortest prefix found) is built, right away. With
        /// CallXOperatorSymbol, every frame is built lazily by flatmap through label 8, 11, 5 or 2.
        /// With no match, CallXOperatorSymbol gets the empty stream, a SymbolAtom exp is returned
        /// as the result, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
// Stays null for a closureid outside 0 to 3, so neither test below holds and apply returns null.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable shadow=null;
switch(closureid) {
case 2 :
// Spliced form; shadow is compared by reference with the shared empty stream.
shadow=MatchSplicedForm(args, env, globals);
if(((object)((shadow)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if(((object)exp!=(object)SymbolCatalog.CallXOperatorSymbol))
result=BuildSplicedForm(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(shadow.getHead()))), globals);else
result=shadow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,globals));}
break;
case 3 :
// Web class; the builder label for the CallXOperatorSymbol path is 11.
shadow=MatchWebClass(args, env, globals);
if(((object)((shadow)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if(((object)exp!=(object)SymbolCatalog.CallXOperatorSymbol))
result=BuildWebClass(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(shadow.getHead()))), globals);else
result=shadow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,globals));}
break;
case 1 :
// Form; the builder label for the CallXOperatorSymbol path is 5.
shadow=MatchForm(args, env, globals);
if(((object)((shadow)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if(((object)exp!=(object)SymbolCatalog.CallXOperatorSymbol))
result=BuildForm(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(shadow.getHead()))), globals);else
result=shadow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,globals));}
break;
case 0 :
// Module; the builder label for the CallXOperatorSymbol path is 2.
shadow=MatchModule(args, env, globals);
if(((object)((shadow)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if(((object)exp!=(object)SymbolCatalog.CallXOperatorSymbol))
result=BuildModule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(shadow.getHead()))), globals);else
result=shadow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,globals));}
break;
}
// The fallback sits after the switch so that all four operators share it.
if(((object)((shadow)))==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{if(((object)exp==(object)SymbolCatalog.CallXOperatorSymbol))
{result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else
 if(((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)==true)
{result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp;
}else
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
return result;}

        /// <summary>
        /// Returns a matcher for the same operator over the given environment. The constructor
        /// reads only cid and env, so passing null for globals has no effect here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
return new Zenletia.VBUpgrade.Closures24.OperatorFlowable(closureid,env,null);}
}
}
