/*
 * Four closure and constructor pairs connect report operations to the Kablok evaluator. Each
 * constructor is a TypeConstructor that registers itself under a type symbol when it is built. Its
 * execbody installs a closure as the ResTo method, and its match splits a form into named
 * bindings. Each closure's apply matches its arguments into a frame, adjoins that frame onto the
 * captured environment, then looks up an "...Out" variable and applies it to a list built from the
 * bound values. FlatMapClosure and MapClosure can instead pass the matcher result through flatmap,
 * which calls back into call with label 0. When a matcher returns the empty stream, all four apply
 * methods handle it the same way.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
    /// <summary>
    /// Closure that FlatMapConstructor installs as ResTo. It binds the whole argument list as
    /// Object and forwards RptMark, Code and then Object to RptOnFirstHeaderOut.
    /// </summary>
    [System.Serializable]
    public class FlatMapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher used by apply. It starts from the empty PairFrame.nil and passes the argument
        /// list to BindSegmentFrame as both the compound and the segment start.
        /// </summary>
        public
Flowable
Start
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
Zenletia.Kablok.Runtime.evaluator.environments.Frame
 cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return 
BindSegmentFrame
                (exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Object to a SegmentAtom running from exp to Compound.nil, which covers the whole
        /// argument list. For args (a b), the frame holds Object bound to a segment over (a b). exp
        /// is not checked for length or shape.
        /// </summary>
        public
Flowable
BindSegmentFrame
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 // The assignment changes only the local cframe parameter. Callers get the frame through the
 // return value.
 return cframe = cframe.addBinding(
new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ReportSymbols.Object, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 


(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
)));
}

        /// <summary>
        /// Looks up RptOnFirstHeaderOut in env and applies it to a list built from the right.
        /// Object is crossAppended onto nil, then Code and RptMark are crossConsed in front, in
        /// that order. Object comes from the frame that BindSegmentFrame builds, so env here must
        /// be the captured environment with that frame adjoined. The null passed as the second
        /// argument fills apply's exp slot.
        /// </summary>
        public
Flowable
ApplyFlatMapper
            (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {return env.lookupVariable(
ReportSymbols.RptOnFirstHeaderOut).apply(env.lookupVariable(
ReportSymbols.RptMark).crossCons(env.lookupVariable(
ReportSymbols.Code).crossCons(env.lookupVariable(
ReportSymbols.Object).crossAppend(
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
Compound.nil)))

,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
null

, globals);
}

/// <summary>
/// Callback target of the GenericInternalFunction built in apply with label 0 and state { globals
/// }. For label 0, it adjoins arg's head, cast to Frame, onto the captured env and runs
/// ApplyFlatMapper. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable

call
(
int label, 
object[] state, 
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    switch(label)
    {
        // The adjoined environment passes through the static InternalFunction.addjoinresult. Every
        // label-0 call in these closures overwrites that field, so it holds only the most recent
        // result.
        case 
0:
InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
// state[0] must be the Globals that apply put into the state array. If the array is built any
// other way, this cast throws.
retval =
ApplyFlatMapper
(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]
            );
break;
    }
    return retval;
}
        /// <summary>
        /// Chooses the branch in apply. Only 0 has a case. execbody creates closures with 0, and
        /// getcopy passes the value on to copies.
        /// </summary>
        public int closureid = 0;
public 
FlatMapClosure
(int cid, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
// base(env) captures the environment that apply and call later adjoin frames onto.
closureid = cid;
}

/// <summary>
/// args are the call's arguments, and exp selects the mode. If exp is CallXOperator, the matcher
/// result is flatmapped through call. Otherwise, only its head frame is adjoined and applied
/// directly.
/// </summary>
public override 
Flowable
apply
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)

{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    // For any closureid other than 0, the switch leaves newenv and retval null.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
switch(closureid)
{
case 
0:

newenv = 

Start
(args, env, globals)

;
// Success is detected by a reference comparison with the singleton KStream.theEmptyStream. A
// matcher must return that exact instance to signal failure.
if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != 
ReportSymbols.CallXOperator
)
{
// Direct mode. getHead is cast through object to Frame, so the head of the matcher result must be
// a Frame, and only that first frame is used.
retval = 


ApplyFlatMapper
(env.adjoin(
(Zenletia.Kablok.Runtime.evaluator.environments.Frame
)(object)
newenv.getHead()
), globals)


;} else {
// CallXOperator mode. flatmap receives a GenericInternalFunction that points back at this closure
// with label 0 and state { globals }, so elements are handed back to call.
retval = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));}}break;
}if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Handles a failed match. Under CallXOperator the result is the empty stream. A SymbolAtom exp is
// returned unchanged, and any other exp raises OutOfTheLanguageException.
if(exp ==




ReportSymbols.CallXOperator
)
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){retval = exp;}else
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    } }}
return retval;
}
        /// <summary>
        /// Builds a copy over the given environment with the same closureid, so the copy dispatches
        /// to the same branch. globals is passed as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new 
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.FlatMapClosure
(closureid, env, null);
        }
    }
    /// <summary>
    /// TypeConstructor named RptOnFirstHeader. Building it registers the instance under
    /// REventDeclaration. execbody installs FlatMapClosure as ResTo, and match reads a two-element
    /// form into RptMark and Code.
    /// </summary>
    [System.Serializable]
    public class FlatMapConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    { 
        /// <summary>
        /// Binds functor in env to a new constructor. Building that constructor also defines
        /// REventDeclaration in the same env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFunctor
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, 


(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.FlatMapConstructor
(env, globals));
}
        public override void execbody(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
// ResTo is defined only while env is not yet initialized. On an initialized env, execbody leaves
// ResTo untouched.
if (!env.IsInitialized())
{
// The closure captures this env, so its apply looks up RptMark, Code and RptOnFirstHeaderOut
// starting from here.
env.defineMethod(
ReportSymbols.ResTo, 




(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.FlatMapClosure
(0, env, globals));
}
        }
        /// <summary>
        /// Accepts only compounds of exactly two elements. The form (m c) gives a frame with
        /// RptMark bound to m and Code bound to c. Any other length gives KStream.theEmptyStream,
        /// the failure value that the closures compare against.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 2)
{frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.RptMark, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
// Moving exp to its cdr makes exp.car the second element, which is bound as Code.
exp = exp.cdr;frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.Code, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
// This last step changes only the local parameter and does not affect the returned frame.
exp = exp.cdr;
return frm;

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}public 
FlatMapConstructor
(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, 
Zenletia.Kablok.Runtime.evaluator.Globals g
    ) : base(
ReportSymbols.RptOnFirstHeader
)
        {
            // The inherited env and globals fields keep the creation context.
            // base(RptOnFirstHeader) sets the constructor's name.
            this.env = e;
            this.globals = g;
// type is set to REventDeclaration, and the instance is defined under that same symbol in e, so
// building the constructor registers it at once.
type = 
ReportSymbols.REventDeclaration
;
e.defineVariable(
ReportSymbols.REventDeclaration
, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
this);
        }
    }
    /// <summary>
    /// Same flow as FlatMapClosure. Begin and BindRestFrame build the Object segment, and
    /// ApplyMapper targets RptOnEveryRowOut.
    /// </summary>
    [System.Serializable]
    public class MapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public
Flowable
Begin
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
Zenletia.Kablok.Runtime.evaluator.environments.Frame
 cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return 
BindRestFrame
                (exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Object to a segment over the whole argument list, with no length check.
        /// </summary>
        public
Flowable
BindRestFrame
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 return cframe = cframe.addBinding(
new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ReportSymbols.Object, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 


(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
)));
}

        /// <summary>
        /// Applies RptOnEveryRowOut to RptMark, Code and then Object's segment, assembled from the
        /// right with crossAppend and crossCons. All three names must resolve from the adjoined
        /// env.
        /// </summary>
        public
Flowable
ApplyMapper
            (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {return env.lookupVariable(
ReportSymbols.RptOnEveryRowOut).apply(env.lookupVariable(
ReportSymbols.RptMark).crossCons(env.lookupVariable(
ReportSymbols.Code).crossCons(env.lookupVariable(
ReportSymbols.Object).crossAppend(
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
Compound.nil)))

,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
null

, globals);
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable

call
(
int label, 
object[] state, 
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
)
{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    switch(label)
    {
        // Label 0 writes the shared static InternalFunction.addjoinresult before ApplyMapper reads
        // it.
        case 
0:
InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
retval =
ApplyMapper
(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]
            );
break;
    }
    return retval;
}
        public int closureid = 0;
public 
MapClosure
(int cid, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

public override 
Flowable
apply
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)

{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
switch(closureid)
{
case 
0:

newenv = 

Begin
(args, env, globals)

;
// The same reference test against KStream.theEmptyStream as in FlatMapClosure decides between
// success and the failure handling.
if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if (exp != 
ReportSymbols.CallXOperator
)
{
retval = 


ApplyMapper
(env.adjoin(
(Zenletia.Kablok.Runtime.evaluator.environments.Frame
)(object)
newenv.getHead()
), globals)


;} else {
// Under CallXOperator, the frames go through flatmap and return to call with label 0 and state {
// globals }.
retval = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));}}break;
}if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// A failed match under CallXOperator gives the empty stream, a SymbolAtom is returned as is, and
// anything else throws.
if(exp ==




ReportSymbols.CallXOperator
)
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){retval = exp;}else
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    } }}
return retval;
}
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new 
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.MapClosure
(closureid, env, null);
        }
    }
    /// <summary>
    /// TypeConstructor named RptOnEveryRow. Like FlatMapConstructor, it registers under
    /// REventDeclaration and reads a two-element form into RptMark and Code.
    /// </summary>
    [System.Serializable]
    public class MapConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    { 
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMap
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, 


(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.MapConstructor
(env, globals));
}
        public override void execbody(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
if (!env.IsInitialized())
{
// Runs only on an uninitialized env and installs MapClosure with id 0 as ResTo.
env.defineMethod(
ReportSymbols.ResTo, 




(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.MapClosure
(0, env, globals));
}
        }
        /// <summary>
        /// For (m c), binds RptMark to m and Code to c. Any other length fails with the empty
        /// stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp.Length() == 2)
{frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.RptMark, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.Code, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
return frm;

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}public 
MapConstructor
(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, 
Zenletia.Kablok.Runtime.evaluator.Globals g
    ) : base(
ReportSymbols.RptOnEveryRow
)
        {
            // Building the constructor defines REventDeclaration in e as this instance, just as
            // FlatMapConstructor does.
            this.env = e;
            this.globals = g;
type = 
ReportSymbols.REventDeclaration
;
e.defineVariable(
ReportSymbols.REventDeclaration
, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
this);
        }
    }
    /// <summary>
    /// Closure installed by UnwrapConstructor. It needs exactly one argument, bound as Report, and
    /// forwards GroupsNames followed by that report to RptOrderGroupsUsedOut.
    /// </summary>
    [System.Serializable]
    public class UnwrapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element list, meaning exp is non-nil and its cdr is nil. For
        /// (r), the frame binds Report to r. Both nil and (r s) give the empty stream.
        /// </summary>
        public
Flowable
MatchSingle
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
Zenletia.Kablok.Runtime.evaluator.environments.Frame
 newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != 


Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
.nil
&&exp.cdr == 


Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
.nil
)
{
newenv = newenv.addBinding(
new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ReportSymbols.Report, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car))
;return newenv;}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

        /// <summary>
        /// Builds the list from the right. Report is crossConsed onto nil, then GroupsNames is
        /// crossAppended in front. GroupsNames must already be visible from env, since MatchSingle
        /// does not bind it.
        /// </summary>
        public
Flowable
ApplySingle
            (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {return env.lookupVariable(
ReportSymbols.RptOrderGroupsUsedOut).apply(env.lookupVariable(
ReportSymbols.GroupsNames).crossAppend(env.lookupVariable(
ReportSymbols.Report).crossCons(
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
Compound.nil))

,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
null

, globals);
}
        public int closureid = 0;
public 
UnwrapClosure
(int cid, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

public override 
Flowable
apply
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)

{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
switch(closureid)
{
case 
0:

newenv = 

MatchSingle
(args, env, globals)

;
// On a match, the single frame is adjoined and applied directly whatever exp is. exp matters only
// when matching fails.
if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
retval = 


ApplySingle
(env.adjoin(
(Zenletia.Kablok.Runtime.evaluator.environments.Frame
)(object)
newenv.getHead()
), globals)


;}break;
}if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The shared failure handling: empty stream for CallXOperator, the symbol itself for a SymbolAtom,
// otherwise OutOfTheLanguageException.
if(exp ==




ReportSymbols.CallXOperator
)
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){retval = exp;}else
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    } }}
return retval;
}
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new 
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.UnwrapClosure
(closureid, env, null);
        }
    }
    /// <summary>
    /// TypeConstructor named RptOrderGroupsUsed, registered under RReportProperty. execbody
    /// installs UnwrapClosure as ResTo.
    /// </summary>
    [System.Serializable]
    public class UnwrapConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    { 
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineUnwrap
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, 


(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.UnwrapConstructor
(env, globals));
}
        public override void execbody(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
if (!env.IsInitialized())
{
env.defineMethod(
ReportSymbols.ResTo, 




(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.UnwrapClosure
(0, env, globals));
}
        }
        /// <summary>
        /// Unlike the other constructors, this match does no length check. It always returns the
        /// frame from BindSingleSegment, so (a b c) and nil both bind GroupsNames.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return 
BindSingleSegment
(exp, exp, frm, env, globals);
}
        
        /// <summary>
        /// Binds GroupsNames to a SegmentAtom spanning the whole compound up to Compound.nil.
        /// </summary>
        public
Flowable
BindSingleSegment
            (
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
 return cframe = cframe.addBinding(
new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
ReportSymbols.GroupsNames, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, 


(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
)));
}
public 
UnwrapConstructor
(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, 
Zenletia.Kablok.Runtime.evaluator.Globals g
    ) : base(
ReportSymbols.RptOrderGroupsUsed
)
        {
            this.env = e;
            this.globals = g;
// The type and the registered variable both use RReportProperty.
type = 
ReportSymbols.RReportProperty
;
e.defineVariable(
ReportSymbols.RReportProperty
, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
this);
        }
    }
    /// <summary>
    /// Closure that takes no arguments. It forwards GroupName and DescendingFlag to
    /// RptOrderGroupOut, and it has no flatmap mode.
    /// </summary>
    [System.Serializable]
    public class NullaryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Applies RptOrderGroupOut to a two-item list: GroupName crossConsed onto the crossCons of
        /// DescendingFlag with nil.
        /// </summary>
        public
Flowable
ApplyNullary
            (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {return env.lookupVariable(
ReportSymbols.RptOrderGroupOut).apply(env.lookupVariable(
ReportSymbols.GroupName).crossCons(env.lookupVariable(
ReportSymbols.DescendingFlag).crossCons(
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
Compound.nil))

,
(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
null

, globals);
}
        public int closureid = 0;
public 
NullaryClosure
(int cid, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{
closureid = cid;
}

public override 
Flowable
apply
(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)

{
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
switch(closureid)
{
// Only an empty argument list matches. newenv is PairFrame.nil and its head is adjoined, so
// GroupName and DescendingFlag have to be found in the captured env.
case 
0:
if (args == 

Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
.nil)
{
newenv = 
Zenletia.Kablok.Runtime.evaluator.environments.PairFrame
.nil;
retval = 


ApplyNullary
(env.adjoin(
(Zenletia.Kablok.Runtime.evaluator.environments.Frame
)(object)
newenv.getHead()
), globals)


;
}else
{
// Any argument, for example (x), sets the empty stream, so the failure handling below decides the
// result.
newenv = 
Zenletia.Kablok.Runtime.evaluator.streams.KStream
.theEmptyStream;
}break;
}if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Here exp picks the result: empty stream for CallXOperator, the symbol itself for a SymbolAtom,
// otherwise an exception.
if(exp ==




ReportSymbols.CallXOperator
)
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}else {if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){retval = exp;}else
    {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    } }}
return retval;
}
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new 
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.NullaryClosure
(closureid, env, null);
        }
    }
    /// <summary>
    /// TypeConstructor named RptOrderGroup and registered under ROrderGroup. Its match reads a
    /// two-element form into GroupName and DescendingFlag.
    /// </summary>
    [System.Serializable]
    public class NullaryConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    { 
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNullary
(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, 


(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.NullaryConstructor
(env, globals));
}
        public override void execbody(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
if (!env.IsInitialized())
{
// Installs NullaryClosure with id 0 as ResTo, and only on an uninitialized env.
env.defineMethod(
ReportSymbols.ResTo, 




(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq.NullaryClosure
(0, env, globals));
}
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
 exp, 
Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// For (g d), binds GroupName to g and then DescendingFlag to d. Any other length returns the empty
// stream.
if (exp.Length() == 2)
{frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.GroupName, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(



ReportSymbols.DescendingFlag, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
return frm;

}else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}public 
NullaryConstructor
(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, 
Zenletia.Kablok.Runtime.evaluator.Globals g
    ) : base(
ReportSymbols.RptOrderGroup
)
        {
            this.env = e;
            this.globals = g;
// type and the variable defined in e both use ROrderGroup, so building the constructor registers
// it under that symbol.
type = 
ReportSymbols.ROrderGroup
;
e.defineVariable(
ReportSymbols.ROrderGroup
, 

(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
this);
        }
    }
}
