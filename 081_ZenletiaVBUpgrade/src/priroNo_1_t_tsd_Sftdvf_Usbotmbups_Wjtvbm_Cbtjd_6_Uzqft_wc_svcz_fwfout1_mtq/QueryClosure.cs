/*
 * Matches VB sub declarations of the form VbSubDecl(modifiers, type key, name, args, implements,
 * body) whose string name splits at an underscore into a component part and an event part, and
 * turns them into migration results. QueryClosure instances differ by closureid: id 0 builds an
 * id-1 closure, and id 2 captures its arguments as XVariable and builds an id-3 closure. Ids 1 and
 * 3 match a declaration and evaluate it, and id 4 binds four handler arguments and returns the
 * Code one. Matching builds frames of bindings through chained Match* methods, with flatmap and
 * interleave continuations that come back into the class through call and a numeric label.
 * Evaluation adjoins a matched frame to the captured environment and reads and writes shared
 * runtime state, such as object name, type, Pme and log info, through functions looked up in that
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq {
    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    /// <summary>
    /// A closure atom whose behaviour is chosen by closureid at apply time. Each continuation it
    /// hands to a stream carries this instance, a label and a state array, so call can route the
    /// resumed step back to the right method with the arguments captured when the continuation was
    /// made.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly four arguments and binds them, in order, to IndexName, ArrayName, Code
        /// and SenderName in a fresh frame that starts from PairFrame.nil. Any other count gives
        /// the empty stream, which apply treats as no match. For example, a call with (i arr body
        /// s) binds Code to body, and EvalHandlerBody then returns that value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHandlerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4) {
                // Each car is stored as it stands, cast to Flowable without being evaluated, so
                // the frame holds the raw argument expressions.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IndexName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ArrayName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SenderName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                // The frame itself is the match result; apply adjoins the head of this result to
                // the closure environment.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns whatever the match bound to Code, without evaluating it. The lookup goes through
        /// env, so env must be the closure environment already adjoined with the MatchHandlerArgs
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHandlerBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Code);
        }

        /// <summary>
        /// Matches any argument list, including an empty one, by capturing the whole list as one
        /// segment. The result is always a frame, so closure id 2 always goes on to build an event
        /// closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchVariableSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // XVariable becomes a SegmentAtom running from exp to Compound.nil, which covers every
            // argument. EvalEventDecl later tests it with IsEmptySegment and, when it is not
            // empty, applies its first element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Creates the id-3 closure over env. When it is reached from apply case 2, env already
        /// carries the XVariable binding, which EvalEventRename reads when it builds Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMakeEventClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return new QueryClosure(3, env, globals);
        }

        /// <summary>
        /// Accepts exactly one argument, the declaration form, and matches it from an empty frame.
        /// Zero arguments, or two or more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Read the condition as: exp is not empty and its cdr is nil, which means there is
            // exactly one element.
            if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchEventDecl(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the declaration, then uses the label-14 continuation to add OriginalExp, bound
        /// to the untouched declaration, to every resulting frame. This lets EvalEventDecl and
        /// MigrateUserDefinedEvent still reach the form exactly as it was written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            solutions = MatchEventDeclFunctor(exp, cframe, env, globals);
            // The state array is {exp, env, globals}. Call case 14 unpacks it in that order and
            // receives each candidate frame as arg.
            return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds OriginalExp to the whole declaration on the given frame and returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventOriginalExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Uses WfeHelper.wfeFunctorCheckExpression to check that exp is a form headed by
        /// VbSubDecl; a null result means no match. On success, only the parts after the functor,
        /// its cdr, are matched further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment replaces exp with the checked form, which the next line casts to
            // Compound to take its cdr.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.VbSubDecl)) != null) {
                return MatchEventDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Walks the declaration's parts by position: Modifiers, then TypeKey, then the sub name,
        /// and hands the rest to MatchEventDeclTail. Every position is checked for the end of the
        /// list first, so a form with fewer than three parts gives the empty stream instead of
        /// reading the car of nil. Example: for (mods typekey "Text1_Change" args impl body), this
        /// method binds mods and typekey and splits the name, and the tail binds the last three
        /// parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!flag) {
                // Parts are bound unevaluated, just as they appear in the declaration.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // An empty list after Modifiers fails here, before the name is looked at.
            flag = exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!flag) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag = exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!flag) {
                // The name match can produce several frames, so the tail is matched on each one
                // through label 13 with state {rest, env, globals}. The remaining parts, exp.cdr,
                // are captured here, before any of those frames exists.
                return MatchEventSubName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three remaining parts and binds them to Args, Implements and Body; with
        /// more or fewer parts the whole declaration fails to match. Together with the three parts
        /// taken earlier, this limits a matching VbSubDecl to six arguments after its functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventDeclTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Implements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the name into a component part and an event part. Then, through label 12, it
        /// binds SubName to the original name atom on each resulting frame, so the whole name stays
        /// available next to CompName and EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSubName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            solutions = MatchEventSubNameString(exp, cframe, env, globals);
            return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// SubName gets the name atom itself, not its character list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventSubName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom name is split. Any other name atom, such as a symbol, makes the
        /// declaration fail to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSubNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                // toCharList gives the list of character atoms that the segment matchers walk with
                // car and cdr.
                return MatchEventSubNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes exp as both segment start and current position, so the component segment begins
        /// empty at the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventSubNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchEventCompSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds the underscore that ends the component name by trying each position in turn.
        /// CompName is bound to a SegmentAtom whose end moves forward with exp, so the binding
        /// always covers every character before the current position. At the first position where
        /// an underscore is followed by a valid event name, those solutions are returned together
        /// with a promise that resumes the scan one character later. Example: for "My_Ctl_Click",
        /// the split after "My" fails because "Ctl_Click" contains an underscore, and the split
        /// after "My_Ctl" succeeds with EventName "Click".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventCompSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // iseg marks the start and exp the end, so the segment stays empty until setEnd
            // advances it.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CompName, cseg));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // MatchEventUnderscore fails at once unless the head of exp is the underscore
                // character, so every other position falls through to the advance below.
                if ((solutions = MatchEventUnderscore(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // interleave merges these solutions with those of the label-11 promise. That
                    // promise calls MatchEventCompSegment again with exp.cdr and origcframe, the
                    // frame from before CompName was added. The resumed call builds its own
                    // segment, so the segment already bound in the frames returned here is not
                    // moved again.
                    return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, origcframe, env, globals }));
                }
                // Advancing exp and then calling setEnd keeps the bound segment covering
                // everything before the position the next pass tests.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cseg.setEnd(exp);
            }
            // Reached with exp at Compound.nil, where MatchEventUnderscore returns the empty
            // stream, so a name with no usable underscore split does not match.
            return MatchEventUnderscore(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp is not empty and its head equals the underscore character under
        /// equalp. The underscore is then skipped and the event name is matched starting from the
        /// next character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.CharUnderscore))) {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed as both start and position, so EventName begins as an empty segment
            // right after the underscore.
            return MatchEventNameSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes characters until the list ends, requiring each one to be anything but an
        /// underscore, and binds EventName to the consumed segment. An underscore anywhere in the
        /// rest ends the loop through MatchEventEnd while exp is not nil, so that split fails. An
        /// empty rest, as in "Form1_", matches with an empty EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // origcframe, which lacks the EventName binding, is what each per-character check
            // receives and returns. cframe, which carries EventName, is what MatchEventEnd finally
            // returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.EventName, cseg));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((solutions = MatchEventNonUnderscore(exp.car, origcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    // A single solution is unwrapped and used for the next character, so no
                    // continuation has to be built.
                    if (solutions.isSingletonStream()) {
                        origcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead();
                    } else {
                        // With several solutions, each one restarts the scan at the already
                        // advanced exp through call case 10. That case passes the solution as the
                        // new cframe, so the resumed call binds EventName again from iseg.
                        return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // Reached when the current character is an underscore. exp is not nil here, so
                    // MatchEventEnd returns the empty stream.
                    return MatchEventEnd(exp, cframe, env, globals);
                }
                // Extends EventName to cover the character just accepted.
                cseg.setEnd(exp);
            }
            // The list is exhausted here, so MatchEventEnd returns cframe with CompName and
            // EventName bound.
            return MatchEventEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchEventUnderscoreChar: returns cframe unchanged for any character other than
        /// the underscore, and the empty stream for the underscore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventNonUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(MatchEventUnderscoreChar(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Accepts only when the whole character list has been consumed, returning cframe with its
        /// bindings; any characters left over mean no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Compares one character atom with the underscore atom using equalp, returning cframe when
        /// they are equal and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEventUnderscoreChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.CharUnderscore)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Rejoins CompName, an underscore and EventName into the full name, passes it through
        /// StringName and then AmpId, and asks IsUserControlEventCall about the result. A FALSE
        /// answer leads to EvalEventRename. Any other answer hands OriginalExp and two nil
        /// arguments to MigrateUserDefinedEvent and skips renaming. Example: CompName "Cmd" and
        /// EventName "Click" are rejoined as the characters of "Cmd_Click".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEventDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossAppend puts CompName's characters in front of the underscore atom, which
            // crossCons has joined onto EventName's characters. Each function result is wrapped in
            // a one-element list before the next apply.
            return env.lookupVariable(LispSymbols.IsUserControlEventCall).apply(env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.CharUnderscore).crossCons(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvalEventRename(env, globals) : env.lookupVariable(LispSymbols.MigrateUserDefinedEvent).apply(env.lookupVariable(LispSymbols.OriginalExp).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// TypeCompleteName is first defined as nil and then set by a three-way choice. It becomes
        /// VbFormTypeName when the component name equals FormName or MdiFormName (labels 7 and 6).
        /// It becomes VbUserControlTypeName when IsMigratingUserControl is true and the name equals
        /// UserControlName. Otherwise it is ExtractVbType applied to GetCompleteName of FetchType
        /// of the AmpId form of the name, both taken from SymbolTable through
        /// MUtils.the_sexecuting. Every step is forced with forceAllSolutions, so its side effects
        /// happen at once and in order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEventRename(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.TypeCompleteName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((env.lookupVariable(LispSymbols.Equal).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.FormName).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((((env.lookupVariable(LispSymbols.IsMigratingUserControl).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.UserControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.setVariable(LispSymbols.TypeCompleteName, env.lookupVariable(LispSymbols.ExtractVbType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.FetchType, env.lookupVariable(LispSymbols.SymbolTable)).apply(env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)) : env.setVariable(LispSymbols.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MigrationAtoms.VbUserControlTypeName)) : env.setVariable(LispSymbols.TypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MigrationAtoms.VbFormTypeName)).forceAllSolutions();
            // RsSetObjectName receives the component name string. RsSetObjectType on the next line
            // has to follow the TypeCompleteName assignment above, because it reads that variable.
            env.lookupVariable(LispSymbols.RsSetObjectName).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(LispSymbols.RsSetObjectType).apply(env.lookupVariable(LispSymbols.TypeCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.Component, env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.LogInfo, env.lookupVariable(LispSymbols.GetLogInfoState).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.RenamedCompName, env.lookupVariable(LispSymbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(LispSymbols.Component).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // LogInfo, captured with GetLogInfoState just before RenameThisComponentIfNecessary
            // ran, is put back here, so any log state that call changed does not carry on. Next,
            // AdjustedExp keeps OriginalExp when RenamedCompName equals Component. Otherwise it is
            // a new VbSubDecl with the same Modifiers, TypeKey, Args, Implements and Body, and a
            // name made by StringAppend of RenamedCompName, UnderscoreText and the event name.
            env.lookupVariable(LispSymbols.SetLogInfoState).apply(env.lookupVariable(LispSymbols.LogInfo).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.AdjustedExp, (env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.RenamedCompName).crossCons(env.lookupVariable(LispSymbols.Component).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(LispSymbols.VbSubDecl).apply(env.lookupVariable(LispSymbols.Modifiers).crossCons(env.lookupVariable(LispSymbols.TypeKey).crossCons(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.RenamedCompName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.UnderscoreText).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.Args).crossCons(env.lookupVariable(LispSymbols.Implements).crossCons(env.lookupVariable(LispSymbols.Body).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(LispSymbols.OriginalExp))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Seq).apply(((((env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.XVariable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? EvalUserControlEvent(env, globals) : env.lookupVariable(LispSymbols.SegmentFirst).apply(env.lookupVariable(LispSymbols.XVariable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.TypeCompleteName).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossAppend(env.lookupVariable(LispSymbols.AdjustedExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Result, defined just above, applies Seq to the chosen value with AdjustedExp
            // appended. When XVariable is an empty segment, the chosen value comes from
            // EvalUserControlEvent. Otherwise it comes from applying XVariable's first element to
            // a one-element list holding the segment of TypeCompleteName, the component name and
            // the event name. After that, object name and type are both set to a list holding
            // EmptyText.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setObjectName = env.lookupVariable(LispSymbols.RsSetObjectName);
            // The list is created once and cached in MigrationAtoms.CompoundCacheB. The check runs
            // before each use, so whichever call comes first creates it and both calls pass the
            // same instance.
            if (MigrationAtoms.CompoundCacheB == null) {
                MigrationAtoms.CompoundCacheB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.EmptyText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            setObjectName.apply(MigrationAtoms.CompoundCacheB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setObjectType = env.lookupVariable(LispSymbols.RsSetObjectType);
            if (MigrationAtoms.CompoundCacheB == null) {
                MigrationAtoms.CompoundCacheB = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.EmptyText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
            setObjectType.apply(MigrationAtoms.CompoundCacheB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Result is read back from env, where defineVariable stored it.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(LispSymbols.Result);
        }

        /// <summary>
        /// Chooses which not-supported message to log for the event. With IsMigratingUserControl
        /// true and an event name equal to ReadPropertiesName or WritePropertiesName (labels 9 and
        /// 8), it logs LogmUcEventNotSupported with the event name. Otherwise it logs
        /// LogmWinFormsEventNotSupported with no extra argument. The current Pme is first saved as
        /// OriginalPme.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUserControlEvent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.OriginalPme, env.lookupVariable(LispSymbols.RsGetPme).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Pme is set to the event name string, and Res is computed while it holds that value.
            env.lookupVariable(LispSymbols.RsSetPme).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(LispSymbols.Res, (((env.lookupVariable(LispSymbols.IsMigratingUserControl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.ReadPropertiesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { env, globals })) : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmWinFormsEventNotSupported).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmUcEventNotSupported).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Puts back the Pme saved in OriginalPme before Res is returned.
            env.lookupVariable(LispSymbols.RsSetPme).apply(env.lookupVariable(LispSymbols.OriginalPme).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(LispSymbols.Res);
        }

        /// <summary>
        /// Continuation for label 9; arg is the result of comparing the event name with
        /// ReadPropertiesName. A symbolic arg that does not reduce to a constant throws
        /// UnknownErrorException. FALSE moves on to compare with WritePropertiesName through label
        /// 8, and any other value is returned, so together the two labels act as an or of the two
        /// comparisons.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckReadProperties(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                // The WritePropertiesName comparison is flatmapped into CheckWriteProperties, and
                // its result becomes this method's result.
                return env.lookupVariable(LispSymbols.Equal).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.WritePropertiesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals }));
            }
            // A true ReadPropertiesName comparison is returned as it is, which ends the or.
            return arg;
        }

        /// <summary>
        /// Label 8 continuation that ends the or begun in CheckReadProperties. A symbolic arg
        /// throws, FALSE stays FALSE, and any other value is returned as the truth value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWriteProperties(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 7 continuation for the form check in EvalEventRename. When the component name does
        /// not equal FormName, it compares MdiFormName with the component name through label 6; a
        /// true first comparison is returned at once. Symbolic results throw UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return env.lookupVariable(LispSymbols.Equal).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.MdiFormName).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Label 6 continuation: after rejecting symbolic values, as the other checks do, it
        /// returns FALSE for a FALSE comparison and the value itself otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMdiFormName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Creates the id-1 closure, which matches a declaration and logs it as unsupported. apply
        /// reaches this through id 0, and only when that closure is given no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalMakeUnsupportedClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return new QueryClosure(1, env, globals);
        }

        /// <summary>
        /// Same one-argument rule as MatchEventDeclArgs: exactly one declaration form, otherwise
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchUnsupportedDecl(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Mirrors MatchEventDecl, with label 4 adding OriginalExp to each frame so that
        /// EvalUnsupportedEvent can return the declaration unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            solutions = MatchUnsupportedFunctor(exp, cframe, env, globals);
            return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds OriginalExp to the whole declaration on the given frame and returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnsupportedOriginalExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same VbSubDecl functor check as MatchEventDeclFunctor, going on with the parts after the
        /// functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.VbSubDecl)) != null) {
                return MatchUnsupportedParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same positional walk as MatchEventDeclParts: Modifiers, then TypeKey, then the name,
        /// with the remaining parts matched for each name solution through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (flag) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag = !(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (flag) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            flag = !(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (flag) {
                // exp.cdr is captured before the name is split, so every name solution is matched
                // against the same three trailing parts.
                return MatchUnsupportedSubName(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three remaining parts, bound to Args, Implements and Body as in
        /// MatchEventDeclTail; any other count means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Implements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the name, then binds SubName to the whole name atom on each frame through label
        /// 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedSubName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            solutions = MatchUnsupportedSubNameString(exp, cframe, env, globals);
            return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// SubName gets the name atom itself, not its character list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnsupportedSubName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SubName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Only StringAtom names are split; other atoms give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedSubNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchUnsupportedSubNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the component segment empty at the first character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedSubNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchUnsupportedCompSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same underscore search as MatchEventCompSegment, with label 1 as the promise that
        /// resumes one character further on from origcframe. Because the event part may not contain
        /// an underscore, the only split that can succeed is at the last underscore, with
        /// everything before it as CompName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedCompSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CompName, cseg));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Positions whose head is not the underscore fail at once and fall through to the
                // advance.
                if ((solutions = MatchUnsupportedUnderscore(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The label-1 promise carries {exp, iseg, origcframe, env, globals}; call case
                    // 1 resumes from exp.cdr.
                    return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, origcframe, env, globals }));
                }
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cseg.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream.
            return MatchUnsupportedUnderscore(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires the head to be the underscore character, then matches the event name from the
        /// character after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.CharUnderscore))) {
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchUnsupportedNameSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same event-name scan as MatchEventNameSegment: every remaining character must differ
        /// from the underscore, the segment may be empty, and per-character results with more than
        /// one solution resume through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.EventName, cseg));
            while (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Each check gets origcframe, the frame without EventName, and a single solution
                // replaces it for the next character.
                if ((solutions = MatchUnsupportedNonUnderscore(exp.car, origcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    if (solutions.isSingletonStream()) {
                        origcframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead();
                    } else {
                        return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // The current character is an underscore, so exp is not nil and the split
                    // fails.
                    return MatchUnsupportedEnd(exp, cframe, env, globals);
                }
                cseg.setEnd(exp);
            }
            return MatchUnsupportedEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns cframe for any character except the underscore, and the empty stream for the
        /// underscore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedNonUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(MatchUnsupportedUnderscoreChar(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Accepts only an exhausted character list, returning cframe with CompName and EventName
        /// bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// equalp comparison of one character atom with the underscore atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsupportedUnderscoreChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.CharUnderscore)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Logs LogmWinFormsEventNotSupported with the rejoined name, built by StringAppend from
        /// the component name, UnderscoreText and the event name. It then applies Seq to that log
        /// result followed by OriginalExp, so the declaration is kept as written. Example: CompName
        /// "Timer1" and EventName "Timer" are joined with UnderscoreText between them into one
        /// string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUnsupportedEvent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.Seq).apply(env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmWinFormsEventNotSupported).crossCons(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationAtoms.UnderscoreText).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.OriginalExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Resumes the continuations this class hands to streams. The label picks the step, state
        /// holds the values captured when the continuation was made, and arg is what the stream
        /// supplies. That is a matched frame for labels 0, 2, 3, 4, 10, 12, 13 and 14, a comparison
        /// result for labels 6 to 9, and a value whose head is a frame to adjoin for labels 5, 15
        /// and 16. Labels 1 and 11 come from promises and rebuild the call from state alone.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int  label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe__ = null;
            switch((label)) {
            // Labels 16, 15 and 5 adjoin the frame to this closure's own env and evaluate in the
            // result. The adjoined environment passes through the static
            // InternalFunction.addjoinresult, which is read on the next line right after it is
            // written.
            case 16:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            	cframe__ = EvalMakeEventClosure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
            case 15:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            	cframe__ = EvalEventDecl(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
            // Labels 14 and 12, and their mirrors 4 and 2, bind OriginalExp or SubName from
            // state[0] onto the frame in arg. Labels 13 and 3 match the remaining declaration
            // parts held in state[0].
            case 14:
                cframe__ = BindEventOriginalExp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case 13:
                cframe__ = MatchEventDeclTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case 12:
                cframe__ = BindEventSubName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            // Label 11 comes from the promise in MatchEventCompSegment. It restarts the component
            // scan one character past the underscore position stored in state[0], from the frame
            // stored before CompName was bound.
            case 11:
                cframe__ = MatchEventCompSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
            // Label 10 resumes the event-name scan at the stored position, using the solution
            // frame in arg as its starting frame.
            case 10:
                cframe__ = MatchEventNameSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
            // Labels 9 to 6 are the or-chains of name comparisons; arg is the comparison result
            // for the current stream element.
            case 9:
                cframe__ = CheckReadProperties((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
            case 8:
                cframe__ = CheckWriteProperties((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
            case 7:
                cframe__ = CheckFormName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
            case 6:
                cframe__ = CheckMdiFormName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
            // Label 5 mirrors 15 for the unsupported path and evaluates EvalUnsupportedEvent.
            case 5:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            	cframe__ = EvalUnsupportedEvent(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
            case 4:
                cframe__ = BindUnsupportedOriginalExp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case 3:
                cframe__ = MatchUnsupportedTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case 2:
                cframe__ = BindUnsupportedSubName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            // Labels 1 and 0 mirror 11 and 10 for the unsupported-event matchers.
            case 1:
                cframe__ = MatchUnsupportedCompSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
            case 0:
                cframe__ = MatchUnsupportedNameSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            break;
            }
            return cframe__;
        }

        /// <summary>
        /// Selects the behaviour in apply: 0 and 2 build closures, 1 and 3 match and rewrite a
        /// declaration, and 4 binds handler arguments. The constructor sets it and getcopy carries
        /// it over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Keeps env through the base constructor and records cid; apply and call later extend that
        /// env with matched frames.
        /// </summary>
        public QueryClosure(int  cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches args according to closureid, then evaluates the body in the closure environment
        /// extended with the match. When exp is the CallXOperator symbol, every matched frame is
        /// evaluated through a flatmap continuation. Otherwise only the head of the match result is
        /// adjoined and evaluated directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyreturn = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            switch((closureid)) {
            // Id 3 evaluates event declarations, using label 15 for the per-frame form.
            case 3:
                if ((frame = MatchEventDeclArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != LispSymbols.CallXOperator) {
                        applyreturn = EvalEventDecl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    } else {
                        applyreturn = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { globals }));
                    }
                }
            break;
            // Id 1 has the same shape for unsupported declarations, using label 5.
            case 1:
                if ((frame = MatchUnsupportedArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != LispSymbols.CallXOperator) {
                        applyreturn = EvalUnsupportedEvent(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    } else {
                        applyreturn = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
            break;
            // Id 4 has no CallXOperator branch, so even then only the Code value from the first
            // frame is returned.
            case 4:
                if ((frame = MatchHandlerArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    applyreturn = EvalHandlerBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
            break;
            // Id 2 always matches, capturing args as XVariable, and returns a new id-3 closure
            // over the extended environment; label 16 does the same for each frame.
            case 2:
                if ((frame = MatchVariableArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != LispSymbols.CallXOperator) {
                        applyreturn = EvalMakeEventClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                    } else {
                        applyreturn = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals }));
                    }
                }
            break;
            // Id 0 takes no arguments.
            case 0:
                // An empty list produces a fresh id-1 closure, and anything else sets frame to the
                // empty stream so the fallback below applies.
                if (args == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    applyreturn = EvalMakeUnsupportedClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                } else {
                    frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            break;
            }
            // Fallback for a failed match, shared by all ids: the CallXOperator form gets the
            // empty stream.
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == LispSymbols.CallXOperator) {
                    applyreturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol expression is handed back unchanged, and any other expression
                    // raises OutOfTheLanguageException carrying exp.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        applyreturn = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return applyreturn;
        }

        /// <summary>
        /// Copies the closure with the same closureid over a new environment, passing null for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
