/*
 * Two rule sets for an s-expression evaluator, each packed into one ClosureAtom subclass whose
 * closureid picks the single rule an instance runs. apply runs that rule's Match method on the
 * argument list. A match yields a frame, either PairFrame.nil or that frame with bindings added,
 * and the rule's Body method then runs in the inherited env adjoined with that frame. A failed
 * match is signalled by returning KStream.theEmptyStream, tested by reference, and the exp
 * argument then decides the outcome: EndMarker gives the empty stream, a symbol is returned as is,
 * and anything else raises OutOfTheLanguageException. All bodies but the transform rule just
 * return Globals.TRUE or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade {
namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
/// <summary>
/// Rules that check one argument against the pair type, plus a frame-call rule that looks inside a
/// frame-functor expression; closureid 3 is the only rule that can resume through call after a
/// flatmap.
/// </summary>
[Serializable]
public class FrameRulesClosure : ClosureAtom
{
/// <summary>
/// Rule for closureid 3: accepts exactly one argument and hands it to MatchFrameExpression with an
/// empty starting frame. For args (e) the test passes; for () or (e f) it returns the empty stream.
/// </summary>
public Flowable MatchFrameCall(Compound exp, Environment env, Globals globals)
{
				Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Exactly-one-element test used by each rule's entry Match method in both classes:
				// the list is not nil and its tail is nil. Both comparisons are by reference
				// against the shared nil singleton.
				if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				return MatchFrameExpression(exp.car, frame, env, globals);        
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
public Flowable MatchFrameExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression returns null when exp fails the frame-functor check; otherwise the
// reassigned exp is treated as a Compound and its tail is matched next.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.frame)) != null)
			{
return this.MatchPairSegment(((Compound)exp).cdr, cframe, env, globals); 
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
/// <summary>
/// Succeeds only when the list is non-empty and its first element has the pair type; the rest of
/// the list after that element is then bound as a segment.
/// </summary>
public Flowable MatchPairSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
			if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.pair, exp.car, env, globals))
				{
				// Drops the pair-typed element, so both arguments to BindImprovedSegment are the
				// remaining elements; for example (p a b) leaves (a b).
				exp = exp.cdr;
				return BindImprovedSegment(exp, exp, cframe, env, globals);
				}
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
public Flowable BindImprovedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame extended = cframe;
// Binds the binding symbol to a SegmentAtom over exp that ends at nil, and returns the frame that
// addBinding yields; apply uses this frame as the match result.
extended = extended.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.binding, (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
	return cframe = extended;
		}
/// <summary>
/// Body of the frame-call rule; it does not read the adjoined environment, so any successful match
/// evaluates to TRUE.
/// </summary>
public Flowable FrameCallBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;  }
/// <summary>
/// Rule for closureid 2: exactly one argument whose value has the pair type. Nothing is bound, so
/// the matched frame is PairFrame.nil.
/// </summary>
public Flowable MatchPairArgument(Compound exp, Environment env, Globals globals)
{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.pair, exp.car, env, globals))
				{
				return frame;
				}
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
public Flowable PairArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;  }
/// <summary>
/// Rule for closureid 1: any single argument matches without a type check, and SingleArgumentBody
/// answers FALSE.
/// </summary>
public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
{
				Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				return frame;        
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
public Flowable SingleArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;  }
/// <summary>
/// Rule for closureid 0: the same test as MatchPairArgument, and its body also returns TRUE.
/// </summary>
public Flowable MatchPairFrameArgument(Compound exp, Environment env, Globals globals)
{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.pair, exp.car, env, globals))
				{
				return frame;
				}
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
public Flowable PairFrameArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;  }
		///<summary>
		///Resumes a delayed call made through a flatmap.
		///</summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Only label 0 is handled, and other labels return null. Label 0 is the continuation
			// that apply registers for closureid 3 when exp is EndMarker.
			switch(label)
			{
				case 0:
					// Each element of the flatmapped stream arrives as arg. Its head is adjoined
					// to the closure env and stored in the shared static
					// InternalFunction.addjoinresult, which is then used to run FrameCallBody with
					// the Globals saved in state[0].
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = FrameCallBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
  ///<summary>Control label variable used for resuming execution after apply</summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored; env goes to the base class and globals is not kept.
		/// </summary>
		public FrameRulesClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		///<summary>
        ///Function call for normal BRS functions.
        ///</summary>
        ///<param name="args">The arguments of the call.</param>
        ///<param name="globals">The globals to use in this execution.</param>
        ///<param name="exp">The expression to execute.</param>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
Flowable result = null;
Flowable temp_result = null;
// closureid selects exactly one rule per call, and a failed rule never falls through to another.
// An id outside 0 to 3 leaves both locals null, so apply returns null without reaching the
// no-match handling.
switch(closureid)
			{
			
			case 3:temp_result = MatchFrameCall(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							// With an ordinary exp the body runs once, on the head of the match
							// result only. With EndMarker the whole match result is flatmapped, so
							// each element passes through call with label 0.
							if(!((object)exp == (object)SymbolCatalog.EndMarker))
							{
								result = FrameCallBody(env.adjoin((Frame)temp_result.getHead()), globals);
							}else
							{
								// The GenericInternalFunction carries this closure, label 0 and
								// globals, so call can rebuild the body environment later.
								result = temp_result.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(/*closure*/this, 0, new object[] { globals }));
								
							}
						}
						 break;
				 case 2:temp_result = MatchPairArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = PairArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
				 case 1:temp_result = MatchSingleArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = SingleArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
				 case 0:temp_result = MatchPairFrameArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = PairFrameArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
}
			
			// No-match handling shared by all rules. For example, closureid 2 given (e f) fails
			// the one-argument test: if exp is EndMarker the result is the empty stream, if exp is
			// a SymbolAtom that symbol is returned, and otherwise OutOfTheLanguageException is
			// thrown with exp.
			if((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if((object)exp == (object)SymbolCatalog.EndMarker) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		 	return result;}
	///<summary>
		///Make a copy of the Closure with a different Environment attached.
		///</summary>
		///<param name="env">The new environment to attach.</param>
		///<returns>A new version of this Clousure with a different environment.</returns>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the same closureid with the new environment. The constructor does not store
			// globals, so passing null here has no effect.
			return new FrameRulesClosure(closureid, env, null);
		}
	}
/// <summary>
/// Rules over one argument: a type check against atom, two catch-all FALSE rules, and a transform
/// rule that binds the argument to x.
/// </summary>
[Serializable]
public class AtomRulesClosure : ClosureAtom
{
public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
{
				Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				return frame;        
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
public Flowable SingleArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;  }
/// <summary>
/// closureid 2: one argument of atom type gives TRUE through AtomArgumentBody, with no bindings.
/// </summary>
public Flowable MatchAtomArgument(Compound exp, Environment env, Globals globals)
{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.atom, exp.car, env, globals))
				{
				return frame;
				}
			}
        	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
public Flowable AtomArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;  }
/// <summary>
/// closureid 1 behaves like closureid 3 here: any single argument matches and the body gives FALSE.
/// </summary>
public Flowable MatchOtherArgument(Compound exp, Environment env, Globals globals)
{
				Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				return frame;        
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
public Flowable OtherArgumentBody(Environment env, Globals globals)
{
	return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;  }
/// <summary>
/// closureid 0: one argument, which is bound to the symbol x in a frame built from PairFrame.nil;
/// for args (a) the frame binds x to a.
/// </summary>
public Flowable MatchTransformArgument(Compound exp, Environment env, Globals globals)
{
				Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.x, (Flowable)exp.car));return frame;        
				}
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
public Flowable TransformArgumentBody(Environment env, Globals globals)
{
// Works in two steps. First, the value of choiceValue is wrapped by MUtils.the_sexecuting with the
// choice symbol and applied to the one-element list (x). Then that result, also wrapped as a
// one-element list, is passed to the value of transformiseg. crossCons with Compound.nil builds
// each one-element list, and both applies get a null exp.
return env.lookupVariable(SymbolCatalog.transformiseg).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.choice, env.lookupVariable(SymbolCatalog.choiceValue)).apply(env.lookupVariable(SymbolCatalog.x).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); 		
      }
  ///<summary>Control label variable used for resuming execution after apply</summary>
		public int closureid = 0;
		public AtomRulesClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		///<summary>
        ///Function call for normal BRS functions.
        ///</summary>
        ///<param name="args">The arguments of the call.</param>
        ///<param name="globals">The globals to use in this execution.</param>
        ///<param name="exp">The expression to execute.</param>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
Flowable result = null;
Flowable temp_result = null;
// Same dispatch and no-match rules as FrameRulesClosure.apply, but no rule here flatmaps, so
// EndMarker matters only when the match fails.
switch(closureid)
			{
			
			case 3:temp_result = MatchSingleArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = SingleArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
				 case 2:temp_result = MatchAtomArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = AtomArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
				 case 1:temp_result = MatchOtherArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = OtherArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
				 case 0:temp_result = MatchTransformArgument(args, env, globals);
						if(!((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = TransformArgumentBody(env.adjoin((Frame)temp_result.getHead()), globals);
						}
						 break;
}
			
			if((object)temp_result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if((object)exp == (object)SymbolCatalog.EndMarker) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		 	return result;}
	///<summary>
		///Make a copy of the Closure with a different Environment attached.
		///</summary>
		///<param name="env">The new environment to attach.</param>
		///<returns>A new version of this Clousure with a different environment.</returns>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the same closureid with the new environment; as in FrameRulesClosure, the null
			// globals is not stored.
			return new AtomRulesClosure(closureid, env, null);
		}
	}
}}
