/*
 * Two serializable closure atoms that each hold an integer id, and that id picks one of four fixed
 * reporting routines for the Kablok evaluator. Applying either closure first checks that the
 * argument list has exactly one element. It binds that element to the X symbol in a new frame and
 * runs the chosen routine in the environment extended by that frame. Each routine calls the
 * environment's EwiLog function with the UndeclaredConstantLog value, a constant name and a shared
 * message, then applies the IdKeyword function to a one-element list holding that name. Those
 * lists are cached in fields reached through the SerializableMarker type, so every instance of a
 * class shares them.
 */
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    /// <summary>
    /// The constructor's cid is matched in apply: 3 runs the First pair of methods, 2 the Second, 1
    /// the Third and 0 the Fourth. Any other id matches no case.
    /// </summary>
    [System.Serializable]
	public class AllSolutionsClosure3
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Each Bind method accepts only a one-element list. For (a) it returns PairFrame.nil
        /// extended with X bound to a. For nil or (a b ...) it returns KStream.theEmptyStream,
        /// which apply reads as a failed match. Each ApplyCollected method calls forceAllSolutions
        /// on the log call so its effects happen before the lookup, and that call's result is
        /// dropped. The value returned is what IdKeyword's function yields for (name). The (name)
        /// list is built on the first call and stored, so later calls pass the same Compound
        /// instance.
        /// </summary>
        public Flowable BindFirstArgumentFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, 
         (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable ApplyCollectedFirst(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(
         SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.FirstConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), null, 
         globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.FirstConstantArgs!=null) args = SerializableMarker.FirstConstantArgs; else  { args = new 
         Compound(( Sexp) SerializableMarker.FirstConstantName, Compound.nil); SerializableMarker.FirstConstantArgs = args; } return  u.apply(args, null, globals); } public Flowable BindSecondArgumentFrame(Compound exp, Environment env, 
         Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, 
         (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable ApplyCollectedSecond(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
         { env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.SecondConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), 
         null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.SecondConstantArgs!=null) args = SerializableMarker.SecondConstantArgs; else  { args = new 
         Compound(( Sexp) SerializableMarker.SecondConstantName, Compound.nil); SerializableMarker.SecondConstantArgs = args; } return  u.apply(args, null, globals); } public Flowable BindThirdArgumentFrame(Compound exp, Environment env, 
         Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, 
         (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable ApplyCollectedThird(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
         { env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.ThirdConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), 
         null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.ThirdConstantArgs!=null) args = SerializableMarker.ThirdConstantArgs; else  { args = new 
         Compound(( Sexp) SerializableMarker.ThirdConstantName, Compound.nil); SerializableMarker.ThirdConstantArgs = args; } return  u.apply(args, null, globals); } public Flowable BindFourthArgumentFrame(Compound exp, Environment 
         env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new 
         Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable ApplyCollectedFourth(Environment env, 
         Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) 
         SerializableMarker.FourthConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(
         SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.FourthConstantArgs!=null) args = SerializableMarker.FourthConstantArgs; else  { args = new Compound(( Sexp) SerializableMarker.FourthConstantName, Compound.nil); SerializableMarker.FourthConstantArgs = 
         args; } return  u.apply(args, null, globals); } public int closureid = 0; public AllSolutionsClosure3(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals 
         globals) : 
        base(env) {
            // The closure keeps only this id and the environment handed to the base constructor.
            // The globals argument is not stored, so passing null for it is harmless here.
            closureid = cid;
        }

        /// <summary>
        /// On a match, returns the routine's result. On a failed match, exp decides:
        /// CallXOperatorSymbol gives the empty stream, any other SymbolAtom is returned as is, and
        /// anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // r stays null when closureid is outside 0..3, so the fallback below is skipped and
            // apply returns null.
            Flowable rt= null;Flowable r = null;
            // Example: with closureid 3 and args (v), X is bound to v, the head of that frame is
            // adjoined to env, and ApplyCollectedFirst runs in the result. With args () or (v w),
            // r is the empty stream and rt stays null until the fallback.
            switch(closureid) { case 3: r = BindFirstArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= ApplyCollectedFirst(env.adjoin((Frame)r.getHead()), globals);}
               // Id 2 follows the same path with the Second methods and their own cached list.
               break;case 2: r = BindSecondArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= ApplyCollectedSecond(env.adjoin((Frame)r.getHead()), globals);}
               break;case 1: r = BindThirdArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= ApplyCollectedThird(env.adjoin((Frame)r.getHead()), globals);}
               // Id 0 uses the Fourth methods, so ids count down as the method order goes forward.
               break;case 0: r = BindFourthArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= ApplyCollectedFourth(env.adjoin((Frame)r.getHead()), globals);}
               // The fallback runs only when binding failed, tested by reference against the
               // single theEmptyStream object. A null r from an unknown id does not reach it.
               break;}if(r==KStream.theEmptyStream){if (exp == SymbolCatalog.CallXOperatorSymbol)            {                rt= KStream.theEmptyStream;            }             
               else            {                if (exp is SymbolAtom)                {                    rt= exp;                }                 else                {                    throw new OutOfTheLanguageException(exp);                }            }}
               // rt is the routine's result, the empty stream, exp, or null as traced above.
               return rt;
        }

        /// <summary>
        /// Builds a fresh closure with the same id over the given environment, so the copy
        /// dispatches to the same routine but looks up EwiLog and IdKeyword there.
        /// </summary>
        public override  ClosureAtom getcopy(Environment env )
        {
            return new AllSolutionsClosure3(closureid, env, null);
        }

	}
    /// <summary>
    /// Same design as AllSolutionsClosure3, but every routine uses the Alt-named constant and cache
    /// fields of SerializableMarker. Its cached lists are therefore separate from the first
    /// class's, and each of the eight routines fills its own field once.
    /// </summary>
    [System.Serializable]
	public class AltAllSolutionsClosure
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The Alt Bind methods keep the same one-element rule, and the Alt ApplyCollected methods
        /// keep the same log-then-lookup order. Only the names passed to the log and to IdKeyword
        /// differ.
        /// </summary>
        public Flowable AltBindFirstArgumentFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, 
         (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable AltApplyCollectedFirst(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(
         SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.AltFirstConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), null, 
         globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.AltFirstConstantArgs!=null) args = SerializableMarker.AltFirstConstantArgs; else  { args = new 
         Compound(( Sexp) SerializableMarker.AltFirstConstantName, Compound.nil); SerializableMarker.AltFirstConstantArgs = args; } return  u.apply(args, null, globals); } public Flowable AltBindSecondArgumentFrame(Compound exp, Environment env, 
         Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, 
         (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable AltApplyCollectedSecond(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
         { env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.AltSecondConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), 
         null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.AltSecondConstantArgs!=null) args = SerializableMarker.AltSecondConstantArgs; else  { args = new 
         Compound(( Sexp) SerializableMarker.AltSecondConstantName, Compound.nil); SerializableMarker.AltSecondConstantArgs = args; } return  u.apply(args, null, globals); } public Flowable AltBindThirdArgumentFrame(Compound exp, Environment 
         env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new 
         Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));  return f; } else { return KStream.theEmptyStream; } } public Flowable AltApplyCollectedThird(Environment env, 
         Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) 
         SerializableMarker.AltThirdConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(
         SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.AltThirdConstantArgs!=null) args = SerializableMarker.AltThirdConstantArgs; else  { args = new Compound(( Sexp) SerializableMarker.AltThirdConstantName, Compound.nil); SerializableMarker.AltThirdConstantArgs = 
         args; } return  u.apply(args, null, globals); } public Flowable AltBindFourthArgumentFrame(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
         // A singleton (a) yields a frame with just X bound to a. Any other shape, including the
         // empty list, yields the empty stream instead of a frame.
         Frame f = PairFrame.nil; if(exp!=Compound.nil && exp.cdr==Compound.nil) {  f = f.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));  return 
         f; } else { return KStream.theEmptyStream; } } public Flowable AltApplyCollectedFourth(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(
         SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((( Sexp) SerializableMarker.AltFourthConstantName).crossCons((( Sexp) SerializableMarker.UndeclaredConstantMessage).crossCons((Flowable)Compound.nil))), 
         null, globals).forceAllSolutions(); Flowable u = env.lookupVariable(SymbolCatalog.IdKeyword); Compound args; if(SerializableMarker.AltFourthConstantArgs!=null) args = SerializableMarker.AltFourthConstantArgs; else  { args 
         = new Compound(( Sexp) SerializableMarker.AltFourthConstantName, Compound.nil); SerializableMarker.AltFourthConstantArgs = args; } return  u.apply(args, null, globals); } public int closureid = 0; public AltAllSolutionsClosure(int 
         cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        base(env) {
            // As in the first class, only the id is kept here, and the globals argument is
            // dropped.
            closureid = cid;
        }

        /// <summary>
        /// The return rules match the first class: the routine's result on a match, otherwise the
        /// empty stream, exp itself, or an OutOfTheLanguageException depending on exp.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An id outside 0..3 leaves r null and makes apply return null without touching exp.
            Flowable rt= null;Flowable r = null;
            // Example: closureid 3 with args (v) runs AltApplyCollectedFirst in env extended by
            // the frame binding X to v.
            switch(closureid) { case 3: r = AltBindFirstArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= AltApplyCollectedFirst(env.adjoin((Frame)r.getHead()), globals);}
               break;case 2: r = AltBindSecondArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= AltApplyCollectedSecond(env.adjoin((Frame)r.getHead()), globals);}
               break;case 1: r = AltBindThirdArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= AltApplyCollectedThird(env.adjoin((Frame)r.getHead()), globals);}
               // Id 0 selects the Alt Fourth pair, mirroring the countdown mapping of the first
               // class.
               break;case 0: r = AltBindFourthArgumentFrame(args, env, globals); if (r != KStream.theEmptyStream) {    rt= AltApplyCollectedFourth(env.adjoin((Frame)r.getHead()), globals);}
               // As above, exp is checked only after a failed binding. CallXOperatorSymbol is
               // compared by reference before the type test, so it returns the empty stream even
               // though it is a symbol.
               break;}if(r==KStream.theEmptyStream){if (exp == SymbolCatalog.CallXOperatorSymbol)            {                rt= KStream.theEmptyStream;            }             
               else            {                if (exp is SymbolAtom)                {                    rt= exp;                }                 else                {                    throw new OutOfTheLanguageException(exp);                }            }}
               // rt is the routine's result, the empty stream, exp, or null.
               return rt;
        }

        /// <summary>
        /// The copy keeps the id and takes the new environment, so it runs the same Alt routine
        /// against that environment's bindings.
        /// </summary>
        public override  ClosureAtom getcopy(Environment env )
        {
            // Null is passed for globals because the constructor reads only cid and env.
            return new AltAllSolutionsClosure(closureid, env, null);
        }

	}

}
