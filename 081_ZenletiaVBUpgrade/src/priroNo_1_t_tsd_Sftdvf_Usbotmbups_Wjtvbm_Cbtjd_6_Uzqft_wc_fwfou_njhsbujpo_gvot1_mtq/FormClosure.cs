/*
 * Runs four rule bodies from one closure atom, with closureid choosing which one apply runs. Each
 * rule first matches the argument list into a fresh frame and then evaluates its body in the
 * closure environment extended by that frame. When the match fails, apply falls back on the
 * applied expression instead. The bodies work lazily on Flowable streams: pattern alternatives and
 * later matches are chained with interleave and flatmap, and each deferred step comes back through
 * call, keyed by a small label with its inputs packed in an object array. Rule 3 derives a new
 * event name from symbol-table, sources-map and renaming-table lookups; rule 2 replaces the first
 * PrivateModifier() in a modifier segment with ProtectedModifier(); rule 1 asks whether a type or
 * its parent has an event; rule 0 yields FALSE once its match succeeds.
 */
using System;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid. It keeps no other field of its own, so
    /// copies made by getcopy differ only in the environment they close over.
    /// </summary>
    [Serializable]
    public class FormClosure
    : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region constructor
        /// <summary>
        /// Selects the rule body that apply runs; only 0 to 3 are handled. The field is public, so
        /// changing it after construction changes what apply does.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, because every method receives globals again through
        /// its own parameters. The environment goes to the base class, and apply reads it there as
        /// env.
        /// </summary>
        public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
        {
            this.closureid = cid;
        }
        #endregion constructor
        #region closure
        /// <summary>
        /// Matches args against the selected rule's parameter pattern and, on success, evaluates
        /// the rule body in env extended by the matched frame. exp is consulted only when the match
        /// fails. Every matching helper signals failure by returning KStream.theEmptyStream, which
        /// is why each case compares against that exact object.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both start as null. A closureid outside 0 to 3 matches no case, leaves newframe null
            // rather than the empty stream, skips the fallback below, and so apply returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            switch (closureid)
            {
                // Rule 3 needs exactly three arguments, bound in order to ComType, EventName and
                // NewEvent.
                case 3:
                    newframe = ParseThreeBindings(args, env, globals);
                    // The body runs only on a successful match. It gets the closure environment
                    // adjoined with the single frame that getHead takes out of the match result,
                    // so it sees both the parameters and what the closure captured.
                    if (newframe!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateLoopBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
                    }
                    break;

                // Rule 2 takes exactly one argument, the modifier segment, bound as Modifiers.
                case 2:
                    newframe = ParseSingleBinding(args, env, globals);
                    if (newframe!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
                    }
                    break;

                // Rule 1 takes two arguments and also fails unless the first passes the VbUserType
                // check.
                case 1:
                    newframe = ParseTypeCheckedBinding(args, env, globals);
                    if (newframe!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
                    }
                    break;

                // Rule 0 takes two arguments but keeps only the second.
                case 0:
                    newframe = ParseSingleOperand(args, env, globals);
                    if (newframe!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead()), globals);
                    }
                    break;
            }

            // Reached only when the selected rule's pattern did not match; for example, rule 3
            // called with two arguments lands here. If exp is CallXOperator the call yields no
            // solutions, a plain symbol is returned as it is, and anything else is rejected.
            if (newframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp==Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.CallXOperator)
                {
                    // No solutions, so callers see the same empty stream that a failed match
                    // produces.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // The symbol itself stands as the result, left unreduced.
                    result = exp;
                }
                else
                {
                    // Any other expression aborts evaluation with an exception that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds rule 3's frame by stepping through the list with car and cdr. The length test up
        /// front guarantees that each of the three car reads exists. Binding order is ComType,
        /// EventName, NewEvent, matching argument positions one to three; any other length returns
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pDam3_newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()== 3)
            {
                pDam3_newframe = pDam3_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ComType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                pDam3_newframe = pDam3_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                pDam3_newframe = pDam3_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEvent, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return pDam3_newframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 3's body. It declares three working variables as nil, fills them from table lookups
        /// in a fixed order, and then picks one of two ways to produce the name. Each step is
        /// forced with forceAllSolutions before the next step reads what it set, so reordering the
        /// statements changes the values seen. The variables are defined in the environment passed
        /// in, which apply has just extended with the rule's frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(//assignCODE
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();//cpsCODE-SEQ
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(//assignCODE
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();//cpsCODE-SEQ
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(//assignCODE
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.InterfaceType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();//cpsCODE-SEQ
            // TypeCompleteName is obtained by applying the GetCompleteName lookup on SymbolTable,
            // taken through MUtils.the_sexecuting, to the one-element list (ComType). It must be
            // set before InterfaceType, which is computed from it.
            env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TypeCompleteName,
                            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetCompleteName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SymbolTable)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ComType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();//cpsCALL-SEQ
            // EventCompleteName is set to nil here and is filled in below only once InterfaceType
            // is known.
            env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName,
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();//Literal
            // InterfaceType is GetEventInterfaceType applied to (TypeCompleteName). Its value is
            // then tested with IsNull before it is used to build a name.
            env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.InterfaceType,
                            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetEventInterfaceType).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();//cpsCALL-SEQ
            // The environment and variable for the conditional assignment below are held in locals
            // before the value is computed.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment pDam2_newenv = env;//cpsCALL-SEQ
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom pDam2_variable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName;//cpsCALL-SEQ
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam2_value;
            // When the first answer of IsNull on InterfaceType is anything but FALSE, dam2_value
            // becomes FALSE; when it is FALSE, dam2_value becomes TRUE. So TRUE here means IsNull
            // did not report the interface type as null.
            if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.IsNull).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.InterfaceType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()!= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                dam2_value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                dam2_value = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;//cpsCALL-SEQ
            }
            // If dam2_value is FALSE, EventCompleteName stays nil. Otherwise it becomes
            // StringAppend of three parts: the complete name of InterfaceType from SymbolTable,
            // the constant Literals.m132130, and EventName. With an interface complete name N and
            // event E, the arguments are N, that constant and E, in that order.
            pDam2_newenv.setVariable(pDam2_variable,
                                     (dam2_value.getHead()== (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil :
                                      env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetCompleteName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.SymbolTable)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.InterfaceType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)//cpsCALL-SEQ
                                        Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Literals.m132130).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();//cpsCALL-SEQ
            // When IsNull reports EventCompleteName as null, the sources map is skipped. In that
            // case NewEvent goes to RenameThisEventIfNecessary together with the ancestor sources
            // of TypeCompleteName and the old EventName. Otherwise EvaluateLoopStep decides the
            // result.
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.IsNull).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()!= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ?
                   env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetAncestorAllSources).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEvent).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) :
                   EvaluateLoopStep(env, globals);
        }
        /// <summary>
        /// Looks up IdRef(EventName) in the sources map of EventCompleteName and inspects only the
        /// first answer. If that answer has one of the shapes Call(Id(x)), FunCall(Id(x)) or Id(x),
        /// then x is returned as the new name. Otherwise RenameThisEventIfNecessary is called with
        /// the ancestor sources of TypeCompleteName, EventName, and a name produced by
        /// GetRenamedName on RenamingTable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLoopStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // GetMapAllSources applied to (EventCompleteName) yields a value that is itself
            // applied to the one-element list holding IdRef(EventName). getHead keeps only the
            // first solution of that call.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp dam4_exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetMapAllSources).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.IdRef).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();//getHead-CODE
            // Matching starts from an empty frame, and the three shape alternatives are tried
            // lazily in the order Call, FunCall, Id.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam4_other = InterleaveWithCheck(dam4_exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);//openCODE
            if (dam4_other!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//openCODE
            {
                // Only the first successful match is used. Its frame supplies NewEventNameText,
                // which all three alternatives bind to the argument of the inner Id.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dam4_other.getHead());
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEventNameText);
            }
            else
            {
                // No shape matched, so an empty frame is adjoined. It adds no variables, and the
                // lookups below resolve in the existing environment.
                dam4_other = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dam4_other.getHead());
                // GetRenamedName, taken from RenamingTable, receives EventCompleteName, NewEvent
                // and the value MUtils.the_sexecuting returns for EventDecl on RenamingTable. Its
                // result becomes the third argument to RenameThisEventIfNecessary, after the
                // ancestor sources of TypeCompleteName and EventName.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetAncestorAllSources).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetRenamedName, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.RenamingTable)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventCompleteName).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEvent).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventDecl, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.RenamingTable)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);//cpsCALL-SEQ
            }
        }
        /// <summary>
        /// Tries the first alternative, Call(Id(x)), through ParseFourthFunctor. The promise with
        /// label 5 defers the rest: call(5) tries FunCall(Id(x)) and in turn defers Id(x) under
        /// label 4. interleave merges the solutions of all three, which are built from the one
        /// expression and starting frame packed into state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam5_other = ParseFourthFunctor(exp, cframe, env, globals);
            return dam5_other.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,//callCODE
                                                                                       5, new object[]{exp, cframe, env, globals}));
        }
        /// <summary>
        /// Third alternative, reached through call label 4: the expression must be Id(x) itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ParseFunctorTail(exp, cframe, env, globals);//callCODE
        }
        /// <summary>
        /// Second alternative, reached through call label 5: the expression must be FunCall(Id(x)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ParseSecondFunctor(exp, cframe, env, globals);//callCODE
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has functor Id. A non-null result is
        /// treated as a Compound whose cdr is the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id))!= null)//closure
            {
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument; the test fails for an empty list and for any list with a
        /// second element. For Id(E) the frame gains NewEventNameText = E, while Id() or Id(E, F)
        /// yield the empty stream. The frame itself is returned as the solution, and callers take
        /// it back out with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp== //cpsCODE-SEQ
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                    exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEventNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Outer check of FunCall(Id(x)). exp must have functor FunCall, and its arguments go on to
        /// ParseSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.FunCall))!= null)//closure
            {
                return ParseSecondArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// FunCall must have exactly one argument, which is then checked for functor Id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(//cpsCODE-SEQ
                    exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                      exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                return ParseThirdFunctor(exp.car, cframe, env, globals);//callCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner Id check of FunCall(Id(x)), the same test that ParseFunctorTail applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id))!= null)//closure
            {
                return BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the single argument of the inner Id as NewEventNameText, so FunCall(Id(E)) yields
        /// the same binding as Id(E).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp== //cpsCODE-SEQ
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                    exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEventNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Outer check of Call(Id(x)); exp must have functor Call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Call))!= null)//closure
            {
                return ParseFourthArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Call must have exactly one argument, which is passed on for the inner Id check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(//cpsCODE-SEQ
                    exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                      exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                return ParseFifthFunctor(exp.car, cframe, env, globals);//callCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner Id check of Call(Id(x)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Id))!= null)//closure
            {
                return BindFifthArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds NewEventNameText to x from Call(Id(x)). Zero or several Id arguments fail with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp== //cpsCODE-SEQ
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                    exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//bindingCODE-SEQ
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.NewEventNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2's parameter match. The argument list must hold exactly one element, which is
        /// bound as Modifiers. An empty list or a list of two or more returns the empty stream,
        /// which sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pDam2_newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp== //cpsCODE-SEQ
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||//cpsCODE-SEQ
                    exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))//cpsCODE-SEQ
            {
                pDam2_newframe = pDam2_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//bindingCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return pDam2_newframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2's body; it passes straight on to EvaluateHeadSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateHeadSegment(env, globals);//callCODE
        }
        /// <summary>
        /// Rewrites the modifier list held in Modifiers by replacing the first element that matches
        /// PrivateModifier() with ProtectedModifier(), then rebuilds the list through Segment. If
        /// Modifiers is not a segment, or holds no such element, it is returned unchanged. For
        /// example, [A, PrivateModifier(), B] gives Segment applied to [A, ProtectedModifier(), B].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first solution of Modifiers is inspected.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp dam2_exp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Modifiers).getHead();//getHead-CODE
            // ExpandSegment yields one frame for each PrivateModifier() position, binding Before
            // and After. Only the head, which is the leftmost position, is used below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam2_other = ExpandSegment(dam2_exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);//openCODE
            if (dam2_other!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//openCODE
            {
                // The matched frame adds Before and After on top of the existing bindings.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dam2_other.getHead());
                // The argument list is Before, then ProtectedModifier applied to no arguments,
                // then After. crossAppend splices in the contents of each segment, and crossCons
                // places the single new element between them.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Segment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Before).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ProtectedModifier).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.After).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);//cpsCALL-SEQ
            }
            else
            {
                // No match, so an empty frame is adjoined and Modifiers is returned as it was.
                dam2_other = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)dam2_other.getHead());
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Modifiers);
            }
        }
        /// <summary>
        /// Only a SegmentAtom can be searched. Any other value gives the empty stream, which leaves
        /// Modifiers unchanged in EvaluateHeadSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return ExpandSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the search with both the cursor and the segment start at the head of the
        /// segment's list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExpandSegmentLoop(exp, exp, cframe, env, globals);//callCODE
        }
        /// <summary>
        /// Scans the list for elements that match PrivateModifier() and yields one frame per match,
        /// leftmost first. iseg stays at the list start while exp moves forward. Before is a
        /// SegmentAtom from iseg up to exp, so it always holds the elements skipped so far.
        /// ExpandRest adds After for the remainder past the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the caller's frame without Before, so the search resumed under label 3 can
            // bind a fresh Before of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame dam3_newframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam3_lastResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            // Before starts empty, running from iseg to iseg. setEnd below moves its end in place,
            // and because the frame holds this same object, the binding follows the cursor.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom dam3_stoppable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // This binding is made once, before the loop, and is shared by every element the loop
            // tries.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)dam3_stoppable));
            // With [A, PrivateModifier(), B], the first pass fails on A and moves the end so
            // Before covers A. The second pass matches and returns with Before = [A] and After =
            // [B].
            while(!(exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A non-matching element gives the empty stream, so the loop moves on to the next
                // one.
                if ((dam3_lastResult = ExpandRest(exp, cframe, env, globals))!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//closure
                {
                    // On a match the frame is returned at once, so setEnd is never called again on
                    // this Before. The promise with label 3 resumes the scan from the element
                    // after the match, using the saved frame, to produce later matches lazily.
                    return dam3_lastResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,//callCODE
                                                                                               3, new object[]{exp, iseg, dam3_newframe, env, globals}));
                }
                exp = exp.cdr;
                // Extends Before to cover the element just passed.
                dam3_stoppable.setEnd(exp);
            }
            // exp is nil here, and ExpandRest on nil returns the empty stream, so the solutions
            // end when the list is exhausted.
            return ExpandRest(exp, cframe, env, globals);//callCODE
        }
        /// <summary>
        /// Tries to match the current element against PrivateModifier(). For each resulting frame,
        /// internal function label 2 binds After to the elements that follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is captured in state now because the label 2 step runs later through
                // flatmap and must see the tail after this element.
                return ParseSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,//callCODE
                                                                                                                       2, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 2 with the tail after the matched element and the frame from the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentFrame(exp, exp, cframe, env, globals);//callCODE
        }
        /// <summary>
        /// After is a SegmentAtom running from exp to the nil end of the list, so for [A,
        /// PrivateModifier(), B] it holds [B].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                                                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The element must have functor PrivateModifier, and its arguments go on to
        /// EndSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,//callCODE
                                                                                          Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.PrivateModifier))!= null)//closure
            {
                return EndSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);//exlosureexiterCODE
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a PrivateModifier with no arguments matches. Any argument makes the element fail
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)//cpsCODE-SEQ
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's parameter match requires exactly two arguments, the first of which must pass
        /// AMHelper.isType for VbUserType. The first is bound as ParentType and the second as
        /// EventName. A wrong count or a failed type check returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTypeCheckedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pDam1_newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()== 2)
            {
                // The type check comes before any binding, so a failing first argument returns at
                // once without a partial frame.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.VbUserType, exp.car, env, globals))//callCODE
                {
                    pDam1_newframe = pDam1_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                        Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ParentType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Moves to the second argument, which the length test guarantees exists.
                exp = exp.cdr;
                pDam1_newframe = pDam1_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return pDam1_newframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's body calls DoYouHaveThisEvent with ParentType, EventName and an empty list as
        /// the third argument. Each answer then goes to ReduceConditional through internal function
        /// label 1. A non-FALSE answer is the result, while FALSE leads on to a check of the parent
        /// type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.DoYouHaveThisEvent).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ParentType).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)//cpsCALL-SEQ
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,//callCODE
                                                                                                                               1, new object[]{env, globals}));
        }
        /// <summary>
        /// Reduces one answer of DoYouHaveThisEvent. A symbolic answer cannot be decided and
        /// throws. FALSE is replaced by EventNameExistsInParent applied to GetParentType of
        /// ParentType and to EventName, with each of its answers passed to label 0. Any other
        /// constant is returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Symbolic answers are rejected before the FALSE test, so an unresolved condition
            // never counts as false.
            if (arg.symbolicP())//callCODE
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");//throwCODE
            }
            if (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)//cpsCODE-SEQ
            {
                // The parent lookup runs only when the type itself answered FALSE.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventNameExistsInParent).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.GetParentType).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.ParentType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,//callCODE
                                                                                                                                     0, new object[]{env, globals}));
            }
            else
            {
                // Any non-FALSE constant answer ends rule 1 with that value.
                return arg;
            }
        }
        /// <summary>
        /// Final step for the parent query's answers. Symbolic ones throw, as in ReduceConditional,
        /// and every constant, FALSE included, is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())//callCODE
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");//throwCODE
            }
            if (arg== Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)//cpsCODE-SEQ
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Rule 0's parameter match requires exactly two arguments. The first is skipped and only
        /// the second is bound, as EventName; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pDam0_newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length()== 2)
            {
                exp = exp.cdr;
                pDam0_newframe = pDam0_newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(//paramCODE
                    Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return pDam0_newframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0's body ignores its bindings and returns Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        #endregion closure
        /// <summary>
        /// Makes a copy with the same closureid over a new environment. null is passed for globals,
        /// which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new FormClosure(this.closureid, env, null); }
        /// <summary>
        /// Resumes the deferred steps this class schedules. Promises (labels 5, 4, 3) take all
        /// their input from state, while internal functions (labels 2, 1, 0) receive the stream
        /// element in arg. Each state array must be packed in the order its scheduling site uses,
        /// because entries are read back by position with casts.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            switch(label)
            {
                case 5:
                    // Label 5 tries the second shape alternative, FunCall(Id(x)), and defers the
                    // third alternative under label 4 with the same state.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable dam5_lastResult = ProcessSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                                                                                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = dam5_lastResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,//callCODE
                                 4, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                                 (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
                    break;

                case 4:
                    // Label 4 tries the third shape alternative, Id(x).
                    result = EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                                                                                           (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;

                case 3:
                    // Label 3 resumes the modifier scan one element past the match stored in
                    // state[0]. It uses the list start and the frame saved before Before was
                    // bound.
                    result = ExpandSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],
                                                                                           (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;

                case 2:
                    // Label 2: arg is the frame from a PrivateModifier() match, and state[0] is
                    // the tail after that element.
                    result = BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                                      (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;

                case 1:
                    // Label 1: arg is one answer of DoYouHaveThisEvent.
                    result = ReduceConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;

                case 0:
                    // Label 0: arg is one answer of EventNameExistsInParent.
                    result = ReduceConditionalConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;

            }
            // A label outside 0 to 5 leaves result null, and null is returned.
            return result;
        }
    }
}
