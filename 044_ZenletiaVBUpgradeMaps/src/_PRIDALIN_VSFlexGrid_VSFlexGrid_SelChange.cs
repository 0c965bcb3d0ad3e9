/*
 * Rewrites a matched expression for the SelChange event. apply binds its arguments to xxxx.z14353,
 * and rewrite takes the head of that binding as the expression to test. It tries two functor
 * checks in order, and each accepts only the functor with no arguments after it. The branch that
 * matches applies the callable bound to xxxx.z14359 to its own quoted list. This file passes the
 * general event-args and handler type names and uses different trailing constants from the grid
 * event rewrites.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



 namespace Zenletia.VBUpgrade.Maps 
{


	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_SelChange : ClosureAtom 
	{

		public _PRIDALIN_VSFlexGrid_VSFlexGrid_SelChange
		       (Environment env) : 
		    base(env) {}

                
                 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
                 {
                        Environment env = null;
                        // The resulting environment sits on top of this.env and holds the binding
                        // that rewrite looks up.
                        env = MUtils.mmpat(xxxx.z14353, args, this.env);
                        return rewrite(env, globals);
                  }


    public Flowable rewrite(Environment env, Globals globals) {

                            Sexp newName = env.lookupVariable(xxxx.z14353).getHead();
                            Flowable res = null;
                            // The empty frame is passed through the matchers unchanged, so a
                            // success adds no bindings.
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
                            
                            // The second check runs only if the first yields the empty stream.
                            if ((res = matchFirst(newName, frame, env, globals))  != KStream.theEmptyStream) 
                            {
		    env = env.adjoin((Frame)res.getHead()); 
		    // Builds five elements ending in Compound.nil: a quoted constant, the event name, the
		    // event-args and handler type names, and xxxx.z14361.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.m4360)
			    .crossCons(new QuotedAtom(new StringAtom("SelChange"))
				       .crossCons(new QuotedAtom(new StringAtom("System.EventArgs"))
						  .crossCons(new QuotedAtom(new StringAtom("System.EventHandler"))
							     .crossCons(new QuotedAtom(xxxx.z14361)
									.crossCons(Compound.nil)))))
			
			, null, globals);
		}
		else 
		if ((res = matchSecond(newName, frame, env, globals))  != KStream.theEmptyStream) 
		{
		    env = env.adjoin((Frame)res.getHead()); 
		    // The shorter list holds the event name between xxxx.z14365 and xxxx.m4366.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.z14365)
			    .crossCons(new QuotedAtom(new StringAtom("SelChange"))
				       .crossCons(new QuotedAtom(xxxx.m4366)
						  .crossCons(Compound.nil)))
			, null, globals);
		}
		// Compound.nil means that neither shape matched.
		return Compound.nil;
            }

    public        Flowable  matchSecond(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  // A null from the helper means the functor differs; otherwise its cdr holds the arguments.
	  if ((exp =          WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364) )!= null) {
              return matchSecondArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
}

                         public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // An empty argument list succeeds by returning the frame it was given, and anything else
        // fails.
        if (exp == Compound.nil) {
            return cframe;
        }
         return  KStream.theEmptyStream;
   }
                
                        public Flowable matchFirst(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  // This checks against xxxx.m4358, while matchSecond checks against xxxx.m4364.
	  if ((exp =          WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358) )!= null) {
              return matchFirstArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
}

                         public Flowable matchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        }
         return  KStream.theEmptyStream;
   }}}
