/*
 * Implements several compiled one-argument procedures in one class, and the closureid field picks
 * which body apply runs. Each call first checks the argument list with a Create*Frame method. That
 * method binds the single element to a symbol and returns the frame, or returns the empty stream
 * when the list is empty or has more than one element. The body then runs in the captured
 * environment extended by that frame. Id 2 binds EventArgsName and returns a new id-3 closure over
 * that environment, so the two calls chain and the later id-3 body sees both EventArgsName and
 * SubDecl.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {

    /// <summary>
    /// Procedure object whose behaviour is chosen by closureid; the environment passed to the
    /// constructor is handed to the base class and later extended by each call's argument frame.
    /// </summary>
    [Serializable]
    public class SyntaxClosure : ClosureAtom {

        public Flowable CreateOperandFrame(Compound exp, Environment env, Globals globals)
        {
        Frame frame = PairFrame.nil;
        // Only a list of exactly one element passes: nil, or a cdr that is not nil, falls through
        // to the empty-stream return, which apply treats as an arity mismatch.
        if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))))
        {
        }
        else
        {
        frame = frame.addBinding(new Binding(Symbols.SubDecl, ((Flowable)(exp.car))));
        return frame;
        }
        return KStream.theEmptyStream;
        }

        public Flowable LookupOperand(Environment env, Globals globals)
        {
        return env.lookupVariable(Symbols.SubDecl);
        }

        public Flowable CreateProcedureFrame(Compound exp, Environment env, Globals globals)
        {
        Frame frame = PairFrame.nil;
        if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))))
        {
        }
        else
        {
        // Binds EventArgsName rather than SubDecl, so the closure returned by ContinueWithClosure
        // can later read it from its environment.
        frame = frame.addBinding(new Binding(Symbols.EventArgsName, ((Flowable)(exp.car))));
        return frame;
        }
        return KStream.theEmptyStream;
        }

        public Flowable ContinueWithClosure(Environment env, Globals globals)
        {
        // Captures the environment that already holds EventArgsName; calling the result with one
        // argument runs EvaluateCompoundBody with both bindings visible.
        return new SyntaxClosure(3, env, globals);
        }

        public Flowable CreateListFrame(Compound exp, Environment env, Globals globals)
        {
        Frame frame = PairFrame.nil;
        if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))))
        {
        }
        else
        {
        frame = frame.addBinding(new Binding(Symbols.SubDecl, ((Flowable)(exp.car))));
        return frame;
        }
        return KStream.theEmptyStream;
        }

        public Flowable EvaluateCompoundBody(Environment env, Globals globals)
        {
        Flowable changeParams;
        Flowable segment;
        Flowable vbArg;
        BooleanAtom falseAtom;
        Flowable constructor;
        Compound constructorArgs;
        changeParams = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
        segment = env.lookupVariable(Symbols.Segment);
        vbArg = env.lookupVariable(Symbols.VbArg);
        falseAtom = Globals.FALSE;
        constructor = env.lookupVariable(Symbols.Constructor);
         // The constant argument list is built once and stored in Literals.z1132729, so later
         // calls reuse the same Compound instead of allocating a new one.
         if (Literals.z1132729 != null)
         {
         constructorArgs = Literals.z1132729;
         }
         else
         {
         constructorArgs = new Compound(((Sexp)(Literals.m132728)), Compound.nil);
         Literals.z1132729 = constructorArgs;
         }
        // Applies Segment to a two-element list: VbArg of (FALSE, Constructor of the cached list,
        // m132730) and VbArg of (FALSE, Constructor of EventArgsName, m132664).
        // ChangeRubyEventParamsToWfcEvents then receives that result followed by SubDecl.
        return (changeParams).apply((segment).apply((vbArg).apply(((Sexp)(falseAtom)).crossCons((constructor).apply(constructorArgs, null, globals).crossCons(((Sexp)(Literals.m132730)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.EventArgsName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(Literals.m132664)).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals);
        }

        public Flowable CreateTestFrame(Compound exp, Environment env, Globals globals)
        {
        Frame frame = PairFrame.nil;
        if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))))
        {
        }
        else
        {
        frame = frame.addBinding(new Binding(Symbols.SubDecl, ((Flowable)(exp.car))));
        return frame;
        }
        return KStream.theEmptyStream;
        }

        public Flowable EvaluateTestBody(Environment env, Globals globals)
        {
        // Same shape as EvaluateCompoundBody, but the two Constructor calls take NewEventSenderArg
        // and NewEventArgs from the environment instead of the cached literal list and
        // EventArgsName.
        return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.NewEventSenderArg).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(Literals.m132730)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.NewEventArgs).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(Literals.m132664)).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals);
        }

        public Flowable CreateQuoteFrame(Compound exp, Environment env, Globals globals)
        {
        Frame frame = PairFrame.nil;
        if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))))
        {
        }
        else
        {
        frame = frame.addBinding(new Binding(Symbols.SubDecl, ((Flowable)(exp.car))));
        return frame;
        }
        return KStream.theEmptyStream;
        }

        public Flowable EvaluateQuoteBody(Environment env, Globals globals)
        {
        // Passes the bound SubDecl as the only argument to
        // DefaultCancelChangeRubyEventParamsToWfcEvent.
        return env.lookupVariable(Symbols.DefaultCancelChangeRubyEventParamsToWfcEvent).apply(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Selects the body in apply; ids 0 to 4 have cases, and getcopy carries the id over
        /// unchanged.
        /// </summary>
        public int closureid = 0;

        public SyntaxClosure(int cid, Environment env, Globals globals)
        :
        base(env)
        {
        closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable result = null;
        Flowable exps = null;
        switch (closureid) {
        case 3:
        exps = CreateListFrame(args, env, globals);
        // The head of the returned frame is cast to Frame and adjoined to the captured
        // environment, so the body's lookup of the bound symbol resolves to this call's argument.
        if (exps != KStream.theEmptyStream) result = EvaluateCompoundBody(env.adjoin(((Frame)(exps.getHead()))), globals);
        break;
        case 4:
        exps = CreateOperandFrame(args, env, globals);
        if (exps != KStream.theEmptyStream) result = LookupOperand(env.adjoin(((Frame)(exps.getHead()))), globals);
        break;
        case 2:
        exps = CreateProcedureFrame(args, env, globals);
        if (exps != KStream.theEmptyStream) result = ContinueWithClosure(env.adjoin(((Frame)(exps.getHead()))), globals);
        break;
        case 1:
        exps = CreateTestFrame(args, env, globals);
        if (exps != KStream.theEmptyStream) result = EvaluateTestBody(env.adjoin(((Frame)(exps.getHead()))), globals);
        break;
        case 0:
        exps = CreateQuoteFrame(args, env, globals);
        if (exps != KStream.theEmptyStream) result = EvaluateQuoteBody(env.adjoin(((Frame)(exps.getHead()))), globals);
        break;
        }
        // Handles a failed arity check: CallXOperator yields the empty stream, any other symbol is
        // returned as the result itself, and any other expression raises
        // OutOfTheLanguageException.
        if (exps == KStream.theEmptyStream)
        {
        if (exp == Symbols.CallXOperator)
        {
        	result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom)
        {
        result = exp;
        }
        else
        {
        throw new OutOfTheLanguageException(exp);
        }
        }
        return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
        // Rebinds the same procedure to another environment; globals is passed as null because the
        // constructor does not store it.
        return new SyntaxClosure(closureid, env, null);
        }
    }
}
