/*
 * Implements four closure bodies for the Kablok evaluator; apply picks one by the closureid set at
 * construction. Each body first matches the argument list into a fresh frame. On success it runs a
 * body method in the closure environment extended by that frame. A failed match yields
 * theEmptyStream and goes to a shared fallback. Bodies 0 and 2 run at once, or, when the caller
 * passes SymbolCatalog.EndMarker, are deferred through flatmap and later resumed in call under
 * label 0 or 1. Body 0 builds a new closure with id 1 over its own extended environment and hands
 * it to the function bound to z149681.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
[Serializable]
public class BitFlagClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
    /// <summary>
    /// Matches exactly two arguments: for (a b) it binds m49948 to a and z151845 to b in a frame
    /// started from PairFrame.nil, and returns that frame. Any other length, such as () or (a b c),
    /// returns theEmptyStream so apply takes the fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(exp.Length() == 2){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49948, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            // Steps to the rest of the list so the second binding reads the second element, not
            // the first again.
            exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151845, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
            return cframe;
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Looks up both bound values, unwraps each as an int, and maps the bool from Utils.IsBitFlagOn
    /// onto the interpreter atoms Globals.TRUE or Globals.FALSE. The arguments go in binding order,
    /// m49948 first and z151845 second, and both must unwrap as ints.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsBitFlagSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        return Utils.IsBitFlagOn(((int)Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.m49948)))), ((int)Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsInt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(SymbolCatalog.z151845))))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Has no length check: the whole argument list, empty included, goes to AddSegmentBinding
    /// together with an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return this.AddSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Wraps the entire argument list in a SegmentAtom with a nil tail and binds it to m51810,
        // returning the extended frame as the match result.
        return cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        // Calls the function bound to z151805 on a list made of Keywords.m51836 followed by the
        // elements of the segment in m51810, spliced in by crossAppend rather than nested.
        // forceAllSolutions drives that call to completion and its result is dropped, so it runs
        // only for its effects before Pause supplies the return value.
        env.lookupVariable(SymbolCatalog.z151805).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m51836).crossCons(env.lookupVariable(SymbolCatalog.m51810).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)).forceAllSolutions();
        return this.Pause(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    /// <summary>
    /// Calls Utils.DoBreakpoint and returns Compound.nil, which makes the empty list the value of
    /// body 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Pause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Utils.DoBreakpoint();
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }

    /// <summary>
    /// Same match as StartSegment, used by body 0: the full argument list becomes a SegmentAtom
    /// bound to m51810.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return this.AddSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        return cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
    }

    /// <summary>
    /// Defines m51822 as the constant Keywords.z151823. It defines m51824 as the result of calling
    /// z150441 on Keywords.z151825 followed by the elements returned when z149681 is applied to a
    /// new id 1 closure over this environment and the segment in m51810. It then calls m51830 with
    /// the values of both. Each definition is forced with forceAllSolutions first, so both
    /// variables exist before the final lookups read them.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m51822, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Keywords.z151823))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m51824, env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151825).crossCons(env.lookupVariable(SymbolCatalog.z149681).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.BitFlagClosure(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m51810).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals)))).forceAllSolutions();
        return env.lookupVariable(SymbolCatalog.m51830).apply(env.lookupVariable(SymbolCatalog.m51822).crossCons(env.lookupVariable(SymbolCatalog.m51824).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    /// <summary>
    /// Accepts exactly one argument: the test rejects nil and any list whose cdr is not nil. So (x)
    /// binds z150605 to x, while () and (x y) return theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))){
            cframe = cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150605, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))));
            return cframe;
        }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Calls the function bound to m51640 with the three-element list nil, Keywords.z151827 and the
    /// value of z150605. The leading nil is a real first argument, not the list terminator.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals  globals)
    {
        return env.lookupVariable(SymbolCatalog.m51640).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151827).crossCons(env.lookupVariable(SymbolCatalog.z150605).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
    }

    /// <summary>
    /// closureid selects the body that apply runs. env goes to the base ClosureAtom and every body
    /// reads it back as this.env. The globals argument is not stored; bodies receive Globals from
    /// each apply call or from the state array in call.
    /// </summary>
    public BitFlagClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals  globals) : base(env)
    {
        this.closureid = cid;
    }

    /// <summary>
    /// Resumes a deferred body: GenericInternalFunction invokes it with the label chosen in apply
    /// and a state array whose element 0 is the Globals captured there. The frame arrives as the
    /// head of arg and is adjoined to the closure environment, as on the immediate path. Label 1
    /// resumes body 2 and label 0 resumes body 0; any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        int __label__ = label;
            if (__label__ == 1) 
            {
                // The adjoined environment goes through the static field
                // InternalFunction.addjoinresult and is read on the next line, before anything
                // else can overwrite it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg).getHead()));
                res = this.RunSegment(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
            }
            else if (__label__ == 0) 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg).getHead()));
                res = this.DefineSegmentVariables(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
            }
        return res;
    }
    /// <summary>
    /// Chooses the case in apply (0 to 3); getcopy carries it over to the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// args is the list to match. exp is a control value: EndMarker asks for a stream built by
    /// flatmap, any other value asks for an immediate result, and on a failed match exp also
    /// decides the fallback below.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable restmp = null;
        // Example: closure 3 applied to (6 2) binds both numbers and returns TRUE or FALSE from
        // IsBitFlagOn(6, 2). Applied to (6) it gets theEmptyStream and drops to the fallback.
        switch(this.closureid){
            case 1:
                restmp = this.BindSingleArgument(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    res = this.ApplyWithNil(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }break;
            case 3:
                restmp = this.BindTwoArguments(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    res = this.IsBitFlagSet(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                }break;
            case 2:
                restmp = this.StartSegment(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    // Without EndMarker the body runs now in this.env extended by the new frame.
                    // With EndMarker, flatmap maps the body over restmp instead, passing label 1
                    // and the current globals so call can run RunSegment later.
                    if(!(exp == SymbolCatalog.EndMarker)){
                        res = this.RunSegment(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }else{
                        res = restmp.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 1, new object[]{
                            globals
                        })));
                    }
                }break;
            case 0:
                restmp = this.StartSegmentFrame(args, this.env, globals);
                if(!(restmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                    // Same split as body 2, but the deferred path uses label 0, which call maps to
                    // DefineSegmentVariables.
                    if(!(exp == SymbolCatalog.EndMarker)){
                        res = this.DefineSegmentVariables(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)restmp).getHead()))), ((Zenletia.Kablok.Runtime.evaluator.Globals)globals));
                    }else{
                        res = restmp.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this), 0, new object[]{
                            globals
                        })));
                    }
                }break;
        }
        // Shared fallback for a failed match. With EndMarker the result is the empty stream. A
        // symbol in exp is returned itself as the value. Anything else throws
        // OutOfTheLanguageException carrying exp.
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
        return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.BitFlagClosure(closureid, env, null);
    }
}
}
