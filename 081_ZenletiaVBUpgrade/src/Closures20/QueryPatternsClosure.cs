/*
 * Implements a family of rule-like closures whose apply chooses a pattern and a body by closureid,
 * matches the argument list against that pattern, and records the matched parts in a fresh frame.
 * Each matching method returns that frame as the result stream, or KStream.theEmptyStream on a
 * mismatch. The body runs only after a frame comes back, in the closure's environment adjoined
 * with that frame. When the caller passes Callxoperator, bodies run once per frame through flatmap
 * callbacks that re-enter call with a label and a saved state array. Bodies 0 and 2 build new
 * instances with ids 1 and 3 that capture the extended environment.
 */
using Zenletia.Kablok.Runtime.exceptions;

using System;
namespace Zenletia.VBUpgrade.Closures20
{
	 using Zenletia.Kablok.Runtime.parser.sexpressions;
	 using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	 using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	 using Zenletia.Kablok.Runtime.evaluator;
	 using Zenletia.Kablok.Runtime.evaluator.environments;
	 using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	 using Zenletia.Kablok.Runtime.evaluator.streams;
	 using Zenletia.Kablok.Runtime.matcher;
	 using Zenletia.Kablok.Runtime.utils;

	 [System.Serializable]
	 public class QueryPatternsClosure:ClosureAtom
	 { //Anonymous Closure Atom class.
		/// <summary>
		/// Picks the pattern and body in apply: 0 takes two inputs, 1 and 3 bind a single X, 2
		/// splits an AmpCase list, and 4 matches an AmpCase pair.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; only the id and, through the base constructor, the
		/// environment are stored.
		/// </summary>
		public QueryPatternsClosure(int cid, Environment env, Globals globals) : base(env){
			 	   closureid = cid;  
			  }
	   
		/* This method calculated the result of 
		 evaluating "collect-pairs". */
		public  Flowable CollectPairs(Compound exp, Environment env, Globals globals){
			   // Exactly one argument is accepted, so (x) goes on while () or (x y) yields the
			   // empty stream.
			   Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				   return CheckCollectPairsArgs(exp.car, cframe, env, globals); }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "check-collect-pairs-args". */
		public  Flowable CheckCollectPairsArgs(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The argument must be a compound headed by UpgradeSymbols.AmpCase; its remaining
			// elements are the operands matched next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCase)) != null){
				   return CollectArgsVars(((Compound) exp).cdr, cframe, env, globals); }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "collect-args-vars". */
		public  Flowable CollectArgsVars(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil){
				   // The first operand is checked by CheckPairVar, and each frame it yields goes
				   // through label 2 of call to CollectBindArgsVars with the rest, so exactly one
				   // operand must follow it.
				   Flowable temp = CheckPairVar(exp.car, cframe, env, globals);
				   return temp.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals})
						);}
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "collect-bind-args-vars". */
		public  Flowable CollectBindArgsVars(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				  // Stat is bound to that last operand; with operands (d s), Stat = s once d has
				  // matched, while (d s t) fails here.
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Stat, exp.car));
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "check-pair-var". */
		public  Flowable CheckPairVar(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The operand must itself be headed by UpgradeSymbols.AmpDefault.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDefault)) != null){
				   return CollectPairElements(((Compound) exp).cdr, cframe, env, globals); }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "collect-pair-elements". */
		public  Flowable CollectPairElements(Compound exp, Frame cframe, Environment env, Globals globals){
			// The AmpDefault form matches only with no elements after its head, and it adds no
			// bindings.
			if (exp == Compound.nil){
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "make-query". */
		public  Flowable MakeQuery(Environment env, Globals globals){
			   // The Segment value is applied to an empty argument list, so the frame bindings
			   // must already be adjoined to env, as apply and call do.
			   return env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);
			  }
		/* This method calculated the result of 
		 evaluating "query-create-stream". */
		public  Flowable QueryCreateStream(Compound exp, Environment env, Globals globals){
			   Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				   return QueryCheckRest(exp.car, cframe, env, globals); }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "query-check-rest". */
		public  Flowable QueryCheckRest(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCase)) != null){
				   return MakeWherePatterns(((Compound) exp).cdr, cframe, env, globals); }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "make-where-patterns". */
		public  Flowable MakeWherePatterns(Compound exp, Frame cframe, Environment env, Globals globals){
			   return CollectWherePatterns(exp, exp, cframe, env, globals);
			  }
		/* This method calculated the result of 
		 evaluating "collect-where-patterns". */
		public  Flowable CollectWherePatterns(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			 // temp keeps the frame without the Case binding so the resumed search starts from it.
			 // The segment begins at iseg and at first ends at exp; setEnd is then called on the
			 // same object that was handed to the binding.
			 Frame temp = cframe; Flowable newSN=null; SegmentAtom newSegAtom = new SegmentAtom(iseg, exp );
			 cframe = cframe.addBinding(new Binding(UpgradeSymbols.Case, newSegAtom) );
			 // The loop walks the list until the tail has one element. For (a b c), the tails (a b
			 // c) and (b c) fail while the end moves to (b c) and then (c), and (c) succeeds with
			 // Stat = c. An empty list skips the loop and yields the empty stream.
			 while (exp != Compound.nil){
				 if ((newSN= CollectClauseVarElements(exp,   cframe, env, globals)) != KStream.theEmptyStream ){
					// A match needs a one-element tail, so the promise resumes at (). That
					// resumption always yields the empty stream, so only this one frame results.
					return newSN.interleave(new GenericPromise(this,0, new Object[]{exp, iseg, temp, env, globals}));
				  }
				 exp= exp.cdr;
				 newSegAtom.setEnd(exp);
			  }
			 return CollectClauseVarElements(exp,   cframe, env, globals);
			}
		/* This method calculated the result of 
		 evaluating "collect-clause-var-elements". */
		public  Flowable CollectClauseVarElements(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Stat, exp.car));
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "get-all-some". */
		public  Flowable GetAllSome(Environment env, Globals globals){
			   // A new id-3 closure that captures this environment is mapped over the Case segment
			   // by the environment's MapSegment.
			   return env.lookupVariable(UpgradeSymbols.MapSegment).apply(new QueryPatternsClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Case)
															.crossCons(Compound.nil)),                   // Nil 
											null, globals);
			  }
		/* This method calculated the result of 
		 evaluating "add-qrule". */
		public  Flowable AddQrule(Compound exp, Environment env, Globals globals){
			   Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				  // Exactly one argument is accepted and bound to X.
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "add-result". */
		public  Flowable AddResult(Environment env, Globals globals){
			   // GetType and the SymbolTableStar value go to MUtils.the_sexecuting, and what it
			   // returns is applied to the one-element list (X).
			   return MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar))
														.apply(env.lookupVariable(UpgradeSymbols.X)
																 .crossCons(Compound.nil),                // NIL
														null, globals);
			  }
		/* This method calculated the result of 
		 evaluating "parse-deterministic-input". */
		public  Flowable ParseDeterministicInput(Compound exp, Environment env, Globals globals){
			   Frame cframe = PairFrame.nil;
			// Exactly two arguments are needed: (t1 t2) binds Types = t1 and Types2 = t2, and any
			// other length yields the empty stream.
			if (exp.Length() == 2){
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Types,  exp.car)); exp = exp.cdr;
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Types2, exp.car)); exp = exp.cdr;
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "add-sequent-query". */
		public  Flowable AddSequentQuery(Environment env, Globals globals){
			   // A new id-1 closure is mapped over Types, and OrSegment is applied to a list
			   // holding that mapping's result. The closure captures this environment, so its
			   // AddVars body can read Types2.
			   return env.lookupVariable(UpgradeSymbols.OrSegment).apply(
															env.lookupVariable(UpgradeSymbols.MapSegment)
															  .apply(
																new QueryPatternsClosure(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Types)
																								  .crossCons(Compound.nil)),
																null, globals)
														       .crossCons(Compound.nil),
												null, globals);
			  }
		/* This method calculated the result of 
		 evaluating "collect-sequent-vars". */
		public  Flowable CollectSequentVars(Compound exp, Environment env, Globals globals){
			   Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil){
				  cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp.car));
				   return cframe; }
			   else{
				   return KStream.theEmptyStream;}
			  }
		/* This method calculated the result of 
		 evaluating "add-vars". */
		public  Flowable AddVars(Environment env, Globals globals){
			   // HasSomeType is applied to (X Types2); Types2 comes from the environment captured
			   // when AddSequentQuery built this closure.
			   return env.lookupVariable(UpgradeSymbols.HasSomeType).apply(env.lookupVariable(UpgradeSymbols.X)
															 .crossCons(env.lookupVariable(UpgradeSymbols.Types2)
																  .crossCons(Compound.nil)),
											 null, globals);
			  }
		/* Evaluates a call to this anonymous closure.   */ 	  
		public  override Flowable call(int label, Object[] state, Sexp arg) {
			// Runs work deferred by flatmap and promises: label picks the step, and state holds
			// the values saved when the callback was built.
			Flowable _returnValue_ = null;
			switch (label)
			{
				case 3:
				// The head of arg is a matched frame; adjoining it to the closure's environment
				// gives the body its bindings, and the result is also stored in the static
				// InternalFunction.addjoinresult.
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				_returnValue_ = MakeQuery(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 2:
				// arg is a frame from CheckPairVar, and state holds the rest of the operands, the
				// environment and the globals saved in CollectArgsVars.
				_returnValue_ = CollectBindArgsVars((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				_returnValue_ = GetAllSome(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				case 0:
				// Resumes the segment search one element past the saved position, with the saved
				// start and the frame that lacks the Case binding.
				_returnValue_ = CollectWherePatterns(((Compound) state[0]).cdr, 
										(Compound) state[1], 
										(Frame) state[2], 
										(Environment) state[3], 
										(Globals) state[4]);
				break;
			}
			return _returnValue_;
		}
	 	/* Evaluates a closure application with args and globals. */
	  	public  override Flowable apply(Compound args, Flowable exp, Globals globals){
			 Flowable _returnValue_ = null;
			 Flowable frame=null;
			 switch(closureid){
				case 3:
					frame = AddQrule(args, env, globals);
					if ( frame != KStream.theEmptyStream ) 
					{
						_returnValue_ = AddResult(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 1:
					frame = CollectSequentVars(args, env, globals);
					if ( frame != KStream.theEmptyStream ) 
					{
						_returnValue_ = AddVars(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
				case 4:
					frame = CollectPairs(args, env, globals);
					if ( frame != KStream.theEmptyStream ) 
					{
						// Without Callxoperator only the first frame's head is used; with it,
						// label 3 of call runs the body for every frame and flatmap joins the
						// results.
						if ( exp != UpgradeSymbols.Callxoperator ) 
						{
							_returnValue_ = MakeQuery(env.adjoin((Frame) frame.getHead()), globals);
						}  else
						{
							_returnValue_ = frame.flatmap(
							             (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
							             new GenericInternalFunction(this,3, new Object[]{globals})
		                                 );
						}
					}
					break;
				case 2:
					frame = QueryCreateStream(args, env, globals);
					if ( frame != KStream.theEmptyStream ) 
					{
						if ( exp != UpgradeSymbols.Callxoperator ) 
						{
							_returnValue_ = GetAllSome(env.adjoin((Frame) frame.getHead()), globals);
						}  else
						{
							_returnValue_ = frame.flatmap(
							             (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
							             new GenericInternalFunction(this,1, new Object[]{globals})
		                                 );
						}
					}
					break;
				case 0:
					frame = ParseDeterministicInput(args, env, globals);
					if ( frame != KStream.theEmptyStream ) 
					{
						_returnValue_ = AddSequentQuery(env.adjoin((Frame) frame.getHead()), globals);
					}
					break;
			 }	
			// On a failed match, Callxoperator gives the empty stream, a symbol exp is returned as
			// is, and any other exp raises OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream) {
				if (exp == UpgradeSymbols.Callxoperator) {
				  _returnValue_ = KStream.theEmptyStream;
				} else if (exp is SymbolAtom){
					 _returnValue_ = exp;
					 } else {
					throw new OutOfTheLanguageException(exp);
				}
				}
			return _returnValue_;
		}
		 public override ClosureAtom getcopy(Environment env){
		 	// Returns a closure with the same id bound to another environment; null for globals
		 	// does no harm because the constructor does not store it.
		 	return new QueryPatternsClosure(closureid, env, null);
		 }
	}
}
