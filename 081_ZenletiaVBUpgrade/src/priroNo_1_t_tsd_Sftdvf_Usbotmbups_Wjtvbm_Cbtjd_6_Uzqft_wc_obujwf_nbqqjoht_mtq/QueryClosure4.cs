/*
 * Implements four query procedures, picked by closureid: stripping path text up to two adjacent
 * backslash atoms from a name, replacing certain characters with underscores, returning one
 * argument unchanged, and recording a declaration in a hashtable under a cleaned library name.
 * Each apply first matches its arguments into a Frame, where the empty stream means no match.
 * Matchers try every split point of a character list, return the first match as the stream head
 * and defer later splits through GenericPromise or GenericInternalFunction objects whose integer
 * labels route back into call. The two name-cleaning bodies call themselves again on the rebuilt
 * string.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Both apply and call switch on integers, so every label passed to a GenericPromise or
    /// GenericInternalFunction below must match a case in call.
    /// </summary>
    [Serializable]
    public class QueryClosure4 : ClosureAtom {
        /// <summary>
        /// Accepts exactly three arguments and binds them in order to LibraryName, Decl and
        /// AHashtable; any other count yields the empty stream, which apply treats as a failed
        /// match.
        /// </summary>
        public Flowable MatchRegisterDeclArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == (int) (3)) {
                cframe = cframe.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.DeclAtom, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.AHashtableAtom, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Cleans the library name with the GetNativeLibraryName and FixLibraryName procedures
        /// looked up in env, fetches that name's list from the table, adds Decl unless
        /// IsDeclAlreadyAdded reports it, and stores the list back with puthash, whose result is
        /// returned.
        /// </summary>
        public Flowable RegisterDeclBody(Environment env, Globals globals) {
            // Order matters: the path is stripped before invalid characters are replaced, so the
            // table key is the cleaned name with no path.
            env.setVariable(Symbols.LibraryNameAtom, env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(Symbols.LibraryNameAtom, env.lookupVariable(Symbols.FixLibraryNameAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.SafeNativeDeclsAtom, env.lookupVariable(Symbols.GethashAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.AHashtableAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            (env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.SafeNativeDeclsAtom).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.SafeNativeDeclsAtom, env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((env.lookupVariable(Symbols.IsDeclAlreadyAddedAtom).apply(env.lookupVariable(Symbols.DeclAtom).crossCons(env.lookupVariable(Symbols.SafeNativeDeclsAtom).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable) Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.SafeNativeDeclsAtom, env.lookupVariable(Symbols.ConsSegmentAtom).apply(env.lookupVariable(Symbols.DeclAtom).crossCons(env.lookupVariable(Symbols.SafeNativeDeclsAtom).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Writes the list back under the cleaned name whether or not it changed.
            return env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(env.lookupVariable(Symbols.AHashtableAtom).crossCons(env.lookupVariable(Symbols.SafeNativeDeclsAtom).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Matches exactly one argument: the negated conditional holds only when the list is
        /// non-empty and its tail is nil.
        /// </summary>
        public Flowable MatchFixLibraryNameArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
                return MatchFixLibraryNameString(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a StringAtom goes on to character matching; any other atom yields the empty stream.
        /// </summary>
        public Flowable MatchFixLibraryNameString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return MatchFixLibraryNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split search with the Part1 segment beginning and ending at the head of the
        /// list, so Part1 is empty at first.
        /// </summary>
        public Flowable MatchFixLibraryNameChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPart1(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans left to right for the first character that MatchInvalidCharThenRest accepts. For
        /// the chars a, space, b: the test fails at a, Part1 grows to a, then the space matches and
        /// Part2 becomes b.
        /// </summary>
        public Flowable MatchPart1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The input frame is kept for the deferred retry, because cframe gains the Part1
            // binding below.
            Frame saved_cframe = cframe;
            Flowable res1 = null;
            // setEnd mutates this SegmentAtom in the loop, and the frame binding holds the same
            // object, so Part1 always covers the characters skipped so far. Each call makes a new
            // one, so a frame already returned keeps its own segment.
            SegmentAtom one_segment_atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Part1Atom, one_segment_atom));
            while (exp != Compound.nil) {
                if ((res1 = MatchInvalidCharThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The first match is returned at once; label 12 resumes the scan one character
                    // later, because call passes the cdr, with the same start and the saved frame,
                    // producing further splits lazily.
                    return res1.interleave(new GenericPromise(this, 12, exp, iseg, saved_cframe, env, globals));
                }
                exp = exp.cdr;
                one_segment_atom.setEnd(exp);
            }
            // At the end of the list MatchInvalidCharThenRest sees nil and returns the empty
            // stream, so a name with none of the tested characters gives no match.
            return MatchInvalidCharThenRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests the head character; every frame that passes is handed with the remaining
        /// characters to label 11, which binds Part2 to that remainder.
        /// </summary>
        public Flowable MatchInvalidCharThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return MatchInvalidChar(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Part2 always matches: it binds the whole remaining list, even when that list is empty.
        /// </summary>
        public Flowable MatchPart2(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPart2(exp, exp, cframe, env, globals);
        }

        public Flowable BindPart2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.Part2Atom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Tries ten single-character tests as alternatives. Backslash is tried here, then labels
        /// 10 down to 2 in call chain slash, colon, asterisk, question, quote, less-than,
        /// greater-than, pipe and space. Each is joined with interleave, so every test that
        /// succeeds adds a frame.
        /// </summary>
        public Flowable MatchInvalidChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame saved_cframe = cframe;
            Flowable res = null;
            res = MatchBackslash(exp, cframe, env, globals);
            return res.interleave(new GenericPromise(this, 10, exp, saved_cframe, env, globals));
        }

        /// <summary>
        /// Each of these tests returns the frame unchanged when the atom is equalp to its
        /// NativeDeclarationAtoms constant, and the empty stream otherwise; none binds anything.
        /// </summary>
        public Flowable MatchSpace(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.SpaceCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchPipe(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.PipeCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchGreaterThan(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.GreaterThanCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchLessThan(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.LessThanCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchQuote(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.QuoteCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchQuestion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.QuestionCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchAsterisk(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.AsteriskCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchColon(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.ColonCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchSlash(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.SlashCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchBackslash(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(NativeDeclarationAtoms.BackslashCharAtom)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Rebuilds the name as Part1, an underscore, then Part2, turns the list back into a string
        /// and applies FixLibraryName to it again, so each pass replaces one more character. For a,
        /// space, b, space, c the first pass gives a_b c and the second gives a_b_c.
        /// </summary>
        public Flowable FixLibraryNameBody(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.FixLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.Part1Atom).crossAppend(NativeDeclarationAtoms.UnderscoreCharAtom.crossCons(env.lookupVariable(Symbols.Part2Atom).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds the single argument to Str; StrBody returns it unchanged, so this procedure
        /// returns its one argument.
        /// </summary>
        public Flowable MatchStrArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.StrAtom, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads Str through the frame that apply adjoined.
        /// </summary>
        public Flowable StrBody(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.StrAtom);
        }

        /// <summary>
        /// Uses the same one-argument check as MatchFixLibraryNameArgs, then goes on to the path
        /// search.
        /// </summary>
        public Flowable MatchGetNativeLibraryNameArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil)) {
                return MatchLibraryPathString(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLibraryPathString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return MatchLibraryPathChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchLibraryPathChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPath(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Works like MatchPart1: the Path segment grows from empty, and at each position
        /// MatchBackslashPair looks for two backslash atoms. The first hit is returned, and label 0
        /// resumes the scan one character later. With chars x, backslash, backslash, y, Path is x
        /// and LibraryName is y.
        /// </summary>
        public Flowable MatchPath(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame saved_cframe = cframe;
            Flowable res1 = null;
            SegmentAtom one_segment_atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.PathAtom, one_segment_atom));
            while (exp != Compound.nil) {
                if ((res1 = MatchBackslashPair(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res1.interleave(new GenericPromise(this, 0, exp, iseg, saved_cframe, env, globals));
                }
                exp = exp.cdr;
                one_segment_atom.setEnd(exp);
            }
            // At the end of the list the pair test sees nil and fails, so a string without two
            // adjacent backslash atoms gives no match.
            return MatchBackslashPair(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes exactly two consecutive backslash atoms; if either is missing, including at the
        /// end of the list, the result is the empty stream and nothing is bound.
        /// </summary>
        public Flowable MatchBackslashPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || !exp.car.equalp(NativeDeclarationAtoms.BackslashCharAtom))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil || !exp.car.equalp(NativeDeclarationAtoms.BackslashCharAtom))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindLibraryName(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds LibraryName to everything after the pair, which may be empty.
        /// </summary>
        public Flowable BindLibraryName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.LibraryNameAtom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Turns LibraryName back into a string and applies GetNativeLibraryName to it again, so
        /// each pass drops the text up to the leftmost pair and a later pass handles the next pair.
        /// </summary>
        public Flowable GetNativeLibraryNameBody(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.GetNativeLibraryNameAtom).apply(env.lookupVariable(Symbols.StringAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Resumes deferred work by label. state holds the values given to the promise or internal
        /// function constructor, in that order, and arg is the stream element being mapped where
        /// one applies.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable output = null;
            switch(label) {
                // Reached from apply's CallXOperatorAtom path for the character fixer: each
                // matched frame is adjoined to the closure env and the body runs in it. Every call
                // overwrites the shared InternalFunction.addjoinresult field.
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    output = FixLibraryNameBody(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Retries the Part1 scan one character further on, keeping the original start and
                // the frame saved before Part1 was bound.
                case 12:
                    output = MatchPart1(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                // arg is a frame produced by a character test, and Part2 is bound in it to the
                // characters after that character.
                case 11:
                    output = MatchPart2((Compound) state[0], (Frame) (arg), (Environment) state[1], (Globals) state[2]);
                    break;
                // Labels 10 down to 3 each run one character test and chain the next label lazily;
                // label 2, the space test, ends the chain with no further promise.
                case 10:
                    output = MatchSlash((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 9, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 9:
                    output = MatchColon((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 8, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 8:
                    output = MatchAsterisk((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 7:
                    output = MatchQuestion((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 6:
                    output = MatchQuote((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 5:
                    output = MatchLessThan((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 4:
                    output = MatchGreaterThan((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 3:
                    output = MatchPipe((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 2, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
                    break;
                case 2:
                    output = MatchSpace((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 1:
                    // Does the same as label 13, but runs the path-stripping body for each frame.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    output = GetNativeLibraryNameBody(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Retries the path scan one character further on, with the original start and
                // saved frame.
                case 0:
                    output = MatchPath(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
            }
            return output;
        }
        /// <summary>
        /// Selects the procedure that apply runs: 0 path stripping, 1 identity, 2 character
        /// replacement, 3 registration. Any other value leaves output null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; env goes to the base ClosureAtom, where apply and
        /// call read it.
        /// </summary>
        public QueryClosure4(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches args for the selected procedure and, on success, runs the body with only the
        /// first matched frame. Under CallXOperatorAtom, procedures 0 and 2 instead flatmap every
        /// matching frame through labels 1 or 13, giving all solutions as a stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable output = null;
            Flowable parameterlist = null;
            switch(closureid) {
                case 3:
                    parameterlist = MatchRegisterDeclArgs(args, env, globals);
                    if (parameterlist != KStream.theEmptyStream) {
                        output = RegisterDeclBody(env.adjoin((Frame) parameterlist.getHead()), globals);
                    }
                    break;
                case 2:
                    parameterlist = MatchFixLibraryNameArgs(args, env, globals);
                    if (parameterlist != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorAtom) {
                            output = FixLibraryNameBody(env.adjoin((Frame) parameterlist.getHead()), globals);
                        } else {
                            output = parameterlist.flatmap(new GenericInternalFunction(this, 13, globals));
                        }
                    }
                    break;
                case 1:
                    parameterlist = MatchStrArgs(args, env, globals);
                    if (parameterlist != KStream.theEmptyStream) {
                        output = StrBody(env.adjoin((Frame) parameterlist.getHead()), globals);
                    }
                    break;
                case 0:
                    parameterlist = MatchGetNativeLibraryNameArgs(args, env, globals);
                    if (parameterlist != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorAtom) {
                            output = GetNativeLibraryNameBody(env.adjoin((Frame) parameterlist.getHead()), globals);
                        } else {
                            output = parameterlist.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
            }
            // After a failed match the result depends on exp: the empty stream under
            // CallXOperatorAtom, exp itself when it is a SymbolAtom, and OutOfTheLanguageException
            // otherwise.
            if (parameterlist == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperatorAtom) {
                    output = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        output = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Makes a closure with the same procedure id bound to another environment; globals is
        /// passed as null, which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure4(closureid, env, null);
        }
    }
}
