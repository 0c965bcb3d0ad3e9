/*
 * Implements four small pattern-matching procedures of the Kablok runtime as one closure type,
 * with closureid choosing which procedure apply runs. Each procedure first matches its argument
 * list against a fixed shape, building a Frame of bindings, or returns KStream.theEmptyStream when
 * the shape does not fit. The caller's exp then decides how the result is used. If exp is not
 * CallXOperatorSymbol, the body runs once in env adjoined with the match's head frame. If it is,
 * the match is flatmapped through call, which runs the same body for each frame.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[Serializable()]
	public class SequenceClosure2
		: ClosureAtom
	{
        /// <summary>
        /// Selects the procedure in apply: 3 runs the SqlLike match and then ApplyCrossProduct, 2
        /// and 1 run the String matches and return true, and 0 binds one argument and returns
        /// false.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the environment handed to the base
        /// class are kept.
        /// </summary>
        public SequenceClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// The labels 2, 1 and 0 are the ones apply passes to GenericInternalFunction for closure
        /// ids 3, 2 and 1. arg's head is one match frame, and state[0] holds the Globals packed
        /// into the object array by apply.
        /// </summary>
        override public Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label){
                case 2:
                    // The adjoined environment is written to the shared static
                    // InternalFunction.addjoinresult before it is passed on, so the latest value
                    // there always comes from the most recent call.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = (Flowable) this.ApplyCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = (Flowable) this.ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = (Flowable) this.ReturnTrueTerminal(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }

        public Flowable ApplyHeadArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame37 = PairFrame.nil;

            // The test passes only for a list of exactly one element: (x) goes on, while () and (x
            // y) give the empty stream.
            if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return (Flowable)this.CheckHeadFunctor(exp.car, frame37, env, globals);


            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the functor check is treated as a Compound, and its cdr holds
            // the operands that follow the SqlLike functor.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol))!=null)
            {
        return (Flowable)this.BindFirstThenRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
        // The first operand is bound to TypeSymbol and the remainder is passed on. For operands (T
        // a b), Type is bound to T and (a b) continues. With no operands at all the match fails.
        if( (exp != Compound.nil)){
        cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, (Flowable) exp.car));
exp = exp.cdr;
}else{
return KStream.theEmptyStream;
}
        return (Flowable)this.BindSegmentBinding(exp, exp, cframe, env, globals);

        }

        public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds RefSymbol to a SegmentAtom over the remaining operands, which may be nil. The
            // extended frame itself is returned as the match result.
            return (Flowable) (cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, (Flowable)new SegmentAtom(exp, 
Compound.nil))));
        }

        public Flowable ApplyCrossProduct(Environment env, Globals globals)
        {
            // Looks up TypeSymbol and StringTypePredicateSymbol in the adjoined environment. It
            // then applies the predicate to the Type value crossConsed onto nil, with a null exp.
            return (Flowable)env.lookupVariable(ReservedSymbols.StringTypePredicateSymbol).apply(((Flowable) env.lookupVariable(ReservedSymbols.TypeSymbol)).crossCons(Compound.nil), null, globals);
        }

        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame42 = PairFrame.nil;

            // Same one-argument rule as ApplyHeadArgument, but the argument must have the String
            // functor.
            if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return (Flowable)this.CheckSingleFunctor(exp.car, frame42, env, globals);


            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.StringSymbol))!=null)
            {
        return (Flowable)this.BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
        // Requires exactly one operand after the functor, which is bound to NSymbol. Zero or two
        // operands fail.
        if( !((exp == Compound.nil) || (exp.cdr != Compound.nil))){
        cframe = cframe.addBinding(new Binding(ReservedSymbols.NSymbol, (Flowable) exp.car));
return cframe;
}else{
return KStream.theEmptyStream;
}

        }

        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        public Flowable EvaluateEmptyCheck(Compound exp, Environment env, Globals globals)
        {
            Frame frame44 = PairFrame.nil;

            if(!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return (Flowable)this.CheckEmptyFunctor(exp.car, frame44, env, globals);


            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CheckEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.StringSymbol))!=null)
            {
        return (Flowable)this.ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
        // Succeeds only when the String functor has no operands, and then returns the still-empty
        // frame unchanged.
        if( (exp == Compound.nil)){
        return cframe;
}else{
return KStream.theEmptyStream;
}

        }

        public Flowable ReturnTrueTerminal(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }

        public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals)
        {
            Frame frame46 = PairFrame.nil;

            // Any single argument matches and is bound to XSymbol without a functor check. Any
            // other length fails.
            if( !((exp == Compound.nil) || (exp.cdr != Compound.nil))){
            frame46 = frame46.addBinding(new Binding(ReservedSymbols.XSymbol, (Flowable)exp.car));
return frame46;
}else{
return KStream.theEmptyStream;
}
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable exp373 = null;
			bool ifCond62;
			// exp373 holds the match result. It stays null for an id outside 0 to 3, which skips
			// the fallback below and returns null.
			switch(closureid){
				case 3:
					exp373 = (Flowable) this.ApplyHeadArgument(args, this.env, globals);
					ifCond62 = (exp373 != KStream.theEmptyStream);
					if(ifCond62){
						// When exp is not CallXOperatorSymbol, only the head frame of the match is
						// used. Otherwise every frame is mapped through call with label 2.
						ifCond62 = (exp != ReservedSymbols.CallXOperatorSymbol);
						if(ifCond62){
							result = (Flowable) this.ApplyCrossProduct(this.env.adjoin((Frame) exp373.getHead()), globals);
						}else{
							result = exp373.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
				break;
				case 2:
					exp373 = (Flowable) this.EvaluateSingleArgument(args, this.env, globals);
					ifCond62 = (exp373 != KStream.theEmptyStream);
					if(ifCond62){
						ifCond62 = (exp != ReservedSymbols.CallXOperatorSymbol);
						if(ifCond62){
							result = (Flowable) this.ReturnTrue(this.env.adjoin((Frame) exp373.getHead()), globals);
						}else{
							result = exp373.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
				break;
				case 1:
					exp373 = (Flowable) this.EvaluateEmptyCheck(args, this.env, globals);
					ifCond62 = (exp373 != KStream.theEmptyStream);
					if(ifCond62){
						ifCond62 = (exp != ReservedSymbols.CallXOperatorSymbol);
						if(ifCond62){
							result = (Flowable) this.ReturnTrueTerminal(this.env.adjoin((Frame) exp373.getHead()), globals);
						}else{
							result = exp373.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
				break;
				case 0:
					// Unlike the other cases, a successful match here always returns false
					// directly, whatever exp is.
					exp373 = (Flowable) this.BindFirstSymbol(args, this.env, globals);
					ifCond62 = (exp373 != KStream.theEmptyStream);
					if(ifCond62){
						result = (Flowable) this.ReturnFalse(this.env.adjoin((Frame) exp373.getHead()), globals);
					}
				break;
			}
			// Handles a failed match. Under CallXOperatorSymbol the failure becomes the empty
			// stream. A symbol exp is returned as it is. Any other exp raises
			// OutOfTheLanguageException.
			ifCond62 = (exp373 != KStream.theEmptyStream);
			if(!ifCond62){
				ifCond62 = (exp != ReservedSymbols.CallXOperatorSymbol);
				if(!ifCond62){
					result = KStream.theEmptyStream;
				}else{
					ifCond62 = (exp is SymbolAtom);
					if(ifCond62){
						result = exp;
					}else{
                        throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
	
		public override ClosureAtom getcopy(Environment env)
		{
			// Builds a closure with the same id bound to the given environment. Null is safe for
			// globals because the constructor does not keep it.
			return new SequenceClosure2(this.closureid, env, null);
		}
	}
}
