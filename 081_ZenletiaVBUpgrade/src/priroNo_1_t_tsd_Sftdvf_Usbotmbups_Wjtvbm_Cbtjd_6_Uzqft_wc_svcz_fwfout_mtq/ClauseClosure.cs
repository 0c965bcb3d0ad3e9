/*
 * Runs one of four pattern-matched clauses, chosen by closureid, that look up an event's argument
 * list for a type in an evaluator environment. apply runs the chosen clause's binder on the call's
 * argument list. A binder returns either a Frame of bindings or KStream.theEmptyStream. On a
 * match, the clause body runs in the closure's environment extended with that frame. Bodies call
 * functions found in the environment under ParserSymbols names and branch on Globals.FALSE, while
 * multi-step matches pause and resume through call, which GenericPromise and
 * GenericInternalFunction invoke with a label and saved state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using System.Reflection;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
 /// <summary>
 /// A ClosureAtom whose behaviour is set entirely by closureid; apply and getcopy both rely on that
 /// one field.
 /// </summary>
 [Serializable()]
	public class ClauseClosure : ClosureAtom
	{
		 /// <summary>
		 /// Clause 3 binder: accepts exactly three arguments and binds them in order to
		 /// TypeKeyword, EventName and Args; any other length yields the empty stream, which apply
		 /// treats as no match.
		 /// </summary>
		 public Flowable BindThreeArguments (Compound exp, Environment env, Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length() == 3)
			{
			
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.Args, exp.car));
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		 public Flowable EvaluateNegation (Environment env, Globals globals) 
		{
			// Calls GetEventArgsForEvent with the three bound values, passes the result to IsNull,
			// then inverts it: TRUE when IsNull answered FALSE, that is when an argument list was
			// found, and FALSE otherwise.
			return ((env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.GetEventArgsForEvent).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)? Globals.FALSE:Globals.TRUE);
		}
		
		 /// <summary>
		 /// Clause 2 binder: matches three arguments whose first is Compound.nil and binds nothing;
		 /// the PairFrame.nil it returns still counts as a match because it is not
		 /// KStream.theEmptyStream.
		 /// </summary>
		 public Flowable CheckArgumentShape (Compound exp, Environment env, Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if ((exp.Length() == 3))
			{
			
				if (! (exp.car == Compound.nil))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				exp = exp.cdr; 
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
			
		 /// <summary>
		 /// Clause 2 body ignores its environment and answers Compound.nil.
		 /// </summary>
		 public Flowable ReturnNil (Environment env, Globals globals) 
		{
			return Compound.nil;
		}
		
		 /// <summary>
		 /// Clause 1 binder, the same shape as BindThreeArguments; EvaluateLoopStart and the steps
		 /// after it read these bindings.
		 /// </summary>
		 public Flowable ParseThreeArguments (Compound exp, Environment env, Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length() == 3)
			{
			
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.Args, exp.car));
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
			
		 /// <summary>
		 /// First step of a fallback chain: RetArgs is defined from GetEventDeclArgsInType and
		 /// forced so the define takes effect before the test reads it.
		 /// </summary>
		 public Flowable EvaluateLoopStart (Environment env, Globals globals) 
		{
			env.defineVariable(ParserSymbols.RetArgs, env.lookupVariable(ParserSymbols.GetEventDeclArgsInType).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// The inverted IsNull test equals FALSE exactly when RetArgs is null, so a null result
			// moves on to RunLoopBody and anything else is returned as the answer.
			return (((env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.RetArgs).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)? Globals.FALSE:Globals.TRUE).getHead()==(object) Globals.FALSE?RunLoopBody(env, globals):env.lookupVariable(ParserSymbols.RetArgs));
		}
		
		 public Flowable RunLoopBody (Environment env, Globals globals) 
		{
			// Second source: overwrites RetArgs with setVariable rather than defining it again,
			// using GetEventDeclArgsInTypeInterface, and falls through to ExecuteSequence only
			// when this result is also null.
			env.setVariable(ParserSymbols.RetArgs, env.lookupVariable(ParserSymbols.GetEventDeclArgsInTypeInterface).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			return (((env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.RetArgs).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)? Globals.FALSE:Globals.TRUE).getHead()==(object) Globals.FALSE?ExecuteSequence(env, globals):env.lookupVariable(ParserSymbols.RetArgs));
		}
		
		 public Flowable ExecuteSequence (Environment env, Globals globals) 
		{
			// Third source: resolves the type's complete name through the symbol table's
			// GetCompleteName and lets AdvanceHead rewrite it when it ends in the fixed
			// twelve-element suffix. The chain stops with nil when the name equals
			// CachedAtoms.m116138; otherwise FinishSequence continues.
			env.defineVariable(ParserSymbols.TypeCompleteName, MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			AdvanceHead(env, globals).forceAllSolutions();
			return (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons(CachedAtoms.m116138.crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE?FinishSequence(env, globals):Compound.nil);
		}
		
		 public Flowable FinishSequence (Environment env, Globals globals) 
		{
			// Looks up the ancestor of the complete name and restarts the event lookup through
			// GetEventArgsForEvent with that ancestor in place of the original type, keeping
			// EventName and Args.
			env.defineVariable(ParserSymbols.FatherName, env.lookupVariable(ParserSymbols.GetAncestorAllSources).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(ParserSymbols.GetEventArgsForEvent).apply(env.lookupVariable(ParserSymbols.FatherName).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.Args).crossCons(Compound.nil))), null, globals);
		}
		
		 public Flowable AdvanceHead (Environment env, Globals globals) 
		{
			// Only the first solution of TypeCompleteName is examined; a non-string head or a
			// failed match leaves the name untouched and returns nil.
			Sexp exp=env.lookupVariable(ParserSymbols.TypeCompleteName).getHead();
			Flowable cframe=null;
			Frame cframe1=PairFrame.nil;
			if (((cframe = ResolveStringAtom(exp, cframe1, env, globals)) != (object) KStream.theEmptyStream))
			{
			
				// The match frame, which holds the Garbage segment, is adjoined, and
				// TypeCompleteName is then set through that extended environment to
				// CachedAtoms.z1116081.
				env = env.adjoin((Frame) cframe.getHead());
				return env.setVariable(ParserSymbols.TypeCompleteName, CachedAtoms.z1116081);
			}
			cframe = PairFrame.nil;
			return Compound.nil;
		}
		
		 public Flowable ResolveStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			// Non-string heads fail at once; strings become a character list so the segment
			// matcher can walk them element by element.
			if (exp is StringAtom)
			{
				return MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		 public Flowable MatchCharList (Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// The whole list serves both as the start of the Garbage segment and as the first
			// suffix to test.
			return MatchSegmentRecursive(exp, exp, cframe, env, globals);
		}
		
			
		 public Flowable MatchSegmentRecursive (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
		{
			Frame nframe=cframe;
			Flowable cframe2=null;
			// Scans suffixes of iseg. The SegmentAtom spans from iseg up to the current suffix exp
			// and is bound as Garbage. For a 15-character string the loop advances three times,
			// the segment grows to three characters, and the fourth suffix, 12 long, is the only
			// one that can match.
			SegmentAtom sa=new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Garbage, sa));
			while (! (exp == Compound.nil))
			{
			
				if (((cframe2 = MatchTwelveSymbolForm(exp, cframe, env, globals)) != (object) KStream.theEmptyStream))
				{
				
					// On a match the frame comes first, with a label 1 promise interleaved behind
					// it. When forced, call resumes the scan from exp.cdr with the original iseg
					// and with nframe, the frame from before the Garbage binding, so each later
					// solution gets a fresh segment.
					Flowable res = cframe2;
					ClauseClosure fd=this;
					int cid=1;
					object[] pars=new object[]{exp, iseg, nframe, env, globals};
					return res.interleave(new GenericPromise(fd, cid, pars));
				}
				// setEnd changes the same SegmentAtom that cframe holds, so the Garbage binding
				// always reflects the current split point.
				exp = exp.cdr; 
				sa.setEnd(exp);
			}
			// Once the list is exhausted the suffix is nil, whose length 0 is not 12, so this
			// final test yields the empty stream.
			return MatchTwelveSymbolForm(exp, cframe, env, globals);
		}
		
			
		 /// <summary>
		 /// Succeeds only on a list of exactly twelve elements that are equalp to a fixed sequence
		 /// of cached atoms, some of which repeat at later positions; the frame comes back
		 /// unchanged on success and any mismatch returns the empty stream.
		 /// </summary>
		 public Flowable MatchTwelveSymbolForm (Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp.Length() == 12)
			{
			
				if (! exp.car.equalp(CachedAtoms.z1116059))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.m116060))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116061))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.m116062))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116063))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.m116064))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116065))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.m116066))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116067))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116063))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.z1116065))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				if (! exp.car.equalp(CachedAtoms.m116068))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr; 
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
			
		 /// <summary>
		 /// Clause 0 binder: like the others, but binds the third argument to EventArgs, leaving
		 /// Args to be bound later from the type information in ContinueMatch.
		 /// </summary>
		 public Flowable BindThreeSymbols (Compound exp, Environment env, Globals globals) 
		{
			Frame cframe=PairFrame.nil;
			if (exp.Length() == 3)
			{
			
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(ParserSymbols.EventArgs, exp.car));
				exp = exp.cdr; 
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
			
		 public Flowable EvaluateAlternative (Environment env, Globals globals) 
		{
			return EvaluateMatchPattern(env, globals);
		}
		
		 public Flowable EvaluateMatchPattern (Environment env, Globals globals) 
		{
			// Fetches the type's symbol from the symbol table; only a MultipleHashtable is
			// accepted and bound as TypeInfo, otherwise the clause answers nil.
			Sexp intensional=MUtils.the_sexecuting(ParserSymbols.GetTypeSymbol, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).getHead();
			Flowable cframe=null;
			Frame cframe2=PairFrame.nil;
			if (((cframe = MatchTypedAtom(intensional, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream))
			{
			
				// Only the first frame of the match stream is adjoined.
				env = env.adjoin((Frame) cframe.getHead());
				return ContinueMatch(env, globals);
			}
			cframe = PairFrame.nil;
			return Compound.nil;
		}
		
		 public Flowable ContinueMatch (Environment env, Globals globals) 
		{
			// Reads the EventName entry from TypeInfo. It must pass the AmpFunType functor check,
			// and its remaining elements must be an argument-free AmpVoid form followed by exactly
			// one element, which is bound as Args. The clause returns Args when MatchArgs accepts
			// it against EventArgs, and nil otherwise.
			Sexp cframe=MUtils.the_sexecuting(ParserSymbols.Get, env.lookupVariable(ParserSymbols.TypeInfo)).apply(env.lookupVariable(ParserSymbols.EventName).crossCons(Compound.nil), null, globals).getHead();
			Flowable cframe2=null;
			Frame cframe3=PairFrame.nil;
			if (((cframe2 = MatchFunctorExpression(cframe, cframe3, env, globals)) != (object) KStream.theEmptyStream))
			{
			
				env = env.adjoin((Frame) cframe2.getHead());
				return ((env.lookupVariable(ParserSymbols.MatchArgs).apply(env.lookupVariable(ParserSymbols.Args).crossCons(env.lookupVariable(ParserSymbols.EventArgs).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE)? Compound.nil : env.lookupVariable(ParserSymbols.Args));
			}
			cframe2 = PairFrame.nil;
			return Compound.nil;
		}
		
		 public Flowable MatchFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpFunType)) != (object) null)
			{
				return MatchExpressionList(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
			
		 /// <summary>
		 /// Matches the first element with MatchFunctorTail and, for each resulting frame, flatmap
		 /// calls back through call label 0 to check the rest; an empty list fails.
		 /// </summary>
		 public Flowable MatchExpressionList (Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (! (exp == Compound.nil))
			{
				Flowable c11 = MatchFunctorTail(exp.car, cframe, env, globals);
				ClauseClosure fd=this;
				int cid=0;
				object[] pars=new object[]{exp.cdr, env, globals};
				return c11.flatmap(new GenericInternalFunction(fd, cid, pars));
			}
			return KStream.theEmptyStream;
		}
		
			
		 public Flowable MatchSingleElement (Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			// Succeeds only when exactly one element remains: nil fails, and so does a list with
			// more than one element.
			if (! ((exp == Compound.nil) || ! (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Args, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
			
		 /// <summary>
		 /// The AmpVoid form must have nothing after its functor, which MatchEndOfList checks.
		 /// </summary>
		 public Flowable MatchFunctorTail (Sexp exp, Frame cframe, Environment env, Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpVoid)) != (object) null)
			{
				return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		 public Flowable MatchEndOfList (Compound exp, Frame cframe, Environment env, Globals globals) 
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		 public Flowable MatchTypedAtom (Sexp expr, Frame cframe, Environment env, Globals globals) 
		{
			// AMHelper.isType decides acceptance; the value itself is bound unchanged as TypeInfo.
			if (AMHelper.isType(ParserSymbols.MultipleHashtable, expr, env, globals))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeInfo, expr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
	
	//Generic invoke for state and closure creations
      public override Flowable call (int label, object[] state, Sexp arg)
      {
          Flowable result=null;
          // Label 1 resumes the segment scan one element further on; label 0 receives the frame
          // produced by flatmap as arg. Any other label returns null.
          switch(label)
          {
              case 1:  result = MatchSegmentRecursive(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); break;
              case 0:  result = MatchSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
          }
          return result;
      }
	
	//FINAL: Constructor para los para metros
	public int closureid = 0;
	public ClauseClosure (int cid, Environment env, Globals globals) : base (env)
	{
		  // Only the environment goes to the base; globals is not stored, so getcopy can pass
		  // null.
		  closureid=cid;
	}

	//Apply generated
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable cframe=null;
			switch (closureid)
			{
			// Each case runs its binder and, on a match, evaluates the body in env extended with
			// the binder's first frame.
			case 3:  cframe = BindThreeArguments(args, env, globals); if (cframe != (object) KStream.theEmptyStream) result= EvaluateNegation(env.adjoin((Frame) cframe.getHead()),globals); break;
			case 2:  cframe = CheckArgumentShape(args, env, globals); if (cframe != (object) KStream.theEmptyStream) result= ReturnNil(env.adjoin((Frame) cframe.getHead()),globals); break;
			case 1:  cframe = ParseThreeArguments(args, env, globals); if (cframe != (object) KStream.theEmptyStream) result= EvaluateLoopStart(env.adjoin((Frame) cframe.getHead()),globals); break;
			case 0:  cframe = BindThreeSymbols(args, env, globals); if (cframe != (object) KStream.theEmptyStream) result= EvaluateAlternative(env.adjoin((Frame) cframe.getHead()),globals); break;
			}
			// On no match, a call made with CallXOperator yields the empty stream, a symbol is
			// returned as the result, and anything else raises OutOfTheLanguageException. A
			// closureid outside 0 to 3 leaves both cframe and result null, so null is returned.
			if (cframe == (object) KStream.theEmptyStream)
			{
				if (exp == (object) ParserSymbols.CallXOperator)
				{
					result =KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else  throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		
	
		//GetCopy implementation

		public override ClosureAtom getcopy(Environment env)
		{
		 // The copy keeps closureid, so it runs the same clause against the new environment.
		 return new ClauseClosure(closureid, env, null);
		}
	}
}
