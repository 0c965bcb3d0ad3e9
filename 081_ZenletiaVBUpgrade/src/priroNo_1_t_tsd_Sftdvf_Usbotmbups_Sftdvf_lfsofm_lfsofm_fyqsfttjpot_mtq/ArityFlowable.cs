/*
 * A closure with two rewriting behaviours chosen by closureid. Id 1 matches a value followed by
 * one dot form and re-applies the dot operator left to right. Id 0 matches three arguments and
 * passes them to the arrow-dot operator. Each match builds a Frame of bindings and adjoins it to
 * the captured env, and evaluation looks the operands back up by symbol.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
    [System.Serializable()]
    public class ArityFlowable : ClosureAtom
    {
        /// <summary>
        /// For args (a (. b c)) this binds Left to a, and MatchDotForm then binds Left2 to b and
        /// Right to c; empty args, or more than two elements, give the empty stream.
        /// </summary>
        public Flowable MatchChainedDot(Compound exp, Environment env, Globals globals) {

            Frame xframe = PairFrame.nil;
			
		    if (exp!=Compound.nil)
		    {
			    xframe = xframe.addBinding(new Binding(ExpressionSymbols.Left, exp.car));
			    exp = exp.cdr;
		    }
		    else
			    return KStream.theEmptyStream;
		
		    if (exp!=Compound.nil && exp.cdr==Compound.nil)
			    return MatchDotForm(exp.car, xframe, env, globals);
		    return KStream.theEmptyStream;
        }
        public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals) {

		    if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.DotKeyword))!=null)
			    return BindDotOperands(((Compound)exp).cdr, cframe, env, globals);
		    return KStream.theEmptyStream;
        }
        public Flowable BindDotOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		    // Exactly two operands are required; one or three operands give the empty stream.
		    if (exp.Length()==2) {
				
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Left2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Right, exp.car));
				exp = exp.cdr;
		       return cframe;
		    }
		    return KStream.theEmptyStream;
        }
        public Flowable EvaluateChainedDot(Environment env, Globals globals) {

		    // With the bindings above this computes (. (. a b) c). The inner application combines
		    // Left and Left2, and its result is consed onto Right for the outer application.
		    return env.lookupVariable(ExpressionSymbols.DotKeyword).apply(
		       env.lookupVariable(ExpressionSymbols.DotKeyword).apply(
		            env.lookupVariable(ExpressionSymbols.Left).crossCons(env.lookupVariable(ExpressionSymbols.Left2).crossCons(Compound.nil)),
		            null, globals).crossCons(env.lookupVariable(ExpressionSymbols.Right).crossCons(Compound.nil)),
		        null, globals);
        }
        public Flowable MatchArrowArgs(Compound exp, Environment env, Globals globals) {

            Frame xframe = PairFrame.nil;

		    if (exp.Length()==3) {
				
				xframe = xframe.addBinding(new Binding(ExpressionSymbols.CutNamespace, exp.car));
				exp = exp.cdr;
				xframe = xframe.addBinding(new Binding(ExpressionSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				xframe = xframe.addBinding(new Binding(ExpressionSymbols.YSymbol, exp.car));
				exp = exp.cdr;
		       return xframe;
		    }
		    return KStream.theEmptyStream;
        }
        public Flowable EvaluateArrow(Environment env, Globals globals) {
		    return env.lookupVariable(ExpressionSymbols.DotArrowKeyword).apply(
		        env.lookupVariable(ExpressionSymbols.CutNamespace).crossCons(
		            env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(
		                env.lookupVariable(ExpressionSymbols.YSymbol).crossCons(Compound.nil))),
		        null, globals);
        }
        /// <summary>
        /// Continuation for the flatmap in apply. Label 0 adjoins the frame at the head of arg and
        /// evaluates with the Globals packed in state[0]; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable returnvalue = null;
			switch(label) {
				case 0:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead()); returnvalue = EvaluateChainedDot(InternalFunction.addjoinresult, (Globals)state[0]);
				break;	
			}
			return returnvalue;
		}
		public int closureid = 0;
		public ArityFlowable(int cid, Environment env, Globals globals) : base(env) {closureid = cid;}
		/// <summary>
		/// On a failed match, exp decides the result: CallXOperator gives the empty stream, a
		/// SymbolAtom is returned as is, and anything else throws OutOfTheLanguageException. An id
		/// other than 0 or 1 leaves temp null, so it falls through and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {

			Flowable temp = null;
			switch(closureid) {
				case 1 :
				temp = MatchChainedDot(args, env, globals);
				if(temp != KStream.theEmptyStream)
				{
					// Outside CallXOperator the first frame is evaluated at once; under
					// CallXOperator, evaluation is deferred over the whole stream through call
					// with label 0.
					if(exp != ExpressionSymbols.CallXOperator)
						return EvaluateChainedDot(env.adjoin((Frame)temp.getHead()), globals);	
					return temp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
				}
				break;
				case 0 :
				temp = MatchArrowArgs(args, env, globals);
				if(temp != KStream.theEmptyStream)
					return EvaluateArrow(env.adjoin((Frame)temp.getHead()), globals);
				break;
			}
			if(temp==KStream.theEmptyStream)
			{
				if(exp==ExpressionSymbols.CallXOperator)
					return KStream.theEmptyStream;
				else{
					if(exp is SymbolAtom)
						return exp;
					else
						throw new OutOfTheLanguageException(exp);
				}
			}
			return temp;
		}
		public override ClosureAtom getcopy(Environment env) {
			// The constructor ignores globals, so null is passed; the copy keeps closureid and
			// captures the given env.
			return new ArityFlowable(closureid, env, null);
		}
	}
}
