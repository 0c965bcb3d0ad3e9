/*
 * Implements four closure behaviours in one class, chosen by the closure id given at construction.
 * apply matches the argument list against a fixed shape, builds a frame of bindings, and then
 * yields TRUE, FALSE or the result of a predicate looked up in the environment. Each shape check
 * returns either a frame or KStream.theEmptyStream, and apply treats the empty stream as a failed
 * match. When the operator passed as exp equals CallXOperatorSymbol, ids 1 and 2 map over every
 * element of the match result through call, which receives a label and the globals packed into a
 * state array. Failed matches fall through to one shared tail that returns the empty stream,
 * returns the symbol itself or throws.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
//DispatchClosure
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
    using VbNet = System;
/// <summary>
/// Serializable closure atom whose behaviour is fixed by closureid; getcopy keeps that id, so
/// copies dispatch the same way over another environment.
/// </summary>
[Serializable]
public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Accepts only a list of exactly one element, and is used by id 3. For (a) it returns a fresh
	/// frame binding XSymbol to a. For nil or (a b) it returns the empty stream, which apply reads
	/// as no match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Negated test: the body runs only when exp is non-nil and its cdr is nil.
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            // addBinding returns the extended frame, so its result must be kept; the element is
            // cast to Flowable as it stands, without evaluation.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            return frame;
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Result for id 3; the frame adjoined into env is not read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Globals.FALSE;
        return result;
    }
	/// <summary>
	/// Entry for id 2: unwraps a one-element argument list and hands its sole element to the
	/// SqlLike check with an empty starting frame; any other length gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            return EvaluateFirstFunctor(exp.car, cframe, env, globals);
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Passes only when WfeHelper's check against SqlLikeSymbol returns non-null; that returned
	/// value, not the original argument, is cast to Compound and its cdr is bound further.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        // The assignment replaces exp with the checker's result before the null test, so the cast
        // in the next branch relies on the checker returning a Compound.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.SqlLikeSymbol)) != null)
        {
            return BindHeadThenSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Needs at least one element: binds TypeSymbol to the first and leaves the rest for the
	/// segment binding. For (t r1 r2) the frame gets Type=t and the rest is (r1 r2); for nil it
	/// returns the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.TypeSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            exp = exp.cdr;
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
        // exp is passed twice; only the first argument is used to build the segment.
        return BindSegmentArgument(exp, exp, cframe, env, globals);
    }
	/// <summary>
	/// Always succeeds: binds RefSymbol to a SegmentAtom over the remaining list, which may be nil,
	/// closed with nil. The frame from this call is the result of the whole id 2 match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.RefSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
    }
	/// <summary>
	/// Looks up the predicate under ListTypePredicateSymbol and the value under TypeSymbol in env,
	/// which must already hold the frame bound by the id 2 match. It applies the predicate to
	/// crossCons of that value with nil, passing null as the operator.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToCrossedArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.ListTypePredicateSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
	/// <summary>
	/// Entry for id 1: like the id 2 entry, but checks the single element against ListTypeSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            return EvaluateFunctorArgument(exp.car, cframe, env, globals);
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// On a non-null check result, only its cdr matters; the frame passed in stays empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.ListTypeSymbol)) != null)
        {
            return ReturnFrameAtEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Succeeds only when nothing follows the functor, returning the unchanged frame; any trailing
	/// element gives the empty stream. So (ListType) matches and (ListType x) does not.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Result for id 1 on a match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Globals.TRUE;
        return result;
    }
	/// <summary>
	/// Same one-element shape test and XSymbol binding as BindSingleArgument, used by id 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
        {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.XSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            return frame;
        }
        else
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return result;
        }
    }
	/// <summary>
	/// Result for id 0; ignores the bound frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFalseAfterBind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = Globals.FALSE;
        return result;
    }
	/// <summary>
	/// Callback for the flatmap in apply. Label 1 runs the predicate path of id 2, label 0 yields
	/// TRUE for id 1, and state[0] carries the globals captured when the mapping function was
	/// built. Any other label returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
            case 1:
                // The head of each stream element is adjoined to this closure's env. The new
                // environment goes through the static InternalFunction.addjoinresult field, which
                // every call overwrites, before being passed on.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                result = ApplyToCrossedArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                result = YieldTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                break;
        }
        return result;
    }
	/// <summary>
	/// Selects the branch taken in apply; ids outside 0..3 leave cbag and result null, so apply
	/// returns null.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only env reaches the base class.
	/// </summary>
	public DispatchClosure(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    { 
        closureid = cid;
    }
	/// <summary>
	/// Runs the shape match for closureid, then continues with the frame at the head of the match
	/// result adjoined to the closure env. args is the argument list, and exp is compared to
	/// CallXOperatorSymbol to choose between a single result and a flatmap over all frames.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp ,Zenletia.Kablok.Runtime.evaluator.Globals globals)  { 
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cbag = null;
        bool test;
        switch (closureid)
        {
            case 3:
                cbag = BindSingleArgument(args, env, globals);
                // Reference comparison with the shared empty stream marks a failed match.
                test = (cbag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!(test))
                {
                    result = YieldFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cbag.getHead())), globals);
                }
                break;
            case 2:
                cbag = EvaluateSingleArgument(args, env, globals);
                test = (cbag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!(test))
                {
                    // Without the CallX operator only the first frame is used; with it, every
                    // frame in cbag is passed to call with label 1.
                    test = (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol);
                    if (!(test))
                    {
                        result = ApplyToCrossedArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cbag.getHead())), globals);
                    }
                    else
                    {
                        // Label 1 routes each frame to ApplyToCrossedArguments inside call; the
                        // globals are packed as state[0].
                        result = cbag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
                    }
                }
                break;
            case 1:
                cbag = EvaluateCompoundArgument(args, env, globals);
                test = (cbag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!(test))
                {
                    test = (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol);
                    if (!(test))
                    {
                        result = YieldTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cbag.getHead())), globals);
                    }
                    else
                    {
                        // Label 0 makes call yield TRUE for each frame.
                        result = cbag.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
                    }
                }
                break;
            case 0:
                cbag = BindSingleOperand(args, env, globals);
                test = (cbag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!(test))
                {
                    result = YieldFalseAfterBind(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cbag.getHead())), globals);
                }
                break;
        }
        // Shared failure tail, reached when cbag is the empty stream; a null cbag from an unknown
        // id does not count as failure.
        test = !((cbag == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
        if (!(test))
        {
            // For the CallX operator, a failed match yields the empty stream. Otherwise a symbol
            // operator is returned unchanged, so id 3 with arguments (a b) and operator symbol f
            // gives f.
            test = !((exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.ReservedSymbols.CallXOperatorSymbol));
            if (!(test))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                test = !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
                if (!(test))
                {
                    result = exp;
                }
                else
                {
                    // A failed match with a non-symbol operator raises OutOfTheLanguageException
                    // carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }
	/// <summary>
	/// Copies the id onto a new closure over the given env; passing null globals has no effect
	/// because the constructor ignores that argument.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)  { 
        return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.DispatchClosure(closureid, env, null);
    }
}
}
