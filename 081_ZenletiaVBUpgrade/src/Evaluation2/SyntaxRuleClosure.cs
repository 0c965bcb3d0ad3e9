/*
 * Implements rule closures that answer TRUE, FALSE or an empty stream by binding or
 * pattern-matching their call arguments, with closureid choosing which of four rule bodies apply
 * runs. Matching is built on lazy Flowable streams: an empty stream means failure, flatmap chains
 * the next step over each frame, and interleave with a GenericPromise leaves further alternatives
 * to be produced on demand. Deferred steps return through call, whose integer label picks the
 * continuation and whose state array carries that step's arguments. The nested PatternMatcher
 * matches the argument pattern handed to MatchSchArgs in the same style.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Evaluation2
{
    [Serializable]
	public class SyntaxRuleClosure:ClosureAtom
	{
		#region Serialization methods of closure itself

		/// <summary>
		/// Selects the rule body in apply: 0 checks an expansion, 2 matches a pattern, and 1 and 3
		/// check only arity and give FALSE; any other value runs no case, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null.
		/// </summary>
		public SyntaxRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// exp acts as a mode flag: when it is CallXOperator, case 2 yields one TRUE per match, and
		/// a failed bind returns exp itself instead of the empty stream.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals) 
		{
			
			
			Flowable result = null, arguments = null;
			switch(closureid) 
			{
				case 3:
					arguments = BindSingleArgument(args, env, globals);
					if(arguments != KStream.theEmptyStream) 
					{
						// Only the head frame of the bind result is used; the body runs in env
						// extended by that frame.
						result = ReturnFalseResult(env.adjoin((Frame)(arguments.getHead())), globals);
					}
					break;
				case 2:
					arguments = MatchTwoArguments(args, env, globals);
					if(arguments != KStream.theEmptyStream) 
					{
						if(exp != SymbolCatalog.CallXOperator) 
						{
							result = ReturnTrueResult(env.adjoin((Frame)(arguments.getHead())), globals);
						}
						else 
						{
						    // Maps every matching frame to TRUE through call label 4, so each
						    // match yields its own result instead of only the first.
						    result = arguments.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				case 1:
					arguments = BindTwoArguments(args, env, globals);
					if(arguments != KStream.theEmptyStream) 
					{
						result = ReturnFalseBranch(env.adjoin((Frame)(arguments.getHead())), globals);
					}
					break;
				case 0:
					arguments = BindThreeArguments(args, env, globals);
					if(arguments != KStream.theEmptyStream) 
					{
						result = EvaluateSequenceCheck(env.adjoin((Frame)(arguments.getHead())), globals);
					}
					break;
				default: break;
			}
			// A failed bind in any case lands here: an arity or pattern mismatch becomes the empty
			// stream, or under CallXOperator the operator itself if it is a SymbolAtom.
			if(arguments == KStream.theEmptyStream) 
			{
				if(exp != SymbolCatalog.CallXOperator) 
				{
					result = KStream.theEmptyStream; 
				}
				else 
				{
					if(exp is SymbolAtom) 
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
		
		/// <summary>
		/// Rebinds the same rule body, kept by closureid, to another environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) 
		{
			return new SyntaxRuleClosure(closureid, env, null);
		}
		#endregion

		/// <summary>
		/// Needs exactly two argument elements and binds nothing, so the nil frame is returned as a
		/// one-frame success; any other length fails.
		/// </summary>
		public Flowable  BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			if(exp.Length() == 2)
			{
				result = frame;
			}
			return result;
		}
		public Flowable  ReturnFalseResult(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Binds IdName to the first argument, then needs exactly one more argument and matches it
		/// against the PatternMatcher rules; zero, one or three arguments give the empty stream.
		/// </summary>
		public Flowable  MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
				exp = exp.cdr;
				// True only when exactly one element remains after the first.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					result = new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, frame, env, globals);
					// Each candidate frame from MatchSchArgs is passed on through
					// SchMatcherInternalFunction under the Sch symbol with the same matcher list.
					result = result.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, env));
				}
			}
			return result;
		}
		public Flowable  ReturnTrueResult(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Needs exactly two arguments, binding IdName then Sth.
		/// </summary>
		public Flowable  BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Sth, (Flowable)exp.car));
				result = frame;
			}
			return result;
		}
		public Flowable  ReturnFalseBranch(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Needs exactly three arguments, bound in order; for (a b c) this gives Name=a, Module=b,
		/// Hash=c.
		/// </summary>
		public Flowable  BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			if(exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Hash, (Flowable)exp.car));
				result = frame;
			}
			return result;
		}
		public Flowable  EvaluateSequenceCheck(Environment env, Globals globals)
		{
			return EvaluateExpansionCheck(env, globals);
		}
		/// <summary>
		/// Applies the environment's Gethash function to the list (Name Hash), then the Epair
		/// function to (Module hashed), and takes the head as the expansion to check. Only
		/// non-emptiness of MatchExpansion is tested, so the first frame decides TRUE and later
		/// alternatives are never forced.
		/// </summary>
		public Flowable  EvaluateExpansionCheck(Environment env, Globals globals)
		{
			// crossCons onto nil builds the argument list; Name n and Hash h give (n h).
			Flowable hashed = env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Hash).crossCons((Flowable)Compound.nil)), null, globals);
			Sexp expansion = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(hashed.crossCons((Flowable)Compound.nil)), null, globals).getHead();
			Flowable result = Globals.FALSE;
			if(MatchExpansion(expansion, PairFrame.nil, env, globals) != KStream.theEmptyStream)
			{
				result = Globals.TRUE;
			}
			return result;
		}
		public Flowable  MatchExpansion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			
			// Succeeds only for an Epair form; its cdr is the argument list matched next, starting
			// from an empty frame.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair)) != null) 
			{
				result = MatchExpansionRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return result;
		}
		/// <summary>
		/// Expects exactly two arguments: the first is bound as Module and the second must be a
		/// segment holding the list to search.
		/// </summary>
		public Flowable  MatchExpansionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp.car));
				exp = exp.cdr;
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					result = MatchSegmentArgument(exp.car, cframe, env, globals);
				}
			}
			return result;
		}
		public Flowable  MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp is SegmentAtom)
			{
				result = MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return result;
		}
		public Flowable  MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the list for the first element MatchSegmentTail accepts. S0 is bound to a
		/// SegmentAtom from iseg up to the current position; since setEnd advances that same bound
		/// object, the binding grows with each skipped element. For (x (Epair m a) y) with Module
		/// m, x is skipped, S0 covers (x), and the pair binds Type1=a.
		/// </summary>
		public Flowable  MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lframe = cframe;
			Flowable state;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, (Flowable)segment));
			while(exp != Compound.nil)
			{
				if((state = MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Later positions stay reachable through call label 3, which restarts the loop
					// one element further on with lframe, the frame before S0 was added.
					return state.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, lframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, where MatchSegmentTail fails, so an exhausted list yields the empty
			// stream.
			return MatchSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as the first pair, then for each frame searches the remaining
		/// elements through call label 2.
		/// </summary>
		public Flowable  MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				result = MatchLiteralHead(exp.car, cframe, env, globals);
				result = result.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			return result;
		}
		public Flowable  MatchRepeatedArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRepeatedLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same search as MatchSegmentLoop over the elements after the first pair, binding the
		/// skipped stretch as S1 and resuming through call label 1; it needs a second pair for the
		/// same Module.
		/// </summary>
		public Flowable  MatchRepeatedLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lframe = cframe;
			Flowable state;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable)segment));
			while(exp != Compound.nil)
			{
				if((state = MatchRepeatedTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return state.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, lframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchRepeatedTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// After a second pair matches, call label 0 binds everything after it.
		/// </summary>
		public Flowable  MatchRepeatedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				result = MatchRepeatedHead(exp.car, cframe, env, globals);
				result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			return result;
		}
		public Flowable  BindSegmentArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable  BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 runs from exp to the end of the list, so this last step cannot fail.
			return cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable  MatchRepeatedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair)) != null) 
			{
				result = MatchPairedLiteral(((Compound)exp).cdr, cframe, env, globals);
			}
			return result;
		}
		/// <summary>
		/// Accepts a two-argument pair whose first argument equals the Module bound earlier and
		/// binds its second as Type2; a pair for another module fails and the search moves on.
		/// </summary>
		public Flowable  MatchPairedLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp.Length() == 2 && cframe.getBinding(SymbolCatalog.Module).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
				result = cframe.addBinding(new Binding(SymbolCatalog.Type2, (Flowable)exp.car));
			}
			return result;
		}
		public Flowable  MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair)) != null) 
			{
				result = MatchLiteralPair(((Compound)exp).cdr, cframe, env, globals);
			}
			return result;
		}
		/// <summary>
		/// Same check as MatchPairedLiteral, binding the first pair's value as Type1.
		/// </summary>
		public Flowable  MatchLiteralPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = KStream.theEmptyStream;
			if(exp.Length() == 2 && cframe.getBinding(SymbolCatalog.Module).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
				result = cframe.addBinding(new Binding(SymbolCatalog.Type1, (Flowable)exp.car));
			}
			return result;
		}

		/// <summary>
		/// Continuation entry for the flatmap functions and promises created above; each label's
		/// state layout must match the array built where that label is created.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg) 
		{
			Flowable result = null;
			switch(label) 
			{
				case 4:
					// The adjoined environment passes through the shared static
					// InternalFunction.addjoinresult before TRUE is produced.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = ReturnTrueResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					// Labels 3 and 1 resume a search one element past the previous hit, from the
					// frame saved before the segment binding.
					result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					result = MatchRepeatedArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchRepeatedLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = BindSegmentArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				default: break;
			}
			return result;
		}

		#region Serialization methods of matchers
		/// <summary>
		/// Matches the case 2 argument pattern: an AmpDot form whose first element is an AmpId
		/// wrapping one of four atoms and whose second and last element is an AmpId wrapping the
		/// IdName value.
		/// </summary>
		[Serializable]
		public class PatternMatcher:SchMatcherFunc
		{
			private Environment env=null;			
			public PatternMatcher(Environment e):base()
			{
				env = e;
			}
			public override Flowable  match(Sexp exp, Frame cframe, Environment env, Globals globals) 
			{
				return MatchTaggedHead(exp, cframe, env, globals);
			}
			public Flowable  MatchTaggedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDot)) != null) 
				{
					result = MatchTaggedList(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}			
			/// <summary>
			/// Matches the first element, then for each surviving frame checks the remaining
			/// elements through call label 3.
			/// </summary>
			public Flowable  MatchTaggedList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				if(exp != Compound.nil)
				{					
					result = MatchWithInterleave(exp.car, cframe, env, globals);
					result = result.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));					
				}				
				return result;
			}
			public Flowable  MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				// Fails unless exactly one element remains.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil))
				{					
					result = MatchSingleTagged(exp.car, cframe, env, globals);
				}				
				return result;
			}
			public Flowable  MatchSingleTagged(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
				{
					result = MatchSingleKeyword(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}
			public Flowable  MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				// Succeeds only for a single argument equal to the IdName bound by
				// MatchTwoArguments, and returns the frame unchanged.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolCatalog.IdName).firstValue().equalp(exp.car)))
				{					
					result = cframe;
				}				
				return result;
			}
			/// <summary>
			/// Tries the atom alternatives lazily in the order VbaAtom, VbAtom, VbRunAtom,
			/// StdoleUpperAtom: the first check runs now and each later one is reached through a
			/// promise chain of call labels 2, 1 and 0. None adds a binding; a match returns the
			/// frame as it was.
			/// </summary>
			public Flowable  MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame lframe= cframe;
				Flowable state;				
				state = MatchDefineHead(exp, cframe, env, globals);
				return state.interleave(new GenericPromise(this, 2, new object[]{exp, lframe, env, globals}));				
			}			
			public Flowable  MatchHeadDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEllipsisHead(exp, cframe, env, globals);
			}			
			public Flowable  MatchTailDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDotsHead(exp, cframe, env, globals);
			}			
			public Flowable  MatchPromiseDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchKeywordHead(exp, cframe, env, globals);
			}
			public Flowable  MatchEllipsisHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
				{
					result = MatchEllipsisList(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}			
			public Flowable  MatchEllipsisList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				// Requires a single argument equal to StdoleUpperAtom.
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.StdoleUpperAtom)))
				{					
					result = cframe;
				}				
				return result;
			}
			public Flowable  MatchDotsHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
				{
					result = MatchDotsList(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}
			public Flowable  MatchDotsList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbRunAtom)))
				{					
					result = cframe;
				}				
				return result;
			}
			public Flowable  MatchKeywordHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
				{
					result = MatchKeywordList(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}
			public Flowable  MatchKeywordList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbAtom)))
				{					
					result = cframe;
				}				
				return result;
			}
			public Flowable  MatchDefineHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId)) != null) 
				{
					result = MatchDefineList(((Compound)exp).cdr, cframe, env, globals);
				}
				return result;
			}
			public Flowable  MatchDefineList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = KStream.theEmptyStream;
				
				if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WellKnownAtoms.VbaAtom)))
				{					
					result = cframe;
				}				
				return result;
			}
			
			
			
			/// <summary>
			/// Labels 2 and 1 each run one alternative and interleave a promise for the next, so
			/// label 0 ends the chain.
			/// </summary>
			public override Flowable  call(int label, object[] state, Sexp arg) 
			{
				Flowable result = null;
				switch(label) 
				{
					case 3:
						result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 2:
						result = MatchPromiseDelegate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						result = result.interleave(new GenericPromise(this, 1, new object[]{state[0], state[1], state[2], state[3]}));
						break;
					case 1:
						result = MatchTailDelegate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						result = result.interleave(new GenericPromise(this, 0, new object[]{state[0], state[1], state[2], state[3]}));
						break;
					case 0:
						result = MatchHeadDelegate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					default: break;
				}
				return result;
			}
		}		
		#endregion
	}
}
