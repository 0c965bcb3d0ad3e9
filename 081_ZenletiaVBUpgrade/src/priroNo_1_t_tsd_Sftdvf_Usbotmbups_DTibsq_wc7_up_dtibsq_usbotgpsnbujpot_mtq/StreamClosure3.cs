/*
 * Implements a closure whose behaviour is chosen by closureid. Each apply first matches the
 * argument list against one of four patterns, building a Frame of bindings. It then adjoins the
 * first matching frame to the captured environment and runs a body that reads its variables from
 * there. Pattern code returns theEmptyStream when nothing matches. Further matches are produced
 * lazily through GenericInternalFunction and GenericPromise objects, which call back into call
 * with a label and saved state. Bodies 1 and 0 write Result with defineVariable, so they change
 * the adjoined environment they are given.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    [System.Serializable]
    public class StreamClosure3: ClosureAtom
    {
		/// <summary>
		/// Picks the pattern/body pair in apply: ids 0 and 2 take exactly one argument, 1 takes one
		/// expression and evaluates its arguments, and 3 splices a checked compound's arguments out
		/// of a list.
		/// </summary>
		public int closureid =0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public StreamClosure3(int cid,Environment env, Globals globals):base(env) {	
		 	closureid =cid;
	

		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable temp=null;
		
			switch(closureid) {
		  	    case 2:temp = MatchHeadItem(args,env,globals);
			 if(temp != KStream.theEmptyStream){
			  result = ApplyCons(env.adjoin(temp.getHead()),globals);
			  }
			  break;
			case 3:temp = ExpandFromEnv(args,env,globals);
			 if(temp != KStream.theEmptyStream){
			  // Only CallXOperator asks for every match; any other exp runs the body once, on the
			  // first frame only.
			  if(exp !=TransformationSymbols.CallXOperator){
			  result = ApplyAppend(env.adjoin(temp.getHead()),globals);

			  } else{
			 result = temp.flatmap(new GenericInternalFunction(this, 4, globals));
	  }
	  }
	  break;
			case 1:temp = EvaluateHead(args,env,globals);
			 if(temp != KStream.theEmptyStream){
			  if(exp !=TransformationSymbols.CallXOperator){
			  result = DefineEvalAll(env.adjoin(temp.getHead()),globals);

			  } else{
			 result = temp.flatmap(new GenericInternalFunction(this, 1, globals));
	  }
	  }
	  break;
			case 0:temp = MatchFirstItem(args,env,globals);
			 if(temp != KStream.theEmptyStream){
			  result = DefineEvalFirst(env.adjoin(temp.getHead()),globals);
			  }
			  break;
			}
			// With no match, CallXOperator yields an empty stream. Otherwise a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if(temp == KStream.theEmptyStream){
			  if(exp == TransformationSymbols.CallXOperator) {
			 result = KStream.theEmptyStream;

				} else {
			  if(exp is SymbolAtom) 
			   result = exp; 
				   else throw new OutOfTheLanguageException(exp); 
			}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but captures the environment passed in.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure3(closureid,env, null);
		}

		/// <summary>
		/// Continuation entry for the internal functions and promises created in this class. label
		/// is the number given at creation, and state holds the extra constructor arguments in
		/// order, e.g. label 3 receives (exp, iseg, last, env, globals) from ExpandSegments.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;

			switch(label) {
			// Labels 4 and 1 receive one match, adjoin its frame and run the same body apply would
			// run for the first match.
			case 4:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			  result = ApplyAppend(InternalFunction.addjoinresult, (Globals)state[0]);
			  break;
			// Resumes the scan one element past the position that already produced solutions,
			// starting again from the frame saved before SOne was bound.
			case 3:result = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			  break;
			case 2:result = ScanSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			  break;
			case 1:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
			  result = DefineEvalAll(InternalFunction.addjoinresult, (Globals)state[0]);
			  break;
			case 0:result = BindItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			  break;
			}
			return result;
		}
		
		 public  Flowable ExpandFromEnv(Compound exp, Environment env, Globals globals) {
		Frame cframe= PairFrame.nil;
		return ExpandSegments(exp,exp,cframe,env,globals);
		}

		 /// <summary>
		 /// Scans left to right for an element accepted by EvaluateFunctor. SOne is bound to the
		 /// segment from iseg up to the current position, and the loop moves that segment's end
		 /// with setEnd instead of rebinding. Example: for (a X d), if only X passes the check, the
		 /// scan fails at a, then succeeds at X with STwo bound to X's arguments and SThree to d.
		 /// </summary>
		 public  Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame last= cframe;

		Flowable sol=null;

		SegmentAtom tmps=new SegmentAtom(iseg, exp);

		 cframe = cframe.addBinding( new Binding(TransformationSymbols.SOne, tmps));
		while(exp !=Compound.nil){

			if((sol= EvaluateEach(exp, cframe, env, globals)) != KStream.theEmptyStream){
			 // Interleaves the first hit's solutions with a label-3 promise, so later hits are
			 // searched only when the stream is consumed.
			 return sol.interleave(new GenericPromise(this, 3, exp, iseg, last, env, globals));
			 }
		 exp=exp.cdr;
		 tmps.setEnd(exp);
		 }

		// exp is nil at this point, so this returns theEmptyStream.
		return EvaluateEach(exp, cframe, env, globals);
		}

		 public  Flowable EvaluateEach(Compound exp, Frame cframe, Environment env, Globals globals) {
		if(exp !=Compound.nil){

			// Label 2 binds SThree to every element after the matched one.
			return EvaluateFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2,exp.cdr,  env, globals));



		} else return KStream.theEmptyStream;  

	}

		 public  Flowable ScanSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ScanSegmentsFrom(exp,exp, cframe, env, globals);
		}

		 public  Flowable ScanSegmentsFrom(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {

		// iseg is not used; the extended frame itself is returned as the result.
		return cframe = cframe.addBinding( new Binding(TransformationSymbols.SThree, new SegmentAtom(exp, Compound.nil)));
		}

		 public  Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			

			// A non-null result is cast to Compound, and its cdr, the arguments, is bound to STwo.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ToGs))!=null ){
				return EvaluateArgs(((Compound) exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		 public  Flowable EvaluateArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindArgs(exp,exp, cframe, env, globals);

		}

		 public  Flowable BindArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

		return cframe = cframe.addBinding( new Binding(TransformationSymbols.STwo, new SegmentAtom(exp, Compound.nil)));
		}

		 public  Flowable ApplyAppend( Environment env, Globals globals) {
			// Rebuilds the list as SOne, then STwo, then SThree via crossAppend, and applies the
			// Curly value to it.
			return env.lookupVariable(TransformationSymbols.Curly).apply(env.lookupVariable(TransformationSymbols.SOne).
		crossAppend(env.lookupVariable(TransformationSymbols.STwo).crossAppend(env.lookupVariable(TransformationSymbols.SThree).
		crossAppend(Compound.nil))), null, globals);
		}

		 public  Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
	   // Exactly one argument is required; zero or several give no match.
	   if( exp != Compound.nil && exp.cdr == Compound.nil){
			return EvaluateItem(exp.car, cframe, env, globals);
		 }else {
			return  KStream.theEmptyStream;
		}


		 }

		 public  Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

			Flowable temp = null;
			temp= EvaluateExpression(exp, cframe, env, globals);
			// Label 0 adds the unparsed item as OriginalStructure to each resulting frame.
			return temp.flatmap(new GenericInternalFunction(this, 0,exp, env, globals));

		}

		 public  Flowable BindItem(Sexp exp, Frame cframe, Environment env, Globals globals) {

		return cframe = cframe.addBinding( new Binding(TransformationSymbols.OriginalStructure, exp));

		}

		 public  Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {

			Compound exp1;
			// A null check result means the item is not a form this pattern accepts.
			if((exp=WfeHelper.wfeCheckExpression(exp)) !=null){
				exp1= (Compound)exp;
				return BindHead(exp1,cframe, env, globals);
				}else{
					return KStream.theEmptyStream;
				}
		}

		 public  Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		
			if(exp !=Compound.nil){

				// Functor gets the head and Rest the remaining elements as a segment; an empty
				// compound has no head and fails.
				cframe = cframe.addBinding( 
					new Binding(TransformationSymbols.Functor, exp.car));
 		 		exp= exp.cdr;

 		 	} else return KStream.theEmptyStream;

     	return BindTail(exp,exp,cframe, env, globals);
 		
		}

		 public  Flowable BindTail(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
		
		return cframe = cframe.addBinding(new Binding(TransformationSymbols.Rest,
				 new SegmentAtom(exp, Compound.nil)));
 	}

		 /// <summary>
		 /// Order matters: NewRest is defined and forced before the Result step reads it. Each Rest
		 /// element goes through MapSegment with an id-2 closure, which evaluates it via
		 /// EvalDepthFirst. The functor is then evaluated against the optimized environment and
		 /// applied to those results.
		 /// </summary>
		 public  Flowable DefineEvalAll( Environment env, Globals globals) {
		env.defineVariable(TransformationSymbols.NewRest, env.lookupVariable(TransformationSymbols.MapSegment)
		.apply(new StreamClosure3(2,env,globals).crossCons(
		env.lookupVariable(TransformationSymbols.Rest).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

		// optimize must return an Atom here, or the cast throws.
		Atom optcore=(Atom)env.optimize();

		env.defineVariable(TransformationSymbols.Result, env.lookupVariable(TransformationSymbols.Eval).
		apply(env.lookupVariable(TransformationSymbols.Functor).crossCons(optcore.crossCons(Compound.nil)), null, globals)
		.apply(env.lookupVariable(TransformationSymbols.NewRest).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
		
		return env.lookupVariable(TransformationSymbols.Result);

		
		}

		 public  Flowable MatchHeadItem(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// The single argument is bound to XSymbol for ApplyCons.
		if(exp == Compound.nil || exp.cdr !=  Compound.nil) {
		 return KStream.theEmptyStream;
		 }
		cframe= cframe.addBinding(new Binding(TransformationSymbols.XSymbol, exp.car));
		return cframe;
		}

		 public  Flowable ApplyCons(Environment env, Globals globals) {
		return env.lookupVariable(TransformationSymbols.EvalDepthFirst)
		.apply(env.lookupVariable(TransformationSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}

		 /// <summary>
		 /// Same single-argument pattern as MatchHeadItem, used by id 0.
		 /// </summary>
		 public  Flowable MatchFirstItem(Compound exp, Environment env, Globals globals) {
		Frame cframe =PairFrame.nil;

		if(exp == Compound.nil || exp.cdr !=  Compound.nil) {
		return KStream.theEmptyStream;
		 }

		cframe= cframe.addBinding(new Binding(TransformationSymbols.XSymbol, exp.car));
		return cframe;

		}

		 /// <summary>
		 /// Evaluates XSymbol against the optimized environment; forceAllSolutions runs the
		 /// evaluation before Result is read back.
		 /// </summary>
		 public  Flowable DefineEvalFirst( Environment env, Globals globals) {
		env.defineVariable(TransformationSymbols.Result, env.lookupVariable(TransformationSymbols.Eval).
		apply(env.lookupVariable(TransformationSymbols.XSymbol).crossCons(((Atom) env.optimize()).
		crossCons(Compound.nil)), null, globals)).forceAllSolutions();

		return env.lookupVariable(TransformationSymbols.Result);
		}

	}
	}
