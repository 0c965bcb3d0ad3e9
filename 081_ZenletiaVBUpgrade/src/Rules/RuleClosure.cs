/*
 * Runs one of five rule bodies chosen by closureid, each matching the argument list into a frame
 * of bindings and then evaluating in the closure's environment extended by that frame. When apply
 * receives CommonSymbols.Callxoperator, branches 1 and 3 run their body over every matched frame
 * through GenericInternalFunction callbacks that re-enter through call. Otherwise they use only
 * the first frame. Branches 1 and 3 build further RuleClosure instances (ids 2 and 4) and hand
 * them to MapSegment to process each element of a segment. Branch 3 lazily searches a list for
 * elements passing the AmpString functor check, splitting it into S1 and S2 segments. Labels in
 * call and ids in apply are separate numberings.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Rules {
	#pragma warning disable
	/* class */
	/* Rule */
	[Serializable()]
	public class RuleClosure :  ClosureAtom {
		/* public */
		public Flowable EvaluateQuery(Compound exp,Environment env,Globals globals) {
			// Matching starts from an empty frame, so Args is the only binding the query body
			// sees.
			Frame cframe = PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		/* public */
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// Binds Args to the whole argument list as a segment ending at nil; the returned frame
			// itself is the one-solution stream.
			return cframe = cframe.addBinding( new Binding(CommonSymbols.Args,( Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/* public */
		public Flowable EvaluateNot(Environment env,Globals globals) {
			// Maps closure 4 over every element of Args and stores the forced result as Types,
			// which HasSolution reads back.
			env.defineVariable(CommonSymbols.Types,env.lookupVariable(CommonSymbols.MapSegment).apply(new RuleClosure(4,env,globals).crossCons(env.lookupVariable(CommonSymbols.Args).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			// Reference comparison: a FALSE head, meaning no split point exists in Types, yields
			// TRUE; any split instead yields the LogEwi call on LogmAspStringLogic.
			return (object)HasSolution(env,globals).getHead() == (object)Globals.FALSE ? Globals.TRUE : env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspStringLogic).crossCons(Compound.nil),null,globals);
		}
		/* public */
		public Flowable HasSolution(Environment env,Globals globals) {
			// Only the head of Types is inspected, so only a SegmentAtom there can produce
			// solutions.
			Sexp theRef = env.lookupVariable(CommonSymbols.Types).getHead();
			Flowable condV = null;
			Frame optFrame = PairFrame.nil;
			// Emptiness is tested by identity with the shared empty stream, so producing even one
			// frame is enough for TRUE.
			if(!((condV = FindSegmentStream(theRef,optFrame,env,globals)) == KStream.theEmptyStream)) {
				return Globals.TRUE;
			}
			else {
				condV = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/* public */
		public Flowable FindSegmentStream(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Anything other than a SegmentAtom has no solutions.
			return exp is SegmentAtom ? EvaluateSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals) : KStream.theEmptyStream;
		}
		/* public */
		public Flowable EvaluateSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return EvaluateConjunction(exp,exp,cframe,env,globals);
		}
		/* public */
		public Flowable EvaluateConjunction(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			Frame orthFrame = cframe;
			Flowable condStream = null;
			// segref begins with start and end both at iseg, which makes S1 empty, and its end is
			// moved forward in place as the scan advances.
			SegmentAtom segref = new SegmentAtom(iseg,exp);
			// The frame is bound to the mutable segref before the loop, so each later setEnd
			// changes what S1 covers in this frame.
			cframe = cframe.addBinding( new Binding(CommonSymbols.S1,( Flowable)segref));
			// Steps through the list one element at a time until the first element that matches
			// produces a frame.
			while(!(exp == Compound.nil)) {
				if(!((condStream = EvaluateFirstGoal(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
					Flowable streamTransducer  = condStream;
					 // Returns the first solution now and defers the rest: label 3 resumes the
					 // scan after the matched element from orthFrame with a fresh segref. For (a M
					 // b M c), where each M matches, the solutions are S1=(a), S2=(b M c), then
					 // S1=(a M b), S2=(c).
					 return streamTransducer.interleave(new GenericPromise(this,3,new Object[] {exp,iseg,orthFrame,env,globals})) ;
				}
				exp = exp.cdr;
				// Moves S1's exclusive end past the element that failed, so S1 still stops just
				// before the next candidate.
				segref.setEnd(exp);
			}
			// At this point exp is nil, so this always returns the empty stream.
			return EvaluateFirstGoal(exp,cframe,env,globals);
		}
		/* public */
		public Flowable EvaluateFirstGoal(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil) {
				Flowable streamTransducer  = MatchFunctorArgs(exp.car,cframe,env,globals);
				 // Each frame from the match gets S2 bound to the elements after the match through
				 // call label 2.
				 return streamTransducer.flatmap(new GenericInternalFunction(this,2,new Object[] {exp.cdr,env,globals})) ;
			}
			else
				return KStream.theEmptyStream;
		}
		/* public */
		public Flowable BindTailSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
			return BindTailSegmentIseg(exp,exp,cframe,env,globals);
		}
		/* public */
		public Flowable BindTailSegmentIseg(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// S2 runs from exp to the end of the list.
			return cframe = cframe.addBinding( new Binding(CommonSymbols.S2,( Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/* public */
		public Flowable MatchFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// A match requires the functor check to return non-null and the remaining arguments,
			// checked next, to be empty.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpString)) != null ? CheckArgsEnd(((Compound)exp).cdr,cframe,env,globals) : KStream.theEmptyStream;
		}
		/* public */
		public Flowable CheckArgsEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
			// Succeeds with the unchanged frame only when no arguments follow the functor.
			return exp == Compound.nil ? cframe : KStream.theEmptyStream;
		}
		/* public */
		public Flowable MatchSingleArg(Compound exp,Environment env,Globals globals) {
			Frame optFrame = PairFrame.nil;
			// Accepts exactly one argument; zero or two or more give the empty stream and send
			// apply to its fallback.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				optFrame = optFrame.addBinding( new Binding(CommonSymbols.X,( Flowable)exp.car));
				return optFrame;
			}
			else
				return KStream.theEmptyStream;
		}
		/* public */
		public Flowable ApplyCrossJoin(Environment env,Globals globals) {
			// For one element X, computes GetOnlyType of GetDefaultPropsToScalar of X; MapSegment
			// calls this per element of Args.
			return env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
		}
		/* public */
		public Flowable EvaluateSingleton(Compound exp,Environment env,Globals globals) {
			Frame optFrame = PairFrame.nil;
			// Requires exactly one argument and matches it against a fresh empty frame.
			return exp != Compound.nil && exp.cdr == Compound.nil ? EvaluateElement(exp.car,optFrame ,env,globals) : KStream.theEmptyStream;
		}
		/* public */
		public Flowable EvaluateElement(Sexp exp,Frame cframe,Environment env,Globals globals) {
			Flowable streamTransducer  = CheckAndEvaluate(exp,cframe,env,globals);
			 // Each frame produced is extended with OriginalStructure through call label 0.
			 return streamTransducer.flatmap(new GenericInternalFunction(this,0,new Object[] {exp,env,globals})) ;
		}
		/* public */
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// Records the whole matched expression alongside Functor and Rest.
			cframe = cframe.addBinding( new Binding(CommonSymbols.OriginalStructure,( Flowable)exp));
			return cframe;
		}
		/* public */
		public Flowable CheckAndEvaluate(Sexp exp,Frame cframe,Environment env,Globals globals) {
			// The checked expression returned by wfeCheckExpression, not the original, is split
			// into head and tail.
			return (exp = WfeHelper.wfeCheckExpression(exp)) != null ? EvaluateHeadTail(( Compound)exp,cframe,env,globals) : KStream.theEmptyStream;
		}
		/* public */
		public Flowable EvaluateHeadTail(Compound exp,Frame cframe,Environment env,Globals globals) {
			if(exp != Compound.nil) {
				// An empty compound cannot be split into a functor and arguments, so it yields no
				// frame.
				cframe = cframe.addBinding( new Binding(CommonSymbols.Functor,( Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegment(exp,exp,cframe,env,globals);
		}
		/* public */
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
			// Rest holds the arguments after the functor as a segment running to the end of the
			// list.
			return cframe = cframe.addBinding( new Binding(CommonSymbols.Rest,( Flowable)new SegmentAtom(exp,Compound.nil)));
		}
		/* public */
		public Flowable DefineQueryStream(Environment env,Globals globals) {
			// Each argument in Rest is run through closure 2, which applies EvalDepthFirst to it.
			env.defineVariable(CommonSymbols.NewRest,env.lookupVariable(CommonSymbols.MapSegment).apply(new RuleClosure(2,env,globals).crossCons(env.lookupVariable(CommonSymbols.Rest).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			// Evaluates Functor in the optimized environment and applies the result to the
			// evaluated arguments, which crossAppend splices in as the argument list.
			env.defineVariable(CommonSymbols.Result,env.lookupVariable(CommonSymbols.Eval).apply(env.lookupVariable(CommonSymbols.Functor).crossCons(env.optimize().crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(CommonSymbols.NewRest).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.Result);
		}
		/* public */
		public Flowable MatchArgsHead(Compound exp,Environment env,Globals globals) {
			Frame optFrame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				optFrame = optFrame.addBinding( new Binding(CommonSymbols.X,( Flowable)exp.car));
				return optFrame;
			}
			else
				return KStream.theEmptyStream;
		}
		/* public */
		public Flowable ApplyPrimary(Environment env,Globals globals) {
			// Closure 2's body: applies EvalDepthFirst to the single argument.
			return env.lookupVariable(CommonSymbols.EvalDepthFirst).apply(env.lookupVariable(CommonSymbols.X).crossCons(Compound.nil),null,globals);
		}
		/* public */
		public Flowable MatchHeadArg(Compound exp,Environment env,Globals globals) {
			Frame optFrame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				optFrame = optFrame.addBinding( new Binding(CommonSymbols.X,( Flowable)exp.car));
				return optFrame;
			}
			else
				return KStream.theEmptyStream;
		}
		/* public */
		public Flowable EvaluateAndStore(Environment env,Globals globals) {
			// Closure 0's body: evaluates the single argument in the optimized environment and
			// stores it as Result.
			env.defineVariable(CommonSymbols.Result,env.lookupVariable(CommonSymbols.Eval).apply(env.lookupVariable(CommonSymbols.X).crossCons(env.optimize().crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.Result);
		}
		/* public */
		public override Flowable call(int label,Object[] state,Sexp arg) {
			Flowable theResult  = null;
			switch(label) {
				case 4 : 
					// Here env is the closure's own environment; the extended environment passes
					// through the static InternalFunction.addjoinresult before use.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					theResult  = EvaluateNot(InternalFunction.addjoinresult,(Globals)state[0 ]);
					break;
				case 3 : 
					theResult  = EvaluateConjunction(((Compound)state[0 ]).cdr,(Compound)state[1 ],(Frame)state[2 ],(Environment)state[3 ],(Globals)state[4 ]);
					break;
				case 2 : 
					// Label 2's state holds the elements after the matched one, which become S2.
					theResult  = BindTailSegment((Compound)state[0 ],(Frame)arg,(Environment)state[1 ],(Globals)state[2 ]);
					break;
				case 1 : 
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					theResult  = DefineQueryStream(InternalFunction.addjoinresult,(Globals)state[0 ]);
					break;
				case 0 : 
					// Label 0 binds OriginalStructure in each frame that EvaluateElement produced.
					theResult  = BindExpression((Sexp)state[0 ],(Frame)arg,(Environment)state[1 ],(Globals)state[2 ]);
					break;
			}
			return theResult ;
		}
		/* public */
		public int closureid = 0;
		/* public */
		public  RuleClosure(int cid,Environment env,Globals globals):base( env) {
			// globals is not stored, so closures differ only by id and environment.
			closureid = cid;
		}
		/* public */
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable theResult  = null;
			Flowable optStream  = null;
			// Each case matches first and evaluates only when the match produced a frame.
			switch(closureid) {
				case 4 : 
					optStream  = MatchSingleArg(args,env,globals);
					if(!(optStream  == KStream.theEmptyStream)) {
						theResult  = ApplyCrossJoin(env.adjoin((Frame)optStream .getHead()),globals);
					}
					break;
				case 2 : 
					optStream  = MatchArgsHead(args,env,globals);
					if(!(optStream  == KStream.theEmptyStream)) {
						theResult  = ApplyPrimary(env.adjoin((Frame)optStream .getHead()),globals);
					}
					break;
				case 3 : 
					optStream  = EvaluateQuery(args,env,globals);
					if(!(optStream  == KStream.theEmptyStream)) {
						// Without Callxoperator, only the first matching frame is evaluated.
						if(!(exp == CommonSymbols.Callxoperator)) {
							theResult  = EvaluateNot(env.adjoin((Frame)optStream .getHead()),globals);
						}
						else {
							Flowable streamTransducer  = optStream ;
							 // With Callxoperator, every frame is evaluated lazily through call
							 // label 4.
							 theResult  = streamTransducer.flatmap(new GenericInternalFunction(this,4,new Object[] {globals})) ;
						}
					}
					break;
				case 1 : 
					optStream  = EvaluateSingleton(args,env,globals);
					if(!(optStream  == KStream.theEmptyStream)) {
						if(!(exp == CommonSymbols.Callxoperator)) {
							theResult  = DefineQueryStream(env.adjoin((Frame)optStream .getHead()),globals);
						}
						else {
							Flowable streamTransducer  = optStream ;
							 theResult  = streamTransducer.flatmap(new GenericInternalFunction(this,1,new Object[] {globals})) ;
						}
					}
					break;
				case 0 : 
					optStream  = MatchHeadArg(args,env,globals);
					if(!(optStream  == KStream.theEmptyStream)) {
						theResult  = EvaluateAndStore(env.adjoin((Frame)optStream .getHead()),globals);
					}
					break;
			}
			// When no arguments matched, Callxoperator gets an empty stream, a symbol comes back
			// unchanged, and any other expression throws.
			if(optStream  == KStream.theEmptyStream) {
				if(exp == CommonSymbols.Callxoperator)
					theResult  = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					theResult  = exp;
				else 
					throw new OutOfTheLanguageException(exp);
			}
			return theResult ;
		}
		/* public */
		public override ClosureAtom getcopy(Environment env) {
			// Copies keep the id and take the new environment.
			return new RuleClosure(closureid,env,null) ;
		}
	}
}
