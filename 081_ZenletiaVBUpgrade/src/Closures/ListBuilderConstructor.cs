/*
 * Defines pattern-matching type constructors and the closures they install for statements keyed by
 * the VbSeek, VbPut and VbGetByte functors, plus a closure that applies VbGetArrow. Each
 * constructor's match splits a statement's operand list into a frame. The seek form takes exactly
 * a handle and a position. The put and get-byte forms take a handle, a middle segment bound to
 * RecNumber, and a last element bound to OutputBuffer or Buffer. On first initialization, execbody
 * installs two closures per type: id 0 returns a fixed statement body, and id 1 looks up the bound
 * variables and applies an arrow function to them. Returning KStream.theEmptyStream instead of a
 * frame signals no match.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures
{
	/// <summary>
	/// Closure for the seek statement; closureid picks its behaviour, 1 to evaluate and 0 to return
	/// the body.
	/// </summary>
	[Serializable]
	public class PairBuilderClosure: ClosureAtom {
		/// <summary>
		/// Reads the Handle and Position bound by PairBuilderConstructor.match, builds the list
		/// (Handle Position) with crossCons, and applies the function bound to VbSeekArrow to it
		/// with a null expression.
		/// </summary>
		public Flowable EvaluatePairBuilder(Environment env,Globals globals) {  return (env.lookupVariable(VbSymbolRegistry.VbSeekArrow).apply((env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.Position).crossCons((Flowable)Compound.nil))),null,globals)) ; 
}
		public Flowable GetPairBody(Environment env,Globals globals) {  return BasicKeywords.SeekStatementBody; }
		/// <summary>
		/// 0 selects GetPairBody and 1 selects EvaluatePairBuilder; the constructor sets it and
		/// getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		public PairBuilderClosure(int cid, Environment env,Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null;
			Flowable arg = null;
			// With no arguments, both ids run in the captured environment adjoined with the head
			// of PairFrame.nil, because neither takes parameters. An id other than 0 or 1 leaves
			// arg null, skips the probe and returns null.
			switch (closureid) {
				case 1 :
					if((args == Compound.nil)) {
						return EvaluatePairBuilder(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
				case 0 :
					if((args == Compound.nil)) {
						return GetPairBody(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
			}
			// A non-empty argument list is answered by probing: CallXOperator yields the empty
			// stream, another symbol is echoed back, and anything else is outside the language.
			if((arg == KStream.theEmptyStream)) {
				if((exp == VbSymbolRegistry.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom)) {
					return exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			// This is null for ids outside the switch and the empty stream after a CallXOperator
			// probe.
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			// Keeps the id and rebinds it to a new environment; passing null globals loses
			// nothing, because the constructor never stores them.
			return new PairBuilderClosure(closureid, env, null);
		}
	}
	[Serializable]
	public class PairBuilderConstructor: TypeConstructor {
		/// <summary>
		/// The new constructor registers itself under RescueVbStatement in env, and the result of
		/// binding it to functor is returned.
		/// </summary>
		public  static Flowable DefinePairConstructor(SymbolAtom functor,Environment env,Globals globals) {  return (env.defineVariable(functor,new PairBuilderConstructor(env,globals))) ; 
}
		public override void execbody(Environment env,Globals globals) {
			// The guard stops both methods from being defined again in an environment that is
			// already initialized; LPrint gets the body closure and ResTo the evaluating one.
			if(!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint,new PairBuilderClosure(0, env,globals));
				env.defineMethod(VbSymbolRegistry.ResTo,new PairBuilderClosure(1, env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			// A seek statement must have exactly two operands. For example, (h p) binds Handle=h
			// and Position=p, while (h) or (h p q) returns the empty stream, meaning no match.
			if(((int)exp.Length() == (int)2)) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle,(Flowable)(Sexp)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Position,(Flowable)(Sexp)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public PairBuilderConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbSeek) {
			env = e;
			globals = g;
			// Sets this instance's type to RescueVbStatement and binds the instance under that
			// same symbol in e.
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
		}
	}
	[Serializable]
	public class SegmentCollectClosure: ClosureAtom {
		/// <summary>
		/// Puts Handle, crossCons-ed, in front of the RecNumber segment crossAppend-ed to a
		/// one-element list holding Buffer, then applies VbGetArrow to the result.
		/// </summary>
		public Flowable EvaluateCollect(Environment env,Globals globals) {  return (env.lookupVariable(VbSymbolRegistry.VbGetArrow).apply((env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.RecNumber).crossAppend(env.lookupVariable(VbSymbolRegistry.Buffer).crossCons((Flowable)Compound.nil)))),null,globals)) ; 
}
		public Flowable GetCollectBody(Environment env,Globals globals) {  return BasicKeywords.GetStatementBody; }
		/// <summary>
		/// 0 selects GetCollectBody and 1 selects EvaluateCollect, the same as in
		/// PairBuilderClosure.
		/// </summary>
		public int closureid = 0;
		public SegmentCollectClosure(int cid, Environment env,Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null;
			Flowable arg = null;
			switch (closureid) {
				case 1 :
					if((args == Compound.nil)) {
						return EvaluateCollect(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
				case 0 :
					if((args == Compound.nil)) {
						return GetCollectBody(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
			}
			// Non-empty argument lists are probed on exp the same way as in PairBuilderClosure.
			if((arg == KStream.theEmptyStream)) {
				if((exp == VbSymbolRegistry.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom)) {
					return exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			return new SegmentCollectClosure(closureid, env, null);
		}
	}
	[Serializable]
	public class ListBuilderClosure3: ClosureAtom {
		/// <summary>
		/// Builds the put operands from the frame made by ListBuilderConstructor.match (Handle,
		/// then the RecNumber segment, then OutputBuffer) and applies VbPutArrow to them.
		/// </summary>
		public Flowable EvaluateListBuilder(Environment env,Globals globals) {  return (env.lookupVariable(VbSymbolRegistry.VbPutArrow).apply((env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.RecNumber).crossAppend(env.lookupVariable(VbSymbolRegistry.OutputBuffer).crossCons((Flowable)Compound.nil)))),null,globals)) ; 
}
		public Flowable GetClosureBody(Environment env,Globals globals) {  return BasicKeywords.PutStatementBody; }
		public int closureid = 0;
		public ListBuilderClosure3(int cid, Environment env,Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null;
			Flowable arg = null;
			switch (closureid) {
				case 1 :
					// Id 1 evaluates and id 0 returns PutStatementBody; both need an empty
					// argument list.
					if((args == Compound.nil)) {
						return EvaluateListBuilder(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
				case 0 :
					if((args == Compound.nil)) {
						return GetClosureBody(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
			}
			if((arg == KStream.theEmptyStream)) {
				if((exp == VbSymbolRegistry.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom)) {
					return exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			return new ListBuilderClosure3(closureid, env, null);
		}
	}
	[Serializable]
	public class ListBuilderConstructor: TypeConstructor {
		public  static Flowable DefineInEnvironment(SymbolAtom functor,Environment env,Globals globals) {  return (env.defineVariable(functor,new ListBuilderConstructor(env,globals))) ; 
}
		public override void execbody(Environment env,Globals globals) {
			if(!env.IsInitialized()) {
				// Installs the put closures once per environment, with LPrint returning the body
				// and ResTo evaluating.
				env.defineMethod(VbSymbolRegistry.LPrint,new ListBuilderClosure3(0, env,globals));
				env.defineMethod(VbSymbolRegistry.ResTo,new ListBuilderClosure3(1, env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			// An empty statement has no handle and cannot match; otherwise the first operand
			// becomes Handle and the rest goes to segment matching.
			if((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle,(Flowable)(Sexp)exp.car));
				exp = (Compound)exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each possible split of the operands after the handle and takes the first one that
		/// succeeds. For (h a b c), exp starts at (a b c) with an empty segment. It then moves to
		/// (b c) with segment (a) and to (c) with segment (a b), where the last element c binds
		/// OutputBuffer. (h) matches nothing, because MatchFinalElement rejects an empty list.
		/// </summary>
		public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame oframe = cframe;
			Flowable lFlowable = null;
			// The segment atom is bound into cframe before the loop and then stretched in place
			// with setEnd, so the frame that is returned sees the segment's final end.
			SegmentAtom segAt2 = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(VbSymbolRegistry.RecNumber,(Flowable)segAt2));
			while(((Compound)exp != Compound.nil)) {
				if(((lFlowable = MatchFinalElement(exp,cframe,env,globals)) != KStream.theEmptyStream)) {
				Flowable firstMatch = lFlowable;
					// Returns the first match interleaved with a deferred continuation. That
					// continuation holds the frame from before RecNumber was bound (oframe), so a
					// resumed search starts clean.
					return firstMatch.interleave(new GenericPromise((DelayedCallInterface)(Sexp)this,(int)0,new object[] {exp,iseg,oframe,env,globals}));
				}
				// Advancing exp moves one element from the unmatched tail into the segment.
				exp = (Compound)((Sexp)((Compound)exp).cdr);
				segAt2.setEnd((Compound)exp);
			}
			return MatchFinalElement(exp,cframe,env,globals);
		}
		public Flowable MatchFinalElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Only a single remaining element can be the last operand, so both an empty list and a
			// list longer than one give no match.
			if((((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.OutputBuffer,(Flowable)(Sexp)exp.car));
				return cframe;
			}
		}
		/// <summary>
		/// Resumes a deferred segment search. The state array is laid out as [exp, iseg, oframe,
		/// env, globals], and the search restarts at exp.cdr, one past the point that matched
		/// before. Any other label returns null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0 :
					// After a match at the last element, exp.cdr is nil, so the resumed
					// MatchSegment skips its loop and returns the empty stream.
					return MatchSegment(((Compound)state[(int)0]).cdr,(Compound)state[(int)1],(Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
			}
			return result;
		}
		/// <summary>
		/// Its functor is VbPut; like the seek constructor, it registers itself under
		/// RescueVbStatement in e.
		/// </summary>
		public ListBuilderConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbPut) {
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
		}
	}
	[Serializable]
	public class SegmentAppendConstructor: TypeConstructor {
		/// <summary>
		/// Same pattern as DefineInEnvironment, but for the get-byte constructor.
		/// </summary>
		public  static Flowable DefineSegmentAppendConstructor(SymbolAtom functor,Environment env,Globals globals) {  return (env.defineVariable(functor,new SegmentAppendConstructor(env,globals))) ; 
}
		public override void execbody(Environment env,Globals globals) {
			if(!env.IsInitialized()) {
				env.defineMethod(VbSymbolRegistry.LPrint,new SegmentAppendClosure(0, env,globals));
				env.defineMethod(VbSymbolRegistry.ResTo,new SegmentAppendClosure(1, env,globals));
			}
		}
		public override Flowable match(Compound exp,Environment env,Globals globals) {
			Frame cframe = PairFrame.nil;
			if((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Handle,(Flowable)(Sexp)exp.car));
				exp = (Compound)exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// Handle splitting works as in ListBuilderConstructor.match.
			return MatchAppendSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// This is the same split search as MatchSegment, except the last operand is bound to
		/// Buffer instead of OutputBuffer.
		/// </summary>
		public Flowable MatchAppendSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame oframe = cframe;
			Flowable lFlowable = null;
			SegmentAtom segAt2 = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(VbSymbolRegistry.RecNumber,(Flowable)segAt2));
			while(((Compound)exp != Compound.nil)) {
				if(((lFlowable = MatchLastElement(exp,cframe,env,globals)) != KStream.theEmptyStream)) {
				Flowable firstMatch = lFlowable;
					// The deferred continuation comes back through call with label 0, using the
					// same five-slot state layout.
					return firstMatch.interleave(new GenericPromise((DelayedCallInterface)(Sexp)this,(int)0,new object[] {exp,iseg,oframe,env,globals}));
				}
				exp = (Compound)((Sexp)((Compound)exp).cdr);
				segAt2.setEnd((Compound)exp);
			}
			return MatchLastElement(exp,cframe,env,globals);
		}
		public Flowable MatchLastElement(Compound exp,Frame cframe,Environment env,Globals globals) {
			if((((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
				return KStream.theEmptyStream;
			}
			else {
				cframe = cframe.addBinding(new Binding(VbSymbolRegistry.Buffer,(Flowable)(Sexp)exp.car));
				return cframe;
			}
		}
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 0 :
					// Resumes one element past the previous match, with the frame from before
					// RecNumber was bound.
					return MatchAppendSegment(((Compound)state[(int)0]).cdr,(Compound)state[(int)1],(Frame)state[(int)2],(Environment)state[(int)3],(Globals)state[(int)4]);
			}
			return result;
		}
		/// <summary>
		/// VbGetByte is the functor; the type is again RescueVbStatement.
		/// </summary>
		public SegmentAppendConstructor(Environment e, Globals g) : base(VbSymbolRegistry.VbGetByte) {
			env = e;
			globals = g;
			type = VbSymbolRegistry.RescueVbStatement;
			e.defineVariable(VbSymbolRegistry.RescueVbStatement,this);
		}
	}
	[Serializable]
	public class SegmentAppendClosure: ClosureAtom {
		/// <summary>
		/// Applies VbGetByteArrow to Handle, followed by the RecNumber segment and Buffer, all
		/// taken from the frame built by SegmentAppendConstructor.match.
		/// </summary>
		public Flowable EvaluateAppendBuilder(Environment env,Globals globals) {  return (env.lookupVariable(VbSymbolRegistry.VbGetByteArrow).apply((env.lookupVariable(VbSymbolRegistry.Handle).crossCons(env.lookupVariable(VbSymbolRegistry.RecNumber).crossAppend(env.lookupVariable(VbSymbolRegistry.Buffer).crossCons((Flowable)Compound.nil)))),null,globals)) ; 
}
		/// <summary>
		/// Id 0 returns GetStatementBody here, the same body SegmentCollectClosure returns.
		/// </summary>
		public Flowable GetAppendBody(Environment env,Globals globals) {  return BasicKeywords.GetStatementBody; }
		public int closureid = 0;
		public SegmentAppendClosure(int cid, Environment env,Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable result = null;
			Flowable arg = null;
			switch (closureid) {
				case 1 :
					if((args == Compound.nil)) {
						return EvaluateAppendBuilder(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
				case 0 :
					if((args == Compound.nil)) {
						return GetAppendBody(env.adjoin(((Frame)((PairFrame)PairFrame.nil).getHead())),globals);
					}
					else {
						arg = KStream.theEmptyStream;
					}
				break;
			}
			// Probes on exp the same way as the other closures in this file.
			if((arg == KStream.theEmptyStream)) {
				if((exp == VbSymbolRegistry.CallXOperator)) {
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom)) {
					return exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			// Copies keep their id, and globals are passed as null because the constructor does
			// not keep them.
			return new SegmentAppendClosure(closureid, env, null);
		}
	}
}
