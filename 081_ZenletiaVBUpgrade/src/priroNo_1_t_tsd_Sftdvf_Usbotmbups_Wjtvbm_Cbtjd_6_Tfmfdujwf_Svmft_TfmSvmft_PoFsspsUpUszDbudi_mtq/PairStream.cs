/*
 * Implements four rewrite-rule closures, chosen by closureid, that match an argument list of
 * s-expressions and build results from rule symbols looked up in the environment. The rules trim
 * BlankLine items from both ends of a segment, return the second of two arguments, or rewrite a
 * VbGoto or VbOnErrorGoto naming a given label through ChangeGotosInTryCode into a throw or a Nop.
 * apply runs a Match method to get a frame or a stream of frames, adjoins a frame to the closure
 * environment and runs the matching Body method. When a match yields several frames, the matchers
 * hand the rest of the work to GenericInternalFunction or GenericPromise objects built with this
 * instance and a numeric label, and call resumes that work by label. The nested matcher classes
 * check the code argument of the goto rules against the label bound earlier in the same frame.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
    [Serializable()]
    public class PairStream : ClosureAtom
    {
        /// <summary>
        /// Resumes work deferred by the matchers below. The state array holds, in order, the extra
        /// values passed when the continuation was built, so each case casts them back by position.
        /// Labels 0, 1 and 2 continue the trailing-blank, Stats-widening and leading-blank loops.
        /// Labels 3, 4 and 5 run the body of closure 0, 2 or 3 for one matched frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            
            Flowable ret = null;
            switch (label) 
            {
                case 0 : 
                {
                    // Resumes SkipTrailingBlankLines after a blank line matched in several ways.
                    // Here state holds the remaining list, the segment start, env and globals, and
                    // arg is one of the frames.
                    ret = SkipTrailingBlankLines((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
                    break;
                }
                case 1 : 
                {
                    // Promise from MatchStatsSegment. state[0] is the position where a match was
                    // returned, so its cdr retries with Stats one element longer. The retry starts
                    // again from the frame that has no Stats binding.
                    ret = MatchStatsSegment(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
                    break;
                }
                case 2 : 
                {
                    ret = SkipLeadingBlankLines((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
                    break;
                }
                case 3 : 
                {
                    // These labels receive a stream from flatmap over the matched frames. Its head
                    // frame is adjoined to the closure environment so the body can look up the
                    // bound names.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = BodyStats(InternalFunction.addjoinresult,(Globals) state[0]);
                    break;
                }
                case 4 : 
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = BodyGotoToThrow(InternalFunction.addjoinresult,(Globals) state[0]);
                    break;
                }
                case 5 : 
                {
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = BodyOnErrorGotoToNop(InternalFunction.addjoinresult,(Globals) state[0]);
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Selects the rule apply runs: 0 trims blank lines, 1 returns the second argument, 2
        /// rewrites Goto and 3 rewrites OnErrorGoto.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the id and the environment given to the base
        /// class are kept.
        /// </summary>
        public PairStream(int cid, Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }

		/// <summary>
		/// When exp is not CallXOperator, only the head frame of the match feeds the body. When it
		/// is, flatmap runs every matched frame through the body with labels 3 to 5, so the result
		/// is a stream. Case 1 always uses the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable ret = null;

            
			Flowable checkexp = null;
            switch(closureid)
            {
                case 0 : 
                {
                    checkexp = MatchTrimArgs(args,(Environment) env,(Globals) globals);
                    if (!(checkexp == KStream.theEmptyStream))
        			{
            			if (!(exp == RuleSymbols.CallXOperator))
            			{
            				ret = BodyStats(env.adjoin((Frame) checkexp.getHead()),(Globals) globals);
            			}
            			else
            			{
            				ret = checkexp.flatmap(new GenericInternalFunction(this,3,(Globals) globals));
            			}
            		}
		            break;
		         }
		        case 1 : 
		        {
		        	  checkexp = MatchSecondArg(args,(Environment) env,(Globals) globals);
		              if (!(checkexp == KStream.theEmptyStream))
		              {
		                  ret = BodyTryCode(env.adjoin((Frame) checkexp.getHead()),(Globals) globals);
		              }
		              break;
		         }
		         case 2 : 
		         {
		         	  checkexp = MatchGotoArgs(args,(Environment) env,(Globals) globals);
                    if (!(checkexp == KStream.theEmptyStream))
        			{
            			if (!(exp == RuleSymbols.CallXOperator))
            			{
            				ret = BodyGotoToThrow(env.adjoin((Frame) checkexp.getHead()),(Globals) globals);
            			}
            			else
            			{
            				ret = checkexp.flatmap(new GenericInternalFunction(this,4,(Globals) globals));
            			}
            		}
		            break;
		         }
		         case 3 : 
		         {
		         	  checkexp = MatchOnErrorGotoArgs(args,(Environment) env,(Globals) globals);
                    if (!(checkexp == KStream.theEmptyStream))
        			{
            			if (!(exp == RuleSymbols.CallXOperator))
            			{
            				ret = BodyOnErrorGotoToNop(env.adjoin((Frame) checkexp.getHead()),(Globals) globals);
            			}
            			else
            			{
            				ret = checkexp.flatmap(new GenericInternalFunction(this,5,(Globals) globals));
            			}
            		}
		            break;
		         }		         
            }

		    // On no match, a CallXOperator call gives the empty stream, a symbol exp is returned
		    // unchanged, and any other exp raises OutOfTheLanguageException.
		    if (checkexp == KStream.theEmptyStream)
			{
				 if (exp == RuleSymbols.CallXOperator)
			     {
			     	ret = KStream.theEmptyStream;
			     }
				else
				{
				    if (exp is SymbolAtom)
				    {
				        ret = exp;
				    }
				    else
				    {
				        throw new OutOfTheLanguageException(exp);
				    }
				}
			}
			return ret;
               
        }
		/// <summary>
		/// The copy keeps closureid but closes over the given environment. globals is passed as
		/// null because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom ret = null;
			ret = new PairStream(closureid,env,null);
			return ret;
		}
        		
		//*********************************************************
		// Generated methods for correspondig matcher
		//*********************************************************
		
        
        
		[Serializable()]
		public class OnErrorGotoMatcher : SchMatcherFunc
		{
    		private Environment env = null;
			public OnErrorGotoMatcher(Environment e)
			{
				env = e;
			}
			
			/// <summary>
			/// Goes on only when the helper accepts exp as a VbOnErrorGoto form. The cdr of the
			/// compound it returns is the argument list checked by MatchLabel.
			/// </summary>
			public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGoto)) != null)
				{
					return MatchLabel(((Compound) exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchLabel(Compound exp,Frame cframe,Environment env,Globals globals)
			{
			    
				// Succeeds only for exactly one argument that is equalp to the value bound to
				// OnErrorLabelName in cframe, so the label must already be bound. With the label
				// bound to L, (VbOnErrorGoto L) returns cframe, while (VbOnErrorGoto M) or
				// (VbOnErrorGoto L X) give the empty stream.
				if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil) || !cframe.getBinding(RuleSymbols.OnErrorLabelName).firstValue().equalp(exp.car))))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return MatchFunctor(exp,cframe,env,globals);
			}
		}

		[Serializable()]
		public class GotoMatcher : SchMatcherFunc
		{
		    private Environment env = null;

			public GotoMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				// Same check as OnErrorGotoMatcher but for the VbGoto functor. The label it
				// compares against is also read from OnErrorLabelName.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbGoto)) != null)
				{
					return MatchLabel(((Compound) exp).cdr,cframe,env,globals);
				}
				return KStream.theEmptyStream;
			}
			
			public Flowable MatchLabel(Compound exp,Frame cframe,Environment env,Globals globals)
			{
			    
				// Same rule as in OnErrorGotoMatcher: exactly one argument, equalp to the bound
				// label.
				if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil) || !cframe.getBinding(RuleSymbols.OnErrorLabelName).firstValue().equalp(exp.car))))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
			{
				return MatchFunctor(exp,cframe,env,globals);
			}
		}
        
		/// <summary>
		/// Requires exactly two arguments. The first is bound as OnErrorLabelName before the
		/// second, the code, is searched with OnErrorGotoMatcher, so MatchLabel can compare against
		/// it.
		/// </summary>
		public Flowable MatchOnErrorGotoArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.OnErrorLabelName,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the label is taken exactly one element must remain, so one argument, or three
			// or more, give the empty stream.
			if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return new MatchSchArgs().apply(new SchMatcherFuncList(new OnErrorGotoMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch,new SchMatcherFuncList(new OnErrorGotoMatcher(env),null),exp.car,env));
		}
		/// <summary>
		/// Builds the call ChangeGotosInTryCode(label, Caret(Sch, Nop())), with each operator's
		/// value looked up in env. x.crossCons(Compound.nil) forms the one-element argument list
		/// for the enclosing call.
		/// </summary>
		public Flowable BodyOnErrorGotoToNop(Environment env,Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ChangeGotosInTryCode).apply(env.lookupVariable(RuleSymbols.OnErrorLabelName).crossCons(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Nop).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Same shape as MatchOnErrorGotoArgs: the label is bound first, then the single remaining
		/// code argument is searched with GotoMatcher.
		/// </summary>
		public Flowable MatchGotoArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.OnErrorLabelName,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp == Compound.nil) || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return new MatchSchArgs().apply(new SchMatcherFuncList(new GotoMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch,new SchMatcherFuncList(new GotoMatcher(env),null),exp.car,env));
		}
		/// <summary>
		/// Builds ChangeGotosInTryCode(label, Caret(Sch,
		/// Throw(ExceptionInstance(New(Constructor(ExceptionTypeName), Param()))))), with every
		/// operator looked up in env. The innermost calls are applied first.
		/// </summary>
		public Flowable BodyGotoToThrow(Environment env,Globals globals)
		{
			Flowable ret = null;
            Flowable p0 = env.lookupVariable(RuleSymbols.ChangeGotosInTryCode);
            Flowable p1 = env.lookupVariable(RuleSymbols.OnErrorLabelName);
            Flowable p2 = env.lookupVariable(RuleSymbols.Caret);
            Flowable p3 = env.lookupVariable(RuleSymbols.Sch);
            Flowable p4 = env.lookupVariable(RuleSymbols.Throw);
            Flowable p5 = env.lookupVariable(RuleSymbols.ExceptionInstance);
            Flowable p6 = env.lookupVariable(RuleSymbols.New);
            Flowable p7 = env.lookupVariable(RuleSymbols.Constructor);
            // The argument list (ExceptionTypeName) for Constructor is built once and kept in the
            // static ErrorToTryCatchAtoms.RuleCompoundFour, so later calls reuse that compound.
            Compound p8 = ErrorToTryCatchAtoms.RuleCompoundFour!=null?ErrorToTryCatchAtoms.RuleCompoundFour:new Compound(ErrorToTryCatchAtoms.ExceptionTypeName,Compound.nil);
            ErrorToTryCatchAtoms.RuleCompoundFour = p8;
            ret = p0.apply(p1.crossCons(p2.apply(p3.crossCons(p4.apply(p5.apply(p6.apply(p7.apply(p8,null,globals).crossCons(env.lookupVariable(RuleSymbols.Param).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			return ret;
		}
        /// <summary>
        /// Matches only a list of length 2 and binds its second element as TryCode; the first
        /// element is skipped without a check. (a b) binds TryCode to b, while (a) or (a b c) give
        /// the empty stream.
        /// </summary>
        public Flowable MatchSecondArg(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.TryCode,(Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
        /// <summary>
        /// Rule 1 therefore yields the second argument unchanged.
        /// </summary>
        public Flowable BodyTryCode(Environment env,Globals globals)
		{
			return env.lookupVariable(RuleSymbols.TryCode);
		}
		/// <summary>
		/// Accepts exactly one argument, and it must be a SegmentAtom. Its contents are split into
		/// leading blank lines, Stats and trailing blank lines.
		/// </summary>
		public Flowable MatchTrimArgs(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((!(exp == Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return MatchSegment(exp.car,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return SkipLeadingBlankLines(exp,exp,cframe,env,globals);
		} 
		/// <summary>
		/// Greedily consumes every BlankLine at the front, so leading blank lines never end up
		/// inside Stats. A single result frame is kept and the loop goes on. Several results fork
		/// into one label 2 continuation each over the remaining list.
		/// </summary>
		public Flowable SkipLeadingBlankLines(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable c2cresults = null;
			Frame c2cnewframe = cframe;
			while (!(exp == Compound.nil))
			{
				if (!((c2cresults = MatchLeadingBlankLine(exp.car,c2cnewframe,env,globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (c2cresults.isSingletonStream())
					{
						c2cnewframe = (Frame) c2cresults.getHead();
					}
					else
					{
					    return c2cresults.flatmap(new GenericInternalFunction(this,2,exp,iseg,env,globals));
					}
				}
				else
				{
					// The blank-line matchers return the frame they receive, so the original
					// cframe equals c2cnewframe here.
					return MatchStats(exp,cframe,env,globals);
				}
			}
			return MatchStats(exp,cframe,env,globals);
		}
		public Flowable MatchLeadingBlankLine(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchLeadingBlankLineFunctor(exp,cframe,env,globals);
		}
		public Flowable MatchStats(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchStatsSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries Stats lengths from the shortest up. Stats is the segment from iseg to exp, at
		/// first empty, and each failed trailing check widens it by one. A success is interleaved
		/// with a label 1 promise for longer Stats. For (B s1 B s2 B B), after the leading B, Stats
		/// of () (s1) and (s1 B) fail because a non-blank item remains. (s1 B s2) succeeds, and the
		/// promise later yields (s1 B s2 B) and (s1 B s2 B B).
		/// </summary>
		public Flowable MatchStatsSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Kept without the Stats binding so the promise can bind Stats afresh for a longer
			// segment.
			Frame newcframe = cframe;
			Flowable submres = null;
			SegmentAtom sexp = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.Stats,(Flowable) sexp));
			while (!(exp == Compound.nil))
			{
				// Stats is bound in cframe before the trailing check, so any frame returned
				// carries the current segment.
				if (!((submres = MatchTrailing(exp,cframe,env,globals)) == KStream.theEmptyStream))
				{
				    return submres.interleave(new GenericPromise(this,1,exp,iseg,newcframe,env,globals));
				}
				exp = exp.cdr;
				// Widens the same SegmentAtom that was bound to Stats, as exp moves past the
				// element now inside it.
				sexp.setEnd(exp);
			}
			// With exp at the end, Stats covers the whole rest and the trailing check reduces to
			// MatchEnd on the empty list.
			return MatchTrailing(exp,cframe,env,globals);
		}
		public Flowable MatchTrailing(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return SkipTrailingBlankLines(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only when every remaining element is a BlankLine. They are consumed and
		/// MatchEnd then requires the empty list, so any non-blank item gives the empty stream.
		/// Several results per item fork via label 0.
		/// </summary>
		public Flowable SkipTrailingBlankLines(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable ret = null;
			Flowable c2cresults = null;
			Frame c2cnewframe = cframe;
			while (!(exp == Compound.nil))
			{
				if (!((c2cresults = MatchTrailingBlankLine(exp.car,c2cnewframe,env,globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (c2cresults.isSingletonStream())
					{
						c2cnewframe = (Frame) c2cresults.getHead();
					}
					else
					{
					    return c2cresults.flatmap(new GenericInternalFunction(this,0,exp,iseg,env,globals));
					}
				}
				else
				{
					return MatchEnd(exp,cframe,env,globals);
				}
			}
			return MatchEnd(exp,cframe,env,globals);
		}
		public Flowable MatchTrailingBlankLine(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchBlankLineFunctor(exp,cframe,env,globals);
		}
        public Flowable MatchEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
        public Flowable MatchBlankLineFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.BlankLine)) != null)
			{
				return MatchBlankLineArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBlankLineArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// A BlankLine form must carry exactly one argument. The argument is not inspected and
			// nothing is bound.
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLeadingBlankLineFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.BlankLine)) != null)
			{
				return MatchLeadingBlankLineArgs(((Compound) exp).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLeadingBlankLineArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Same rule as MatchBlankLineArgs, applied to the leading side.
			if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the Stats segment bound by MatchStatsSegment, the result of rule 0.
		/// </summary>
		public Flowable BodyStats(Environment env,Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Stats);
		}

    }
}
