/*
 * Implements a closure whose closureid picks one of four fixed argument patterns. apply matches
 * the argument list against that pattern, producing a binding frame or the empty stream, and on a
 * match adjoins the frame to the closure's environment and evaluates a constant or bound-value
 * body. Pattern 3 runs in two stages: its head-match frames are flatmapped through call, which
 * re-enters this object by label to bind the remaining argument. When nothing matches, apply
 * returns the empty stream for CallXOperatorSymbol, returns a symbol exp unchanged, and throws
 * otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ClosureAtoms2
{
    [System.Serializable()]
    public class SpecialFormClosure
        :ClosureAtom
    {
        /// <summary>
        /// The list must be non-nil and its head must pass MatchKeywordForm. Each resulting frame
        /// then goes, with the tail, to call label 0, which binds the tail's single element. For
        /// example, (h x) binds SizeSymbol to x, while (h) or (h x y) yield the empty stream.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals){ Frame cframe = PairFrame.nil;if((exp!=Compound.nil)){Flowable branchOutcome = MatchKeywordForm(exp.car,cframe,env,globals);return branchOutcome.flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new Object[]{exp.cdr,env,globals}));}else{return KStream.theEmptyStream;};

        }
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals){
        // Fails unless exactly one element remains. That element becomes SizeSymbol's value, and
        // the extended frame itself is the result.
        if(((exp==Compound.nil)||((Compound)(exp.cdr)!=Compound.nil))){return KStream.theEmptyStream;}else{cframe=cframe.addBinding(new Binding(SymbolCatalog.SizeSymbol,((Flowable)(exp.car))));return cframe;};
        }
        public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals){
        // The head must be a form whose functor is DefaultFontNameSymbol. FinishBindings accepts
        // only an empty remainder and adds no bindings.
        if(((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp,(Sexp)SymbolCatalog.DefaultFontNameSymbol)) != null)){return FinishBindings(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;};
        }
        public Flowable FinishBindings(Compound exp, Frame cframe, Environment env, Globals globals){
        if((exp==Compound.nil)){return cframe;}else{return KStream.theEmptyStream;};
        }
        public Flowable YieldNilValue(Environment env, Globals globals){
        return SerializedPropertyTable.EightNumber;
        }
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals){
        // Needs exactly two arguments: OtherSymbol gets the first and SizeSymbol the second. With
        // (p q), LookupBoundValue later returns q.
        Frame cframe = PairFrame.nil;if(((exp.Length())==2)){cframe=cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,((Flowable)(exp.car))));exp=((Compound)(exp.cdr));cframe=cframe.addBinding(new Binding(SymbolCatalog.SizeSymbol,((Flowable)(exp.car))));exp=((Compound)(exp.cdr));return cframe;}else{return KStream.theEmptyStream;};
        }
        public Flowable LookupBoundValue(Environment env, Globals globals){
        return env.lookupVariable(SymbolCatalog.SizeSymbol);
        }
        public Flowable SkipIfKeywordAlt(Compound exp, Environment env, Globals globals){
        // Both keyword checks need exactly two arguments, compare only the first with a font name
        // using equalp, ignore the second, and return an empty frame on success.
        Frame cframe = PairFrame.nil;if(((exp.Length())==2)){if(((((Sexp)(exp.car)).equalp((Sexp)SerializedPropertyTable.MsSansSerifFontName))!=true)){return KStream.theEmptyStream;}exp=((Compound)(exp.cdr));exp=((Compound)(exp.cdr));return cframe;}else{return KStream.theEmptyStream;};
        }
        public Flowable YieldKeywordValueAlt(Environment env, Globals globals){
        return SerializedPropertyTable.MicrosoftSansSerifFontName;
        }
        public Flowable SkipIfKeyword(Compound exp, Environment env, Globals globals){
        Frame cframe = PairFrame.nil;if(((exp.Length())==2)){if(((((Sexp)(exp.car)).equalp((Sexp)SerializedPropertyTable.MicrosoftSansSerifFontName))!=true)){return KStream.theEmptyStream;}exp=((Compound)(exp.cdr));exp=((Compound)(exp.cdr));return cframe;}else{return KStream.theEmptyStream;};
        }
        public Flowable YieldKeywordValue(Environment env, Globals globals){
        return SerializedPropertyTable.MicrosoftSansSerifFontName;
        }
        /// <summary>
        /// Selects the pattern and body used by apply; only 0 to 3 are handled.
        /// </summary>
        public int closureid = 0;
        public SpecialFormClosure (int cid, Environment env, Globals globals) : base(env){
        this.closureid = cid;
 
        }
        public override Flowable call(int label, object[] state, Sexp arg){
        Flowable rvThrough = null;
        switch (label)
        {
        case 1:
            // The adjoined environment is written to the static InternalFunction.addjoinresult
            // before use, so that field is shared by every closure.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            rvThrough = YieldNilValue(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 0:
            rvThrough = BindSingleArgument((Compound)(state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return rvThrough;
    
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable out0 = null; Flowable out1 = null;
        switch (closureid)
        {
        case 3:
            out0 = EvaluateHead(args, env, globals);
            // For CallXOperatorSymbol, every matching frame is evaluated through call label 1; for
            // any other exp, only the first frame's environment is used.
            if(out0 != KStream.theEmptyStream){if(exp != SymbolCatalog.CallXOperatorSymbol){out1 = YieldNilValue(env.adjoin((Frame)out0.getHead()), globals);}else {out1 = ((Flowable)(out0)).flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,new Object[]{globals}));}}
            break;
        case 2:
            out0 = BindPairArguments(args,env,globals);if(out0 != KStream.theEmptyStream){out1 = LookupBoundValue(env.adjoin((Frame)out0.getHead()), globals);}
            break;
        case 1:
            out0 = SkipIfKeywordAlt(args,env,globals);if(out0 != KStream.theEmptyStream){out1 = YieldKeywordValueAlt(env.adjoin((Frame)out0.getHead()), globals);}
            break;
        case 0:
            out0 = SkipIfKeyword(args,env,globals);if(out0 != KStream.theEmptyStream){out1 = YieldKeywordValue(env.adjoin((Frame)out0.getHead()), globals);}
            break;
        }
        // An id outside 0 to 3 leaves out0 null, which passes this test, so null is returned.
        if (out0 != KStream.theEmptyStream) {
        }
        else
        {
            if ((exp == SymbolCatalog.CallXOperatorSymbol))
            {
                out1 = KStream.theEmptyStream;
            }
            else
            {
                if ((exp is SymbolAtom))
                {
                    out1 = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp); ;
                };
            };
        };
        return out1;
        }
        public override ClosureAtom getcopy(Environment env)
        {
        // The constructor does not keep globals, so passing null drops nothing; only the id and
        // the new environment carry over.
        return new SpecialFormClosure(closureid, env, null);
        }
        }
}
