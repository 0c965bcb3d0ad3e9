/*
 * Pattern-matching helpers for a closure run by the Kablok runtime. Small matcher methods test an
 * S-expression's functor and operand count and, on success, return a Frame of new variable
 * bindings. On failure they return KStream.theEmptyStream, which callers compare by reference.
 * EvaluateBranches and EvaluateSequence read the value bound to z1228431, try their matchers in a
 * fixed order, adjoin the first match's frame to the environment, and build a result by applying
 * functions looked up in that environment. Argument lists are built with crossCons or crossAppend
 * ending in Compound.nil, and every apply call passes null as its second argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

#pragma warning disable 0219 //Unused variables
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	public  partial class SolveClosure : ClosureAtom
	{
		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each call starts from the empty PairFrame, so the returned frame holds only the
			// single binding made below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame543 = PairFrame.nil;
			// True only when exp has exactly one element, meaning it is non-nil with a nil tail.
			// For (x) the frame binds z1228431 to x; for () or (x y) the empty stream is returned.
			if((exp==Compound.nil || exp.cdr!=Compound.nil) == false)
			{
				frame543 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame543.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,exp.car));
				return frame543;
			}
			return KStream.theEmptyStream;
		}//END BODY OF BindOperand

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Pure delegation, so callers of EvaluateHead get exactly what EvaluateBranches
			// returns.
			return this.EvaluateBranches(env,globals);
		}//END BODY of EvaluateHead

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranches( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The pattern input is the head of the value bound to z1228431, the symbol that
			// BindOperand and BindHeadOperand bind.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable capturedStreamVariable = null;
			// Each matcher starts from the empty frame, so a successful match yields a frame
			// holding only that pattern's bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame845 = PairFrame.nil;
			// First pattern is a z1228417 form with exactly two operands. The assignment inside
			// the test keeps the match result for use in the branch body.
			if(!object.ReferenceEquals(capturedStreamVariable = CheckPairFunctor(head,frame845,env,globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Adjoining the match frame makes z1228365 and m228414 visible to the lookups
				// below; without it those lookups would not see the pattern's bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) capturedStreamVariable.getHead());
				// Applies m229402 to the one-element list (value of z1228365); the second operand
				// bound by the match, m228414, is not used in this branch.
				return env.lookupVariable(SymbolRegistry.m229402).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			// Second pattern is an m228438 form whose first operand is a two-operand z1228417
			// form; the remaining operands go to a delayed continuation set up in FlatMapOperands.
			if(!object.ReferenceEquals(capturedStreamVariable = MatchOperator(head,frame845,env,globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) capturedStreamVariable.getHead());
				// z1228739 is applied to a three-element list: HandleMemberName; m228438 applied
				// to (z1228417 applied to (z1228365 m228414), z1228567); and a new SolveClosure
				// built with 4 and the adjoined environment. The inner z1228417 pair is rebuilt
				// from its matched parts before m228438 is applied. z1228567 is read here, and
				// AddSecondBinding is the shown method that binds it.
				return env.lookupVariable(SymbolRegistry.z1228739).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.HandleMemberName)).crossCons(env.lookupVariable(SymbolRegistry.m228438).apply(env.lookupVariable(SymbolRegistry.z1228417).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(new SolveClosure(4,env,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			}
			else
			{
				capturedStreamVariable = PairFrame.nil;
				// No pattern matched, so Compound.nil is returned rather than
				// KStream.theEmptyStream.
				return Compound.nil;
			} // IfStatement
		}//END BODY of EvaluateBranches

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombination( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// handleList is the one-element list (HandleMemberName), cached in the static
			// VbPropertyNames.ReservedCompound32 so that later calls reuse the same list.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound handleList = VbPropertyNames.ReservedCompound32;
			// The first call finds the cache null and fills it; later calls skip this block.
			if(handleList == null)
			{
				handleList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.HandleMemberName), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbPropertyNames.ReservedCompound32 = handleList;
			}
			// Reading from the innermost call outward: z1228401 is applied to (z1228365) and to
			// (z1228567), and m228402 is applied to the cached handle list. m228400 then combines
			// the first z1228401 result with the m228402 result. Finally z1228439 receives
			// (m228400 result, z1228401 result for z1228567). Both z1228365 and z1228567 are read
			// from env, so env must already bind both.
			return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(handleList,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}//END BODY of BuildCombination

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperator( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp's functor is not m228438; otherwise
			// its result is used as a Compound, and the operands after the functor are passed on.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m228438))!=null) // IfStatement
			{
				return FlatMapOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			// The empty stream tells EvaluateBranches, through its reference comparison, that this
			// pattern failed.
			return KStream.theEmptyStream;
		}//END BODY of MatchOperator

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An m228438 form with no operands cannot match.
			if(!(exp==Compound.nil))
			{
				// The first operand must be a two-operand z1228417 form, so operatorStream holds a
				// frame binding z1228365 and m228414, or else the empty stream.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable operatorStream = CheckPairOperator(exp.car,cframe,env,globals);
				// This requires SolveClosure to implement DelayedCallInterface; otherwise the cast
				// throws InvalidCastException.
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface delayedSelf = (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this; //Smart cast
				// Packs call index 12 together with the remaining operands exp.cdr, env and
				// globals, so the continuation works on the operands after the first one.
				Zenletia.Kablok.Runtime.utils.GenericInternalFunction GenericInternalFunctionforMethodInvocation12 = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayedSelf,12,exp.cdr,env,globals);
				// flatmap chains the continuation onto the first operand's match result, so the
				// outcome depends on both the first operand and the remaining operands.
				return operatorStream.flatmap(GenericInternalFunctionforMethodInvocation12);
			}
			return KStream.theEmptyStream;
		}//END BODY of FlatMapOperands

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondBinding( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly one remaining element. For example, (y) binds z1228567 to y, while
			// () or (y z) gives the empty stream.
			if((exp==Compound.nil || exp.cdr!=Compound.nil) == false)
			{
				// This builds on the incoming cframe rather than a fresh PairFrame.nil, so earlier
				// bindings passed in through cframe stay in the returned frame.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}//END BODY of AddSecondBinding

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairOperator( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor test as CheckPairFunctor (z1228417), but here it is applied to an
			// operand inside an m228438 form rather than to the head itself.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1228417))!=null) // IfStatement
			{
				return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}//END BODY of CheckPairOperator

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required. For (a b), z1228365 binds a and m228414 binds b;
			// (a) or (a b c) returns the empty stream.
			if(exp.Length()==2) // IfStatement
			{
				// Bindings are added one after another onto cframe, so the returned frame also
				// carries whatever cframe held on entry.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,exp.car));
				exp = exp.cdr;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}//END BODY of BindPairOperands

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairFunctor( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Tests the head itself for functor z1228417; this is the first pattern tried by
			// EvaluateBranches.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1228417))!=null) // IfStatement
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}//END BODY of CheckPairFunctor

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same two-operand rule and bindings as BindPairOperands: (a b) gives z1228365 = a and
			// m228414 = b.
			if(exp.Length()==2) // IfStatement
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365,exp.car));
				exp = exp.cdr;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}//END BODY of BindPairArguments

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A fresh empty frame, so the result holds only the z1228431 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame685 = PairFrame.nil;
			// Matches exactly one element, as BindOperand does: (x) binds z1228431 to x, and
			// anything else gives the empty stream.
			if((exp==Compound.nil || exp.cdr!=Compound.nil) == false)
			{
				frame685 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame685.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431,exp.car));
				return frame685;
			}
			return KStream.theEmptyStream;
		}//END BODY of BindHeadOperand

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardEvaluation( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Pure delegation to EvaluateSequence.
			return this.EvaluateSequence(env,globals);
		}//END BODY of ForwardEvaluation

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same input as EvaluateBranches: the head of the value bound to z1228431.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable capturedStream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = PairFrame.nil;
			// Patterns are tried in order and the first non-empty result wins. TryDisjunction
			// therefore takes precedence over z1229373, which in turn takes precedence over the
			// BindExpression fallback.
			if(!object.ReferenceEquals(capturedStream = TryDisjunction(head,emptyFrame,env,globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The head of the match result is adjoined as a frame so that Execute2 sees the
				// pattern's bindings through env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) capturedStream.getHead());
				return Execute2(env,globals);
			}
			if(!object.ReferenceEquals(capturedStream = z1229373(head,emptyFrame,env,globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Same step as the branch above, but its bindings go to Execute instead.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) capturedStream.getHead());
				return Execute(env,globals);
			}
			// BindExpression binds z1229385 to the whole head without testing it, so this branch
			// acts as the fallback when the first two patterns fail.
			if(!object.ReferenceEquals(capturedStream = BindExpression(head,PairFrame.nil,env,globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) capturedStream.getHead());
				// A new closure, built with 2 and the adjoined environment, is applied to the
				// one-element list (value of z1229385), which is the unmatched head itself.
				SolveClosure self = new SolveClosure(2,env,globals); // Closure
				return self.apply(env.lookupVariable(SymbolRegistry.z1229385).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else
			{
				capturedStream = PairFrame.nil;
				// Reached only when all three results are reference-equal to the empty stream; in
				// that case Compound.nil is returned.
				return Compound.nil;
			} // IfStatement
		}//END BODY of EvaluateSequence

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Fresh frame with the same one-element check as BindOperand, but the binding goes to
			// z1229389: (t) binds z1229389 to t.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame543 = PairFrame.nil;
			if((exp==Compound.nil || exp.cdr!=Compound.nil) == false)
			{
				frame543 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame543.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229389,exp.car));
				return frame543;
			}
			return KStream.theEmptyStream;
		}//END BODY of BindTailOperand

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendOperands( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A curried call: z1228481 is applied to LineMemberName appended onto Compound.nil,
			// and the result of that call is applied to (value of z1229389). This reads z1229389,
			// the symbol that BindTailOperand binds, so env must hold that binding.
			return env.lookupVariable(SymbolRegistry.z1228481).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.LineMemberName)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(env.lookupVariable(SymbolRegistry.z1229389).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}//END BODY of AppendOperands

		/// type: Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		/// type: Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Frame
		/// type: Zenletia.Kablok.Runtime.evaluator.environments.Environment
		/// type: Zenletia.Kablok.Runtime.evaluator.Globals
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Always binds, with no shape check: the whole expression goes to z1229385 on top of
			// whatever cframe already holds.
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229385,expr));
			return cframe;
		}//END BODY of BindExpression
	}
}
