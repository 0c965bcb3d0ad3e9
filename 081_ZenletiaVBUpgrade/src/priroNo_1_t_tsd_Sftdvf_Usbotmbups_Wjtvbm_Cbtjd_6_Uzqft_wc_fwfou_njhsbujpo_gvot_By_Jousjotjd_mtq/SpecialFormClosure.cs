/*
 * Implements five argument-parsing forms, chosen by closureid, that read and build a global
 * structure of Epair(component, segment) entries and assemble handler-name text from a component's
 * elements. apply matches the argument list by length and shape into a Frame, adjoins that frame
 * to the closure's environment and runs the chosen body; a failed match falls back to the empty
 * stream, the symbol itself or an OutOfTheLanguageException. Some bodies pass new
 * SpecialFormClosure instances (ids 4 and 2) as per-element callbacks, and these share results
 * through variables such as HandlesNameResult and SegmentResult defined in the enclosing
 * environment. Segment searches return streams of frames, and their later solutions re-enter
 * through call with a label and a saved state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Pairs the environment held by ClosureAtom with closureid, which picks the body apply runs;
    /// call is the shared re-entry point for the deferred continuations this class hands to flatmap
    /// and interleave.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure : ClosureAtom
    {


    	/// <summary>
    	/// Selects one of the five bodies 0 to 4 in apply; instances made inside this class use 4
    	/// and 2 as callbacks.
    	/// </summary>
    	public int closureid = 0;

    	/// <summary>
    	/// globals is accepted but not stored, so callers such as getcopy may pass null without
    	/// losing state.
    	/// </summary>
    	public SpecialFormClosure(int cid,Environment env,Globals globals) : base(env)
    	{
    		closureid = cid;
        }


     	/// <summary>
     	/// Target of the GenericInternalFunction and GenericPromise objects this class creates:
     	/// label names the continuation and state holds the values captured when it was built, read
     	/// back here in the same order. For labels 0 and 2 arg is the matched Frame itself; for
     	/// label 4 the Frame is taken from arg's head.
     	/// </summary>
     	public override Flowable call(int label,object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                // Continues closureid 2 under CallXOperator: the frame is adjoined to the
                // closure's environment, the new environment is also kept in the static
                // InternalFunction.addjoinresult, and the component check then runs in it with the
                // globals captured in state[0].
                case 4: { InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        res = AddFactIfAbsent(InternalFunction.addjoinresult, (Globals)state[0]);
                    } break;
            	// Resumes the entry search of InterleaveSegmentGoals one position after the one
            	// that just produced solutions, keeping the original segment start in state[1] and
            	// the frame saved before S1 was bound.
            	case 3: { res = InterleaveSegmentGoals(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    } break;
            	// Follows a matched entry in ExpandGoalList: state[0] is the list after that
            	// entry, which becomes S2 in the frame arg.
            	case 2: { res = BindEmptySegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    } break;
            	// Same resumption as label 3, but for the item search of InterleaveSegmentItems
            	// used by EvaluateNestedAlternatives.
            	case 1: { res = InterleaveSegmentItems(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    } break;
            	// Follows a matched entry in ExpandItemList: state[0] is the rest of the list,
            	// bound as S2 in the frame arg.
            	case 0: { res = BindItemsSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    } break;
                default:
                    break;
            }
            return res;
        }

        /**
         * <pre>
         * apply a closure 
         * </pre> .
         */
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // res stays null unless the parse succeeds; aux holds the parse result, and
            // theEmptyStream there, compared by reference, marks a failed match.
            Flowable res = null;
            Flowable aux = null;
            switch (closureid)
            {
                // One argument, bound to ButtonName, whose handler text is appended to
                // HandlesNameResult; RetryWithFreshState passes this form to MapSegment.
                case 4:{
                        aux = ParseSingleArgument(args, env, globals);
                        // Only the first frame of aux is adjoined; the parsers here build a single
                        // frame, so no alternatives are dropped.
                        if (!(aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
                            res = ApplyDefinition(env.adjoin((Frame)aux.getHead()), globals);
                        }
                    }
                    break;
                // One argument that must be an Epair of exactly two values; InitializeAccumulator
                // passes this form to IterSegment for each control-array item.
                case 2:{
                        aux = ParseSingleElement(args, env, globals);
                        if (!(aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // Without CallXOperator the parsed frame is used directly; with it,
                            // every frame in aux goes through call label 4 by flatmap and the
                            // mapped stream is returned.
                            if (!(exp == SymbolRegistry.CallXOperator))
                                res = AddFactIfAbsent(env.adjoin((Frame)aux.getHead()), globals);
                            else
                            {
                                res = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
                            }
                        }
                    }
                    break;
                // Six arguments; produces either the old handles name or newly built handles text.
                case 3:{
                        aux = ParseSixArgumentForm(args, env, globals);
                        if (!(aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            res = ExecuteParsedForm(env.adjoin((Frame)aux.getHead()), globals);
                        }
                    }
                    break;
                // Four arguments; returns a component's elements from the global structure or the
                // matching control-array items.
                case 1:{
                        aux = ParseFourArgumentForm(args, env, globals);
                        if (!(aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            res = SelectBranch(env.adjoin((Frame)aux.getHead()), globals);
                        }
                    }
                    break;
                // Three arguments; returns the structure with one element added under the
                // component.
                case 0:{
                        aux = ParseThreeArgumentForm(args, env, globals);
                        if (!(aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            res = EvaluateThreeArgumentForm(env.adjoin((Frame)aux.getHead()), globals);
                        }
                    }
                    break;
            }

            // Runs only after a failed parse, so it never overrides a form result: under
            // CallXOperator the caller gets no solutions, a bare symbol is returned unchanged, and
            // any other expression is rejected.
            if ((aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if (exp == SymbolRegistry.CallXOperator)
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                        res = exp;
                else
                        throw new OutOfTheLanguageException(exp);
            }
            return res; 
        }

        /// <summary>
        /// Rebinds the same form to another environment; no globals are passed because the
        /// constructor does not keep them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure(closureid, env, null); 
        }

    	/// <summary>
    	/// Binds the six arguments positionally into a fresh frame; any other length returns the
    	/// empty stream, which apply treats as no match. Example: (g c h e f i) gives
    	/// GlobalStructure g, ComponentName c, OldHandlesName h, EventHandler e, Iscontrolarray f,
    	/// ControlArrayInformation i.
    	/// </summary>
    	public Flowable ParseSixArgumentForm(Compound exp,Environment env,Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (exp.Length() == 6) {
                frm = frm.addBinding(new Binding(SymbolRegistry.GlobalStructure,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.OldHandlesName,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.EventHandler,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.Iscontrolarray,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ControlArrayInformation,(Flowable)exp.car));
                exp = exp.cdr;
                return frm;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Stores in TheElements the result of GetGlobalStructureInformation applied to
    	/// GlobalStructure, ComponentName, Iscontrolarray and ControlArrayInformation. The
    	/// definition is forced to completion before EmptySegmentQ reads it. A non-empty list leads
    	/// to RetryWithFreshState; an empty one returns OldHandlesName unchanged.
    	/// </summary>
    	public Flowable ExecuteParsedForm(Environment env,Globals globals)
        {
            ((Flowable)env.defineVariable(SymbolRegistry.TheElements,env.lookupVariable(SymbolRegistry.GetGlobalStructureInformation).apply(env.lookupVariable(SymbolRegistry.GlobalStructure).crossCons(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.Iscontrolarray).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayInformation).crossCons(Compound.nil))))
                        ,null
                        ,globals))).forceAllSolutions();
            // Only an explicit Globals.FALSE head counts as false here; any other head takes the
            // OldHandlesName branch.
            return ((object)env.lookupVariable(SymbolRegistry.EmptySegmentQ).apply(env.lookupVariable(SymbolRegistry.TheElements).crossCons(Compound.nil)
                        , null
                        , globals).getHead() == Globals.FALSE?
                        	RetryWithFreshState(env,globals):
                        	env.lookupVariable(SymbolRegistry.OldHandlesName));
        }

    	/// <summary>
    	/// Resets HandlesNameResult to EmptyText, then has MapSegment run a new id-4 closure over
    	/// each element of TheElements. That closure shares this environment, and HandlesKeyword
    	/// receives the HandlesNameResult value left after all of its updates. The reset must come
    	/// first, because ApplyDefinition reads HandlesNameResult before it writes it.
    	/// </summary>
    	public Flowable RetryWithFreshState(Environment env,Globals globals)
        {
            ((Flowable)env.defineVariable(SymbolRegistry.HandlesNameResult,(Flowable)SymbolAtomTable.EmptyText)).forceAllSolutions();
            env.lookupVariable(SymbolRegistry.MapSegment).apply(new SpecialFormClosure(4,env,globals).crossCons(env.lookupVariable(SymbolRegistry.TheElements).crossCons(Compound.nil))
                        ,null
                        ,globals).forceAllSolutions();
            return (env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(env.lookupVariable(SymbolRegistry.HandlesNameResult).crossCons(Compound.nil)
                        , null
                        , globals));
        }

    	/// <summary>
    	/// Exactly one argument: an empty list or a list with a second element fails. The one value
    	/// becomes ButtonName.
    	/// </summary>
    	public Flowable ParseSingleArgument(Compound exp,Environment env,Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
                frm = frm.addBinding(new Binding(SymbolRegistry.ButtonName,(Flowable)exp.car));
                return frm;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Appends one piece to HandlesNameResult: StringAppend of
    	/// AstToString(ArrowRes(AmpId(ButtonName))), MemberSeparator and EventHandler. The joiner
    	/// is EmptyText while the accumulated text still equals EmptyText and Separator afterwards.
    	/// With two elements the result is piece1, Separator, piece2, with no leading separator.
    	/// EventHandler comes from the six-argument environment the closure was created in.
    	/// </summary>
    	public Flowable ApplyDefinition(Environment env,Globals globals)
        {
            return env.setVariable(SymbolRegistry.HandlesNameResult,env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.HandlesNameResult).crossCons(((object)env.lookupVariable(SymbolRegistry.EqualQ).apply(env.lookupVariable(SymbolRegistry.HandlesNameResult).crossCons(((Sexp)SymbolAtomTable.EmptyText).crossCons(Compound.nil))
                        , null
                        , globals).getHead() != Globals.FALSE?((Flowable)SymbolAtomTable.EmptyText)
                        :((Flowable)SymbolAtomTable.Separator)).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.AstToString).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.ButtonName).crossCons(Compound.nil)
                        , null
                        , globals).crossCons(Compound.nil)
                        , null
                        , globals).crossCons(Compound.nil)
                        , null
                        , globals).crossCons(((Sexp)SymbolAtomTable.MemberSeparator).crossCons(env.lookupVariable(SymbolRegistry.EventHandler).crossCons(Compound.nil)))
                        , null
                        , globals).crossCons(Compound.nil)))
                        , null
                        , globals));
        }

    	/// <summary>
    	/// Binds the four arguments positionally (TheGlobalStructure, ComponentName,
    	/// Iscontrolarray, ControlArrayInformation); any other length gives the empty stream.
    	/// </summary>
    	public Flowable ParseFourArgumentForm(Compound exp,Environment env,Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (exp.Length() == 4) {
                frm = frm.addBinding(new Binding(SymbolRegistry.TheGlobalStructure,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.Iscontrolarray,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ControlArrayInformation,(Flowable)exp.car));
                exp = exp.cdr;
                return frm;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// An Iscontrolarray value with head FALSE looks up the component's own entry in the
    	/// structure; any other value collects items from ControlArrayInformation.
    	/// </summary>
    	public Flowable SelectBranch(Environment env,Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.Iscontrolarray).getHead() == Globals.FALSE?
                        	ResolveGoalFrame(env,globals):
                        	InitializeAccumulator(env,globals));
        }

    	/// <summary>
    	/// SegmentResult starts as Segment() called with no arguments and is forced before
    	/// IterSegment runs a new id-2 closure over ControlArrayInformation. Each item whose
    	/// component equals ComponentName appends to SegmentResult through AddFactIfAbsent in this
    	/// shared environment, and the final SegmentResult is returned.
    	/// </summary>
    	public Flowable InitializeAccumulator(Environment env,Globals globals)
        {
            ((Flowable)env.defineVariable(SymbolRegistry.SegmentResult,env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil
                        , null
                        , globals))).forceAllSolutions();
            env.lookupVariable(SymbolRegistry.IterSegment).apply(new SpecialFormClosure(2,env,globals).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayInformation).crossCons(Compound.nil))
                        ,null
                        ,globals).forceAllSolutions();
            return (env.lookupVariable(SymbolRegistry.SegmentResult));
        }

    	/// <summary>
    	/// Exactly one argument, checked further by CheckFunctorExpression and
    	/// ParseTwoArgumentForm; a mismatch at any step yields the empty stream.
    	/// </summary>
    	public Flowable ParseSingleElement(Compound exp,Environment env,Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (!((exp == Compound.nil || !(exp.cdr == Compound.nil)))) {
                return CheckFunctorExpression(exp.car,frm,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// wfeFunctorCheckExpression returns non-null when exp is a functor expression headed by
    	/// Epair; exp is reassigned to that result, and its cdr is the argument list.
    	/// </summary>
    	public Flowable CheckFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseTwoArgumentForm(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Exactly two arguments, added to the caller's frame as Component and Element; any other
    	/// count fails.
    	/// </summary>
    	public Flowable ParseTwoArgumentForm(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Component,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Element,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// If Component differs from ComponentName, returns Globals.TRUE and leaves SegmentResult
    	/// unchanged, so IterSegment moves past items of other components. Otherwise SegmentResult
    	/// becomes AppendSegment(SegmentResult, GetGlobalStructureInformation(TheGlobalStructure,
    	/// Element, FALSE, ControlArrayInformation)), with FALSE in the position where
    	/// ExecuteParsedForm passes Iscontrolarray. Component and Element come from the adjoined
    	/// frame; the other names come from the four-argument environment.
    	/// </summary>
    	public Flowable AddFactIfAbsent(Environment env,Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.EqualQ).apply(env.lookupVariable(SymbolRegistry.Component).crossCons(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(Compound.nil))
                        , null
                        , globals).getHead() == Globals.FALSE?
                        	Globals.TRUE:
                        	env.setVariable(SymbolRegistry.SegmentResult,env.lookupVariable(SymbolRegistry.AppendSegment).apply(env.lookupVariable(SymbolRegistry.SegmentResult).crossCons(env.lookupVariable(SymbolRegistry.GetGlobalStructureInformation).apply(env.lookupVariable(SymbolRegistry.TheGlobalStructure).crossCons(env.lookupVariable(SymbolRegistry.Element).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.ControlArrayInformation).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals)));
        }

    	public Flowable ResolveGoalFrame(Environment env,Globals globals)
        {
            // Builds Epair(ComponentName, TheGlobalStructure) so it can be matched against a
            // pattern whose second argument is a segment containing an entry for the same
            // component.
            Sexp head = env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.TheGlobalStructure).crossCons(Compound.nil))
                        , null
                        , globals).getHead();
            Flowable result = null;
            Frame frm = PairFrame.nil;
            // Only the first solution's frame is used, so with duplicate entries the leftmost
            // match wins. Example: component c and structure [Epair(a,[x]), Epair(c,[y,z])] return
            // [y,z].
            if (!((result = CheckGoalFunctor(head,frm,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin ((Frame)result.getHead());
                return (env.lookupVariable(SymbolRegistry.TheElements));
            }
                else
            {
                // With no entry for the component an empty frame is adjoined, and the result is
                // Segment() called with no arguments.
                result = PairFrame.nil;
                env = env.adjoin ((Frame)result.getHead());
                return (env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil
                        , null
                        , globals));
            }
        }

    	/// <summary>
    	/// Same Epair functor check as CheckFunctorExpression; the arguments go on to
    	/// ParseGoalArguments.
    	/// </summary>
    	public Flowable CheckGoalFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseGoalArguments(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Exactly two arguments: the first is bound to ComponentName so entries can be compared
    	/// with it, and the second, which must be the last, goes to ParseSegmentGoal.
    	/// </summary>
    	public Flowable ParseGoalArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            bool noMatch = (exp == Compound.nil);
            if (!noMatch) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!noMatch) {
                return ParseSegmentGoal(exp.car,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Only a SegmentAtom can hold entries; any other value fails the match.
    	/// </summary>
    	public Flowable ParseSegmentGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return ExpandSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Starts the scan with the cursor and the segment start both at the head of the list, so
    	/// S1 begins empty.
    	/// </summary>
    	public Flowable ExpandSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return InterleaveSegmentGoals(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// Walks list positions left to right. S1 is one SegmentAtom spanning from iseg up to the
    	/// cursor, and setEnd moves that same object, so each test sees the prefix before the
    	/// candidate. The first position that yields solutions returns them interleaved with a
    	/// label-3 promise that restarts one position later from savecframe, which does not yet
    	/// hold S1. Example: [a,b,c] with b matching gives S1=[a], TheElements from b and S2=[c].
    	/// If nothing matches, the loop ends at nil and the empty stream is returned.
    	/// </summary>
    	public Flowable InterleaveSegmentGoals(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame savecframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)segment));
            while (!(exp == Compound.nil)) {
                if (!((result = ExpandGoalList(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return (((Flowable)result).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[]{exp,iseg,savecframe,env,globals})));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ExpandGoalList(exp,cframe,env,globals);
        }

    	/// <summary>
    	/// Tests only the head entry; on a match the frame goes through call label 2 with the rest
    	/// of the list, which is bound as S2.
    	/// </summary>
    	public Flowable ExpandGoalList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (!((exp == Compound.nil))) {
                return (CheckFunctorArguments(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals})));
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Passes the remaining list as both the list and the segment start.
    	/// </summary>
    	public Flowable BindEmptySegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddRestSegmentBinding(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// S2 spans from exp to the end of the list; an empty remainder gives an empty segment.
    	/// </summary>
    	public Flowable AddRestSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }

    	/// <summary>
    	/// The candidate entry must itself be an Epair functor expression before its arguments are
    	/// compared.
    	/// </summary>
    	public Flowable CheckFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return MatchFirstValue(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// An entry matches only when its first argument is equalp to the ComponentName already in
    	/// cframe and exactly one argument follows. That argument goes to ParseMatchedSegment. An
    	/// entry with no arguments fails.
    	/// </summary>
    	public Flowable MatchFirstValue(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            bool noMatch = ((exp == Compound.nil || !(cframe.getBinding(SymbolRegistry.ComponentName).firstValue().equalp(exp.car))));
            if (!noMatch) {
                exp = exp.cdr;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!noMatch) {
                return ParseMatchedSegment(exp.car,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// The entry's second argument must be a SegmentAtom for its elements to be bound.
    	/// </summary>
    	public Flowable ParseMatchedSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return ExpandMatchedSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Passes the segment's list as both the list and the start.
    	/// </summary>
    	public Flowable ExpandMatchedSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindMatchedSegment(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// TheElements is bound to the entry's whole list, which ResolveGoalFrame returns.
    	/// </summary>
    	public Flowable BindMatchedSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.TheElements,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }

    	/// <summary>
    	/// Binds the three arguments positionally (TheGlobalElementsStructure, ComponentName,
    	/// ElementName); any other length gives the empty stream.
    	/// </summary>
    	public Flowable ParseThreeArgumentForm(Compound exp,Environment env,Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (exp.Length() == 3) {
                frm = frm.addBinding(new Binding(SymbolRegistry.TheGlobalElementsStructure,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(SymbolRegistry.ElementName,(Flowable)exp.car));
                exp = exp.cdr;
                return frm;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Returns the structure with ElementName added under ComponentName. If EmptySegmentQ
    	/// reports the structure empty, the result is a new one-entry segment [Epair(ComponentName,
    	/// [ElementName])]; otherwise EvaluateNestedAlternatives decides where the element goes.
    	/// </summary>
    	public Flowable EvaluateThreeArgumentForm(Environment env,Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.EmptySegmentQ).apply(env.lookupVariable(SymbolRegistry.TheGlobalElementsStructure).crossCons(Compound.nil)
                        , null
                        , globals).getHead() == Globals.FALSE?
                        	EvaluateNestedAlternatives(env,globals):
                        	env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.ElementName).crossCons(Compound.nil)
                        , null
                        , globals).crossCons(Compound.nil))
                        , null
                        , globals).crossCons(Compound.nil)
                        , null
                        , globals));
        }

    	public Flowable EvaluateNestedAlternatives(Environment env,Globals globals)
        {
            // Wraps the component and the structure in one Epair so the three patterns below can
            // match it.
            Sexp head = env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.TheGlobalElementsStructure).crossCons(Compound.nil))
                        , null
                        , globals).getHead();
            Flowable result = null;
            Frame frm = PairFrame.nil;
            // The primary pattern must be tried first: the tertiary one accepts any segment, so
            // trying it earlier would add a second entry for a component that already has one.
            bool noMatch = ((result = CheckPrimaryFunctor(head,frm,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!noMatch) {
                env = env.adjoin ((Frame)result.getHead());
                // Rebuilds the structure as S1, then Epair(ComponentName, TheElements plus
                // ElementName), then S2, so the entry keeps its place. Example: [Epair(a,[x])]
                // with component a and element y gives [Epair(a,[x,y])].
                return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.TheElements).crossAppend(env.lookupVariable(SymbolRegistry.ElementName).crossCons(Compound.nil))
                        , null
                        , globals).crossCons(Compound.nil))
                        , null
                        , globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil)))
                        , null
                        , globals);
            }
            else
            {
                // Tertiary: S1 holds the whole segment and a new entry goes at the end. Example:
                // [Epair(a,[x])] with component b and element y gives [Epair(a,[x]),
                // Epair(b,[y])].
                noMatch = ((result = CheckTertiaryFunctor(head,frm,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!noMatch) {
                    env = env.adjoin ((Frame)result.getHead());
                    return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.ComponentName).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.ElementName).crossCons(Compound.nil)
                        , null
                        , globals).crossCons(Compound.nil))
                        , null
                        , globals).crossCons(Compound.nil))
                        , null
                        , globals);
                }
                else
                {
                    // Secondary is reached only when the second argument is not a SegmentAtom,
                    // because the tertiary pattern accepts every two-argument form with a segment;
                    // the result is then Segment() called with no arguments.
                    noMatch = ((result = CheckSecondaryFunctor(head,frm,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!noMatch) {
                        env = env.adjoin ((Frame)result.getHead());
                        return (env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil
                        , null
                        , globals));
                    }
                    else
                    {
                        // Forms that fit none of the three patterns, such as a wrong argument
                        // count, end here.
                        throw new OutOfTheLanguageException((Flowable)(SymbolAtomTable.NoMatchingAlternative));
                    }
                }
            }
        }

    	/// <summary>
    	/// Epair functor check for the secondary pattern.
    	/// </summary>
    	public Flowable CheckSecondaryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseBinaryArguments(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Exactly two arguments, bound as ComponentName and X; any other count fails.
    	/// </summary>
    	public Flowable ParseBinaryArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Epair functor check for the tertiary pattern.
    	/// </summary>
    	public Flowable CheckTertiaryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseHeadAndTail(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Exactly two arguments: the first is bound to ComponentName and the second goes to
    	/// ParseSegmentTail.
    	/// </summary>
    	public Flowable ParseHeadAndTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            bool noMatch = (exp == Compound.nil);
            if (!noMatch) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!noMatch) {
                return ParseSegmentTail(exp.car,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// The second argument must be a SegmentAtom; any other value lets the secondary pattern be
    	/// tried.
    	/// </summary>
    	public Flowable ParseSegmentTail(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return ExpandTailSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Passes the segment's list as both the list and the start.
    	/// </summary>
    	public Flowable ExpandTailSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindTailSegment(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// S1 covers the entire existing segment, so the new entry is appended after it.
    	/// </summary>
    	public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }

    	/// <summary>
    	/// Epair functor check for the primary pattern.
    	/// </summary>
    	public Flowable CheckPrimaryFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseLeadArguments(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Exactly two arguments: the first is bound to ComponentName for the entry comparison, and
    	/// the second goes to ParseLeadSegment.
    	/// </summary>
    	public Flowable ParseLeadArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            bool noMatch = (exp == Compound.nil);
            if (!noMatch) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ComponentName,(Flowable)exp.car));
                exp = exp.cdr;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!noMatch) {
                return ParseLeadSegment(exp.car,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Only a SegmentAtom second argument is scanned for an existing entry.
    	/// </summary>
    	public Flowable ParseLeadSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return ExpandLeadSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Starts the item scan at the head of the list, so S1 begins empty.
    	/// </summary>
    	public Flowable ExpandLeadSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return InterleaveSegmentItems(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// Works like InterleaveSegmentGoals: the mutable S1 prefix advances with the cursor, and
    	/// the first position that yields solutions is interleaved with a label-1 promise that
    	/// resumes one position later. EvaluateNestedAlternatives uses only the first frame.
    	/// </summary>
    	public Flowable InterleaveSegmentItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame savecframe = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1,(Flowable)segment));
            while (!(exp == Compound.nil)) {
                if (!((result = ExpandItemList(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return (((Flowable)result).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,savecframe,env,globals})));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ExpandItemList(exp,cframe,env,globals);
        }

    	/// <summary>
    	/// Tests only the head item; a match continues through call label 0, which binds the rest
    	/// of the list as S2.
    	/// </summary>
    	public Flowable ExpandItemList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (!((exp == Compound.nil))) {
                return (CheckItemFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals})));
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Passes the remaining list as both the list and the start.
    	/// </summary>
    	public Flowable BindItemsSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddItemsSegmentBinding(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// S2 spans from exp to the end of the list, so the entries after the match are kept in
    	/// order.
    	/// </summary>
    	public Flowable AddItemsSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }

    	/// <summary>
    	/// The candidate item must be an Epair functor expression.
    	/// </summary>
    	public Flowable CheckItemFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Epair)) != null) {
                return ParseItemArguments(((Compound)exp).cdr,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// An item matches only when its first argument is equalp to the bound ComponentName and
    	/// exactly one argument follows it.
    	/// </summary>
    	public Flowable ParseItemArguments(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            bool noMatch = ((exp == Compound.nil || !(cframe.getBinding(SymbolRegistry.ComponentName).firstValue().equalp(exp.car))));
            if (!noMatch) {
                exp = exp.cdr;
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
            if (!noMatch) {
                return ParseItemSegment(exp.car,cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// The matched entry's elements must be a SegmentAtom; otherwise the search moves to the
    	/// next position.
    	/// </summary>
    	public Flowable ParseItemSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom) {
                return ExpandItemSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
                else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    	/// <summary>
    	/// Passes the segment's list as both the list and the start.
    	/// </summary>
    	public Flowable ExpandItemSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindItemSegment(exp,exp,cframe,env,globals);
        }

    	/// <summary>
    	/// TheElements is bound to the entry's existing list, to which EvaluateNestedAlternatives
    	/// appends ElementName.
    	/// </summary>
    	public Flowable BindItemSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.TheElements,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }

    }
}
