/*
 * Runs four closure bodies, chosen by closureid in apply: one returns its single operand, one
 * passes a value through two coordinate-conversion calls, and two recognize a typed expression
 * whose operand is either one identifier atom or a nested chain of dotted identifiers. Matching is
 * a chain of small methods. Each checks one layer of the s-expression and returns the binding
 * frame on success or KStream.theEmptyStream on failure. Steps that continue after a
 * stream-producing check are deferred through GenericInternalFunction or GenericPromise objects,
 * which carry their captured arguments in a state array and re-enter the class through call with a
 * numeric label. After a match, apply adjoins a frame to the closure's environment and reads the
 * bound variable back; when nothing matches it falls back on its exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using stream = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq {
/// <summary>
/// Serializable closure atom whose behavior depends only on closureid; getcopy keeps the id and
/// binds a different environment.
/// </summary>
[Serializable()] public class SpecialFormClosure : ClosureAtom
{
    /// <summary>
    /// Binds the five operands, in order, to ExpOrig, InternalExp, OrigCoord, DestCoord and Axis in
    /// a fresh frame built from PairFrame.nil, walking exp by cdr after each binding. Any other
    /// length yields KStream.theEmptyStream, which apply treats as a failed match. For example,
    /// four operands bind nothing at all rather than leaving Axis unset.
    /// </summary>
    public stream BindFiveOperands(Compound exp, environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame cframe = PairFrame.nil;

// The length is checked before any binding, so the five car/cdr steps below never run past the end
// of the list.
if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).Length() == 5)
{

	//Materialize each binding of the formals to their respective values
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExpOrig,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))); exp = exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.InternalExp,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))); exp = exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OrigCoord,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))); exp = exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.DestCoord,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))); exp = exp.cdr;
	cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Axis,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car)))); exp = exp.cdr;

	// The frame itself is the success result; apply takes it back with getHead and adjoins it to
	// the environment before RunIteration reads the five variables.
	return cframe;

}
else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Body of closure 3, run in the environment holding the five bindings. InternalExp comes back
    /// unchanged only when NumberPredicate accepts it and EqualPredicate finds DestCoord equal to
    /// CoordTwip. In every other case the value goes through CoordConv twice: first from OrigCoord
    /// to CoordPixel, then from CoordPixel to DestCoord. Both calls carry ExpOrig, an empty list
    /// and Axis.
    /// </summary>
    public stream RunIteration(environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable al;
// The predicate result is inverted. al becomes FALSE when InternalExp is a number and TRUE
// otherwise, so a TRUE al already means conversion is needed without looking at DestCoord. Any
// head other than Globals.FALSE counts as true here.
if (env.lookupVariable(SymbolNames.NumberPredicate).apply(env.lookupVariable(SymbolNames.InternalExp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) al = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; else al = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

	// Label 17 routes al through ReduceConditional, and only the head of the resulting stream
	// decides the branch. Trace: InternalExp is a number and DestCoord is CoordTwip, so al is
	// FALSE; the inverted equality gives FALSE, the head is FALSE, and InternalExp is returned.
	// With any other DestCoord the head is TRUE, and the outer CoordConv result is returned. The
	// inner call's list is (ExpOrig InternalExp OrigCoord CoordPixel () Axis); the outer one is
	// (ExpOrig inner CoordPixel DestCoord () Axis).
	return al.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, env, globals)).getHead() == ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? (env.lookupVariable(SymbolNames.InternalExp)) : env.lookupVariable(SymbolNames.CoordConv).apply(env.lookupVariable(SymbolNames.ExpOrig).crossCons(env.lookupVariable(SymbolNames.CoordConv).apply(env.lookupVariable(SymbolNames.ExpOrig).crossCons(env.lookupVariable(SymbolNames.InternalExp).crossCons(env.lookupVariable(SymbolNames.OrigCoord).crossCons(env.lookupVariable(SymbolNames.CoordPixel).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(SymbolNames.Axis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(env.lookupVariable(SymbolNames.CoordPixel).crossCons(env.lookupVariable(SymbolNames.DestCoord).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(SymbolNames.Axis).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
    }
    
    /// <summary>
    /// Second stage of an or-like test. A symbolic condition cannot be decided here and raises
    /// UnknownErrorException. Any non-FALSE value is returned as it is. FALSE triggers the
    /// DestCoord-versus-CoordTwip test, which ReduceConstantConditional finishes through label 16.
    /// </summary>
    public stream ReduceConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
		// The symbolic check comes first, so an unresolved variable is reported rather than being
		// treated as true or false.
		if( arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
		} else if( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable al;
// al is TRUE exactly when DestCoord differs from CoordTwip, because an EqualPredicate head other
// than FALSE maps to FALSE.
if (env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.DestCoord).crossCons(env.lookupVariable(SymbolNames.CoordTwip).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != ((object) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) al = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; else al = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

			stream result = al.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, env, globals));
			return result;
            }
            else return arg;;
    }
    
    /// <summary>
    /// Final stage: it rejects symbolic conditions like ReduceConditional and otherwise passes the
    /// value through. For a FALSE condition it returns the Globals.FALSE object itself, so the
    /// reference comparison in RunIteration recognizes it.
    /// </summary>
    public stream ReduceConstantConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
		if( arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}

if( !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
	return arg;
} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;;

    }
    
    /// <summary>
    /// Entry for closure 2. It requires exactly one operand: () and (a b) both give the empty
    /// stream, while (a) goes on to ProcessFunctorBody with a fresh empty frame.
    /// </summary>
    public stream ExpandHeadForm(Compound exp, environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame cframe = PairFrame.nil;

if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessFunctorBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Accepts only a form that WfeHelper recognizes as headed by FuncallKeyword. The checked form
    /// replaces exp, and its cdr, the call's operand list, moves on to ProcessTypedBody.
    /// </summary>
    public stream ProcessFunctorBody(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FuncallKeyword)) != null) return ProcessTypedBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The operand list must start with an element that AMHelper.isType accepts as
    /// MoveMappingPixelsToTwipsY, followed by exactly one more element, which becomes the
    /// expression to match. An empty list or a rejected type gives the empty stream.
    /// </summary>
    public stream ProcessTypedBody(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	
	// A rejected type ends the match before the remaining operands are examined.
	if( !AMHelper.isType(SymbolNames.MoveMappingPixelsToTwipsY, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, env, globals))
	    return KStream.theEmptyStream;
	
	exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
}
else
{
    return KStream.theEmptyStream;
}

// Exactly one element must follow the type. A list shaped (T e) passes e on, while (T) or (T e f)
// fail.
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessChainedStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
}
else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Every frame produced by InterleaveEvaluation goes through label 14, which adds the Expr
    /// binding. Each successful match therefore ends with Expr bound to the candidate expression.
    /// </summary>
    public stream ProcessChainedStep(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        flowable l = null;
                        
		l = InterleaveEvaluation(exp, cframe, env, globals);
		
		// Label 14 captures exp here, so Expr is bound to the whole candidate expression, not to
		// any identifier sub-form checked inside it.
		return (l).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp, env, globals));

    }
    
    /// <summary>
    /// Binds Expr to the matched expression in the frame handed over by the stream; apply later
    /// reads it back through ReturnEnvironmentFrame.
    /// </summary>
    public stream AddFrameBindingExpression(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        cframe = (cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Expr,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));

        return cframe;
    }
    
    /// <summary>
    /// Tries two shapes for the same expression. One is a direct identifier form holding
    /// ScreenHeightPathAtom, checked immediately. The other is the dotted chain, started through a
    /// GenericPromise under label 13 that calls ForwardEvaluation. interleave merges both result
    /// streams, so an expression of either shape yields a frame.
    /// </summary>
    public stream InterleaveEvaluation(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The frame is captured before matching, so the deferred alternative starts from the same
        // bindings as the direct one.
        Frame restricframe = cframe;
flowable l = null;

		l = ProcessMarkerFinal(exp, cframe, env, globals);
        
		return (l).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, exp, restricframe, env, globals));
    }
    
    /// <summary>
    /// Target of label 13: forwards the promise's captured expression and frame into the
    /// dotted-chain matcher.
    /// </summary>
    public stream ForwardEvaluation(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return ProcessFunctorTail(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Outermost layer of the dotted chain, which must be a DotKeyword form. The accepted chain is
    /// a Dot form whose operands are the SystemNamespaceAtom identifier and another Dot form. It
    /// nests through WindowsFormsAtom, ScreenAtom and PrimaryScreenAtom down to a last Dot form
    /// holding the BoundsAtom identifier and the HeightAtom identifier.
    /// </summary>
    public stream ProcessFunctorTail(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessTailOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The first operand must be the SystemNamespaceAtom identifier. Because that check returns a
    /// stream, the remaining operands are captured under label 12 and paired with each frame it
    /// yields in ProcessHeadOperand. The same first-then-rest pattern repeats at each deeper layer,
    /// with labels 11 down to 8.
    /// </summary>
    public stream ProcessTailOperands(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = ProcessMarkerEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Exactly one operand must remain after the identifier; ProcessFunctorOperand then requires it
    /// to be the next DotKeyword form.
    /// </summary>
    public stream ProcessHeadOperand(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessFunctorOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessFunctorOperand(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Second Dot layer: the WindowsFormsAtom identifier comes first, and the rest continues
    /// through label 11.
    /// </summary>
    public stream ProcessOperandList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = ProcessMarkerTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
		} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the third DotKeyword form; any other count fails.
    /// </summary>
    public stream ProcessSingleOperand(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessSingleFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessSingleFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessFunctorList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Third Dot layer: the ScreenAtom identifier comes first, and the rest continues through label
    /// 10.
    /// </summary>
    public stream ProcessFunctorList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = ProcessMarkerHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the fourth DotKeyword form.
    /// </summary>
    public stream ProcessHeadList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessListFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessListFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessRemainingList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Fourth Dot layer: the PrimaryScreenAtom identifier comes first, and the rest continues
    /// through label 9.
    /// </summary>
    public stream ProcessRemainingList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = ProcessMarkerList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
			return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
		} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the fifth and innermost DotKeyword form.
    /// </summary>
    public stream ProcessPairOperand(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessPairFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessPairFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessPairList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Innermost Dot layer: the BoundsAtom identifier comes first, then label 8 checks the last
    /// operand.
    /// </summary>
    public stream ProcessPairList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = ProcessMarkerFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The last operand must be a single IdKeyword form. It ends the chain, so it is checked
    /// directly rather than through another Dot layer.
    /// </summary>
    public stream ProcessPairHead(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessPairTailFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessPairTailFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckSymbolMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Every identifier check follows one rule: the IdKeyword form must carry exactly one operand,
    /// equal under equalp to the expected atom, here HeightAtom. On success the frame is returned
    /// unchanged, because identifier checks add no bindings.
    /// </summary>
    public stream CheckSymbolMarker(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
// Example: an Id form whose only operand is HeightAtom passes. An empty operand list, two
// operands, or a different atom fails.
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.HeightAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream ProcessMarkerFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the BoundsAtom identifier, closing the innermost Dot layer's first operand.
    /// </summary>
    public stream CheckMarkerTail(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.BoundsAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream ProcessMarkerList(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the PrimaryScreenAtom identifier.
    /// </summary>
    public stream CheckMarkerSingle(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.PrimaryScreenAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream ProcessMarkerHead(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the ScreenAtom identifier.
    /// </summary>
    public stream CheckMarkerTerminal(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.ScreenAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream ProcessMarkerTerminal(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the WindowsFormsAtom identifier.
    /// </summary>
    public stream CheckMarkerEnd(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.WindowsFormsAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream ProcessMarkerEnd(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerFinal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the SystemNamespaceAtom identifier, the first step of the dotted height chain.
    /// </summary>
    public stream CheckMarkerFinal(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.SystemNamespaceAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Direct alternative tried by InterleaveEvaluation: an IdKeyword form holding
    /// ScreenHeightPathAtom matches without any Dot chain.
    /// </summary>
    public stream ProcessMarkerFinal(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckMarkerLast(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckMarkerLast(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.ScreenHeightPathAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Body of closure 2. It returns the Expr binding from the adjoined environment: the expression
    /// that matched, not a computed value.
    /// </summary>
    public stream ReturnEnvironmentFrame(environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(SymbolNames.Expr);
    }
    
    /// <summary>
    /// Entry for closure 1, the width counterpart of ExpandHeadForm, with the same single-operand
    /// rule and an empty starting frame.
    /// </summary>
    public stream ProcessFrameOperand(Compound exp,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame cframe = PairFrame.nil;

if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessFrameFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Requires a FuncallKeyword form, as ProcessFunctorBody does; its operand list goes to
    /// ProcessFrameList.
    /// </summary>
    public stream ProcessFrameFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FuncallKeyword)) != null) return ProcessFrameList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Same layout as ProcessTypedBody, except the type checked is MoveMappingPixelsToTwipsX.
    /// Exactly one element must follow the type.
    /// </summary>
    public stream ProcessFrameList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	
	if( !AMHelper.isType(SymbolNames.MoveMappingPixelsToTwipsX, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, env, globals))
	    return KStream.theEmptyStream;
	
	exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
}
else
{
    return KStream.theEmptyStream;
}

if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessFrameBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
}
else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Every frame from InterleaveFrameBody passes through label 6, which binds Expr to the
    /// candidate expression.
    /// </summary>
    public stream ProcessFrameBody(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        flowable l = null;
                        
		l = InterleaveFrameBody(exp, cframe, env, globals);
		
		return (l).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals));

    }
    
    /// <summary>
    /// Adds the Expr binding that ReturnFrameValue reads back after apply adjoins the frame.
    /// </summary>
    public stream AppendFrameBinding(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    { 
        cframe = (cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Expr,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));

        return cframe;
    }
    
    /// <summary>
    /// Two alternatives are merged by interleave. One is a direct ScreenWidthPathAtom identifier,
    /// checked now through FrameOperandStepB. The other is the dotted width chain, deferred behind
    /// a promise under label 5 that starts from the captured frame.
    /// </summary>
    public stream InterleaveFrameBody(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame restricframe = cframe;
flowable l = null;

		l = FrameOperandStepB(exp, cframe, env, globals);
        
		return (l).interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, restricframe, env, globals));
    }
    
    /// <summary>
    /// Target of label 5: forwards the captured expression and frame into the dotted width chain.
    /// </summary>
    public stream ForwardFrameBody(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return ProcessFrameTail(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The width chain nests like the height chain, through SystemNamespaceAtom, WindowsFormsAtom,
    /// ScreenAtom, PrimaryScreenAtom and BoundsAtom, but it ends with the WidthAtom identifier. Its
    /// continuations use labels 4 down to 0.
    /// </summary>
    public stream ProcessFrameTail(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessFrameTailList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The SystemNamespaceAtom identifier comes first, through FrameOperandStepA, and the rest
    /// continues through label 4. The step letters do not follow chain order, so follow the calls
    /// rather than the names.
    /// </summary>
    public stream ProcessFrameTailList(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = FrameOperandStepA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the second Dot form of the width chain.
    /// </summary>
    public stream FrameTailHeadCheck(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return ProcessFrameTailFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream ProcessFrameTailFunctor(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return ProcessFrameTailOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The WindowsFormsAtom identifier comes first, through FrameOperandStepJ, and the rest
    /// continues through label 3.
    /// </summary>
    public stream ProcessFrameTailOperands(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = FrameOperandStepJ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the third Dot form.
    /// </summary>
    public stream FrameTailStepC(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return FrameOperandStepC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream FrameOperandStepC(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return FrameTailStepD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The ScreenAtom identifier comes first, through FrameOperandStepI, and the rest continues
    /// through label 2.
    /// </summary>
    public stream FrameTailStepD(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = FrameOperandStepI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the fourth Dot form.
    /// </summary>
    public stream FrameTailStepCheckA(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return FrameOperandStepD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream FrameOperandStepD(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return FrameTailStepE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The PrimaryScreenAtom identifier comes first, through FrameOperandStepH, and the rest
    /// continues through label 1.
    /// </summary>
    public stream FrameTailStepE(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = FrameOperandStepH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The single remaining operand must be the innermost Dot form.
    /// </summary>
    public stream FrameTailStepCheckB(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return FrameOperandStepE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream FrameOperandStepE(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotKeyword)) != null) return FrameTailStepF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The BoundsAtom identifier comes first, through FrameOperandStepG, and label 0 checks the
    /// last operand.
    /// </summary>
    public stream FrameTailStepF(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _this = FrameOperandStepG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
		
		return _this.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, env, globals));
	} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// The last operand is checked directly by FrameOperandStepF, which requires the WidthAtom
    /// identifier and ends the chain.
    /// </summary>
    public stream FrameTailStepCheckC(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	return FrameOperandStepF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,cframe,env,globals);
} else return KStream.theEmptyStream;;

    }
    
    public stream FrameOperandStepF(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Accepts only the WidthAtom identifier, the final element of the dotted width chain.
    /// </summary>
    public stream CheckFrameMarkerC(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.WidthAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepG(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckFrameMarkerD(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.BoundsAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepH(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckFrameMarkerE(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.PrimaryScreenAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepI(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckFrameMarkerF(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.ScreenAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepJ(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckFrameMarkerG(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.WindowsFormsAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepA(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    public stream CheckFrameMarkerA(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.SystemNamespaceAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    public stream FrameOperandStepB(Sexp exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword)) != null) return CheckFrameMarkerB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env,globals); else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Direct alternative for closure 1: only an identifier holding ScreenWidthPathAtom passes,
    /// with no Dot chain.
    /// </summary>
    public stream CheckFrameMarkerB(Compound exp,Frame cframe,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbUpgradeAtoms.ScreenWidthPathAtom))) {
    return cframe;
} else return KStream.theEmptyStream;

    }
    
    /// <summary>
    /// Body of closure 1. It returns the matched expression bound to Expr in the adjoined
    /// environment.
    /// </summary>
    public stream ReturnFrameValue(environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(SymbolNames.Expr);
    }
    
    /// <summary>
    /// Entry for closure 0: exactly one operand is required, and it is bound to X without any shape
    /// check.
    /// </summary>
    public stream BindSymbolOperand(Compound exp,environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Frame cframe = PairFrame.nil;

if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
	cframe = (cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car))));
return cframe;
} else return KStream.theEmptyStream;;

    }
    
    /// <summary>
    /// Closure 0 therefore returns its operand unchanged. For example, applied to (a) it yields a.
    /// </summary>
    public stream ReturnSymbolValue(environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(SymbolNames.X);
    }
    
    /// <summary>
    /// Re-entry point for deferred steps. Each label's state array holds the values passed after
    /// the label when the GenericInternalFunction or GenericPromise was built, in the same order.
    /// arg is the element being mapped: a frame for most labels, or the condition value for 17 and
    /// 16. Labels 13 and 5 take their frame from state instead. Changing a constructor's argument
    /// list requires matching changes to the casts here.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = null;
        switch(label){
            case 17 :
                l = ReduceConditional(arg, (environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                break;
            case 16 :
                l = ReduceConstantConditional(arg, (environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                break;
            case 15 :
                // Labels 15 and 7 serve apply's CallXOperator path. The frame taken from arg's
                // head is adjoined to the closure's own env field, not to an environment from
                // state, and Expr is read from the result.
                environment addjoinresult = env.adjoin((Frame)(arg.getHead()));
                l = ReturnEnvironmentFrame(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            case 14 :
                l = AddFrameBindingExpression((Sexp)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 13 :
                l = ForwardEvaluation((Sexp)(state[0]), (Frame)(state[1]), (environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                break;
            case 12 :
                l = ProcessHeadOperand((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 11 :
                l = ProcessSingleOperand((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 10 :
                l = ProcessHeadList((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 9 :
                l = ProcessPairOperand((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 8 :
                l = ProcessPairHead((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 7 :
                addjoinresult = env.adjoin((Frame)(arg.getHead()));
                l = ReturnFrameValue(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            case 6 :
                l = AppendFrameBinding((Sexp)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 5 :
                l = ForwardFrameBody((Sexp)(state[0]), (Frame)(state[1]), (environment)(state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                break;
            case 4 :
                l = FrameTailHeadCheck((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 3 :
                l = FrameTailStepC((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 2 :
                l = FrameTailStepCheckA((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 1 :
                l = FrameTailStepCheckB((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
            case 0 :
                l = FrameTailStepCheckC((Compound)(state[0]), (Frame)(arg), (environment)(state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
                break;
        }
        return l;
    }
    /// <summary>
    /// Selects the body run by apply: 3 for the conversion, 2 for the height match, 1 for the width
    /// match, 0 for identity.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not kept; only the environment goes to the base class and the id to
    /// closureid.
    /// </summary>
    public SpecialFormClosure(int cid, environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
    {
        closureid = cid;
    }
    
    /// <summary>
    /// Binds args with the matcher for closureid. When a frame results, it evaluates the body in
    /// env adjoined with the first frame.
    /// </summary>
    public override stream apply(Compound args, stream exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable l = null;
        stream lcargs = null;
        switch(closureid){
            case 3:
                lcargs = BindFiveOperands(args,env,globals);
                // Closure 3 has no CallXOperator branch; BindFiveOperands produces a single frame
                // and RunIteration runs on it.
                if( lcargs != KStream.theEmptyStream)
                    l = RunIteration(env.adjoin((Frame)(lcargs.getHead())), globals);
                break;
            case 2:
                lcargs = ExpandHeadForm(args,env,globals);
                if( lcargs != KStream.theEmptyStream){
                    // Reference comparison: only the CallXOperator object itself selects the path
                    // that maps every matching frame through label 15, so each match contributes
                    // its own result.
                    if( exp != SymbolNames.CallXOperator)
                        l = ReturnEnvironmentFrame(env.adjoin((Frame)(lcargs.getHead())), globals);
                    else
                        l = lcargs.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, globals));
                }
                break;
            case 1:
                lcargs = ProcessFrameOperand(args,env,globals);
                if( lcargs != KStream.theEmptyStream){
                    // Same split as closure 2, with label 7 and ReturnFrameValue for the width
                    // match.
                    if( exp != SymbolNames.CallXOperator)
                        l = ReturnFrameValue(env.adjoin((Frame)(lcargs.getHead())), globals);
                    else
                        l = lcargs.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
                }
                break;
            case 0:
                lcargs = BindSymbolOperand(args,env,globals);
                if( lcargs != KStream.theEmptyStream)
                    l = ReturnSymbolValue(env.adjoin((Frame)(lcargs.getHead())), globals);
                break;
        }
        // No match. Under CallXOperator the call yields nothing. Otherwise a symbol exp is
        // returned as the result, and any other exp raises OutOfTheLanguageException. Example:
        // closure 0 applied to two operands with a symbol exp returns that symbol.
        if( lcargs == KStream.theEmptyStream)
        {
            if( exp == SymbolNames.CallXOperator)
                l = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
                l = exp;
            else
                throw new OutOfTheLanguageException(exp);
        }
        return l;
    }
    
    /// <summary>
    /// Makes a closure with the same id over another environment. null is passed for globals
    /// because the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(environment env)
    {
        return new SpecialFormClosure(closureid, env, null);
    }
}
}
