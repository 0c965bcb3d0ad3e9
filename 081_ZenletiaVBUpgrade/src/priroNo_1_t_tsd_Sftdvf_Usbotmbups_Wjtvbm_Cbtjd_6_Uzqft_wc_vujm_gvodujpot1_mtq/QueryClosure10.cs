/*
 * Implements a family of closures, selected by closureid, that each check the shape of their
 * argument list, bind its parts into a frame and call procedures looked up in the environment. Ids
 * 1 to 3 accept exactly one argument and bind it as Reference, Type or FunctionName. Id 0
 * pattern-matches a single functor expression. Id 1 computes Result from the symbol table and, for
 * a real property, may refine it by matching the setter's type against a functor whose segment
 * ends in an argument descriptor. Segment matching is lazy: each match is interleaved with a
 * promise that resumes the scan through call.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    /// <summary>
    /// Which behaviour apply runs is fixed by closureid, and getcopy keeps it, so a copy bound to a
    /// new environment runs the same branch.
    /// </summary>
    [Serializable]
	public class QueryClosure10:ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element, returning a frame that binds
		/// FunctionName to it. Any other length, including nil, gives the empty stream, which apply
		/// treats as a failed match.
		/// </summary>
		public  Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil ||  ! (exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctionName, (Flowable)exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable ApplyNamedProcedure(Environment env, Globals globals)
		{
return env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Same one-element check as BindFirstOperand, binding Type instead.
		/// </summary>
		public  Flowable BindSecondOperand(Compound exp, Environment env, Globals globals)
		{
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil ||  ! (exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable ApplyCrossConsProcedure(Environment env, Globals globals)
		{
// Calls AddEmptyRangesToArray with the two-element list (EmptyString, Type); crossCons onto nil
// builds the list from right to left.
return env.lookupVariable(SymbolAtoms.AddEmptyRangesToArray).apply(KnownNameAtoms.EmptyString.crossCons(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-element check, binding Reference for DefineAndForceResult.
		/// </summary>
		public  Flowable BindThirdOperand(Compound exp, Environment env, Globals globals)
		{
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil ||  ! (exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.Reference, (Flowable)exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
		}
		/// <summary>
		/// Defines Result as GetInnerType applied to the type that the symbol table's GetType gives
		/// for Reference, and forces all solutions so the definition is evaluated immediately. It
		/// then asks IsARealProperty about the complete name of Reference. When the head of that
		/// answer is FALSE, the second step is just TRUE; otherwise EvaluateCondition runs and may
		/// set Result again.
		/// </summary>
		public  Flowable DefineAndForceResult(Environment env, Globals globals)
		{
((Sexp)env.defineVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.GetInnerType).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Flowable)env.lookupVariable(SymbolAtoms.IsARealProperty).apply(MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : EvaluateCondition(env, globals)).forceAllSolutions();
// Result is read back from env rather than kept from the first step, so the value returned is the
// one looked up after EvaluateCondition.
return env.lookupVariable(SymbolAtoms.Result);
		}
		public  Flowable EvaluateCondition(Environment env, Globals globals)
		{
// Builds the property reference from (Reference SetKeyword), asks the symbol table for its type
// and keeps only the head of that stream as the expression to match.
Sexp instance_exper = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.GetPropertyRef).apply(env.lookupVariable(SymbolAtoms.Reference).crossCons(KnownNameAtoms.SetKeyword.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
Flowable lr = null;
Frame fr = PairFrame.nil;
// Only the first frame of the match stream is used. Its bindings, including ArgType, are adjoined
// before ReduceTypeDots runs.
if ((lr = MatchFunctorExpression(instance_exper, fr, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin(lr.getHead());
return env.setVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.ReduceTypeDots).apply(env.lookupVariable(SymbolAtoms.ArgType).crossCons(Compound.nil), null, globals));
}
else
{
lr = PairFrame.nil;
// When there is no match, Result keeps the value DefineAndForceResult defined, and nil is
// returned.
return Compound.nil;
}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp carries the &amp;FunType functor; on
		/// success the cdr holds the operands.
		/// </summary>
		public  Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)
{
return MatchBodyPair(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		/// <summary>
		/// Binds InnerType to the first operand, then requires exactly one more operand, which must
		/// be a SegmentAtom. For example, (&amp;FunType Integer seg) passes, while (&amp;FunType
		/// Integer) or a form with three operands gives the empty stream.
		/// </summary>
		public  Flowable MatchBodyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
bool test = exp == Compound.nil;
if (!(test))
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.InnerType, (Flowable)exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
test = exp == Compound.nil ||  ! (exp.cdr == Compound.nil);
if (!(test))
{
return MatchSegmentBody(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable MatchSegmentBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (exp is SegmentAtom)
{
return MatchSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the segment for the point where exactly one element remains and that element is an
		/// &amp;Arg expression. FirstsArgs is bound to a SegmentAtom running from iseg to exp, i.e.
		/// the elements before that point. For a segment (a b c), the end moves past a and b, so
		/// the only candidate is c, with FirstsArgs covering (a b).
		/// </summary>
		public  Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
Frame org_cframe = cframe;
Flowable lr = null;
SegmentAtom msvarAtom = new SegmentAtom(iseg, exp);
// Bound once, before the loop; the loop then moves the end of this same atom with setEnd instead
// of adding new bindings.
cframe = cframe.addBinding(new Binding(SymbolAtoms.FirstsArgs, (Flowable)msvarAtom));
while(exp != Compound.nil)
{
if ((lr = MatchFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
// On success the result is interleaved with a promise for label 1. That promise resumes with
// exp.cdr and org_cframe, so the retry starts from the frame without this attempt's FirstsArgs
// binding.
return lr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this , 1, new object[]{exp, iseg, org_cframe, env, globals}));
}
exp = exp.cdr;
msvarAtom.setEnd(exp);
}
// exp is nil at this point, so MatchFirstElement returns the empty stream; an empty segment comes
// straight here.
return MatchFirstElement(exp, cframe, env, globals);
		}
		public  Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if ( ! (exp == Compound.nil) && exp.cdr == Compound.nil)
{
return MatchFunctorArguments(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandArg)) != null)
{
return MatchThreeArguments(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		/// <summary>
		/// Exactly three operands bind ByValRef, ArgType and ArgName, in that order. Any other
		/// count fails.
		/// </summary>
		public  Flowable MatchThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp.Length() == 3)
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.ByValRef, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgType, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgName, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
		}
		/// <summary>
		/// Used by closure id 0. The sole argument must be (&amp;FunType T rest...): T is bound to
		/// the first operand, and Args to a segment from the remaining operands to nil. A form
		/// holding only T therefore binds Args to an empty segment.
		/// </summary>
		public  Flowable MatchHeadFunctor(Compound exp, Environment env, Globals globals)
		{
Frame lframe = PairFrame.nil;
if (!(exp == Compound.nil ||  ! (exp.cdr == Compound.nil)))
{
return MatchFunctorHead(exp.car, lframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null)
{
return MatchRestArguments(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
		}
		public  Flowable MatchRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
// Zero operands fail, even though the functor matched.
if (exp != Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolAtoms.T, (Flowable)exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public  Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
return cframe = cframe.addBinding(new Binding(SymbolAtoms.Args, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		public  Flowable ApplyStoredProcedure(Environment env, Globals globals)
		{
return env.lookupVariable(SymbolAtoms.GetInnerType).apply(env.lookupVariable(SymbolAtoms.T).crossCons(Compound.nil), null, globals);
		}
	    /// <summary>
	    /// Resumes deferred work. Label 1 continues a segment scan from the saved state. Label 0 is
	    /// the flatmap step from apply: it adjoins each frame to the closure's env, stores the
	    /// result in InternalFunction.addjoinresult, then calls ApplyStoredProcedure with the saved
	    /// globals. Other labels return null.
	    /// </summary>
	    public override Flowable call(int label,object[] state,Sexp arg)
	    {
	    Flowable res = null;
	        switch(label)
	        {
	            case 1:
	                return MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
	            case 0:
	            InternalFunction.addjoinresult = env.adjoin(arg.getHead());
	            return ApplyStoredProcedure(InternalFunction.addjoinresult,(Globals)state[0]);
	        }
	        return res;
	    }
	    public int closureid = 0;
/// <summary>
/// globals is not stored, and getcopy passes null for it.
/// </summary>
public QueryClosure10(int cid,Environment env, Globals globals): base(env){closureid = cid;}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
Flowable res = null;
Flowable cres = null;
// An id outside 0 to 3 leaves cres null, so none of the fallbacks below run and null is returned.
switch(this.closureid)
{
case 3:
if ((cres = BindFirstOperand(args, env, globals)) != KStream.theEmptyStream)
{
res = ApplyNamedProcedure(env.adjoin(cres.getHead()), globals);
}
break;
case 2:
if ((cres = BindSecondOperand(args, env, globals)) != KStream.theEmptyStream)
{
res = ApplyCrossConsProcedure(env.adjoin(cres.getHead()), globals);
}
break;
case 1:
if ((cres = BindThirdOperand(args, env, globals)) != KStream.theEmptyStream)
{
res = DefineAndForceResult(env.adjoin(cres.getHead()), globals);
}
break;
case 0:
if ((cres = MatchHeadFunctor(args, env, globals)) != KStream.theEmptyStream)
{
// With Callxoperator, every matched frame is processed lazily through flatmap; otherwise only the
// head frame is used.
if (exp != SymbolAtoms.Callxoperator)
{
res = ApplyStoredProcedure(env.adjoin(cres.getHead()), globals);
}
else
{
Flowable curflow = cres;
QueryClosure10 cclosure = this;
res = curflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) cclosure, 0, new object[]{globals}));
}
}
break;
}
// A failed match gives the empty stream under Callxoperator. Otherwise it returns exp itself when
// exp is a symbol, and throws OutOfTheLanguageException for anything else.
if (cres == KStream.theEmptyStream)
{
if (exp == SymbolAtoms.Callxoperator)
{
res = KStream.theEmptyStream;
}
else
{
if (exp is SymbolAtom)
{
res = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return res;
		}
		/// <summary>
		/// Keeps closureid, so the copy dispatches the same way over the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
return new QueryClosure10(closureid, env, null);
		}
	}
}
