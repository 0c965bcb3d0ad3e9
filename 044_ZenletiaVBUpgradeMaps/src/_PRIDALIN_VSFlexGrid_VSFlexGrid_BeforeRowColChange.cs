/*
 * Rewrites one matched expression for the BeforeRowColChange event. apply binds the incoming
 * arguments to the pattern variable xxxx.z14353, and rewrite reads the head of that binding and
 * tests it against two shapes in turn. Each shape is a functor check followed by a test that no
 * arguments remain. The first shape that matches decides which quoted argument list is passed to
 * the callable bound to xxxx.z14359. If neither shape matches, the result is Compound.nil.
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
	public class _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeRowColChange : ClosureAtom 
	{

		public _PRIDALIN_VSFlexGrid_VSFlexGrid_BeforeRowColChange
		       (Environment env) : 
		    base(env) {}

                
                 public override Flowable apply(Compound args, Flowable exp, Globals globals) 
                 {
                        Environment env = null;
                        // The environment returned here extends this.env, and rewrite relies on
                        // finding xxxx.z14353 bound in it.
                        env = MUtils.mmpat(xxxx.z14353, args, this.env);
                        return rewrite(env, globals);
                  }


    public Flowable rewrite(Environment env, Globals globals) {

                            Sexp newName = env.lookupVariable(xxxx.z14353).getHead();
                            Flowable res = null;
                            // Matching starts from the empty frame, and the argument matchers
                            // return it unchanged on success.
                            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
                            
                            // matchSecond is tried only when matchFirst yields the empty stream,
                            // so the first shape wins if both could match.
                            if ((res = matchFirst(newName, frame, env, globals))  != KStream.theEmptyStream) 
                            {
		    env = env.adjoin((Frame)res.getHead()); 
		    // Builds a five-element list ending in Compound.nil: a quoted constant, the event
		    // name, the event-args type name, the handler type name and a second quoted constant.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.m4360)
			    .crossCons(new QuotedAtom(new StringAtom("BeforeRowColChange"))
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
		    // Builds a three-element list: a quoted constant, the event name and a quoted
		    // constant, with no type names.
		    return env.lookupVariable(xxxx.z14359).apply(
			new QuotedAtom(xxxx.z14365)
			    .crossCons(new QuotedAtom(new StringAtom("BeforeRowColChange"))
				       .crossCons(new QuotedAtom(xxxx.z14627)
						  .crossCons(Compound.nil)))
			, null, globals);
		}
		// Compound.nil tells the caller that no rewrite applied.
		return Compound.nil;
            }

                        public Flowable matchSecond(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  // A null result means the functor check failed; otherwise the result is cast to Compound and
	  // its cdr holds the arguments.
	  if ((exp =          WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364) )!= null) {
              return matchSecondArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
}

                         public Flowable matchSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Only a bare functor is accepted; any remaining argument makes the cdr non-nil, and the
        // match fails with the empty stream.
        if (exp == Compound.nil) {
            return cframe;
        }
         return  KStream.theEmptyStream;
   }
                
                        public Flowable matchFirst(Sexp exp,
                             Frame cframe,
                             Environment env, Globals globals) {
	  if ((exp =          WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358) )!= null) {
              return matchFirstArgs(((Compound)exp).cdr, cframe, env, globals);
         }
         return KStream.theEmptyStream;
}

                         /// <summary>
                         /// Matches the same way as matchSecondArgs: it succeeds only when no
                         /// arguments follow the functor.
                         /// </summary>
                         public Flowable matchFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        }
         return  KStream.theEmptyStream;
   }}}
