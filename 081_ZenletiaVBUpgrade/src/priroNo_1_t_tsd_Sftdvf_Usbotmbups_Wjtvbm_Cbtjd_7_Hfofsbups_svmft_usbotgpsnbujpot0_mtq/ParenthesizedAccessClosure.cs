/*
 * Turns a two-argument form into a nested DotMarker form and drops the parentheses around its
 * first argument. That first argument must be a ParenMarker form that wraps a call, a DotMarker
 * form or an identifier. For closureid 3 it instead returns the lone argument. apply picks the
 * pattern by closureid. The Match methods check the argument shape one level at a time and bind
 * pattern variables into a Frame, and any mismatch yields the empty stream. The Build methods look
 * those variables up in env adjoined with the frame and apply the DotMarker, CallMarker or
 * IdMarker values to rebuild the expression. Matching the second argument, and building every
 * match under CallXOperator, resume through call with numbered labels carried by
 * GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
	[Serializable()]
	public class ParenthesizedAccessClosure: ClosureAtom {

		public ParenthesizedAccessClosure(int cid, Environment env, Globals globals)
            : base(env) {
					closureid = cid;
				}

		/// <summary>
		/// Selects the pattern in apply: 0 identifier, 1 DotMarker, 2 call, 3 single argument.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// Continuation entry point for GenericInternalFunction. Even labels finish a match by
		/// binding the second argument as Item into the frame passed in arg, and expect state to
		/// hold the remaining argument list, env and globals in that order. Odd labels build a
		/// result from one stream element and expect only globals in state[0]. Labels 0/1, 2/3 and
		/// 4/5 belong to the identifier, DotMarker and call patterns.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret = null;
            switch(label){
			
				case 5:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is handed to the builder.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = BuildParenCallResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					ret = MatchParenCallItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = BuildParenDotResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					ret = MatchParenDotItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					ret = BuildParenIdResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					ret = MatchParenIdItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
		}
			return ret;
		}
		
		
		/// <summary>
		/// exp decides how matches and failures are reported. With CallXOperator every matching
		/// frame is built lazily through flatmap, and a failure gives the empty stream. Otherwise
		/// only the head frame is built, and a failed match returns exp when it is a SymbolAtom and
		/// throws OutOfTheLanguageException for anything else.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals ) {
				Flowable returnValue = null;
				Flowable tempcons = null;
				switch (closureid){
				
				case 3:
					 // Case 3 builds from the head frame whatever exp is, because
					 // MatchSingleArgument yields at most one frame.
					 tempcons = MatchSingleArgument((Compound) args, env, globals);
					if(tempcons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						returnValue = BuildSingleArgumentResult(env.adjoin(((Frame)tempcons.getHead())), globals);
					}
					break;
							
				case 2:
					 tempcons = MatchParenCallArguments((Compound) args, env, globals);
					if(tempcons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if(!(exp == SymbolRegistry.CallXOperator)){ 
							returnValue = BuildParenCallResult(env.adjoin(((Frame)tempcons.getHead())), globals);
						}else{
							// Label 5 adjoins and builds each frame in the stream, so every match
							// contributes a result rather than just the first.
							returnValue = tempcons.flatmap(new GenericInternalFunction(this,5,new object[] { globals }));
						}
					}
					break;
							
				case 1:
					 tempcons = MatchParenDotArguments((Compound) args, env, globals);
					if(tempcons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if(!(exp == SymbolRegistry.CallXOperator)){ 
							returnValue = BuildParenDotResult(env.adjoin(((Frame)tempcons.getHead())), globals);
						}else{
							returnValue = tempcons.flatmap(new GenericInternalFunction(this,3,new object[] { globals }));
						}
					}
					break;
							
				case 0:
					 tempcons = MatchParenIdArguments((Compound) args, env, globals);
					if(tempcons != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						if(!(exp == SymbolRegistry.CallXOperator)){ 
							returnValue = BuildParenIdResult(env.adjoin(((Frame)tempcons.getHead())), globals);
						}else{
							returnValue = tempcons.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
						}
					}
					break;
						}
				// The pattern failed here; a successful match has already set returnValue.
				if(tempcons == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					if(exp == SymbolRegistry.CallXOperator){
						returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else if(exp is SymbolAtom){
						returnValue = exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				return returnValue;
		} // End apply method.
		
		   
		   /// <summary>
		   /// The copy keeps closureid but is bound to the given environment; globals is passed as
		   /// null.
		   /// </summary>
		   public override ClosureAtom getcopy(Environment env){
					
		return new ParenthesizedAccessClosure(closureid,env,null);
								
			    }

        /// <summary>
        /// Accepts only a one-element list, since the test rejects nil and any list with a second
        /// element: (a) binds X to a, while () and (a b) give the empty stream.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable BuildSingleArgumentResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.X);
        }

        /// <summary>
        /// The full pattern is (ParenMarker (CallMarker args...)) followed by exactly one item.
        /// Each frame from the first-argument match continues through label 4 with the rest of the
        /// list.
        /// </summary>
        public Flowable MatchParenCallArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return MatchParenCallTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]
            {
                exp.cdr,
                env,
                globals
            }));
        }

        public Flowable MatchParenCallItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining list must be exactly one element, so a third argument or a missing
            // item fails the match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Item, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A null from wfeFunctorCheckExpression counts as a mismatch; otherwise the checked
        /// expression is treated as a Compound whose cdr is the ParenMarker content.
        /// </summary>
        public Flowable MatchParenCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParenMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchParenCallContent(((Compound) exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The parentheses must wrap exactly one expression.
        /// </summary>
        public Flowable MatchParenCallContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchCallTarget(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchCallArguments(((Compound) exp).cdr, cframe, env, globals);
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindCallSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds CallExpr to a segment over the whole call argument list, so any number of call
        /// arguments matches, including none.
        /// </summary>
        public Flowable BindCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.CallExpr, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Rebuilds as DotMarker applied to (CallMarker applied to the call arguments) and Item.
        /// CallExpr goes in through crossAppend while Item uses crossCons, so the segment's
        /// elements become the call's arguments. Example: ((CallMarker f x)) item binds CallExpr to
        /// f x and Item to item.
        /// </summary>
        public Flowable BuildParenCallResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.CallMarker).apply(env.lookupVariable(SymbolRegistry.CallExpr).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Item).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same shape as MatchParenCallArguments, but the parenthesised expression must be a
        /// DotMarker form; each frame continues through label 2.
        /// </summary>
        public Flowable MatchParenDotArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                return MatchParenDotTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the second argument as Item only when it is the last element of the list.
        /// </summary>
        public Flowable MatchParenDotItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Item, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchParenDotTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParenMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchParenDotContent(((Compound) exp).cdr, cframe, env, globals);
        }

        public Flowable MatchParenDotContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchDotTarget(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rejects any first argument whose parenthesised content is not a DotMarker form,
        /// including calls and identifiers.
        /// </summary>
        public Flowable MatchDotTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchDotContent(((Compound) exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The DotMarker form must hold exactly one operand, bound as DotExpr.
        /// </summary>
        public Flowable MatchDotContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.DotExpr, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies DotMarker to DotExpr, then makes that the first operand of an outer DotMarker
        /// application with Item. Example: ((DotMarker a)) b gives the DotMarker value applied to
        /// (DotMarker applied to a) and b.
        /// </summary>
        public Flowable BuildParenDotResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.DotExpr).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Item).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Identifier variant of the same two-step match; each frame continues through label 0 to
        /// bind Item.
        /// </summary>
        public Flowable MatchParenIdArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                return MatchParenIdTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]
                {
                    exp.cdr,
                    env,
                    globals
                }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchParenIdItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Item, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be a ParenMarker form whose single element is an IdMarker form.
        /// </summary>
        public Flowable MatchParenIdTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParenMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchParenIdContent(((Compound) exp).cdr, cframe, env, globals);
        }

        public Flowable MatchParenIdContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchIdTarget(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchIdTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchIdContent(((Compound) exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Binds Name to the identifier form's sole operand; an IdMarker form with zero or several
        /// operands fails.
        /// </summary>
        public Flowable MatchIdContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds as DotMarker applied to (IdMarker applied to Name) and Item. Example:
        /// ((IdMarker foo)) bar binds Name to foo and Item to bar, so the DotMarker value receives
        /// the IdMarker result for foo followed by bar.
        /// </summary>
        public Flowable BuildParenIdResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.IdMarker).apply(env.lookupVariable(SymbolRegistry.Name).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Item).crossCons(Compound.nil)), null, globals);
        }
    }
}
