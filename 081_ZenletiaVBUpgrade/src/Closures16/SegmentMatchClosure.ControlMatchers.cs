/*
 * Pattern matchers over s-expressions for control and segment references: each takes a frame and
 * returns either that frame, possibly with new bindings, as a solution, or the empty stream as
 * failure. Dot expressions are recognised through the DotKey functor check, and their arguments
 * are walked one at a time. The last argument goes to an id matcher that compares a single
 * argument against a cached constant. MatchCurrentControlDotArguments reads the CurrControl
 * binding, so frames reaching it must already carry that binding. Multiple solutions come from
 * flatmap and interleave on the returned streams.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Closures16 {
	public partial class SegmentMatchClosure: ClosureAtom {
		/// <summary>
		/// Succeeds only for a one-element list whose element equals SingleArgumentConstant; the
		/// frame comes back unchanged, while nil or longer lists fail.
		/// </summary>
		public Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    if((exp != Compound.nil)&&(exp.cdr == Compound.nil)&&(exp.car.equalp(CompoundCache.SingleArgumentConstant))){
		        return cframe;
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchDotExpression2(Sexp exp, Frame cframe, Environment env, Globals globals){
		    Sexp aux;
		    // A non-null result from the functor check is used as a compound whose cdr holds the
		    // arguments of the dot form.
		    if((aux=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotKey)) != null){
		        return MatchDotArguments2(((Compound)aux).cdr,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchDotArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    bool b;
		    b=(exp != Compound.nil);
		    if(b){
		        // Obj is bound to the first argument before the rest is checked. If the remainder
		        // fails, the empty stream is returned and this extended frame is dropped. Example:
		        // arguments (X (id ObjectIdConstant)) give a frame with Obj bound to X.
		        cframe = cframe.addBinding(new Binding(RuleSymbols.Obj,exp.car));
		        exp=exp.cdr;
		        } else {
		        return KStream.theEmptyStream;
		    }
		    // Exactly one argument must remain after the object, and it must be an id form.
		    b=((exp != Compound.nil)&&(exp.cdr == Compound.nil));
		    if(b){
		        return MatchObjectId(exp.car,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchObjectId(Sexp exp, Frame cframe, Environment env, Globals globals){
		    Sexp aux;
		    if((aux=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKey)) != null){
		        return MatchObjectIdArguments(((Compound)aux).cdr,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchObjectIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    // Same shape as the other id-argument checks, but compared against ObjectIdConstant.
		    if((exp != Compound.nil)&&(exp.cdr == Compound.nil)&&(exp.car.equalp(CompoundCache.ObjectIdConstant))){
		        return cframe;
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchCurrentControlSegment(Sexp exp, Frame cframe, Environment env, Globals globals){
		    // Each frame produced by the dot match is passed through flatmap to an internal
		    // function built from this closure, the expression, env and globals, so that
		    // function's results replace the matched frames.
		    return (MatchCurrentControlDot(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this, 37, exp, env, globals)));
		    
		}
		
		/// <summary>
		/// Always succeeds, returning the frame with LeftSide bound to the whole expression.
		/// </summary>
		public Flowable BindLeftSide(Sexp exp, Frame cframe, Environment env, Globals globals){
		    cframe = cframe.addBinding(new Binding(RuleSymbols.LeftSide,exp));
		    return cframe;
		}
		
		public Flowable MatchCurrentControlDot(Sexp exp, Frame cframe, Environment env, Globals globals){
		    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotKey)) != null){
		        return MatchCurrentControlDotArguments(((Compound)exp).cdr,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchCurrentControlDotArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    bool b;
		    // The first dot argument must equal the first value bound to CurrControl in the frame.
		    // The nil test comes first, so the binding is read only when there is an argument to
		    // compare.
		    b=((exp != Compound.nil)&&(cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car)));
		    if(b){
		        exp=exp.cdr;
		        } else {
		        return KStream.theEmptyStream;
		    }
		    // The remaining arguments must be a single element, which is then tried as segment
		    // alternatives.
		    b=((exp != Compound.nil)&&(exp.cdr == Compound.nil));
		    if(b){
		        return MatchSegmentAlternatives(exp.car,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchSegmentAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
		    Frame _cframe = cframe;
		    // The control-id match and a promise built on the same expression and frame are
		    // combined with interleave, so solutions can come from either alternative.
		    return (MatchControlId(exp,cframe,env,globals).interleave(new GenericPromise(this, 36, exp, _cframe, env, globals)));
		    
		}
		
		public Flowable MatchSegmentId(Sexp exp, Frame cframe, Environment env, Globals globals){
		    // Delegates unchanged; a segment id is an id form whose single argument equals
		    // SegmentIdConstant.
		    return MatchSegmentIdExpression(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
		    Sexp aux;
		    if((aux=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKey)) != null){
		        return MatchSegmentIdArguments(((Compound)aux).cdr,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchSegmentIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    if((exp != Compound.nil)&&(exp.cdr == Compound.nil)&&(exp.car.equalp(CompoundCache.SegmentIdConstant))){
		        return cframe;
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchControlId(Sexp exp, Frame cframe, Environment env, Globals globals){
		    Sexp aux;
		    if((aux=WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKey)) != null){
		        return MatchControlIdArguments(((Compound)aux).cdr,cframe,env,globals);
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable MatchControlIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals){
		    // Succeeds only for a single argument equal to ControlIdConstant, returning the frame
		    // unchanged.
		    if((exp != Compound.nil)&&(exp.cdr == Compound.nil)&&(exp.car.equalp(CompoundCache.ControlIdConstant))){
		        return cframe;
		        } else {
		        return KStream.theEmptyStream;
		    }
		}
		
		public Flowable BindControlAndStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals){
		    // Starts from an empty PairFrame rather than any incoming frame, so the result holds
		    // only the Control and Stats bindings.
		    Frame frame = PairFrame.nil;
		    // Only a two-element list matches: Control gets the first element and Stats the
		    // second, and any other length yields the empty stream.
		    switch(exp.Length()) {
		        case 2: 
		            frame = frame.addBinding(new Binding(RuleSymbols.Control,exp.car));
		        exp=exp.cdr;
		        frame = frame.addBinding(new Binding(RuleSymbols.Stats,exp.car));
		        exp=exp.cdr;
		        return frame;
		        default: 
		        return KStream.theEmptyStream;
		    }
		}
		
		/// <summary>
		/// Defines ControlNameKey in env with the result of EvaluateQuery and forces all solutions
		/// of the value that defineVariable returns. This is done before EvaluateControlRules runs,
		/// so rule evaluation comes after the definition.
		/// </summary>
		public Flowable DefineControlName(Environment env, Globals globals){
		    ((Sexp)(env.defineVariable(RuleSymbols.ControlNameKey,EvaluateQuery(env,globals)))).forceAllSolutions();
		    return EvaluateControlRules(env,globals);
		    
		}

	}
}
