/*
 * Checks one argument against one of four type predicates found in the environment, picked by
 * closureid: 3 uses the list predicate, 2 decimal, 1 date and 0 string. apply sends args to a
 * Choose method, which needs exactly one argument, binds it to the X symbol in a new frame through
 * Bind and passes that frame to Continue. Continue adjoins the frame to the closure's environment
 * and runs the predicate through Retry. A surviving frame makes apply return TRUE through a Report
 * method, either at once or per stream element. Stream results go through flatmap with
 * GenericInternalFunction objects whose numeric labels come back into call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[SerializableAttribute]
	public class AmbClosure:ClosureAtom
	{
		/// <summary>
		/// Set by the constructor and carried over by getcopy; apply's switch reads it to choose
		/// the alternative.
		/// </summary>
		public int closureid = 0;

        /// <summary>
        /// Only env reaches the base class; globals is not stored.
        /// </summary>
        public AmbClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

		/// <summary>
		/// args is the argument list; exp is the caller's expression and decides how results are
		/// delivered and what comes back on failure.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable output = null;
			Flowable v = null;
			
			switch(closureid){
				case 3:
					v=ChooseFirstAlternative(args,env,globals);
					if(!(v==KStream.theEmptyStream)){
						// Anything but the call-X operator symbol takes the head of v straight
						// away and yields TRUE; the call-X operator maps every element of v
						// through label 7 instead.
						if(!(exp==ReservedSymbols.CallXOperatorSymbol)){
							output=ReportFirstSuccess(env.adjoin((Frame)v.getHead()),globals);
						}else{
							output=(v).flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					break;
				case 2:
					v=ChooseSecondAlternative(args,env,globals);
					if(!(v==KStream.theEmptyStream)){
						if(!(exp==ReservedSymbols.CallXOperatorSymbol)){
							output=ReportSecondSuccess(env.adjoin((Frame)v.getHead()),globals);
						}else{
							output=(v).flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				case 1:
					v=ChooseThirdAlternative(args,env,globals);
					if(!(v==KStream.theEmptyStream)){
						if(!(exp==ReservedSymbols.CallXOperatorSymbol)){
							output=ReportThirdSuccess(env.adjoin((Frame)v.getHead()),globals);
						}else{
							output=(v).flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 0:
					v=ChooseFourthAlternative(args,env,globals);
					if(!(v==KStream.theEmptyStream)){
						if(!(exp==ReservedSymbols.CallXOperatorSymbol)){
							output=ReportFourthSuccess(env.adjoin((Frame)v.getHead()),globals);
						}else{
							output=(v).flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
			}
			
			// A failed match lands here: under the call-X operator it becomes an empty stream, a
			// plain symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException. The test is on v because output stays null on failure.
			if(v==KStream.theEmptyStream){
				if(exp==ReservedSymbols.CallXOperatorSymbol){
					return KStream.theEmptyStream;
				}else if(exp is SymbolAtom){
                    return exp;
				}else{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return output;
		}
		
		/// <summary>
		/// The copy keeps closureid, so it tests the same predicate against a different
		/// environment; globals is passed as null because the constructor ignores it.
		/// </summary>
		override public ClosureAtom getcopy(Environment env) { return new AmbClosure(this.closureid, env, null); }
        

		public Flowable ChooseFirstAlternative(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			// Only a single argument is accepted: for args (a) the frame binds X to a, while an
			// empty list or (a b) fails with the empty stream before any predicate runs.
			if(exp==Compound.nil||exp.cdr!=Compound.nil){ return KStream.theEmptyStream; }
				                else{ return ContinueFirstAlternative(BindFirstAlternative(exp.car,cframe,env,globals),env,globals);}
		}

		/// <summary>
		/// matchresult is the frame from Bind, or the empty stream when nothing matched.
		/// </summary>
		public Flowable ContinueFirstAlternative(Flowable matchresult, Environment env, Globals globals){
			if(matchresult==KStream.theEmptyStream){ return KStream.theEmptyStream;}
				                else{ Flowable output=null; output=RetryFirstAlternatives(env.adjoin((Frame)matchresult),globals);
				if(!(output==KStream.theEmptyStream))
				{
				// A result that is not a singleton stream is compared with FALSE directly: FALSE
				// gives the empty stream, any other value such as TRUE gives back matchresult. A
				// singleton stream is flatmapped through label 6, which makes the same choice for
				// the element.
				if(!output.isSingletonStream()){ if(!(output==Globals.FALSE)){ output=matchresult;}else{ output=KStream.theEmptyStream;}}else{output=(output).flatmap(new GenericInternalFunction(this, 6, new object[]{matchresult}));}}
				else{ output=KStream.theEmptyStream;}
				return output;}
		}

		public Flowable RetryFirstAlternatives(Environment env, Globals globals){
			// Looks up the list predicate and the value of X in env, which Continue has just
			// extended with the X frame, and applies the predicate to a one-element list built by
			// crossCons onto nil, with exp passed as null.
			return env.lookupVariable(ReservedSymbols.ListTypePredicateSymbol).apply((env.lookupVariable(ReservedSymbols.XSymbol)).crossCons(Compound.nil),null,globals);
		}

		public Flowable BindFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			// cframe arrives as PairFrame.nil from Choose, so the returned frame holds only the X
			// binding.
			cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp));
			
			return cframe;
		}
		/// <summary>
		/// Both arguments are unused; reaching here means the predicate accepted X, so the result
		/// is the constant TRUE.
		/// </summary>
		public Flowable ReportFirstSuccess(Environment env, Globals globals){
			return Globals.TRUE;
		}

		/// <summary>
		/// Second alternative: same single-argument rule and flow as the first, but Retry applies
		/// the decimal type predicate and deferred results use labels 5 and 4.
		/// </summary>
		public Flowable ChooseSecondAlternative(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr!=Compound.nil){ return KStream.theEmptyStream; }
				                else{ return ContinueSecondAlternative(BindSecondAlternative(exp.car,cframe,env,globals),env,globals);}
		}

		public Flowable ContinueSecondAlternative(Flowable matchresult, Environment env, Globals globals){
			if(matchresult==KStream.theEmptyStream){ return KStream.theEmptyStream;}
				                else{ Flowable output=null; output=RetrySecondAlternatives(env.adjoin((Frame)matchresult),globals);
				if(!(output==KStream.theEmptyStream))
				{
				if(!output.isSingletonStream()){ if(!(output==Globals.FALSE)){ output=matchresult;}else{ output=KStream.theEmptyStream;}}else{output=(output).flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));}}
				else{ output=KStream.theEmptyStream;}
				return output;}
		}

		public Flowable RetrySecondAlternatives(Environment env, Globals globals){
			return env.lookupVariable(ReservedSymbols.DecimalTypePredicateSymbol).apply((env.lookupVariable(ReservedSymbols.XSymbol)).crossCons(Compound.nil),null,globals);
		}

		public Flowable BindSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp));
			
			return cframe;
		}
		public Flowable ReportSecondSuccess(Environment env, Globals globals){
			return Globals.TRUE;
		}

		/// <summary>
		/// Third alternative: Retry applies the date type predicate, and deferred results use
		/// labels 3 and 2.
		/// </summary>
		public Flowable ChooseThirdAlternative(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr!=Compound.nil){ return KStream.theEmptyStream; }
				                else{ return ContinueThirdAlternative(BindThirdAlternative(exp.car,cframe,env,globals),env,globals);}
		}

		public Flowable ContinueThirdAlternative(Flowable matchresult, Environment env, Globals globals){
			if(matchresult==KStream.theEmptyStream){ return KStream.theEmptyStream;}
				                else{ Flowable output=null; output=RetryThirdAlternatives(env.adjoin((Frame)matchresult),globals);
				if(!(output==KStream.theEmptyStream))
				{
				if(!output.isSingletonStream()){ if(!(output==Globals.FALSE)){ output=matchresult;}else{ output=KStream.theEmptyStream;}}else{output=(output).flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));}}
				else{ output=KStream.theEmptyStream;}
				return output;}
		}

		public Flowable RetryThirdAlternatives(Environment env, Globals globals){
			return env.lookupVariable(ReservedSymbols.DateTypePredicateSymbol).apply((env.lookupVariable(ReservedSymbols.XSymbol)).crossCons(Compound.nil),null,globals);
		}

		public Flowable BindThirdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp));
			
			return cframe;
		}
		public Flowable ReportThirdSuccess(Environment env, Globals globals){
			return Globals.TRUE;
		}

		/// <summary>
		/// Fourth alternative: Retry applies the string type predicate, and deferred results use
		/// labels 1 and 0.
		/// </summary>
		public Flowable ChooseFourthAlternative(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(exp==Compound.nil||exp.cdr!=Compound.nil){ return KStream.theEmptyStream; }
				                else{ return ContinueFourthAlternative(BindFourthAlternative(exp.car,cframe,env,globals),env,globals);}
		}

		public Flowable ContinueFourthAlternative(Flowable matchresult, Environment env, Globals globals){
			if(matchresult==KStream.theEmptyStream){ return KStream.theEmptyStream;}
				                else{ Flowable output=null; output=RetryFourthAlternatives(env.adjoin((Frame)matchresult),globals);
				if(!(output==KStream.theEmptyStream))
				{
				if(!output.isSingletonStream()){ if(!(output==Globals.FALSE)){ output=matchresult;}else{ output=KStream.theEmptyStream;}}else{output=(output).flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));}}
				else{ output=KStream.theEmptyStream;}
				return output;}
		}

		public Flowable RetryFourthAlternatives(Environment env, Globals globals){
			return env.lookupVariable(ReservedSymbols.StringTypePredicateSymbol).apply((env.lookupVariable(ReservedSymbols.XSymbol)).crossCons(Compound.nil),null,globals);
		}

		public Flowable BindFourthAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(ReservedSymbols.XSymbol,exp));
			
			return cframe;
		}
		public Flowable ReportFourthSuccess(Environment env, Globals globals){
			return Globals.TRUE;
		}

		/// <summary>
		/// Callback for the GenericInternalFunction objects built in this class; label picks the
		/// branch, state is what was packed at creation, and arg is one element of the flatmapped
		/// stream.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg){
			Flowable output=null;
			bool bEval;
			
			// Odd labels come from apply and hold globals in state[0]; even labels come from
			// Continue and hold the match frame. Pairs 7/6, 5/4, 3/2 and 1/0 belong to the list,
			// decimal, date and string alternatives.
			switch(label){
				case 7:
					// addjoinresult is a static field on InternalFunction; it takes the
					// environment extended with the frame at the head of arg just before Report
					// reads it.
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					output=ReportFirstSuccess(InternalFunction.addjoinresult,(Globals)state[0]);
					break;	
				case 6:
					// Deferred half of ContinueFirstAlternative: the saved frame is kept when the
					// predicate's element is anything but FALSE, and dropped as an empty stream
					// otherwise.
					bEval = (arg)==Globals.FALSE;
					if (!bEval)
					{
					output=(Flowable)state[0];					
					}
					else
					{
					return KStream.theEmptyStream;
					}
					break;	
				case 5:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					output=ReportSecondSuccess(InternalFunction.addjoinresult,(Globals)state[0]);
					break;	
				case 4:
					bEval = (arg)==Globals.FALSE;
					if (!bEval)
					{
					output=(Flowable)state[0];					
					}
					else
					{
					return KStream.theEmptyStream;
					}
					break;	
				case 3:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					output=ReportThirdSuccess(InternalFunction.addjoinresult,(Globals)state[0]);
					break;	
				case 2:
					bEval = (arg)==Globals.FALSE;
					if (!bEval)
					{
					output=(Flowable)state[0];					
					}
					else
					{
					return KStream.theEmptyStream;
					}
					break;	
				case 1:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					output=ReportFourthSuccess(InternalFunction.addjoinresult,(Globals)state[0]);
					break;	
				case 0:
					bEval = (arg)==Globals.FALSE;
					if (!bEval)
					{
					output=(Flowable)state[0];					
					}
					else
					{
					return KStream.theEmptyStream;
					}
					break;	
				}

			// Odd labels give TRUE and even labels the saved frame; the FALSE cases have already
			// returned the empty stream.
			return output;
		}
	}  

}
