/*
 * Defines pattern-matching closures and a type constructor for a rule-based rewriting runtime.
 * Each closure instance carries a numeric id, and apply uses it to choose which argument pattern
 * to try and which expression to build. SequenceClosure2 id 3 peels the head off a segment
 * argument and calls whatever CountStatement is bound to again, passing the shorter segment and
 * the accumulator combined by PlusSymbol with OneIntegerAtom. Id 2 ends that recursion on an empty
 * segment by returning the accumulator. RecordConstructor registers these closures, resets four
 * variables on every execbody run, and matches a list as a run of LineIfMarker elements followed
 * by a condition, a statement name and the rest.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
    /// <summary>
    /// Closure whose behavior is chosen by closureid: ids 0 and 1 yield a constant for an empty
    /// argument list, and ids 2 and 3 together walk a segment element by element. Matching helpers
    /// return a Frame as the stream of results, or KStream.theEmptyStream when the pattern does not
    /// fit. apply then turns the first frame, or every frame, into an environment for the builder
    /// methods.
    /// </summary>
    [System.SerializableAttribute()]
    public class SequenceClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Matches the id-3 argument list. The first argument must be a non-empty segment, which
        /// BindSegmentSexp splits into head and rest. Each resulting frame then goes through call
        /// label 0, which checks that exactly one more argument follows and binds it. The remaining
        /// arguments, env and globals are captured as continuation state in that order, matching
        /// the casts in call. An empty argument list gives no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalLambdaHackAssign */ ) {
                return this.BindSegmentSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals) /* conditionalLambdaHackLine */ );
            } else {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Succeeds only when exp holds exactly one element; nil, or a list of two or more
        /// elements, gives the empty stream. The element is bound to NumberSymbol in the incoming
        /// frame, which already carries the segment's head and rest, and that frame is returned as
        /// a one-result stream. For example, remaining arguments (7) bind NumberSymbol to 7, while
        /// () or (7 8) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.NumberSymbol, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Only a SegmentAtom argument can match; any other expression, including a plain list,
        /// fails with the empty stream. The segment's items are taken as a Compound through
        /// segmentValue before head and rest are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom*/ /* conditionalCastCheckLine */ ) {
                return this.BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom/*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom*/)(exp)).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Binds FirstStatement to the first item and passes the remainder on, so an empty segment
        /// fails here; that case belongs to the id-2 closure through MatchPairFrame. For items (a b
        /// c), FirstStatement becomes a and (b c) continues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalLambdaHackAssign */ ) {

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.FirstStatement, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Wraps everything left, possibly nothing, in a SegmentAtom running from exp to the end of
        /// the list and binds it to RestSymbol. For (b c), RestSymbol holds a segment of b and c;
        /// for a one-item segment it holds an empty segment. The extended frame is the single
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)/*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom*/ ));
        }

        /// <summary>
        /// Builds the recursive step: CountStatement applied to a two-item list. The first item is
        /// SegmentSymbol applied to the RestSymbol value crossAppended onto nil; the second is
        /// PlusSymbol applied to NumberSymbol and OneIntegerAtom. All lookups go through env, so
        /// env must already have the match frame adjoined, as apply and call label 1 arrange. With
        /// RestSymbol (b) and NumberSymbol n, the result is CountStatement on a segment of (b) with
        /// PlusSymbol of n and OneIntegerAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProductOfBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.CountStatement)
             .apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol)
             .apply(env.lookupVariable(VbSymbolAtoms.RestSymbol)
             .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/ , null, globals)
             .crossCons(env.lookupVariable(VbSymbolAtoms.PlusSymbol)
             .apply(env.lookupVariable(VbSymbolAtoms.NumberSymbol)
             .crossCons((VisualBasicTokens.OneIntegerAtom) /* conditionalCrossVariableAssign */ 
             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/ ), null, globals)
             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/ ), null, globals);

        }
        /// <summary>
        /// Matches the id-2 argument list: exactly two arguments, the first an empty SegmentAtom.
        /// The second argument is bound to NumberSymbol and the frame is returned. Any other shape,
        /// including a non-empty first segment, fails and is left to id 3. For (empty segment, n),
        /// the frame binds NumberSymbol to n.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2 && (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).isEmpty())/*conditionalMatchLine*/ )) {
                // Step past the empty segment to reach the second argument.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.NumberSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Ends the recursion started by id 3 by returning the accumulator bound by MatchPairFrame.
        /// Trace for CountStatement on segment (a b) with accumulator n: id 3 gives CountStatement
        /// on (b) with PlusSymbol of n and OneIntegerAtom, then CountStatement on () with that
        /// expression nested once more, and here that nested value is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.NumberSymbol);
        }

        /// <summary>
        /// Result of the id-1 closure for an empty argument list, a constant that does not depend
        /// on any binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (VisualBasicTokens.IfAtom) /* conditionalVariableAssign */ ;
        }

        /// <summary>
        /// Result of the id-0 closure for an empty argument list, likewise a fixed constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnSecondConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (VisualBasicTokens.BlankPlaceholderAtom);
        }

        /// <summary>
        /// Continuation entry used by GenericInternalFunction when a flatmap reaches its next
        /// frame; label selects the step and state holds the values captured when the continuation
        /// was created. Label 0 expects state as remaining arguments, environment and globals, with
        /// arg as the frame built so far. Label 1 expects state holding only globals, with arg
        /// supplying the frame through getHead. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 1:
                    // The frame is adjoined to this closure's own env field, not to an environment
                    // taken from state. The result goes through the static
                    // InternalFunction.addjoinresult before being read back on the next line.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )arg.getHead());
                    result = BuildProductOfBindings(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    result = BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                default:
                    break;
            }

            return result;
        }


        /// <summary>
        /// Selects the branch of apply; it is set by the constructor and carried over by getcopy.
        /// RecordConstructor.execbody creates ids 0 to 3, and an id outside the switch leaves
        /// apply's result null.
        /// </summary>
        public int closureid = 0;
        public SequenceClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the pattern for closureid against args and, on success, builds the result in env
        /// extended with the match frame. exp is compared with VbSymbolAtoms.CallXOperator. For id
        /// 3, that value makes every frame produce a result through call label 1; any other value
        /// uses only the first frame. On a failed match, exp chooses between an empty stream,
        /// returning exp itself when it is a SymbolAtom, and throwing OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null; //conditionalmod
            switch(this.closureid)
            {
                case 3:
{
						frame = this.ExpandSegments(args, env, globals);
						// A failed match leaves frame as the empty stream and result null; the
						// code after the switch handles that case.
						if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream /* conditionalLambdaHackAndNotSchemeFalse */) {
						    // Without CallXOperator only the first frame is used. The shown
						    // matching steps each bind fixed positions, so ExpandSegments yields
						    // at most one frame.
						    if(exp != VbSymbolAtoms.CallXOperator  /* conditionalLambdaHackComparisonAssign */ ) {
						        result = this.BuildProductOfBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						    } else {
						        // Each frame goes through call label 1, which performs the same
						        // adjoin and build for that frame.
						        result = frame.flatmap(new GenericInternalFunction(this, 1, globals) /* conditionalLambdaHackLine */ );
						    }
						}
						break;

}

                case 2:
{
						// MatchPairFrame accepts only an empty first segment and id 3 only a
						// non-empty one, so ids 2 and 3 never both match the same arguments.
						frame = this.MatchPairFrame(args, env, globals);
						if(frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream /* conditionalLambdaHackAndNotSchemeFalse */) {
						    result = this.LookupFirstBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						}
						break;

}

                case 1:
{
						// Ids 1 and 0 match only an empty argument list; any argument at all
						// counts as a failed match.
						if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalHackLambdaCompareNil */) {
						   frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						   result = this.ReturnFirstConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						} else
						{
						   frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						
						break;

}

                case 0:
{
						if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalHackLambdaCompareNil */) {
						   frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						   result = this.ReturnSecondConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						} else
						{
						   frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						
						break;

}

                default:
                    break;
            }

            // defaulting to error 
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream /* conditionalLambdaHackAndNotSchemeFalse */) {
                // CallXOperator turns a failed match into a stream with no results. A SymbolAtom
                // exp is returned unchanged as the value. Any other exp raises
                // OutOfTheLanguageException carrying that exp.
                if (exp == VbSymbolAtoms.CallXOperator  /* conditionalLambdaHackComparisonAssign */ ) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom /*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom*/ /* conditionalCastCheckLine */ ) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }

            }

            return result;
        }
        /// <summary>
        /// Copies only the id; the new instance closes over the given env instead of this one's.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SequenceClosure2(this.closureid, env, null /* conditionalGenericEvernLambdaAssign */ );
        }
    }

    /// <summary>
    /// Type constructor that registers itself under PredefinedStatement when built and installs the
    /// closures above, among others, as methods on its environment. It matches an argument list as
    /// a leading run of LineIfMarker elements followed by a condition, a statement name and
    /// whatever remains. Its call method lets an element match with several results resume
    /// MatchSegments once per frame.
    /// </summary>
    [System.SerializableAttribute()]
    public class RecordConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// The constructor already defines PredefinedStatement in env, so after this call both
        /// functor and PredefinedStatement refer to the same RecordConstructor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new RecordConstructor(env, globals));
        }

        /// <summary>
        /// Installs methods only when IsInitialized reports false for env, but redefines the four
        /// variables on every run. ElseIfSegment and PartialElseIfSegment return to the result of
        /// applying SegmentSymbol to nil, and PartialResult and Tmp return to nil, each time.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!env.IsInitialized()) {
                // GetStr maps to SequenceClosure2 id 0 and Lprint to id 1; each returns a constant
                // when called with no arguments.
                env.defineMethod(VbSymbolAtoms.GetStr, new SequenceClosure2(0, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.Lprint, new SequenceClosure2(1, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                // CountStatement gets three definitions: SequenceClosure2 ids 2 and 3, and
                // RuleClosure3 id 0. The id-3 body calls CountStatement again through
                // BuildProductOfBindings and relies on the id-2 definition to stop at an empty
                // segment.
                env.defineMethod(VbSymbolAtoms.CountStatement, new SequenceClosure2(2, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.CountStatement, new SequenceClosure2(3, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.CountStatement, new RuleClosure3(0, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.ProcessElseifList, new RuleClosure3(1, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.ProcessElseifList, new RuleClosure3(2, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.ProcessElseifList, new RuleClosure3(3, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.ProcessElseifList, new QueryClosure3(0, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.SplitMessagesAndRest, new QueryClosure3(1, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.SplitMessagesAndRest, new QueryClosure3(2, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.CheckMessagesOnElseIfSegment, new QueryClosure3(3, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
                env.defineMethod(VbSymbolAtoms.ToRes, new ToResClosure(0, env, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
            }
        
            env.defineVariable(VbSymbolAtoms.ElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/, null, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
            env.defineVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/, null, globals) /*Zenletia.Kablok.Runtime.evaluator.streams.Flowable*/);
            env.defineVariable(VbSymbolAtoms.PartialResult, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/);
            env.defineVariable(VbSymbolAtoms.Tmp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/);
        }

        /// <summary>
        /// Starts with an empty frame and passes the whole list as both the current position and
        /// the start of the IsLineIf segment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.MatchSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedily consumes leading elements accepted by MatchElement into a segment bound to
        /// IsLineIf, then requires at least two more elements through MatchPair. No shorter prefix
        /// is retried: once an element matches, MatchPair is never tried at that position. For (m c
        /// s p q) where only m matches, IsLineIf covers (m), ConditionSymbol is c, StatementName is
        /// s and ElseIfPairs covers (p q). If every element matches, MatchPair sees nil and the
        /// match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            // Frame threaded through the element matches; it starts without the IsLineIf binding,
            // which lives only in cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame /*cframe*/;
            elementFrame = cframe;
            // The segment runs from iseg to exp and starts empty. setEnd below widens it as
            // elements are consumed. The same object is already bound in cframe, so that binding
            // sees every extension.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom binding = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.IsLineIf, binding));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((frame = this.MatchElement(exp.car, elementFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A single result lets the loop continue in place with that frame. Several
                    // results branch, each resuming MatchSegments through call label 0 with the
                    // list after the element and the original segment start.
                    if (frame.isSingletonStream()) {
                        elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame /*cast*/) ((frame.getHead()));
                    }
                    else {
                        return frame.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                    }

                    ;
                } else {
                    // The first element that does not match ends the prefix; the pair match
                    // continues from cframe, which holds the IsLineIf binding.
                    return this.MatchPair(exp, cframe, env, globals);
                }

                ;

                // Reached only after an element matched with a single frame, so the segment end
                // moves just past that element.
                binding.setEnd(exp);
            }
            ;
            // Reaching here means no elements are left, so MatchPair receives nil and returns the
            // empty stream.
            return this.MatchPair(exp, cframe, env, globals);

        }
        /// <summary>
        /// Element test used by MatchSegments; it delegates to the LineIfMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchWfeFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ConditionSymbol and StatementName to the next two elements and the rest to
        /// ElseIfPairs. Fewer than two remaining elements give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalLambdaHackAssign */ ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ConditionSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalLambdaHackAssign */ ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StatementName, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }

            return this.BindMatchedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ElseIfPairs spans from exp to the end of the list, and is an empty segment when
        /// MatchPair took the last two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ElseIfPairs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)/*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom*/ ));
        }

        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for
        /// LineIfMarker. The returned value is then treated as a Compound, and nothing may follow
        /// its first item for the match to succeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.LineIfMarker)) != null) {
                return this.FinishMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Succeeds with the incoming frame unchanged, adding no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalHackLambdaCompareNil */) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Continuation for an element match with several results. state holds the remaining list,
        /// segment start, environment and globals in that order, and arg is the frame to continue
        /// from. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 0:
                    result = MatchSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Passes IfMarker to the base constructor and sets type to PredefinedStatement. Building
        /// an instance also defines PredefinedStatement in e as a side effect.
        /// </summary>
        public RecordConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(VbSymbolAtoms.IfMarker) {
            this.env = e;
            this.globals = g;
            this.type = VbSymbolAtoms.PredefinedStatement;
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }

    /// <summary>
    /// Closure with two ids, each matching only an empty argument list. Id 1 builds an expression
    /// from the ExpressionSymbol and StatementName values in the closure's environment; id 0
    /// returns BlankPlaceholderAtom. Failure handling in apply follows the same rules as in
    /// SequenceClosure2.
    /// </summary>
    [System.SerializableAttribute()]
    public class PairingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Builds ElseIfOperator applied to two items. The first is ForceType applied to
        /// BooleanMarker called with no arguments, followed by the ExpressionSymbol value. The
        /// second is ToResArrow applied to the StatementName value. The match frame adds no
        /// bindings, so those values come from whatever env already holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbSymbolAtoms.ElseIfOperator)
             .apply(env.lookupVariable(VbSymbolAtoms.ForceType)
             .apply(env.lookupVariable(VbSymbolAtoms.BooleanMarker)
             .apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/, null, globals)
             .crossCons(env.lookupVariable(VbSymbolAtoms.ExpressionSymbol)
             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/)), null, globals)
             .crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow)
             .apply(env.lookupVariable(VbSymbolAtoms.StatementName)
             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/), null, globals)
             .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil/*Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound*/)), null, globals);

        }

        /// <summary>
        /// Result of id 0; a constant that does not depend on env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (VisualBasicTokens.BlankPlaceholderAtom);
        }

        /// <summary>
        /// Chooses the branch in apply; only 0 and 1 are handled, and any other id leaves apply's
        /// result null.
        /// </summary>
        public int closureid = 0;
        public PairingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Both ids test only for an empty argument list, so exp matters only on failure. There,
        /// CallXOperator gives no results, a SymbolAtom exp is returned as is, and anything else
        /// raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null; //conditionalmod
            switch(this.closureid)
            {
                case 1:
{
						if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalHackLambdaCompareNil */) {
						   frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						   result = this.BuildExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						} else
						{
						   frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						
						break;

}

                case 0:
{
						if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil /* conditionalHackLambdaCompareNil */) {
						   frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						   result = this.ReturnEmptyValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame /* conditionalLambdaHackCast */ )frame.getHead()), globals);
						} else
						{
						   frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						
						break;

}

                default:
                    break;
            }

            // defaulting to error 
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream /* conditionalLambdaHackAndNotSchemeFalse */) {
                if (exp == VbSymbolAtoms.CallXOperator  /* conditionalLambdaHackComparisonAssign */ ) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom /*Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom*/ /* conditionalCastCheckLine */ ) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }

            }

            return result;
        }
        /// <summary>
        /// Copies only the id; the new instance closes over the given env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PairingClosure(this.closureid, env, null /* conditionalGenericEvernLambdaAssign */ );
        }
    }
}
