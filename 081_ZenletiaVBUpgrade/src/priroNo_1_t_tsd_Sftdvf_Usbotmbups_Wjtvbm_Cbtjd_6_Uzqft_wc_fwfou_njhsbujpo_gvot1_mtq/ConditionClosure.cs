/*
 * Rewrites matched expression forms into new expression trees, as a closure whose closureid picks
 * one of four rules in apply. Each rule first matches its argument list into a frame of bindings,
 * or returns the empty stream when the match fails. On a match, the rule builds its result in the
 * closure's environment adjoined with that frame; on a failed match, apply returns the empty
 * stream or the unchanged symbol, or it throws. Rule 3 splits a string's characters around a pair
 * of literal characters and backtracks lazily through promises and continuation functions, which
 * re-enter through call with numbered labels and saved state arrays. Rule 0 renames a component,
 * picks an event reference by testing the renamed name against several literals through a chain of
 * those continuations, and builds an add-assign of a new handler object.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
	
	[System.Serializable]
	public class ConditionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Entry match for rule 3. It succeeds only when args holds exactly one element, and it
        /// passes that element to EvaluateStringBody with an empty PairFrame, so every binding the
        /// rule produces starts from nothing. Zero, two or more arguments give the empty stream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateStringBody(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a StringAtom can match. Its characters become a list via toCharList and are
        /// searched for the keyword pair. Any other atom or compound yields the empty stream rather
        /// than an error.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return SolveCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the search at the head of the list with both the segment start and the current
        /// position on the first character, so the first candidate EventHandler segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SolveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds each split of the list into EventHandler, the two keyword characters and Rest,
        /// trying the shortest EventHandler first; exp is the current position and iseg the fixed
        /// segment start. Example with characters a b K1 K2 c, where K1 and K2 equal the two
        /// literals: the tests at a and b fail and the segment grows to a b. At K1 the keywords
        /// match and Rest is bound to c, and the promise later resumes at K2 with the segment still
        /// starting at a.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept so that a resumed search adds its EventHandler binding to the caller's frame
            // instead of stacking a second EventHandler binding on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from iseg up to, but not including, exp, so it starts empty. It is
            // one mutable object, so the later setEnd calls change the value already bound in
            // cframe.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // Bound once before the loop; each keyword test then sees the segment's current extent
            // through this same binding.
            cframe = (cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventHandler, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Tries the keyword pair at the current position; a non-empty result is a frame
                // holding both EventHandler and Rest.
                if (!((result = SolveAfterKeywords(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Returns the first match at once and defers the rest. The promise carries
                    // label 3 and the state exp, iseg, startFrame, env and globals, and call
                    // resumes SolveSegments one position further. Longer segments are therefore
                    // only searched when the stream is forced.
                    return (result).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new System.Object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                // Extending the end after advancing keeps the segment equal to everything between
                // iseg and the next position tried.
                segment.setEnd(exp);
            }
            // Reached only when no position matched. Here exp is nil, so SolveAfterKeywords
            // returns the empty stream, and an empty string or one lacking the keyword pair gives
            // no match.
            return SolveAfterKeywords(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the list at exp to begin with Literals.m133370 followed by Literals.z1133369,
        /// compared with equalp. A nil list, a missing element or a mismatch at either step returns
        /// the empty stream; on success the remainder after both keywords is bound as Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAfterKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ( exp.car.equalp(Literals.m133370))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ( exp.car.equalp(Literals.z1133369))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a segment running from exp to the end of the list, so Rest is empty when
        /// the keywords end the string. The extended frame itself is returned as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = (cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Rebuilds the result from both parts. The EventHandler characters and the Rest characters
        /// are each spliced into a StringKeyword call, and each resulting string is passed as the
        /// single argument to GetEventHandlersFromString. The two results are appended and wrapped
        /// by Segment, so the keyword characters themselves do not appear in the output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.Segment)).apply(((env.lookupVariable(Symbols.GetEventHandlersFromString)).apply(((env.lookupVariable(Symbols.StringKeyword)).apply((env.lookupVariable(Symbols.EventHandler)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossAppend((env.lookupVariable(Symbols.GetEventHandlersFromString)).apply(((env.lookupVariable(Symbols.StringKeyword)).apply((env.lookupVariable(Symbols.Rest)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        
        /// <summary>
        /// Rule 2 match: exactly one argument, bound as Operand in a fresh frame; any other count
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Operand, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes Operand as the sole element of the list given to Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.Segment)).apply((env.lookupVariable(Symbols.Operand)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }
        
        /// <summary>
        /// Rule 1 match: needs exactly four elements. The first three are bound as CompName,
        /// EventName and SubName, and the fourth must equal Literals.z1131903; a wrong count or a
        /// different fourth element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 4))
            {
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The fourth element is only compared with equalp, never bound.
                if (!( exp.car.equalp(Literals.z1131903)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes CompName, EventName, SubName and the constant Literals.m133354, in that order, as
        /// the four arguments to GetEventAssignment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.GetEventAssignment)).apply(((env.lookupVariable(Symbols.CompName)).crossCons((env.lookupVariable(Symbols.EventName)).crossCons((env.lookupVariable(Symbols.SubName)).crossCons((Literals.m133354).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
        }
        
        /// <summary>
        /// Rule 0 match: exactly four elements, bound in order as CompName, EventName, SubName and
        /// NewEventHandlerName with no check on their values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 4))
            {
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = (frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventHandlerName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Works in the adjoined environment and changes it. CompName is first overwritten with the
        /// result of GetRenamedName, which is given three arguments: the string appended from
        /// CurrentModuleName, Literals.m132130 and CompName, then the original CompName, then the
        /// Field taken from RenamingTable. forceAllSolutions makes this happen before the tests
        /// below read CompName, so every comparison uses the renamed name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (env).setVariable(Symbols.CompName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetRenamedName, env.lookupVariable(Symbols.RenamingTable)).apply(((env.lookupVariable(Symbols.StringAppend)).apply(((env.lookupVariable(Symbols.CurrentModuleName)).crossCons((Literals.m132130).crossCons((env.lookupVariable(Symbols.CompName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).crossCons((env.lookupVariable(Symbols.CompName)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Field, env.lookupVariable(Symbols.RenamingTable)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
            // Chooses the event reference. If CompName equals Literals.m132232, the result is Base
            // dot EventName. Otherwise the test against Literals.m133346 is chained through labels
            // 2, 1 and 0, which go on to Literals.z1133345 and Literals.m132134 while each test is
            // FALSE. If any test holds, the result is This dot EventName; if the chain ends FALSE,
            // it is This dot CompName dot EventName, unless the head of Globals.TRUE is FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventRef = ((env.lookupVariable(Symbols.IsEqual)).apply(((env.lookupVariable(Symbols.CompName)).crossCons((Literals.m132232).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(Symbols.Dot)).apply(((env.lookupVariable(Symbols.Base)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).crossCons(((env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.EventName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals) : (((env.lookupVariable(Symbols.IsEqual)).apply(((env.lookupVariable(Symbols.CompName)).crossCons((Literals.m133346).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new System.Object[]{env, globals}))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (env.lookupVariable(Symbols.Dot)).apply(((env.lookupVariable(Symbols.Dot)).apply(((env.lookupVariable(Symbols.This)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).crossCons(((env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.CompName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons(((env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.EventName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)) : (env.lookupVariable(Symbols.Dot)).apply(((env.lookupVariable(Symbols.This)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).crossCons(((env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.EventName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventRef, eventRef)).forceAllSolutions();
            // Reads EventRef back from the environment, where it was just defined and forced. It
            // builds an AddAssign whose target is EventRef and whose value is a New of a
            // Constructor named by NewEventHandlerName, with one Param holding This dot SubName.
            return (env.lookupVariable(Symbols.AddAssign)).apply((env.lookupVariable(Symbols.EventRef)).crossCons(((env.lookupVariable(Symbols.New)).apply(((env.lookupVariable(Symbols.Constructor)).apply((env.lookupVariable(Symbols.NewEventHandlerName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons(((env.lookupVariable(Symbols.Param)).apply(((env.lookupVariable(Symbols.Dot)).apply(((env.lookupVariable(Symbols.This)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).crossCons(((env.lookupVariable(Symbols.Id)).apply((env.lookupVariable(Symbols.SubName)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }
        
        /// <summary>
        /// Label 2 continuation, run on each result of the test against Literals.m133346. A
        /// symbolic result cannot be decided here and throws. A FALSE result moves on to the test
        /// against Literals.z1133345 through label 1, and any other value is returned as the
        /// answer, ending the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveOnTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return ((env.lookupVariable(Symbols.IsEqual)).apply(((env.lookupVariable(Symbols.CompName)).crossCons((Literals.z1133345).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new System.Object[]{env, globals}));
            }
            return arg;
        }
        
        /// <summary>
        /// Label 1 continuation with the same shape: on FALSE it tests CompName against
        /// Literals.m132134 and continues with label 0; otherwise it returns the value it received.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveOnFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return ((env.lookupVariable(Symbols.IsEqual)).apply(((env.lookupVariable(Symbols.CompName)).crossCons((Literals.m132134).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new System.Object[]{env, globals}));
            }
            return arg;
        }
        
        /// <summary>
        /// Last link of the chain, label 0. After the symbolic check it returns its argument, FALSE
        /// included, so a FALSE here makes the whole chain FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return arg;
        }
        
        /// <summary>
        /// Continuation dispatcher. The GenericPromise and GenericInternalFunction objects built in
        /// this class carry this closure plus a label and a state array, and the runtime calls back
        /// here with that state and, for function labels, the current stream element in arg. The
        /// casts must match the order in which each state array was built, and a label outside 0 to
        /// 4 leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
            switch (label)
            {
                case 4: 
                    // Label 4 handles each frame from the rule 3 stream. The closure's env is
                    // adjoined with that frame, stored in InternalFunction.addjoinresult and used
                    // to build one result; state holds only globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());result=BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);break;
                case 3: 
                    // Label 3 ignores arg and resumes the segment search one element past the
                    // saved position, starting from the saved frame.
                    result=SolveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);break;
                // Labels 2, 1 and 0 walk the IsEqual chain built in SolveConditional; their state
                // is env then globals, and arg is the current test result.
                case 2: 
                    result=SolveOnTrue(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);break;
                case 1: 
                    result=SolveOnFalse(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);break;
                case 0: 
                    result=ResolveNegation(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the rule apply runs: 3 is the string split, 2 the single Operand, 1 the three
        /// names plus literal, and 0 the event rewrite; getcopy carries it over.
        /// </summary>
        public System.Int32 closureid = 0;
        
        /// <summary>
        /// Binds the closure to env through the base class and records which rule it runs.
        /// </summary>
        public ConditionClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid: match args into a frame, then build from the
        /// closure's env adjoined with the head of that match. exp serves both as the CallXOperator
        /// mode flag and as the fallback value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch(this.closureid)
            {
                case 3: 
                    
                    bindings = EvaluateBody(args,this.env,globals);
                    if (!( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside CallXOperator mode only the first match is used. Inside it,
                        // every match is mapped through label 4, so a string holding the keyword
                        // pair at several places can give several results.
                        if (!( exp == Symbols.CallXOperator))
                        {
                            result = BuildCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()),globals); 
                        }
                        else
                        {
                            result = (bindings).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new System.Object[]{globals}));
                        }
                    }
                    break;
                    
                case 2: 
                    
                    bindings = BindSingleArgument(args,this.env,globals);
                    if (!( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = BuildSingleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()),globals);
                    }
                    break;
                    
                case 1: 
                    
                    bindings = BindThreeArguments(args,this.env,globals);
                    if (!( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = BuildThreeResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()),globals);
                    }
                    break;
                    
                case 0: 
                    
                    bindings = BindFourArguments(args,this.env,globals);
                    if (!( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = SolveConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()),globals);
                    }
                    break;
            }
            // Fallback when matching failed. In CallXOperator mode the empty stream signals no
            // result; otherwise a symbol exp is returned unchanged and anything else raises
            // OutOfTheLanguageException. A closureid outside 0 to 3 leaves bindings null, skips
            // this block and returns null.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((( exp == Symbols.CallXOperator)))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Makes a closure that runs the same rule over a different environment, passing null for
        /// globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq.ConditionClosure(this.closureid, env, null);
        }
	}
}
