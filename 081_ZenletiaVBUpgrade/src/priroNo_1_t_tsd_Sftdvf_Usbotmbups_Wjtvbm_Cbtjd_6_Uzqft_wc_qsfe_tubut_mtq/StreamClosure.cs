/*
 * Rewrites a raise-event construct using closures picked by an integer id: id 4 finds the
 * expression that names the event, builds a raise-event form over type-forced parameters, and
 * computes the function type with its argument names renamed where needed. When by-reference
 * arguments exist, it runs an extraction inside TryCatch, and a second closure can put the earlier
 * result back. Each pattern matcher returns either a frame of bindings or the empty stream, and
 * the caller adjoins that frame to the environment to read the bound names. Segment matchers yield
 * lazy streams of alternative splits through GenericPromise and GenericInternalFunction, which
 * re-enter through call by label. Result, ResultBackup, FunType, Args and EventResult live in the
 * shared environment and are read and written across these steps.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	[System.Serializable]
	public class StreamClosure : ClosureAtom{
		/// <summary>
		/// Selects the body that apply runs. Ids 0 to 6 are handled; any other id matches no case,
		/// so ret and tmpenv stay null and apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env reaches the base; globals is not stored, so the null passed by getcopy changes
		/// nothing here.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals): base(env){closureid = cid;

		}
		/// <summary>
		/// Each case first binds args into a fresh frame, or for zero-argument ids requires args to
		/// be nil and uses the empty PairFrame. It then runs that id's body in env extended by the
		/// frame. An arity mismatch leaves tmpenv as the empty stream, which is handled after the
		/// switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret=null; Flowable tmpenv=null;
			switch(closureid){
				case 6: 
					if((tmpenv=BindPairFrame(args, env,globals))!=KStream.theEmptyStream)
						ret=RestoreResult(env.adjoin((Frame)tmpenv.getHead()),globals);
					break;
				case 5: 
					if(args==Compound.nil)
						ret=AppendFalse(env.adjoin((Frame)(tmpenv=PairFrame.nil).getHead()),globals);
					else 
						tmpenv=KStream.theEmptyStream;
					break;
				case 4: 
					if(args==Compound.nil)
						ret=ProcessSetup(env.adjoin((Frame)(tmpenv=PairFrame.nil).getHead()),globals);
					else 
						tmpenv=KStream.theEmptyStream;
					break;
				case 3: 
					if((tmpenv=BindFirstValue(args, env,globals))!=KStream.theEmptyStream)
						ret=ApplySecondRule(env.adjoin((Frame)tmpenv.getHead()),globals);
					break;
				case 2: 
					if((tmpenv=BindSingleValue(args, env,globals))!=KStream.theEmptyStream)
						ret=ApplyFirstRule(env.adjoin((Frame)tmpenv.getHead()),globals);
					break;
				case 1: 
					if(args==Compound.nil)
						ret=ReturnFirstResult(env.adjoin((Frame)(tmpenv=PairFrame.nil).getHead()),globals);
					else 
						tmpenv=KStream.theEmptyStream;
					break;
				case 0: 
					if(args==Compound.nil)
						ret=ReturnSecondResult(env.adjoin((Frame)(tmpenv=PairFrame.nil).getHead()),globals);
					else 
						tmpenv=KStream.theEmptyStream;
					break;
			}
			// On arity mismatch, a Callxoperator exp yields no solutions, any other symbol is
			// returned unchanged, and anything else raises OutOfTheLanguageException.
			if(tmpenv==KStream.theEmptyStream)
				if(exp==VbSymbols.Callxoperator)
					return KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					return exp;
				else
					throw new OutOfTheLanguageException(exp);
			return ret;
		}
		/// <summary>
		/// Re-entry point for deferred matching work. Labels 0 and 2 come from GenericPromise and
		/// resume a segment search; label 1 comes from GenericInternalFunction inside flatmap,
		/// where arg is the frame produced by the head match. Each state layout must match the
		/// object array built where that label is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret=null;
			switch(label){
				// state[0] is the list position where the previous match succeeded; taking cdr
				// starts the next attempt one element later, so the promise yields the following
				// split instead of repeating the same one.
				case 0: ret =MatchSegmentRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 2: ret =MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			break;
			case 1: ret =MatchSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
			}
			return ret;
		}
		/// <summary>
		/// Zero-argument bodies for ids 1 and 0, each returning a fixed atom from VbKeywordAtoms.
		/// </summary>
		public Flowable ReturnFirstResult(Environment env, Globals globals){
			return VbKeywordAtoms.RaiseEvent;
		}
		public Flowable ReturnSecondResult(Environment env, Globals globals){
			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Body of id 2; FunType was bound from its single argument by BindSingleValue.
		/// </summary>
		public Flowable ApplyFirstRule(Environment env, Globals globals){
			return ResolveFirstRule(env,globals);
		}
		/// <summary>
		/// Three outcomes. (AmpFunType T &lt;empty segment&gt;) returns FunType unchanged;
		/// (AmpFunType T &lt;segment&gt;) is rebuilt with its arguments passed through closure id
		/// 3; anything else returns FunType unchanged. The empty-segment pattern must be tried
		/// first, because MatchRuleHead accepts any segment, empty ones included.
		/// </summary>
		public Flowable ResolveFirstRule(Environment env, Globals globals){
			Sexp test253439=env.lookupVariable(VbSymbols.FunType).getHead();
			Flowable res253439=null;Frame frame253439=PairFrame.nil;
			if((res253439=MatchRuleStart(test253439, frame253439,env,globals))!=KStream.theEmptyStream)
				return env.adjoin((Frame)res253439.getHead()).lookupVariable(VbSymbols.FunType);
			else if((res253439=MatchRuleHead(test253439, frame253439,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res253439.getHead());
				// The result is AmpFunType(T, Segment(...)), where T comes from TypeKeyword. The
				// list returned by MapSegment, called with a new id-3 closure and Args, is used as
				// Segment's argument list.
				return env.lookupVariable(VbSymbols.AmpFunType).apply(env.lookupVariable(VbSymbols.TypeKeyword).crossCons(env.lookupVariable(VbSymbols.Segment).apply(env.lookupVariable(VbSymbols.MapSegment).apply(new StreamClosure(3,env, globals).crossCons(env.lookupVariable(VbSymbols.Args).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
			}
			else{
				res253439=PairFrame.nil;
				return env.adjoin((Frame)res253439.getHead()).lookupVariable(VbSymbols.FunType);
			}
		}
		public Flowable MatchRuleStart(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.AmpFunType))!=null)
				return BindRuleTail(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements: the first is bound to TypeKeyword, and the second must be
		/// a SegmentAtom that reports empty. The frame itself is returned as the single match.
		/// </summary>
		public Flowable BindRuleTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(VbSymbols.TypeKeyword, exp.car));
				exp=exp.cdr;
				if(!(exp.car is SegmentAtom&&((SegmentAtom)exp.car).isEmpty()))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the body of (AmpArg T name): exactly two elements, bound to TypeKeyword and
		/// ArgName; any other length gives the empty stream.
		/// </summary>
		public Flowable BindTransformationPair(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(VbSymbols.TypeKeyword, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(VbSymbols.ArgName, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRuleValue(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindRuleSegment(exp,exp, cframe,env, globals);
		}
		/// <summary>
		/// Binds Args to a SegmentAtom that runs from exp to the end of the list.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(VbSymbols.Args, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its contents become Args through MatchRuleValue.
		/// </summary>
		public Flowable MatchRuleSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom)
				return MatchRuleValue((((SegmentAtom)exp).segmentValue()),cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSegmentSequence(exp,exp, cframe,env, globals);
		}
		/// <summary>
		/// Scans the segment for the first element shaped (Epair EventName NewName). S0 covers the
		/// elements before the current position. Example: for (x (Epair E n) y) with EventName E, x
		/// fails and S0 grows to (x); the pair then matches, binding NewName to n and S1 to (y).
		/// Later matches come lazily from the label-2 promise.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable ret=null;Frame cf=cframe;
			SegmentAtom nseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbSymbols.S0, nseg));
			while(exp!=Compound.nil){
				if((ret=MatchSequenceElement(exp, cframe,env, globals))!=KStream.theEmptyStream)
					return ret.interleave(new GenericPromise(this, 2, new object[]{exp,iseg, cf, env, globals}));
				else
					exp=exp.cdr;
				// nseg is the same object already bound as S0 in cframe, so moving its end widens
				// S0 to include the element just skipped.
				nseg.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream; it is reached only when no
			// element matched.
			return MatchSequenceElement(exp, cframe,env, globals);
		}
		/// <summary>
		/// Matches the head against the pair pattern and sends every frame it yields to call label
		/// 1 with the rest of the list, which binds S1 there.
		/// </summary>
		public Flowable MatchSequenceElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
				return MatchSequenceHead(exp.car,cframe,env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;

		}
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindSequenceFrame(exp,exp, cframe,env, globals);
		}
		/// <summary>
		/// Binds S1 to the elements after the matched one, possibly none.
		/// </summary>
		public Flowable BindSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(VbSymbols.S1, new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.Epair))!=null)
				return MatchPairBinding(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements. The first must be equalp to the EventName already in
		/// cframe, bound earlier by BindPairItems; the second is bound to NewName.
		/// </summary>
		public Flowable MatchPairBinding(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length()==2){
				if(!cframe.getBinding(VbSymbols.EventName).firstValue().equalp(exp.car))
					return KStream.theEmptyStream;
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(VbSymbols.NewName, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSequenceStart(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.Epair))!=null)
				return MatchPairSequence(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds EventName to the first element, then requires exactly one more element, which must
		/// be a segment. Example: (Epair E &lt;seg&gt;) binds E and then searches seg for E itself.
		/// </summary>
		public Flowable MatchPairSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbSymbols.EventName, exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// True only when exactly one element remains: exp is non-nil and its cdr is nil.
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
				return MatchPairSegment(exp.car,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPairSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom)
				return MatchSegmentValue((((SegmentAtom)exp).segmentValue()),cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchSegmentRun(exp,exp, cframe,env, globals);
		}
		/// <summary>
		/// Same search as MatchSegmentSequence, but each element is tested by MatchRemainder, a
		/// plain equalp against EventName. Example: for segment (a E b) with EventName E, a fails
		/// and S0 grows to (a); E matches and S1 is (b); the label-0 promise would resume at (b).
		/// </summary>
		public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable ret=null;Frame cf=cframe;
			SegmentAtom nseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbSymbols.S0, nseg));
			while(exp!=Compound.nil){
				if((ret=MatchRemainder(exp, cframe,env, globals))!=KStream.theEmptyStream)
					return ret.interleave(new GenericPromise(this, 0, new object[]{exp,iseg, cf, env, globals}));
				else
					exp=exp.cdr;
				nseg.setEnd(exp);
			}
			return MatchRemainder(exp, cframe,env, globals);
		}
		/// <summary>
		/// Succeeds only on a non-nil list whose head is equalp to the bound EventName; that head
		/// is skipped before S1 is bound.
		/// </summary>
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(cframe.getBinding(VbSymbols.EventName).firstValue().equalp(exp.car))))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindRemainderFrame(exp,exp, cframe,env, globals);
		}
		public Flowable BindRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(VbSymbols.S1, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Argument binding for id 2: exactly one argument, bound to FunType. (x) succeeds; () or
		/// (x y) gives the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				frame=frame.addBinding(new Binding(VbSymbols.FunType, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplySecondRule(Environment env, Globals globals){
			return ResolveSecondRule(env,globals);
		}
		/// <summary>
		/// Body of id 3. An Arg shaped (AmpArg T name), with exactly two items, gets its name
		/// checked and possibly renamed; any other Arg is returned unchanged.
		/// </summary>
		public Flowable ResolveSecondRule(Environment env, Globals globals){
			Sexp test253437=env.lookupVariable(VbSymbols.Arg).getHead();
			Flowable res253437=null;Frame frame253437=PairFrame.nil;
			if((res253437=MatchTransformation(test253437, frame253437,env,globals))!=KStream.theEmptyStream)
				return ApplyTransformation(env.adjoin((Frame)res253437.getHead()),globals);
			else{
				res253437=PairFrame.nil;
				return env.lookupVariable(VbSymbols.Arg);
			}
		}
		/// <summary>
		/// NewArgName keeps ArgName when IsKeywordinconflictIncontext returns FALSE; otherwise it
		/// takes the result of RsGetrenamedidentifier. The argument is then rebuilt as AmpArg(T,
		/// NewArgName).
		/// </summary>
		public Flowable ApplyTransformation(Environment env, Globals globals){
			((Sexp)env.defineVariable(VbSymbols.NewArgName, env.lookupVariable(VbSymbols.IsKeywordinconflictIncontext).apply(env.lookupVariable(VbSymbols.ArgName).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?env.lookupVariable(VbSymbols.ArgName):env.lookupVariable(VbSymbols.RsGetrenamedidentifier).apply(env.lookupVariable(VbSymbols.ArgName).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			return env.lookupVariable(VbSymbols.AmpArg).apply(env.lookupVariable(VbSymbols.TypeKeyword).crossCons(env.lookupVariable(VbSymbols.NewArgName).crossCons(Compound.nil)),null,globals);
		}
		public Flowable MatchTransformation(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.AmpArg))!=null)
				return BindTransformationPair(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.AmpFunType))!=null)
				return MatchRuleBody(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeKeyword to the first element, then requires exactly one more element, a
		/// SegmentAtom, whose contents go to Args.
		/// </summary>
		public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbSymbols.TypeKeyword, exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
				return MatchRuleSegment(exp.car,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binding for id 3: exactly one argument, bound to Arg.
		/// </summary>
		public Flowable BindFirstValue(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				frame=frame.addBinding(new Binding(VbSymbols.Arg, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reduces EventResult to the expression naming the event. (ColonCall ev ...) and
		/// (ColonFuncall ev ...) yield ev itself, and their trailing items, bound to S, are
		/// dropped. (ColonId ev) with exactly one item is rebuilt through ColonId. Anything else
		/// becomes ColonId over EventName.
		/// </summary>
		public Flowable DispatchClause(Environment env, Globals globals){
			Sexp test253438=env.lookupVariable(VbSymbols.EventResult).getHead();
			Flowable res253438=null;Frame frame253438=PairFrame.nil;
			if((res253438=MatchFirstAlternative(test253438, frame253438,env,globals))!=KStream.theEmptyStream)
				return env.adjoin((Frame)res253438.getHead()).lookupVariable(VbSymbols.Ev);
			else if((res253438=MatchSecondAlternative(test253438, frame253438,env,globals))!=KStream.theEmptyStream)
				return env.adjoin((Frame)res253438.getHead()).lookupVariable(VbSymbols.Ev);
			else if((res253438=MatchAlternative(test253438, frame253438,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res253438.getHead());
				return env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.Ev).crossCons(Compound.nil),null,globals);
			}
			else{
				res253438=PairFrame.nil;
				return env.adjoin((Frame)res253438.getHead()).lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.EventName).crossCons(Compound.nil),null,globals);
			}
		}
		public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.ColonCall))!=null)
				return BindSegmentHead(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one element: the first is bound to Ev and the rest, possibly empty, to S.
		/// </summary>
		public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbSymbols.Ev, exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegmentHead(exp,exp, cframe,env, globals);
		}
		public Flowable BindRestSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(VbSymbols.S, new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.ColonFuncall))!=null)
				return BindSegmentTail(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbSymbols.Ev, exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegment(exp,exp, cframe,env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(VbSymbols.S, new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.ColonId))!=null)
				return BindSingleItem(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element, bound to Ev.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				cframe=cframe.addBinding(new Binding(VbSymbols.Ev, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Result is saved in ResultBackup before TryCatch so that closure 6 can put it back;
		/// closure 5 performs the by-reference extraction. Both closures are built over env, so
		/// they read and write the same Result and ResultBackup.
		/// </summary>
		public Flowable StartLoop(Environment env, Globals globals){
			((Sexp)env.defineVariable(VbSymbols.ResultBackup, env.lookupVariable(VbSymbols.Result))).forceAllSolutions();
			return env.lookupVariable(VbSymbols.TryCatch).apply(new StreamClosure(5,env, globals).crossCons(new StreamClosure(6,env, globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Body of id 5: Result becomes RaiseeventExtractByrefArgs(Result, FunType, Args, FALSE).
		/// </summary>
		public Flowable AppendFalse(Environment env, Globals globals){
			return env.setVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.RaiseeventExtractByrefArgs).apply(env.lookupVariable(VbSymbols.Result).crossCons(env.lookupVariable(VbSymbols.FunType).crossCons(env.lookupVariable(VbSymbols.Args).crossCons(Globals.FALSE.crossCons(Compound.nil)))),null,globals));
		}
		/// <summary>
		/// Body of id 6: ignores the bound Exceptionmessage and Stacktrace and resets Result to the
		/// value saved by StartLoop.
		/// </summary>
		public Flowable RestoreResult(Environment env, Globals globals){
			return env.setVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.ResultBackup));
		}
		/// <summary>
		/// Argument binding for id 6: exactly two arguments, bound to Exceptionmessage and
		/// Stacktrace.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals){
			Frame frame=PairFrame.nil;
			if(exp.Length()==2){
				frame=frame.addBinding(new Binding(VbSymbols.Exceptionmessage, exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(VbSymbols.Stacktrace, exp.car));
				exp=exp.cdr;
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of id 4. Each step is forced with forceAllSolutions so that its definition or
		/// assignment is in place before the next line reads it. Args is replaced before
		/// ForceArgTypes reads it, and EventResult is set by ResolveDispatch and then reduced by
		/// DispatchClause before it enters the ColonRaiseEvent form.
		/// </summary>
		public Flowable ProcessSetup(Environment env, Globals globals){
			MUtils.the_sexecuting(VbSymbols.AddRef, env.lookupVariable(VbSymbols.Event)).apply(Compound.nil,null,globals).forceAllSolutions();
			env.setVariable(VbSymbols.Args, env.lookupVariable(VbSymbols.GetModifiedParameters).apply(env.lookupVariable(VbSymbols.Event).crossCons(env.lookupVariable(VbSymbols.Args).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbols.EventResult, ResolveDispatch(env, globals))).forceAllSolutions();
			env.setVariable(VbSymbols.EventResult, DispatchClause(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.ColonRaiseEvent).apply(env.lookupVariable(VbSymbols.EventResult).crossCons(env.lookupVariable(VbSymbols.ColonParam).apply(env.lookupVariable(VbSymbols.ForceArgTypes).apply(env.lookupVariable(VbSymbols.Event).crossCons(env.lookupVariable(VbSymbols.Args).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbols.FunType, env.lookupVariable(VbSymbols.RenameArgsIfNecessary).apply(MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.Event).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			(env.lookupVariable(VbSymbols.RaiseeventHasByrefArgs).apply(env.lookupVariable(VbSymbols.FunType).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE?Globals.TRUE:StartLoop(env, globals)).forceAllSolutions();
			(env.lookupVariable(VbSymbols.GenerateCsharp).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(VbSymbols.Result, env.lookupVariable(VbSymbols.ColonIf).apply(env.lookupVariable(VbSymbols.ColonNotEqual).apply(env.lookupVariable(VbSymbols.EventResult).crossCons(env.lookupVariable(VbSymbols.ColonNothing).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbols.Result).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			return env.lookupVariable(VbSymbols.Result);
		}
		/// <summary>
		/// Tests Epair(EventName, CurrentClassEvents). If its segment contains the event name
		/// itself, the result is ColonId(EventName). If it holds a pair (Epair name n), the result
		/// is ColonId(n). Otherwise the result is ArrowRes(Event). The plain-name pattern is tried
		/// first, so it wins when both could match.
		/// </summary>
		public Flowable ResolveDispatch(Environment env, Globals globals){
			Sexp test253440=env.lookupVariable(VbSymbols.Epair).apply(env.lookupVariable(VbSymbols.EventName).crossCons(env.lookupVariable(VbSymbols.CurrentClassEvents).crossCons(Compound.nil)),null,globals).getHead();
			Flowable res253440=null;Frame frame253440=PairFrame.nil;
			if((res253440=MatchSequenceStart(test253440, frame253440,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res253440.getHead());
				// The adjoined frame rebinds EventName to the value taken from the matched form,
				// and that value is what ColonId receives.
				return env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.EventName).crossCons(Compound.nil),null,globals);
			}
			else if((res253440=MatchPatternList(test253440, frame253440,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res253440.getHead());
				return env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.NewName).crossCons(Compound.nil),null,globals);
			}
			else{
				res253440=PairFrame.nil;
				env=env.adjoin((Frame)res253440.getHead());
				return env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Event).crossCons(Compound.nil),null,globals);
			}
		}
		public Flowable MatchPatternList(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.Epair))!=null)
				return BindPairItems(((Compound)exp).cdr,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchPairSequence, but the segment is handed to MatchSegmentBody, which
		/// looks for (Epair EventName NewName) pairs instead of the bare name.
		/// </summary>
		public Flowable BindPairItems(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(VbSymbols.EventName, exp.car));
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
				return MatchSegmentPattern(exp.car,cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is SegmentAtom)
				return MatchSegmentBody((((SegmentAtom)exp).segmentValue()),cframe,env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Makes a closure with the same id over a different environment; globals is not needed
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new StreamClosure(closureid, env, null);
		}
	}
}
