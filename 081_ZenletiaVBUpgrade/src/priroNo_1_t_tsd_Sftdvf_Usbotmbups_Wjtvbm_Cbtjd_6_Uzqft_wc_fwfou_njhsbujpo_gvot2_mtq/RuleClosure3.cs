/*
 * Runs four pattern-matching rule bodies, chosen by closureid. Each apply first matches the
 * argument list into a frame of bindings; on success it adjoins that frame to the captured
 * environment and runs the body. Id 0 evaluates one expression in the optimized environment, id 1
 * splits an expression into functor and rest and applies the evaluated functor to the
 * depth-first-evaluated rest, id 2 evaluates one expression depth-first, and id 3 tests whether
 * GetHash's value for a type name holds a matching epair for an event name. Lazy steps are
 * deferred through call, whose integer labels each matcher pairs with its own state array.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
/// <summary>
/// Besides the inherited environment, the only state is closureid; getcopy keeps the id and swaps
/// in a new environment.
/// </summary>
[System.Serializable]
	public class RuleClosure3:ClosureAtom
	{
		/// <summary>
		/// Only ids 0 to 3 have a case in apply; any other id leaves values null, so neither the
		/// body nor the fallback runs and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
				closureid= cid;
		}
		/// <summary>
		/// Each case pairs a matcher with its body. A matcher returns either a frame or the empty
		/// stream, and only a non-empty result reaches the body through env.adjoin.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable values = null;
			switch (this.closureid)
			{
			case 0:
				values = (ExtractBoundArgument(args, this.env, globals ));
				if (values != KStream.theEmptyStream)
				{
					// The matched frame supplies X, which DefineOptimizedProcedure reads.
					result = DefineOptimizedProcedure(this.env.adjoin((Frame)values.getHead()), globals );
				}
				break;
			case 1:
				values = (MatchSingleExpression(args, this.env, globals ));
				if (values != KStream.theEmptyStream)
				{
					// Outside CallXOperator only the head match is used. Under it, flatmap runs
					// label 1 of call for every match, repeating the adjoin-and-define step per
					// frame.
					if (exp != Symbols.CallXOperator)
					{
						result = DefineQueryProcedure(this.env.adjoin((Frame)values.getHead()), globals );
					}
					else
					{
						result = values.flatmap( (InternalFunction)(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, (int)1, new object[] { globals }))
						 );
					}
				}
				break;
			case 2:
				values = (ExtractSingleArgument(args, this.env, globals ));
				if (values != KStream.theEmptyStream)
				{
					result = ApplyQueryProcedure(this.env.adjoin((Frame)values.getHead()), globals );
				}
				break;
			case 3:
				values = (BindPairArguments(args, this.env, globals ));
				if (values != KStream.theEmptyStream)
				{
					result = EvaluatePredicate(this.env.adjoin((Frame)values.getHead()), globals );
				}
				break;
			}
			// A failed match has three outcomes. Under CallXOperator it yields the empty stream,
			// so flatmapping callers drop it; a symbol is returned unchanged; any other expression
			// raises OutOfTheLanguageException.
			if (values == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps the rule id but binds the copy to env; globals is not carried over.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatch for the GenericInternalFunction and GenericPromise objects built
		/// below. Each label reads the state array its creator packed, in the same order, and an
		/// unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 0:
				result = BindExpression((Sexp)state[0], (Frame)arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2] );
				break;
			case 1:
				// The adjoined environment is also written to the static
				// InternalFunction.addjoinresult before the body reads it.
				InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
				result = DefineQueryProcedure(InternalFunction.addjoinresult, (Globals)state[0] );
				break;
			case 2:
				result = MatchSegmentRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2] );
				break;
			case 3:
				// Resumes the bag scan one element past the one that matched, from the frame as it
				// was before S1 was bound, so the next alternative binds a fresh S1.
				result = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2] , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4] );
				break;
			default:
				break;
			}
			return result;
		}
		/// <summary>
		/// Needs exactly two arguments. For example (T E) binds TypeName=T and EventName=E, while
		/// any other length fails with the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding( new Binding(Symbols.TypeName, (Flowable)exp.car) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(Symbols.EventName, (Flowable)exp.car) );
			
				return frame;
			}
			else
			{
				return KStream.theEmptyStream ;
			}
		}
		public Flowable EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBooleanQuery( env, globals );
		}
		public Flowable EvaluateBooleanQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the query as EPair applied to (EventName, GetHash(TypeName,
			// VbEventsMappingTable)) and takes the head of that result.
			Sexp query = (Sexp)env.lookupVariable( Symbols.EPair ).apply((env.lookupVariable( Symbols.EventName )).crossCons( (env.lookupVariable( Symbols.GetHash )).apply((env.lookupVariable( Symbols.TypeName )).crossCons( (env.lookupVariable( Symbols.VbEventsMappingTable )).crossCons( (Flowable)Compound.nil )), (Flowable)null, globals ).crossCons( (Flowable)Compound.nil )), (Flowable)null, globals ).getHead();
		
			Flowable matches = null;
			Frame frame = PairFrame.nil;
		
			// Only whether any match exists matters; the bindings are discarded, so one match is
			// enough for TRUE.
			if ((matches = MatchFunctorBody( query, frame, env, globals )) != KStream.theEmptyStream)
			{
				return Globals.TRUE ;
			}
			else
			{
				return Globals.FALSE ;
			}
		}
		/// <summary>
		/// Needs exactly one argument. For example (a) binds X=a, while nil or (a b) fails.
		/// </summary>
		public Flowable ExtractBoundArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil || ( ((Compound)(exp.cdr)) != Compound.nil ) ))
			{
				return KStream.theEmptyStream ;
			}
			else
			{
				frame = frame.addBinding( new Binding(Symbols.X, (Flowable)exp.car) );
			
				return frame;
			}
		
		}
		/// <summary>
		/// Evaluates X depth-first. The id-2 closure runs this body on each element that MapSegment
		/// passes it.
		/// </summary>
		public Flowable ApplyQueryProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable)env.lookupVariable( Symbols.EvalDepthFirst ).apply( (env.lookupVariable( Symbols.X )).crossCons( (Flowable)Compound.nil ), (Flowable)null, globals );
		}
		/// <summary>
		/// Result is defined and then forced, so all solutions are computed before it is read back.
		/// </summary>
		public Flowable DefineOptimizedProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable( Symbols.Result, (Flowable)env.lookupVariable( Symbols.Eval ).apply( (env.lookupVariable( Symbols.X )).crossCons( ((Sexp)env.optimize()).crossCons( (Flowable)Compound.nil ) ), (Flowable)null, globals ) )).forceAllSolutions();
		
			return (Flowable)env.lookupVariable( Symbols.Result );
		}
		/// <summary>
		/// Maps the id-2 closure over Rest to get NewRest, forces it, then evaluates Functor in the
		/// optimized environment and applies that to NewRest. Result is forced before it is
		/// returned.
		/// </summary>
		public Flowable DefineQueryProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable( Symbols.NewRest, (Flowable)env.lookupVariable( Symbols.MapSegment ).apply( new RuleClosure3(2, env, globals).crossCons( (env.lookupVariable( Symbols.Rest )).crossCons( (Flowable)Compound.nil ) ), (Flowable)null, globals ) )).forceAllSolutions();
		
			((Sexp)env.defineVariable( Symbols.Result, (Flowable)env.lookupVariable( Symbols.Eval ).apply( (env.lookupVariable( Symbols.Functor )).crossCons( ((Sexp)env.optimize()).crossCons( (Flowable)Compound.nil ) ), (Flowable)null, globals ).apply( (env.lookupVariable( Symbols.NewRest )).crossAppend( (Flowable)Compound.nil ), (Flowable)null, globals ) )).forceAllSolutions();
		
			return (Flowable)env.lookupVariable( Symbols.Result );
		}
		/// <summary>
		/// Same one-argument rule as ExtractBoundArgument; this one feeds rule 2.
		/// </summary>
		public Flowable ExtractSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || ( ((Compound)(exp.cdr)) != Compound.nil ))
			{
				return KStream.theEmptyStream ;
			}
			else
			{
				frame = frame.addBinding( new Binding(Symbols.X, (Flowable)exp.car) );
			
				return frame;
			}
		
		}
		/// <summary>
		/// The query must be an EPair form; its argument list goes on to MatchSingleArgument.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound functorExp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair);
		
			if (functorExp != null)
			{
				return MatchSingleArgument( functorExp.cdr, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		/// <summary>
		/// Binds the first argument to N and requires exactly one more argument, which
		/// MatchFunctorArguments then checks is a Bag form.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool cond;
			cond = exp == Compound.nil;
			if (!cond)
			{
				cframe = cframe.addBinding( new Binding(Symbols.N, (Flowable)exp.car) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			cond = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!cond)
			{
				return MatchFunctorArguments( exp.car, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		public Flowable MatchFunctorArguments(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound bagExp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Bag);
		
			if (bagExp != null)
			{
				return MatchArgumentList( bagExp.cdr, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		/// <summary>
		/// Starts the scan with the segment start and the list start equal, so S1 begins as an
		/// empty prefix.
		/// </summary>
		public Flowable MatchArgumentList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable)MatchSegmentSequence( exp, exp, cframe, env, globals );
		}
		/// <summary>
		/// Scans the bag for an element that matches, with S1 covering the elements before it. For
		/// bag (a b c) where only b is (epair N h), a fails; the end of S1 moves to (b c), so S1
		/// covers (a); b then matches with S11=(h) and S2=(c).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable matches = null;
		
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new SegmentAtom(iseg, exp);
		
			// S1 is bound once. setEnd then changes that same segment object, so the binding grows
			// with the skipped prefix.
			cframe = cframe.addBinding( new Binding(Symbols.S1, (Flowable)segment) );
		
			while (exp != Compound.nil)
			{
				if ((matches = (MatchFirstElement( exp, cframe, env, globals ))) != KStream.theEmptyStream)
				{
					// The first match is returned at once, interleaved with a promise (label 3)
					// that yields matches further along the bag on demand.
					return matches.interleave( (Forzable)(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, (int)3, new object[] { exp, iseg, initialFrame, env, globals })) );
				}
			
				exp = (Compound)exp.cdr;
			
				((SegmentAtom)segment).setEnd( exp );
			}
		
			// exp is nil here, so this returns the empty stream.
			return MatchFirstElement( exp, cframe, env, globals );
		}
		/// <summary>
		/// Matches the head element; for each resulting frame, label 2 binds S2 to the elements
		/// after it.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElementExpression( exp.car, cframe, env, globals ).flatmap( (InternalFunction)(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, (int)2, new object[] { exp.cdr, env, globals })) );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		public Flowable MatchSegmentRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Flowable)BindSegmentRest( exp, exp, cframe, env, globals );
		}
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2 spans from exp to the end of the list.
			return cframe = cframe.addBinding( new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)) );
		}
		/// <summary>
		/// A bag element can match only if it is an EPair form.
		/// </summary>
		public Flowable MatchElementExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Compound pairExp = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair);
		
			if (pairExp != null)
			{
				return MatchLiteralHead( pairExp.cdr, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		public Flowable MatchLiteralHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element's first argument must be equalp to the N bound earlier. For example
			// N=click matches (epair click h), and S11 is then bound to (h).
			if (exp != Compound.nil && cframe.getBinding( Symbols.N ).firstValue().equalp( exp.car ))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingSegment( exp, exp, cframe, env, globals );
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding( new Binding(Symbols.S11, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)) );
		}
		/// <summary>
		/// Needs exactly one argument, which is matched as a body expression; nil or more than one
		/// fails.
		/// </summary>
		public Flowable MatchSingleExpression(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || ( ((Compound)(exp.cdr)) != Compound.nil ))
			{
				return KStream.theEmptyStream ;
			}
			else
			{
				return MatchBodyExpression( exp.car, frame, env, globals );
			}
		
		}
		public Flowable MatchBodyExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable a = null;
			a = MatchCheckedExpression( exp, cframe, env, globals );
			// Label 0 adds OriginalStructure, bound to the whole expression, to each frame that
			// matched.
			return a.flatmap( (InternalFunction)(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, (int)0, new object[] { exp, env, globals })) );
		}
		public Flowable BindExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding( new Binding(Symbols.OriginalStructure, (Flowable)exp) );
		}
		public Flowable MatchCheckedExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression yields a compound, or null, which fails the match.
			Compound checkedExp = (Compound)WfeHelper.wfeCheckExpression(exp);
		
			if (checkedExp != null)
			{
				return MatchPatternHead( checkedExp, cframe, env, globals );
			}
			else
			{
				return KStream.theEmptyStream;
			}
		
		}
		public Flowable MatchPatternHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first element becomes Functor and the rest becomes the Rest segment. For
				// example (f a b) gives Functor=f and Rest=(a b), while nil fails.
				cframe = cframe.addBinding( new Binding(Symbols.Functor, (Flowable)exp.car) );
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPatternSegment( exp, exp, cframe, env, globals );
		}
		public Flowable BindPatternSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding( new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)) );
		}
	}
}
