/*
 * Implements four closure bodies that apply picks by closureid; each matches a one-argument call
 * into a fresh frame, adjoins it to the closure environment and acts on the value. Id 0 unwraps
 * its argument as a bool and returns the string from Utils.NewGUID as an atom. Id 1 passes its
 * argument, the value of m51424 and TRUE to the function in m51370. Id 2 returns its argument
 * unchanged. Id 3 accepts only an expression that passes the functor check for m51868 with one
 * inner argument, passes that argument to the function in z151857, and is the only body that can
 * be deferred through flatmap and call.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
[Serializable]
public class GuidClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
    /// <summary>
    /// First stage of the id 3 match: it requires exactly one argument, so () and (a b) give
    /// theEmptyStream. It then hands that single argument, not the list, to ResolveHead with an
    /// empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartWith(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            return this.ResolveHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // WfeHelper.wfeFunctorCheckExpression checks the argument against functor m51868; null
        // means no match. exp is reassigned to the checked expression, whose cdr, the functor's
        // argument list, goes on to AddArgumentBinding.
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp), SymbolCatalog.m51868)) != null){
            return this.AddArgumentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // The functor must carry exactly one argument, which is bound to m49676 in the frame
        // passed down from StartWith. If the checked expression's cdr is (v), v is bound; with
        // zero or two inner arguments the whole match returns theEmptyStream.
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            return cframe;
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Calls the function bound to z151857 with a one-element list holding the value of m49676
        // and returns what it yields.
        return env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Matches exactly one argument and binds it to z149745; () or (a b) give theEmptyStream.
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            return cframe;
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Returns the bound argument as is, so id 2 maps (v) to v.
        return env.lookupVariable(SymbolCatalog.z149745);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Matches exactly one argument and binds it to m49716.
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49716, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            return cframe;
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Calls the function bound to m51370 with three arguments: the bound argument, the value
        // of m51424 and Globals.TRUE. No match in this class binds m51424, so it must already be
        // visible in the closure environment.
        return env.lookupVariable(SymbolCatalog.m51370).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(env.lookupVariable(SymbolCatalog.m51424).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Matches exactly one argument and binds it to m51850.
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51850, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            return cframe;
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NewGuid(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Unwraps the bound argument as a bool, which it must be able to unwrap as, passes it to
        // Utils.NewGUID, and wraps the returned string as an interpreter string atom.
        return Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(((string)Utils.NewGUID(((bool)Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsBoolean(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.m51850)))))));
    }

    /// <summary>
    /// closureid selects the body that apply runs. env goes to the base ClosureAtom and is read
    /// back as this.env. globals is not stored.
    /// </summary>
    public GuidClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) : base(env)
    {
        this.closureid = cid;
    }

    /// <summary>
    /// Only label 0 is handled. It resumes id 3 by adjoining the frame found at the head of arg and
    /// running ApplyCombined with the Globals saved in state[0]. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        int __label__ = label;
            if (__label__ == 0) 
            {
                // The adjoined environment goes through the static field
                // InternalFunction.addjoinresult and is read on the next line, before anything
                // else can overwrite it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg).getHead()));
                res = this.ApplyCombined(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
            }
        return res;
    }
    /// <summary>
    /// Chooses the case in apply (0 to 3); getcopy carries it over to the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Ids 0 to 2 always run their body at once, whatever exp is. Only id 3 checks for EndMarker
    /// and defers. For all ids, exp also decides the fallback after a failed match.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable restmp = null;
        switch(this.closureid){
            case 3:
                restmp = this.StartWith(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    // Without EndMarker, ApplyCombined runs now. With it, flatmap maps the body
                    // over restmp, passing label 0 and the current globals for call to use later.
                    if(!(exp == SymbolCatalog.EndMarker)){
                        res = this.ApplyCombined(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }else{
                        res = restmp.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 0, new object[]{
                            globals
                        })));
                    }
                }break;
            case 2:
                restmp = this.BindValue(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    res = this.ReadValue(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }break;
            case 1:
                restmp = this.BindKey(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    res = this.BuildPair(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }break;
            case 0:
                restmp = this.BindName(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    res = this.NewGuid(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }break;
        }
        // Shared fallback for a failed match. With EndMarker the result is the empty stream. A
        // symbol in exp is returned as the value. Anything else throws OutOfTheLanguageException
        // carrying exp.
        if(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            if(exp == SymbolCatalog.EndMarker){
                res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp);
            }else{
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return res;
    }
    /// <summary>
    /// Rebinds the same body to another environment. globals is passed as null because the
    /// constructor does not use it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
    {
        return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.GuidClosure(closureid, env, null);
    }
}
}
