/*
 * Implements four pattern-matching rules of one closure, and apply picks one by closureid. Each
 * matcher walks the argument list and binds values into a PairFrame. It returns that frame on
 * success or KStream.theEmptyStream on failure. On success, apply adjoins the frame to the
 * captured environment and runs the rule body: rule 3 applies the TypeSwitch2 variable, rule 2
 * yields TRUE, and rules 1 and 0 yield FALSE. When exp is CallXOperator, rules 3 and 1 instead
 * flatmap every frame through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
 [Serializable]
 public class RuleClosure5 : ClosureAtom {

    /// <summary>
    /// Rule 3 matcher: accepts exactly three arguments, binding the first to OriginalExp and the
    /// second to ExprSymbol, then hands the third to ResolveSegmentArgument. For example, (a b S)
    /// with S a segment binds OriginalExp=a and ExprSymbol=b, then matches the contents of S; (a b)
    /// or (a b S d) gives the empty stream.
    /// </summary>
    public Flowable EvaluateTwoVariablePattern(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil)
		{
			frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp,(Flowable) exp.car));
			exp = (Compound)exp.cdr;
		}else {return KStream.theEmptyStream;}
		if( exp != Compound.nil)
		{
			frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable) exp.car));
			exp = (Compound)exp.cdr;
		}else {return KStream.theEmptyStream;}
		// Requiring exp.cdr to be nil makes the third element the last one, which enforces the
		// exact count of three.
		if( exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return ResolveSegmentArgument(exp.car, frame, env, globals);
		} else{return KStream.theEmptyStream;}
    }

	/// <summary>
	/// A third argument that is not a SegmentAtom fails the match; otherwise the list held by the
	/// segment is matched.
	/// </summary>
	public Flowable ResolveSegmentArgument(Sexp exps, Frame cframe, Environment env, Globals globals)
	{
		if(exps is SegmentAtom){
			return MapRemainingPatterns(((SegmentAtom)exps).segmentValue(), cframe, env, globals);
		} else
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Matches the first segment element as a functor form, then through call label 1 binds the
	/// remaining elements as Cases on each resulting frame. An empty segment fails, since the first
	/// form is required.
	/// </summary>
	public Flowable MapRemainingPatterns(Compound exps, Frame cframe, Environment env, Globals globals)
	{
		if( exps != Compound.nil)
		{
			Flowable stream = EvaluateFunctorArguments(exps.car, cframe, env, globals);
			// The order matters: call label 1 reads state as the tail Compound, then the
			// Environment, then the Globals.
			object[] state = new object[] { exps.cdr, env, globals };
			return stream.flatmap(new GenericInternalFunction(this, 1, state));
		} else
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable BindSegmentTail(Compound exps, Frame cframe, Environment env, Globals globals)
	{
		return AddSegmentBinding(exps, exps, cframe, env, globals);
	}

	/// <summary>
	/// Binds Cases to a new segment over the whole remaining list; iseg is not read.
	/// </summary>
	public Flowable AddSegmentBinding(Compound exps, Compound iseg, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases,(Flowable)
				new SegmentAtom(exps, Compound.nil)));
		return cframe;
	}

	public Flowable EvaluateFunctorArguments(Sexp exps, Frame cframe, Environment env, Globals globals)
	{
		// A null result from the check against PercentElse fails the match; otherwise the cdr of
		// the checked form is bound as Seq.
		exps = WfeHelper.wfeFunctorCheckExpression(exps, VbSymbolAtoms.PercentElse);
		if(exps != null){
			return ProcessFunctorTail((Compound)((Compound)exps).cdr, cframe, env, globals);
		} else
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable ProcessFunctorTail(Compound exps, Frame cframe, Environment env, Globals globals)
	{
		return AddFunctorSegmentBinding(exps, exps, cframe, env, globals);
	}

	public Flowable AddFunctorSegmentBinding(Compound exps, Compound iseg, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Seq,(Flowable)
				new SegmentAtom(exps, Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Body of rule 3: looks up TypeSwitch2 in env and applies it to the list (OriginalExp
	/// ExprSymbol Cases) with a null exp; Seq is not passed. env must already hold the matched
	/// frame, so callers adjoin it first.
	/// </summary>
	public Flowable ApplyJoinClosure(Environment env, Globals globals)
	{
		return env.lookupVariable(VbSymbolAtoms.TypeSwitch2).apply(
				env.lookupVariable(VbSymbolAtoms.OriginalExp).crossCons(
					env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(
						env.lookupVariable(VbSymbolAtoms.Cases).crossCons((Flowable) Compound.nil))),
				null, globals);
	}

    /// <summary>
    /// Rule 2 matcher: exactly three arguments, binding the first two, and the third must be an
    /// empty SegmentAtom. For example, (a b []) matches, while (a b [c]) or (a b c) does not.
    /// </summary>
    public Flowable MatchTwoArgsWithEmptyRest(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp.Length() == 3)
		{
			frame = frame.addBinding(new Binding(VbSymbolAtoms.OriginalExp,(Flowable) exp.car));
			exp = (Compound)exp.cdr;
			frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable) exp.car));
			exp = (Compound)exp.cdr;

			if( !((exp.car is SegmentAtom) && ((SegmentAtom) exp.car).isEmpty()))
			{
				return KStream.theEmptyStream;
			}
			exp = (Compound)exp.cdr;
			return frame;
		}else 
		{
			return KStream.theEmptyStream;
		}
 	}

	public Flowable ReturnTrue(Environment env, Globals globals)
	{
		return Globals.TRUE;
	}

	/// <summary>
	/// Rule 1 matcher: the first argument is bound as ExprSymbol, the second must be equalp to it,
	/// and a third, final argument must be a segment whose whole contents become Cases. For
	/// example, (x x [c d]) binds ExprSymbol=x and Cases=[c d], while (x y [c d]) fails.
	/// </summary>
	public Flowable MatchEqualArguments(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil)
		{
			frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable) exp.car));
			exp = (Compound)exp.cdr;
		}else {return KStream.theEmptyStream;}
		// Reads back the binding just added, so this compares the second argument with the first.
		if( exp != Compound.nil && frame.getBinding(VbSymbolAtoms.ExprSymbol).firstValue().equalp( exp.car))
		{
			exp = (Compound)exp.cdr;
		} else {return KStream.theEmptyStream;}
		if( exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return EvaluateSegmentArguments(exp.car, frame, env, globals);
		} else{return KStream.theEmptyStream;}
	}

	public Flowable EvaluateSegmentArguments(Sexp exps, Frame cframe, Environment env, Globals globals)
	{
		if(exps is SegmentAtom){
			return BindArgumentSegmentTail(((SegmentAtom)exps).segmentValue(), cframe, env, globals);
		} else
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable BindArgumentSegmentTail(Compound exps, Frame cframe, Environment env, Globals globals)
	{
		return AddArgumentSegmentBinding(exps, exps, cframe, env, globals);
	}

	public Flowable AddArgumentSegmentBinding(Compound exps, Compound iseg, Frame cframe, Environment env, Globals globals) {

		cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Cases,(Flowable)
				new SegmentAtom(exps, Compound.nil)));
		return cframe;
	}

	public Flowable ReturnFalse(Environment env, Globals globals)
	{
		return Globals.FALSE;
	}

	/// <summary>
	/// Rule 0 matcher: like rule 1, but the segment must be empty, and an upfront length check
	/// replaces the step-by-step nil checks. For example, (x x []) matches, while (x x [c]) fails.
	/// </summary>
	public Flowable MatchEqualityPattern(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp.Length() == 3)
		{
			frame = frame.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable) exp.car));
			exp = (Compound)exp.cdr;
			if(! frame.getBinding(VbSymbolAtoms.ExprSymbol).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = (Compound)exp.cdr;

			if( !((exp.car is SegmentAtom) && ((SegmentAtom) exp.car).isEmpty()))
			{
				return KStream.theEmptyStream;
			}
			exp = (Compound)exp.cdr;
			return frame;
		}else 
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable RejectMatch(Environment env, Globals globals)
	{
		return Globals.FALSE;
	}

    /// <summary>
    /// Continuation for flatmap. Labels 2 and 0 get a stream headed by a matched frame and state
    /// {globals}; they adjoin that frame to the captured env, keep it in the shared static
    /// InternalFunction.addjoinresult, then run the body of rule 3 or rule 1. Label 1 gets a frame
    /// and state {tail, env, globals}.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable retfV = null;
      switch (label) {
      case 2:
        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
        retfV = ApplyJoinClosure(InternalFunction.addjoinresult, (Globals) state[0]);
        break;
      case 1:
        retfV = BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
      case 0:
        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
        retfV = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
        break;
      }
      return retfV;
    }

 	//Closure Id
 	public int closureid = 0;
    /// <summary>
    /// globals is not stored; only env is passed to the base closure.
    /// </summary>
    public RuleClosure5(int cid, Environment env, Globals globals) :base(env) {
      closureid = cid;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable retfV = null;
		Flowable qStream = null;
		switch(closureid){
			case 3:
				qStream = EvaluateTwoVariablePattern(args, this.env, globals);
				if(qStream != KStream.theEmptyStream){
                // Outside CallXOperator, only the head frame of the match is used, and the body
                // result is returned directly.
                if(exp != VbSymbolAtoms.CallXOperator) {
                  retfV = ApplyJoinClosure(
                            this.env.adjoin((Frame) qStream.getHead()), globals);
                }
                else {
                  // Under CallXOperator, every matching frame goes through call label 2, and the
                  // results are merged into one stream.
                  retfV = qStream.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                }
				}
			   break;
			case 2:
			   qStream = MatchTwoArgsWithEmptyRest(args, this.env, globals);
			   if (qStream != KStream.theEmptyStream) {
					retfV = ReturnTrue(
                  this.env.adjoin((Frame) qStream.getHead()), globals);
				} 
				break;
			case 1:
			   qStream = MatchEqualArguments(args, this.env, globals);
			   if (qStream != KStream.theEmptyStream) {
               if(exp != VbSymbolAtoms.CallXOperator) {
                  retfV = ReturnFalse(
                            this.env.adjoin((Frame) qStream.getHead()), globals);
               }
               else {
                  retfV = qStream.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
               }
				}
				break;
			case 0:
			   qStream = MatchEqualityPattern(args, this.env, globals);
			   if (qStream != KStream.theEmptyStream) {
					retfV = RejectMatch(
                  this.env.adjoin((Frame) qStream.getHead()), globals);
				}
			break;
		}
		// On a failed match, CallXOperator callers get the empty stream; otherwise a SymbolAtom
		// exp is returned unchanged, and any other exp throws OutOfTheLanguageException.
		if(qStream == KStream.theEmptyStream){
			if (exp == VbSymbolAtoms.CallXOperator) {
            retfV = KStream.theEmptyStream;
         } else {
            if (exp is SymbolAtom) {
               retfV = exp;
            } else {
               throw new OutOfTheLanguageException(exp);
            }
         }
		}
      return retfV;
    }

    /// <summary>
    /// Rebinds the same rule to a new environment; the null globals has no effect because the
    /// constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new RuleClosure5(closureid, env, null);
    }
 }

}
