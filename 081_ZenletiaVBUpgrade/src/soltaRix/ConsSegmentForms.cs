/*
 * Defines three menu-form patterns for a Kablok-style pattern language, each as a type constructor
 * paired with a closure. SegmentPatternConstructor matches a list whose every item has the
 * RMenuProperty type and binds it as Options. FirstItemPatternConstructor and
 * ConsPatternConstructor match a one-item list and bind that item as Value or Title. Each
 * constructor's execbody registers its closure under ResTo. When applied, a closure binds its
 * whole argument list as Params, adjoins that frame to its environment and calls a looked-up
 * result function on the combined values.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.soltaRix {
	/// <summary>
	/// Closure that SegmentPatternConstructor registers under ResTo; it takes the Options segment
	/// bound by the pattern match and combines it with the call arguments before applying
	/// FormMnuOptionsResult.
	/// </summary>
	[System.Serializable()]
	public class AppendSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Starts binding from an empty PairFrame, passing the argument list as both the list and
		/// its segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
			}
		
		/// <summary>
		/// Produces a one-binding frame in which Params is a SegmentAtom running from the first
		/// argument to nil, so it spans the whole argument list; the frame itself is returned as
		/// the result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return  cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Evaluated in an environment holding Options and Params: it looks up FormMnuOptionsResult
		/// and applies it to Options crossAppended onto Params crossAppended onto nil, so Options
		/// comes first and Params after.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.lookupVariable(SymbolCatalog.FormMnuOptionsResult).apply(env.lookupVariable(SymbolCatalog.Options).crossAppend(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		/// <summary>
		/// Continuation entered through GenericInternalFunction when apply flatmaps over binding
		/// frames; label 0 is the only one handled and any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){
			case 0:
			// The adjoined environment is stored in the shared static
			// InternalFunction.addjoinresult and read back on the next line, so nothing may run
			// between the two statements.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult= (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			result= this.AppendSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			}
			return result;
			}
		/// <summary>
		/// Selects which body apply runs; only 0 is handled, and any other id makes apply return
		/// null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored; the closure keeps only the environment passed to the
		/// base class.
		/// </summary>
		public AppendSegmentClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid=cid;
			}
		
		/// <summary>
		/// Binds the arguments, then returns either a direct result or a lazy stream, depending on
		/// whether exp is the CallxOperator marker.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inres=null;
			switch(this.closureid){
			case 0:
			// When binding yields a frame and the call is not through CallxOperator, the frame's
			// head is adjoined to the closure environment and the result is computed at once.
			inres= this.StartSegment(args,this.env,globals);if(!object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(!object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= this.AppendSegments(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inres.getHead()),globals);
			}
			else{
			// Under CallxOperator each frame in the stream goes through call label 0, with globals
			// carried in the state array.
			result= (inres).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
			}}
			// With no binding: a CallxOperator call yields the empty stream, a symbol exp is
			// returned unchanged, and any other exp throws OutOfTheLanguageException.
			if(object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
			result= exp;
			}
			else{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}}
			break;
			}
			return result;
			}
		
		/// <summary>
		/// Rebuilds the closure with the same closureid over the given environment; globals is
		/// passed as null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  {
			return new Zenletia.VBUpgrade.soltaRix.AppendSegmentClosure(this.closureid,env,null);
			}
		}
	/// <summary>
	/// Pattern that matches a list only when every item has the RMenuProperty type, binding the
	/// matched list as Options.
	/// </summary>
	[System.Serializable()]
	public class SegmentPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Registers a new instance under functor; the constructor also binds it under
		/// RMenuProperty in the same environment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor,new Zenletia.VBUpgrade.soltaRix.SegmentPatternConstructor(env,globals));
			}
		
		/// <summary>
		/// Registers the ResTo method only on an uninitialized environment, so repeated execution
		/// does not add it again.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(!env.IsInitialized()){
			env.defineMethod(SymbolCatalog.ResTo,new AppendSegmentClosure(0,env,globals));
			}
			}
		
		/// <summary>
		/// Matching begins from an empty frame, with the input as both the remaining list and the
		/// segment start.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegments(exp,exp,cframe,env,globals);
			}
		
		/// <summary>
		/// Walks exp item by item; exp is the unconsumed tail and iseg is where the Options segment
		/// begins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result= null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame existing_frame= cframe;
			// The segment starts empty, with its end equal to its start, and is widened in place
			// as items are accepted.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// The binding holds c by reference, so the later setEnd calls change what the returned
			// frame's Options covers.
			cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options,c));
			

// Example: for (a b) with both items matching, c's end moves from (a b) to (b) to nil, and the
// frame with Options covering (a b) is returned.
while(!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
							// MatchItem returns the empty stream for an item that is not of type
							// RMenuProperty.
							if(!object.ReferenceEquals(match_result= this.MatchItem(exp.car,existing_frame,env,globals),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			exp= exp.cdr;
			// A single result frame lets the walk continue in this loop, carrying that frame as
			// existing_frame.
			if(match_result.isSingletonStream()){
			existing_frame=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_result.getHead();
			}
			else{
			// With several candidate frames, each one resumes MatchSegments on the rest of the
			// list through call label 0, with the tail, segment start, environment and globals
			// carried in state.
			return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
			}}
			else{
			// A rejected item leaves exp non-nil, so CheckSegmentEnd returns the empty stream and
			// the whole match fails.
			return this.CheckSegmentEnd(exp,cframe,env,globals);
			}
			
					// Moves the segment end past the item just accepted.
					c.setEnd(exp);
			}
			// Reached with exp at nil, so the frame holding the Options binding is returned.
			return this.CheckSegmentEnd(exp,cframe,env,globals);
			}
		
		/// <summary>
		/// Type test for one list item: on success it returns the frame it was given unchanged,
		/// otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RMenuProperty,exp,env,globals)){
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
			return cframe;
			}}
		
		/// <summary>
		/// Succeeds only when the whole list was consumed; a leftover tail means failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
			return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}}
		
		/// <summary>
		/// Resumes a segment walk for one frame from a multi-frame item match; the frame arrives as
		/// arg and becomes cframe.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){
			case 0:
			// State order is tail, segment start, environment, globals, matching the array built
			// in MatchSegments.
			result= this.MatchSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			break;
			}
			return result;
			}
		
		/// <summary>
		/// Names the pattern FormMnuOptions and gives it the RMenuProperty type, the same type that
		/// MatchItem tests each list item against.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormMnuOptions) {
			this.env=e;
			this.globals=g;
			this.type= SymbolCatalog.RMenuProperty;
			// Binds RMenuProperty in e to this instance; the other two constructors bind the same
			// name.
			e.defineVariable(SymbolCatalog.RMenuProperty,this);
			}
		}
	/// <summary>
	/// Closure registered by FirstItemPatternConstructor; it prepends the matched Value to the call
	/// arguments and applies FormMnuTagResult.
	/// </summary>
	[System.Serializable()]
	public class ConsSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartConsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindConsSegment(exp,exp,cframe,env,globals);
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return  cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Applies FormMnuTagResult to Value crossConsed onto Params crossAppended onto nil, so
		/// Value comes first, followed by the argument segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.lookupVariable(SymbolCatalog.FormMnuTagResult).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){
			case 0:
			// As in the other closures, the shared static addjoinresult is written and read at
			// once.
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult= (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			result= this.ConsAndApply(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			}
			return result;
			}
		public int closureid=0;
		public ConsSegmentClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid=cid;
			}
		
		/// <summary>
		/// Same control flow as AppendSegmentClosure.apply: direct evaluation, a flatmap under
		/// CallxOperator, or a fallback when binding gives the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inres=null;
			switch(this.closureid){
			case 0:
			inres= this.StartConsSegment(args,this.env,globals);if(!object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(!object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= this.ConsAndApply(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inres.getHead()),globals);
			}
			else{
			result= (inres).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
			}}
			// Fallback without a binding: the empty stream for CallxOperator, the symbol itself
			// for a SymbolAtom, otherwise an exception.
			if(object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
			result= exp;
			}
			else{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}}
			break;
			}
			return result;
			}
		
		/// <summary>
		/// Copies keep the closureid and take the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  {
			return new Zenletia.VBUpgrade.soltaRix.ConsSegmentClosure(this.closureid,env,null);
			}
		}
	/// <summary>
	/// Pattern that matches exactly one item and binds it as Value.
	/// </summary>
	[System.Serializable()]
	public class FirstItemPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Registers the instance under functor in env; construction also binds RMenuProperty to
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFirstItemPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor,new Zenletia.VBUpgrade.soltaRix.FirstItemPatternConstructor(env,globals));
			}
		
		/// <summary>
		/// Adds the ResTo method only once per environment, guarded by IsInitialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(!env.IsInitialized()){
			env.defineMethod(SymbolCatalog.ResTo,new ConsSegmentClosure(0,env,globals));
			}
			}
		
		/// <summary>
		/// Returns a single-binding frame on success or the empty stream on failure.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame existing_frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test passes only for a non-empty list with a nil cdr: (x) binds Value to x,
			// while () and (x y) both fail.
			if(!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
			existing_frame= existing_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value,exp.car));
			return existing_frame;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}}
		
		/// <summary>
		/// Functor is FormMnuTag; the type is RMenuProperty, so a matched value can pass the
		/// segment pattern's item test.
		/// </summary>
		public FirstItemPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormMnuTag) {
			this.env=e;
			this.globals=g;
			this.type= SymbolCatalog.RMenuProperty;
			e.defineVariable(SymbolCatalog.RMenuProperty,this);
			}
		}
	/// <summary>
	/// Closure registered by ConsPatternConstructor; it prepends the matched Title to the call
	/// arguments and applies FormMnuTitleResult.
	/// </summary>
	[System.Serializable()]
	public class ConsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartConsMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindConsRest(exp,exp,cframe,env,globals);
			}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return  cframe= cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
		
		/// <summary>
		/// Applies FormMnuTitleResult to Title crossConsed onto Params crossAppended onto nil, with
		/// Title first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.lookupVariable(SymbolCatalog.FormMnuTitleResult).apply(env.lookupVariable(SymbolCatalog.Title).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			switch(label){
			case 0:
			Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult= (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
			result= this.ApplyConsRest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			break;
			}
			return result;
			}
		public int closureid=0;
		public ConsClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid=cid;
			}
		
		/// <summary>
		/// Follows the same branches as the other two apply methods, differing only in the result
		/// function it reaches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inres=null;
			switch(this.closureid){
			case 0:
			inres= this.StartConsMatch(args,this.env,globals);if(!object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(!object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= this.ApplyConsRest(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)inres.getHead()),globals);
			}
			else{
			result= (inres).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
			}}
			if(object.ReferenceEquals(inres,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
			if(object.ReferenceEquals(exp,SymbolCatalog.CallxOperator)){
			result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else{
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
			result= exp;
			}
			else{
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}}}
			break;
			}
			return result;
			}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  {
			return new Zenletia.VBUpgrade.soltaRix.ConsClosure(this.closureid,env,null);
			}
		}
	/// <summary>
	/// Pattern that matches exactly one item and binds it as Title.
	/// </summary>
	[System.Serializable()]
	public class ConsPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor,new Zenletia.VBUpgrade.soltaRix.ConsPatternConstructor(env,globals));
			}
		
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if(!env.IsInitialized()){
			env.defineMethod(SymbolCatalog.ResTo,new ConsClosure(0,env,globals));
			}
			}
		
		/// <summary>
		/// Accepts only a one-item list: (t) binds Title to t, and an empty or longer list yields
		/// the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame existing_frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||!object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
			existing_frame= existing_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Title,exp.car));
			return existing_frame;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}}
		
		/// <summary>
		/// Functor is FormMnuTitle; the type RMenuProperty and the RMenuProperty binding in e are
		/// shared with the other two constructors.
		/// </summary>
		public ConsPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormMnuTitle) {
			this.env=e;
			this.globals=g;
			this.type= SymbolCatalog.RMenuProperty;
			e.defineVariable(SymbolCatalog.RMenuProperty,this);
			}
		}
	}
