/*
 * Implements two predicate closures, one for disjunction and one for conjunction; in each, the
 * closureid picks the one rule that apply tries on its argument list. A rule's matcher returns
 * either a Frame of bindings or KStream.theEmptyStream. On a match, the rule body runs in the
 * closure's environment adjoined with the head frame. Multi-frame results are flatmapped through a
 * GenericInternalFunction, and the terminal matcher defers its second alternative through a
 * GenericPromise; both route back through call by label. When nothing matches, the exp argument
 * decides the outcome: an empty stream, exp itself, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Rules by closureid: 3 matches a terminal form and yields TRUE, 2 matches a list form and
	/// recurses on its head, 1 matches any single argument and yields FALSE, and 0 yields TRUE for
	/// an argument of DisjunctionType.
	/// </summary>
	[System.Serializable()]
	public class DisjunctionClosure : ClosureAtom
	{
		/// <summary>
		/// The guard accepts only a list of exactly one element, so (e) proceeds while () and (e f)
		/// give the empty stream; every rule matcher below repeats this check.
		/// </summary>
		public  Flowable MatchTerminalRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return this.MatchTerminalAlternatives(exp.car,frame,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Combines the nullary form (terminal functor with no arguments) with the unary form
		/// (exactly one argument). The unary attempt is wrapped in a promise whose label 1 is
		/// resolved later through call.
		/// </summary>
		public Flowable MatchTerminalAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
			var cframe_ = cframe;
			Flowable fz2;
			fz2 = this.MatchTerminalNullary(exp,cframe,env,globals);
			// cframe_ is the value captured into the promise state, in the order call's label 1
			// unpacks it: expression, frame, environment, globals.
			return fz2.interleave(new GenericPromise(this, 1, new object[]{exp, cframe_, env, globals}));
		}
		
		public Flowable DelayedMatchUnary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return this.MatchTerminalUnary(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when the functor check fails; otherwise its
		/// result is cast to Compound, and its cdr is the argument list.
		/// </summary>
		public Flowable MatchTerminalUnary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TerminalFunctor)) != null) == true))
			{
				return this.MatchSingleArgument(((Compound)exp).cdr,cframe,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument without binding it, so (Terminal x) matches with the
		/// incoming frame unchanged.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTerminalNullary(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TerminalFunctor)) != null) == true))
			{
				return this.MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only an empty argument list matches, so (Terminal) returns the frame as is.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable TerminalRuleBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Example: for args ((List a b c)), the functor check passes, the head is bound to a, and
		/// the segment is bound to (b c).
		/// </summary>
		public Flowable MatchListRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return this.MatchListFunctor(exp.car,frame,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ListFunctor)) != null) == true))
			{
				return this.BindHead(((Compound)exp).cdr,cframe,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty argument list fails, because the list form needs at least a head element.
		/// </summary>
		public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadVariable, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindTailSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The segment spans from the remaining arguments to nil, so it covers the whole tail;
			// for a single-element list it is empty.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable ListRuleBody(Environment env, Globals globals) {
			// Applies the closure bound to DisjunctionPredicate to a list holding only the bound
			// head, passing null as exp; the segment binding is not read here.
			return env.lookupVariable(SymbolCatalog.DisjunctionPredicate).apply(env.lookupVariable(SymbolCatalog.HeadVariable).crossCons(Compound.nil),null,globals);
		}
		
		/// <summary>
		/// Matches any single argument with an empty frame; its body always yields FALSE.
		/// </summary>
		public Flowable MatchAnyRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return frame;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AnyRuleBody(Environment env, Globals globals) {
			return Globals.FALSE;
		}
		
		public Flowable MatchTypeRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
			{
				// The type test runs only after the one-element check, so exp.car is never read
				// from an empty list.
				if (AMHelper.isType(SymbolCatalog.DisjunctionType, exp.car, env, globals) == false)
				{
					return KStream.theEmptyStream;
				}
				
				return frame;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable TypeRuleBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Resumes deferred work by label: 2 runs the terminal body, 1 runs the delayed unary
		/// match, and 0 runs the list body. arg holds the frame stream, and its head is adjoined to
		/// the closure environment.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			
			switch (label)
			{
				case 2:
					
					// InternalFunction.addjoinresult is a shared static slot that is overwritten
					// on every call; it carries the adjoined environment into the body call that
					// follows.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					
					result = TerminalRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
					
					break;
				case 1:
					
					result = DelayedMatchUnary((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					
					break;
				case 0:
					
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					
					result = ListRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
					
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Selects the rule that apply runs; it is set in the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		public DisjunctionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// For closureids 3 and 2, an exp equal to EndMarker asks for a stream: every matched frame
		/// is flatmapped through call. Any other exp evaluates the body once, using only the first
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable tmp = null;
			
			bool b;
			
			switch (this.closureid)
			{
				case 3:
					tmp = this.MatchTerminalRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						b = (exp == SymbolCatalog.EndMarker);
						
						if ((b == false))
						{
							result = this.TerminalRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
						}
						else
						{
							// Label 2 routes each frame to TerminalRuleBody through call.
							result = tmp.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					
					break;
				case 2:
					tmp = this.MatchListRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						b = (exp == SymbolCatalog.EndMarker);
						
						if ((b == false))
						{
							result = this.ListRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					
					break;
				case 1:
					tmp = this.MatchAnyRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						// The any and type rules ignore EndMarker and return the body's value
						// directly.
						result = this.AnyRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
					}
					
					break;
				case 0:
					tmp = this.MatchTypeRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						result = this.TypeRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
					}
					
					break;
			}
			
			// The fallback runs only when the matcher produced the empty stream; a successful
			// match keeps the result set in the switch.
			b = (tmp != KStream.theEmptyStream);
			
			if ((b == false))
			{
				// With EndMarker a failed match yields the empty stream; a symbol exp is returned
				// unchanged, and any other exp raises OutOfTheLanguageException.
				b = (exp != SymbolCatalog.EndMarker);
				
				if ((b == false))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					b = !((exp as SymbolAtom) != null);
					
					if ((b == false))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule selection but binds to the given environment; globals is
			// passed as null, which the constructor does not use.
			return new DisjunctionClosure(this.closureid,env,null);
		}
	}
	
	
	/// <summary>
	/// Rules by closureid: 3 yields TRUE for ConjunctionSecondaryType, 2 recurses on a list head
	/// through ConjunctionPredicate, 1 yields FALSE for any single argument, and 0 yields TRUE for
	/// ConjunctionPrimaryType.
	/// </summary>
	[System.Serializable()]
	public class ConjunctionClosure : ClosureAtom
	{
		public  Flowable MatchSecondaryTypeRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
			{
				if (AMHelper.isType(SymbolCatalog.ConjunctionSecondaryType, exp.car, env, globals) == false)
				{
					return KStream.theEmptyStream;
				}
				
				return frame;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable SecondaryTypeRuleBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		
		public Flowable MatchListRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return this.MatchListFunctor(exp.car,frame,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ListFunctor)) != null) == true))
			{
				return this.BindHead(((Compound)exp).cdr,cframe,env,globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadVariable, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindTailSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		
		public Flowable ListRuleBody(Environment env, Globals globals) {
			// Applies the closure bound to ConjunctionPredicate to a one-element list holding the
			// bound head, with null exp.
			return env.lookupVariable(SymbolCatalog.ConjunctionPredicate).apply(env.lookupVariable(SymbolCatalog.HeadVariable).crossCons(Compound.nil),null,globals);
		}
		
		public Flowable MatchAnyRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if ((((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false))
			{
				return frame;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AnyRuleBody(Environment env, Globals globals) {
			return Globals.FALSE;
		}
		
		public Flowable MatchPrimaryTypeRule(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
			{
				if (AMHelper.isType(SymbolCatalog.ConjunctionPrimaryType, exp.car, env, globals) == false)
				{
					return KStream.theEmptyStream;
				}
				
				return frame;
			}
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable PrimaryTypeRuleBody(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Only label 0 exists here, matching the single flatmap in apply's list rule; any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			
			switch (label)
			{
				case 0:
					
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					
					result = ListRuleBody(InternalFunction.addjoinresult,(Globals)state[0]);
					
					break;
			}
			
			return result;
		}
		
		public int closureid = 0;
		
		public ConjunctionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			Flowable tmp = null;
			
			bool b;
			
			// Only the list rule (2) distinguishes EndMarker; the two type rules and the any rule
			// evaluate their bodies once.
			switch (this.closureid)
			{
				case 3:
					tmp = this.MatchSecondaryTypeRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						result = this.SecondaryTypeRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
					}
					
					break;
				case 2:
					tmp = this.MatchListRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						b = (exp == SymbolCatalog.EndMarker);
						
						if ((b == false))
						{
							result = this.ListRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					
					break;
				case 1:
					tmp = this.MatchAnyRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						result = this.AnyRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
					}
					
					break;
				case 0:
					tmp = this.MatchPrimaryTypeRule(args,this.env,globals);
					
					if ((tmp != KStream.theEmptyStream))
					{
						result = this.PrimaryTypeRuleBody(this.env.adjoin((Frame)tmp.getHead()),globals);
					}
					
					break;
			}
			
			// Same fallback as in the disjunction closure: the empty stream for EndMarker, a
			// symbol exp returned as is, otherwise an exception.
			b = (tmp != KStream.theEmptyStream);
			
			if ((b == false))
			{
				b = (exp != SymbolCatalog.EndMarker);
				
				if ((b == false))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					b = !((exp as SymbolAtom) != null);
					
					if ((b == false))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConjunctionClosure(this.closureid,env,null);
		}
	}
	
	
}
