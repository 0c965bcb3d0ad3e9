/*
 * Rewrites a matched expression for the BeforeSelChange event. apply first binds its arguments to
 * xxxx.z14353. rewrite then takes the head of that binding and checks it against two functors, one
 * after the other, and each check also demands that no arguments follow. When a check succeeds,
 * its frame is adjoined to the environment, and the callable bound to xxxx.z14359 is applied to a
 * quoted list chosen by the branch. When both checks fail, the method returns Compound.nil.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeSelChange : ClosureAtom 
	{

		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeSelChange
		       (Environment env) : 
		    base(env) {}

                
                 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
                 {
                        Environment env = null;
                        // The binding made here is the one that rewrite reads back under
                        // xxxx.z14353.
                        env = MUtils.mmpat(xxxx.z14353, args, this.env);
                        return rewrite(env, globals);
                  }


    public Flowable rewrite(Environment env, Globals globals) {

                            Sexp newName = env.lookupVariable(xxxx.z14353).getHead();
                            Flowable res = null;
                            // The frame starts empty; no variables are bound during either match.
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
                            
                            // The order of the two matches matters, because the else-if only
                            // reaches matchSecond after matchFirst fails.
                            if ((res = matchFirst(newName, frame, env, globals))  != KStream.theEmptyStream) 
                            {
		    env = env.adjoin((Frame)res.getHead()); 
		    // This five-element list carries the event name together with the event-args and
		    // handler type name strings, placed between two quoted constants.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.m4360)
			    .crossCons(new QuotedAtom(new StringAtom("BeforeSelChange"))
				       .crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventArgs"))
						  .crossCons(new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.RangeEventHandler"))
							     .crossCons(new QuotedAtom(xxxx.m4624)
									.crossCons(Compound.nil)))))
			
			, null, globals);
		}
		else 
		if ((res = matchSecond(newName, frame, env, globals))  != KStream.theEmptyStream) 
		{
		    env = env.adjoin((Frame)res.getHead()); 
		    // This three-element list passes only the event name between two quoted constants.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.z14365)
			    .crossCons(new QuotedAtom(new StringAtom("BeforeSelChange"))
				       .crossCons(new QuotedAtom(xxxx.z14627)
						  .crossCons(Compound.nil)))
			, null, globals);
		}
		// Compound.nil is returned when neither functor check succeeded.
		return Compound.nil;
            }

    public        Flowable  matchSecond(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  // A successful check returns a Compound, whose cdr is handed to matchSecondArgs; a failed
	  // check returns null.
	  if ((exp =          WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364) )!= null) {
              return matchSecondArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
}

                         public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // A shape such as the functor followed by one argument leaves a non-nil cdr, so it is
        // rejected.
        if (exp == Compound.nil) {
            return cframe;
        }
         return  KStream.theEmptyStream;
   }
                
                        public Flowable matchFirst(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  // This differs from matchSecond only in the functor constant it checks against.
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
