/*
 * Implements four pattern-matching clauses, one chosen by closureid, that each check the argument
 * list against a fixed shape and collect bindings in a Frame grown from PairFrame.nil. Each
 * Expand* chain passes one cframe down its steps and returns KStream.theEmptyStream at the first
 * mismatch; on success it returns the frame. apply then runs the clause body in env adjoined with
 * that frame: directly for an ordinary exp, or through rest.flatmap with a GenericInternalFunction
 * that calls back into call using the same number as its label. Every body looks up ProcedureApply
 * in the extended environment and applies it.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
/// <summary>
/// Ids map to clauses as 3 first, 2 second, 1 third and 0 fourth, and call's labels follow the same
/// mapping.
/// </summary>
[Serializable]
public class BindingClosure:ClosureAtom{
    /// <summary>
    /// The first clause accepts only a one-element argument list and passes that element on with an
    /// empty frame.
    /// </summary>
    public Flowable ExpandFirstClause(Compound exp,Environment env,Globals globals){
        Frame cframe= PairFrame.nil;
        // The negated test holds only when exp is non-nil and its cdr is nil: for example (e)
        // passes, while () and (e f) yield the empty stream.
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return ExpandFunctorClause(exp.car, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandFunctorClause(Sexp exp,Frame cframe,Environment env,Globals globals){
        // A non-null helper result counts as a match against FunctorKeyword; its cdr is the
        // operand list for the next step, and the cast to Compound relies on that result being a
        // compound.
        if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolCatalog.FunctorKeyword))) != null)) return ExpandClauseList(((Compound)(exp)).cdr, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandClauseList(Compound exp,Frame cframe,Environment env,Globals globals){
        // The same one-element rule as the outer list, applied one level down, so the first clause
        // needs a FunctorKeyword form nested directly inside another.
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return ExpandFunctorTail(exp.car, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals){
        if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolCatalog.FunctorKeyword))) != null)) return BindOperand(((Compound)(exp)).cdr, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable BindOperand(Compound exp,Frame cframe,Environment env,Globals globals){
        // The assignment returns the extended frame itself as the match result, so callers treat
        // any value other than theEmptyStream as success.
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return cframe=cframe.addBinding( new Binding(SymbolCatalog.ArgName, (Flowable)(exp.car)));
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ApplyCollected(Environment env,Globals globals){
        // The ArgName bound by the match is crossCons'd with nil to form the argument list, and
        // exp is passed as null.
        return env.lookupVariable(SymbolCatalog.ProcedureApply).apply(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Compound.nil), null, globals);
    }

    public Flowable ExpandSecondClause(Compound exp,Environment env,Globals globals){
        Frame cframe= PairFrame.nil;
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return ExpandSecondFunctor(exp.car, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandSecondFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
        if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolCatalog.FunctorKeyword))) != null)) return BindKeywordPair(((Compound)(exp)).cdr, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Needs exactly two operands with the quote symbol first: with Q equalp QuoteSymbol, (Q x)
    /// binds ArgName to x, while (x Q) or (Q x y) fail.
    /// </summary>
    public Flowable BindKeywordPair(Compound exp,Frame cframe,Environment env,Globals globals){
        if((exp.Length()==2)){
            if(!(exp.car).equalp((Sexp)(VisualBasicNameTable.QuoteSymbol))){
                return KStream.theEmptyStream;
            }
            exp=exp.cdr;
            cframe=cframe.addBinding( new Binding(SymbolCatalog.ArgName, (Flowable)(exp.car)));
            exp=exp.cdr;
            return cframe;
        }else{
            return KStream.theEmptyStream;
        }
    }
    public Flowable ApplyCrossProduct(Environment env,Globals globals){
        // Applies the FunctorKeyword variable to the bound argument first, then feeds that result,
        // again crossCons'd with nil, to ProcedureApply.
        return env.lookupVariable(SymbolCatalog.ProcedureApply).apply(env.lookupVariable(SymbolCatalog.FunctorKeyword).apply(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }

    public Flowable ExpandThirdClause(Compound exp,Environment env,Globals globals){
        Frame cframe= PairFrame.nil;
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return ExpandThirdFunctor(exp.car, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandThirdFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
        if(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)(SymbolCatalog.FunctorKeyword))) != null)) return MatchBindingKeyword(((Compound)(exp)).cdr, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// The mirror of BindKeywordPair: the quote symbol must come second, so (x Q) binds ArgName to
    /// x and (Q x) fails unless x is also the quote symbol.
    /// </summary>
    public Flowable MatchBindingKeyword(Compound exp,Frame cframe,Environment env,Globals globals){
        if((exp.Length()==2)){
            cframe=cframe.addBinding( new Binding(SymbolCatalog.ArgName, (Flowable)(exp.car)));
            exp=exp.cdr;
            if(!(exp.car).equalp((Sexp)(VisualBasicNameTable.QuoteSymbol))){
                return KStream.theEmptyStream;
            }
            exp=exp.cdr;
            return cframe;
        }else{
            return KStream.theEmptyStream;
        }
    }
    public Flowable ApplyCollectedSecond(Environment env,Globals globals){
        return env.lookupVariable(SymbolCatalog.ProcedureApply).apply(env.lookupVariable(SymbolCatalog.ArgName).crossCons(Compound.nil), null, globals);
    }

    public Flowable ExpandFourthClause(Compound exp,Environment env,Globals globals){
        Frame cframe= PairFrame.nil;
        if(!((exp==Compound.nil||(exp.cdr != Compound.nil)))) return ExpandFourthFunctor(exp.car, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    public Flowable ExpandFourthFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
        if(((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.FunctorKeyword))) != null)) return MatchBoundValue(((Compound)(exp)).cdr, cframe, env, globals);
        else{
            return KStream.theEmptyStream;
        }

    }
    /// <summary>
    /// Binds ValueName to the first operand, then requires the second to be equalp to the bound
    /// value: (a a) matches, while (a b) gives the empty stream.
    /// </summary>
    public Flowable MatchBoundValue(Compound exp,Frame cframe,Environment env,Globals globals){
        if((exp.Length()==2)){
            cframe=cframe.addBinding( new Binding(SymbolCatalog.ValueName, (Flowable)(exp.car)));
            exp=exp.cdr;
            if(!(cframe.getBinding(SymbolCatalog.ValueName).firstValue().equalp(exp.car))){
                return KStream.theEmptyStream;
            }
            exp=exp.cdr;
            return cframe;
        }else{
            return KStream.theEmptyStream;
        }
    }
    public Flowable ApplyEmptyList(Environment env,Globals globals){
        // The one-element list holding the quote symbol is built on first use and kept in
        // VisualBasicNameTable.CachedNilList, so later calls reuse the same Compound.
        return env.lookupVariable(SymbolCatalog.ProcedureApply).apply((VisualBasicNameTable.CachedNilList!=null?VisualBasicNameTable.CachedNilList:VisualBasicNameTable.CachedNilList = new Compound((Sexp)(VisualBasicNameTable.QuoteSymbol), (Compound)(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Fixed at construction; it selects the clause in apply, and getcopy carries it to the copy.
    /// </summary>
    public int closureid=0;
    public BindingClosure(int cid,Environment env,Globals globals):base(env){
        closureid=cid;
    }
    /// <summary>
    /// Continuation used by the flatmap in apply: arg's head is the frame of one match, and
    /// state[0] holds the Globals captured when the GenericInternalFunction was built.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg){
        Flowable returnedValue=null;
        switch(label){
        case 3:
            // The adjoined environment is written to a static field on every call, so only the
            // most recent value stays there.
            InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
            returnedValue=ApplyCollected(InternalFunction.addjoinresult,(Globals)(state[0]));
            break;
        case 2:
            InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
            returnedValue=ApplyCrossProduct(InternalFunction.addjoinresult,(Globals)(state[0]));
            break;
        case 1:
            InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
            returnedValue=ApplyCollectedSecond(InternalFunction.addjoinresult,(Globals)(state[0]));
            break;
        case 0:
            InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
            returnedValue=ApplyEmptyList(InternalFunction.addjoinresult,(Globals)(state[0]));
            break;
        }
        return returnedValue;
    }

    /// <summary>
    /// Rebinds the same clause to a different environment; globals are not needed by the
    /// constructor, so null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env){
        return new BindingClosure (closureid,env,null);
    }

    /// <summary>
    /// exp steers both the success path and the no-match path: EmptyMarker asks for a stream of
    /// results, and any other value asks for a single result.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals){
        Flowable returnedValue=null;
        Flowable rest=null;
        bool tmp;
        switch(closureid){
        case 3:
            rest=ExpandFirstClause(args, env, globals);
            tmp=(rest!=KStream.theEmptyStream);
            if(tmp){
                // With a non-marker exp only the first match is used; the break leaves the switch
                // before the flatmap is reached.
                tmp=(exp==SymbolCatalog.EmptyMarker);
                if(!tmp){
                    returnedValue=ApplyCollected(env.adjoin((Frame)(rest.getHead())), globals);
                    break;
                }else{
                    // With EmptyMarker, every frame in the match stream is mapped through call
                    // with label 3 and the results are flattened into one stream.
                    returnedValue=rest.flatmap(new GenericInternalFunction(this,3,new object[]{globals}));
                    }
                }
            break;
        case 2:
            rest=ExpandSecondClause(args, env, globals);
            tmp=(rest!=KStream.theEmptyStream);
            if(tmp){
                tmp=(exp==SymbolCatalog.EmptyMarker);
                if(!tmp){
                    returnedValue=ApplyCrossProduct(env.adjoin((Frame)(rest.getHead())), globals);
                    break;
                }else{
                    returnedValue=rest.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
                    }
                }
            break;
        case 1:
            rest=ExpandThirdClause(args, env, globals);
            tmp=(rest!=KStream.theEmptyStream);
            if(tmp){
                tmp=(exp==SymbolCatalog.EmptyMarker);
                if(!tmp){
                    returnedValue=ApplyCollectedSecond(env.adjoin((Frame)(rest.getHead())), globals);
                    break;
                }else{
                    returnedValue=rest.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
                    }
                }
            break;
        case 0:
            rest=ExpandFourthClause(args, env, globals);
            tmp=(rest!=KStream.theEmptyStream);
            if(tmp){
                tmp=(exp==SymbolCatalog.EmptyMarker);
                if(!tmp){
                    returnedValue=ApplyEmptyList(env.adjoin((Frame)(rest.getHead())), globals);
                    break;
                }else{
                    returnedValue=rest.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
                    }
                }
            break;
        }
        // Also reached after a successful match, but then rest is a frame, so returnedValue from
        // the switch is kept.
        tmp=(rest==KStream.theEmptyStream);
        if (tmp) {
            tmp = (exp == SymbolCatalog.EmptyMarker);
            if (tmp) {
                // No match in stream mode gives an empty stream rather than an error.
                returnedValue = KStream.theEmptyStream;
            } else {
                // No match in single-result mode returns a symbol exp unchanged, and any other exp
                // raises OutOfTheLanguageException.
                tmp = (exp is SymbolAtom);
                if (tmp) {
                    returnedValue = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return returnedValue;
    }
}
}
