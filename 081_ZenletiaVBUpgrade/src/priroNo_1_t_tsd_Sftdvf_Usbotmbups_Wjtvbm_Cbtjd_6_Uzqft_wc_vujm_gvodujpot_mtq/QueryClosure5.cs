/*
 * Implements four pattern-matching rules over argument and declaration lists held as
 * s-expressions, and each instance runs one of them, chosen by closureid. A rule first runs a
 * chain of Match and Bind methods that walk the argument list and build a Frame of named bindings.
 * Bind methods add a binding. Match methods either pass the frame on or return
 * KStream.theEmptyStream to reject. Where a step can yield several frames, the chain goes on
 * through flatmap with a GenericInternalFunction holding an integer label and the unread input,
 * and call later routes that label back to the right method. Once a frame is complete, an Evaluate
 * method runs the rule body in the environment extended by that frame, calling functions looked up
 * by symbol.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    [System.Serializable]
    public class QueryClosure5: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for rule 3. The argument list must not be empty. Its first element goes to
        /// MatchAllValues, starting from the empty frame. Each frame that comes back goes on at
        /// label 20, which matches the second element with MatchDeclsArg. Label 19 then needs
        /// exactly two more elements. Example: (values-seg decls-seg intr ax) can match, while an
        /// empty list returns the empty stream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from the empty frame, and every binding this rule needs is added
            // along the chain, so nothing from the caller's frame leaks in.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool condition = false;
            // The end of a list is found by comparing references with the shared Compound.nil, the
            // same end marker this class uses everywhere. A different empty list object would not
            // count as the end.
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                // flatmap runs the label-20 continuation once per frame from the values match, so
                // several ways of matching the values each get their own declarations match. The
                // state holds the rest of the argument list, then env and globals, in that order.
                return MatchAllValues(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second stage of rule 3, reached through label 20 with the frame built from the values
        /// segment. The next argument must be a segment whose first entry MatchDeclsSegment
        /// accepts. The rest of the argument list goes to label 19 for the two flag arguments. A
        /// list that is already empty here rejects the whole match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                // MatchDeclsSegment checks only the current argument. exp.cdr is saved in the
                // continuation so the flag check sees exactly the arguments after the
                // declarations.
                return MatchDeclsSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last stage of rule 3. The remaining arguments must number exactly two, and they are
        /// bound in order as IsIntrinsic and IsActivex. Example: (true false) gives IsIntrinsic
        /// true and IsActivex false, while one or three remaining elements reject. The frame itself
        /// is returned as the result stream, and apply later adjoins it to the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamsFlagArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            // Length counts the whole remaining list up front, so no binding is made unless the
            // count is exactly two.
            condition = exp.Length() == 2;
            if (condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The declarations argument must be a SegmentAtom. Its contents, read through
        /// segmentValue, are matched element by element. Any other kind of expression rejects,
        /// including a plain list holding the same elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
            if (condition) {
                return MatchDeclsElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first declaration with MatchFirstDecl and passes each frame that results,
        /// together with the declarations that follow, to label 18, where they are bound as
        /// RestDecls. An empty declarations segment rejects, so rule 3 needs at least one
        /// declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchFirstDecl(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the rest segment at its own head, so the cursor also serves as the start marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRestDecls(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestDecls(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestDecls to a segment that runs from exp to the end of the list, whatever it
        /// holds, even nothing. Example: for declarations (d1 d2 d3), d1 is matched as the first
        /// declaration and RestDecls covers (d2 d3). With only d1, RestDecls is an empty segment,
        /// and the match still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestDecls(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestDecls, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches the first declaration as an Arg term and then, for each frame that succeeds,
        /// binds TheArg through label 17. MatchFirstDeclFunctor changes only its own copy of the
        /// parameter, so the exp saved here is still the whole Arg term and not its argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            recogout = MatchFirstDeclFunctor(exp, cframe, env, globals);
            return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp, env, globals));
        }
        
        /// <summary>
        /// Runs as label 17 after the inner parts have matched, so TheArg is the last binding added
        /// for the first declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstDeclArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArg, exp));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not accepted as an application of
        /// ArgSymbol, and null rejects. Otherwise the result is cast to Compound and its cdr, the
        /// functor's arguments, is matched as the declaration parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchFirstDeclParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first part of the declaration must be an Optional term with no arguments. Each frame
        /// that passes goes on at label 16 with the remaining parts. A declaration with no parts,
        /// or one whose first part is something else, rejects. Rule 3 therefore accepts only a
        /// first declaration that starts with Optional.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchFirstDeclOptionalFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins the ByVal run at the head of the remaining parts, giving that head as both cursor
        /// and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartFirstDeclByVal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstDeclByVal(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes a run of zero or more ByVal terms without arguments, binds that run as the
        /// IsByVal segment, then reads type, name and default value from what follows. Example:
        /// parts (ByVal() T n d) give an IsByVal covering ByVal(), ArgType T, ArgNameText n and a
        /// DefaultValue covering (d). Parts (T n) give an empty IsByVal and an empty default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclByVal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            // cframeiter carries frames through the element tests, while cframe is the frame the
            // type-and-name step gets. The ByVal element test returns the frame it was given
            // unchanged, so going on from cframe drops no bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            // sep starts with its end at the cursor, so before any element is consumed it covers
            // nothing. It is bound as IsByVal before the loop, and the loop then calls setEnd on
            // this same object after each consumed element.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, sep));
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // An element that is not an argument-free ByVal term returns the empty stream,
                // which ends the run at that element.
                condition = (System.Object)(recogout = MatchFirstDeclByValElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    // When the element test gives exactly one frame, the loop goes on in place
                    // with that frame. Any other stream means the rest of the match must run once
                    // per frame, so control passes to label 15.
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // Label 15 comes back into this method with the cursor past the consumed
                        // element and the original start iseg. It builds a new sep from iseg to
                        // that cursor and binds it again on the frame passed in.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp, iseg, env, globals));
                    }
                }
                else {
                    // The run ends at the first part that is not ByVal, and the parts from there
                    // on must supply type, name and default. The match is greedy: a consumed ByVal
                    // is never given back, so a shorter run is never tried.
                    return MatchFirstDeclTypeAndName(exp, cframe, env, globals);
                }
                // Moves the end of the bound segment past the element just consumed. Example:
                // after one ByVal in (ByVal() T n), the end sits at T.
                sep.setEnd(exp);
            }
            // Reached when every remaining part was a ByVal. MatchFirstDeclTypeAndName then gets
            // an empty list and rejects, because a type is required.
            return MatchFirstDeclTypeAndName(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element of the ByVal run. The result is either the frame it was given or the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclByValElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstDeclByValFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Takes the next two parts as ArgType and ArgNameText, in that order, and passes what
        /// follows to BindFirstDeclDefaultValue. There is no check on what the type or name look
        /// like. Example: (T n) binds T and n with an empty default. (T) rejects at the missing
        /// name, and an empty list rejects at the missing type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclTypeAndName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgType, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Checked again after the type is taken, because the name must be a separate part of
            // its own.
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameText, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is given as both cursor and start. Only the cursor decides what the
            // default segment covers.
            return BindFirstDeclDefaultValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds DefaultValue to the segment from exp to the end of the list, so any number of
        /// trailing parts, none included, form the default. Example: (d1 d2) after the name gives a
        /// two-element DefaultValue segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstDeclDefaultValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts exp only as an application of ByValSymbol, then needs its argument list to be
        /// empty, which MatchFirstDeclByValEnd checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclByValFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchFirstDeclByValEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when nothing follows the functor, so a term such
        /// as ByVal(x) is not taken as a ByVal marker and ends the run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclByValEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exp only as an application of OptionalSymbol, then needs its argument list to be
        /// empty. The Optional term itself is not bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchFirstDeclOptionalEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives back the frame unchanged when the Optional term has no arguments and rejects it
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDeclOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument of rule 3 as a values segment. For each frame it then binds
        /// AllValues through label 14. exp is not reassigned here, so AllValues holds the
        /// SegmentAtom itself and not its element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllValues(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            recogout = MatchAllValuesSegment(exp, cframe, env, globals);
            return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp, env, globals));
        }
        
        /// <summary>
        /// Runs as label 14 once the values have matched. AllValues is bound to the whole segment
        /// term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllValues(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AllValues, exp));
            return cframe;
        }
        
        /// <summary>
        /// Rejects anything that is not a SegmentAtom. For a segment, its element list is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllValuesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
            if (condition) {
                return MatchAllValuesElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first value must be an OptParam term. Each frame from it goes on at label 13, which
        /// binds the remaining values as RestValues without checking them further. An empty values
        /// segment rejects, so rule 3 needs at least one value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllValuesElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchOptParamFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the rest-of-values segment at its own head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartRestValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestValues(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestValues to a segment from exp to the end of the list. With only one value it
        /// covers nothing, which still counts as a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestValues, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts OptParam terms and hands their argument list to the ByVal scan. The OptParam
        /// term itself is not bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptParamSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return StartOptParamByVal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins the ByVal scan at the head of the OptParam arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOptParamByVal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOptParamByVal(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Skips a run of argument-free ByVal terms at the start of an OptParam, then needs the id
        /// and the value. Unlike the declaration scans, this run is not bound to any name. Example:
        /// OptParam(ByVal() Id(x) v) skips ByVal() and binds Name to x and Val to v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamByVal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            // The ByVal test returns the frame it was given, and no segment is bound here, so
            // cframe and cframeiter hold the same bindings at every exit.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // An empty-stream result means the current argument is not an argument-free ByVal,
                // and the run ends there.
                condition = (System.Object)(recogout = MatchOptParamByValElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // When there are several frames, label 12 comes back into this method once
                        // per frame, with the cursor past the consumed ByVal.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp, iseg, env, globals));
                    }
                }
                else {
                    // As in the other runs the scan is greedy: the id must come straight after the
                    // last ByVal consumed.
                    return MatchOptParamIdAndValue(exp, cframe, env, globals);
                }
            }
            // If every argument was a ByVal, MatchOptParamIdAndValue gets an empty list and
            // rejects.
            return MatchOptParamIdAndValue(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element of the OptParam ByVal run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamByValElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOptParamByValFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The first remaining argument must be an Id term with exactly one argument, bound as
        /// Name. Each frame then goes on at label 11 with what follows, which must be exactly one
        /// value. Example: (Id(x) v) succeeds, while (Id(x)) and (Id(x) v w) reject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamIdAndValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchOptParamIdFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Val only when exactly one element remains. An empty list rejects, and so does a
        /// list with a second element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptParamValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            // The || stops at the first test, so exp.cdr is read only when exp is not the end
            // marker.
            condition = ((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Val, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exp only as an application of IdSymbol, then checks that the term has a single
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamIdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return BindOptParamName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Id term must carry exactly one argument, which becomes Name. Id() and Id(a b) both
        /// reject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptParamName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = ((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same ByVal test as the declaration scans, used inside OptParam terms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamByValFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchOptParamByValEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives back the frame unchanged only for a ByVal term with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamByValEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 3, run in an environment that already holds the matched bindings. It
        /// defines Value by calling the DefaultValueSymbol function with no arguments, applies
        /// SetType with ArgType and SetToActivex with IsActivex to it, and passes the matched parts
        /// to FixForVariantPtrAndInParam. Every result is forced with forceAllSolutions. The order
        /// matters, because each later step reads the Value defined in the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptParamsRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.Value, env.lookupVariable(Symbols.DefaultValueSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
            // the_sexecuting gets SetType and the Value just defined. The callable it returns is
            // applied to a one-element list holding ArgType.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.ArgType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The same pattern applied with IsActivex, after the type has been set.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetToActivex, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Arguments in order: TheArg, IsActivex, DefaultValue, a Segment built from calling
            // the Optional function with no arguments, IsByVal and Value. Rule 0 passes its
            // matched IsOpt segment in the fourth place. This rule matched its single Optional
            // term without binding it, so the segment is built here.
            env.lookupVariable(Symbols.FixForVariantPtrAndInParam).apply(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(env.lookupVariable(Symbols.DefaultValue).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.OptionalSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IsByVal).crossCons(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).forceAllSolutions();
            // The rule result is not Value alone. It is whatever RelocateRemainingDecls builds,
            // and that has Value ahead of the relocated remainder.
            return RelocateRemainingDecls(env, globals);
        }
        
        /// <summary>
        /// Calls RelocateArgs with a Segment built from AllValues, then RestDecls, IsIntrinsic and
        /// IsActivex, and uses the first element of the stream it returns. A nil result makes the
        /// rule return Compound.nil. Any other result is bound as Result and joined after Value
        /// with ConsSegment. Example: a RelocateArgs result (r1 r2) leads to ConsSegment applied to
        /// Value and (r1 r2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelocateRemainingDecls(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes only the first solution of RelocateArgs, and any further ones are
            // ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpparm1interp = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.AllValues).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.RestDecls).crossCons(env.lookupVariable(Symbols.IsIntrinsic).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            bool condition = false;
            // MatchEmptyResult succeeds only on Compound.nil. It is tried first, so an empty
            // relocation returns nil before Result is bound and before ConsSegment runs.
            condition = (System.Object)(recogout = MatchEmptyResult(tmpparm1interp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (condition) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else {
                // Starts again from the empty frame, so the frame adjoined below holds Result and
                // nothing else.
                condition = (System.Object)(recogout = BindRelocatedResult(tmpparm1interp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    // Adjoining the Result frame lets the ConsSegment argument list read Result
                    // through lookupVariable, just as it reads Value.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead())));
                    return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.Value).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // Reached only if binding Result gives the empty stream. The exception carries
                    // MatchCaseMarker and not the value.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
                }
            }
        }
        
        /// <summary>
        /// Binds any value as Result, adding to whichever frame the caller passes. Both callers
        /// pass the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRelocatedResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, expr));
            return cframe;
        }
        
        /// <summary>
        /// Returns the given frame when expr is Compound.nil and the empty stream otherwise. It
        /// serves as a test and binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(expr) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Entry matcher for rule 2. The first argument must be a SegmentAtom that is empty, and a
        /// non-segment or a segment with elements rejects before anything is bound. The second
        /// argument is matched as a declarations segment. Each frame then goes on at label 9, where
        /// exactly two flag arguments must remain. Example: (empty-seg decls-seg intr ax) can
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsOnlyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                // The && checks the type first, so the cast and isEmpty run only on a SegmentAtom.
                condition = (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) && (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp.car)).isEmpty());
                if (!condition) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The empty segment is consumed without a binding. It only decides whether this
                // rule applies.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // With the empty segment dropped, a list with nothing left rejects, because the
            // declarations argument is required.
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchDecls(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-element check as MatchOptParamsFlagArgs, here as label 9 of rule 2. The two
        /// elements are bound in order as IsIntrinsic and IsActivex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsOnlyFlagArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = exp.Length() == 2;
            if (condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the declarations segment and, through label 8, binds Decls to the SegmentAtom
        /// itself. The rule body later passes that atom to IsEmptySegment, SegmentRest and
        /// SegmentFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDecls(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            recogout = MatchDeclsOnlySegment(exp, cframe, env, globals);
            return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp, env, globals));
        }
        
        /// <summary>
        /// Runs as label 8 after every declaration has passed. Decls is bound to the whole segment
        /// term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDecls(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Decls, exp));
            return cframe;
        }
        
        /// <summary>
        /// Rejects anything that is not a SegmentAtom and scans the element list of a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsOnlySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
            if (condition) {
                return StartDeclsIteration(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins the declaration scan at the head of the segment's element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDeclsIteration(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDeclsElementsLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Every element of the declarations segment must be an Arg term whose first part is an
        /// argument-free Optional. Any other element stops the scan with elements left over, and
        /// MatchDeclsEnd then rejects. An empty segment passes, so Decls may be empty here. No
        /// segment is bound. Example: (Arg(Optional() T a) Arg(Optional() U b)) passes, while
        /// (Arg(Optional() T a) Arg(T b)) fails at the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsElementsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each element is tested against cframeiter, and the element tests add no bindings
                // that this scan keeps.
                condition = (System.Object)(recogout = MatchDeclElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // When there are several frames, label 7 comes back into this method once
                        // per frame, with the cursor past the element just checked.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, iseg, env, globals));
                    }
                }
                else {
                    // Goes to MatchDeclsEnd with the unmatched element still in exp, so the result
                    // is always a rejection.
                    return MatchDeclsEnd(exp, cframe, env, globals);
                }
            }
            // The whole segment was consumed. MatchDeclsEnd succeeds with cframe, which holds no
            // per-element bindings.
            return MatchDeclsEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one declaration, which must be an Arg term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDeclArgFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the scan reached the end of the list and rejects when any element is
        /// left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an Arg term and passes its argument list on to be checked part by part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchDeclArgParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first part must be an argument-free Optional term. Whatever follows is accepted
        /// through label 6 without being inspected or bound. A declaration with no parts rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclArgParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return MatchDeclOptionalFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins the scan of the remaining Arg parts at their head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDeclArgRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDeclArgRestLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the remaining parts with an element test that accepts anything, so the scan can
        /// end only with the list consumed, and then MatchDeclArgRestEnd returns the frame. These
        /// parts leave no bindings behind. Example: after Optional(), the parts (ByVal() T a d) are
        /// all passed over.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclArgRestLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchDeclArgRestElement never returns the empty stream, so the else branch below
                // is not reached by this element test.
                condition = (System.Object)(recogout = MatchDeclArgRestElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // Label 5 comes back into this method with the cursor past the part just
                        // passed over.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, iseg, env, globals));
                    }
                }
                else {
                    return MatchDeclArgRestEnd(exp, cframe, env, globals);
                }
            }
            return MatchDeclArgRestEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any part by returning the frame unchanged, with no check on its form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclArgRestElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Gives back the frame once the parts are consumed and rejects while any are left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclArgRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only OptionalSymbol terms and checks their arguments with MatchDeclOptionalEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchDeclOptionalEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for an Optional term with no arguments. Optional(x) does not count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 2. Relocation happens only when GenerateCsharp and IsIntrinsic are both set
        /// and IsEmptySegment reports Decls as not empty. In every other case the rule returns the
        /// result of calling Segment with no arguments. The &amp;&amp; means IsEmptySegment is
        /// called only when the first two tests pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeclsOnlyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each test compares the first element of a value with Globals.FALSE by reference, so
            // any value other than that exact object counts as true. IsEmptySegment must return
            // FALSE for Decls to count as not empty.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpcond = (((System.Object)(env.lookupVariable(Symbols.GenerateCsharp).getHead()) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) && ((System.Object)(env.lookupVariable(Symbols.IsIntrinsic).getHead()) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) && ((System.Object)(env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.Decls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // tmpcond holds only Globals.TRUE or Globals.FALSE, and its head chooses between the
            // empty Segment and RelocateDeclsWithDefault.
            return (((System.Object)(tmpcond.getHead()) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : RelocateDeclsWithDefault(env, globals));
        }
        
        /// <summary>
        /// Relocates every declaration after the first by calling RelocateArgs with an empty
        /// Segment, SegmentRest of Decls, IsIntrinsic and IsActivex, and takes only its first
        /// solution. A nil result gives Compound.nil. Otherwise GetDefaultFromArg turns the first
        /// declaration, with IsActivex, into a value, which goes to ConsSegment ahead of Result.
        /// Example: Decls (d1 d2) sends (d2) to RelocateArgs and passes d1 to GetDefaultFromArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelocateDeclsWithDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmpparm1interp = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.SegmentRest).apply(env.lookupVariable(Symbols.Decls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IsIntrinsic).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            bool condition = false;
            // The nil test comes first, so an empty relocation returns Compound.nil even though a
            // first declaration is present, and GetDefaultFromArg is not called.
            condition = (System.Object)(recogout = MatchEmptyDeclsResult(tmpparm1interp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (condition) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else {
                condition = (System.Object)(recogout = BindDeclsResult(tmpparm1interp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    // Adjoining the frame that holds only Result lets the ConsSegment arguments
                    // read it by lookupVariable next to Decls and IsActivex.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead())));
                    return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.GetDefaultFromArg).apply(env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.Decls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // Reached only if binding Result gives the empty stream. The exception carries
                    // MatchCaseMarker.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
                }
            }
        }
        
        /// <summary>
        /// Binds the relocation result as Result on the frame passed in, which is empty at the
        /// single call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclsResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, expr));
            return cframe;
        }
        
        /// <summary>
        /// Returns the given frame only when expr is Compound.nil and acts as a test before Result
        /// is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyDeclsResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(expr) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Entry matcher for rule 1. Any list of exactly four arguments matches, and they are bound
        /// in order as Values, Params, IsIntrinsic and IsActivex with no check on their form.
        /// Length checks the whole list first, so three or five arguments reject without any
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool condition = false;
            condition = exp.Length() == 4;
            if (condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Values, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The body ignores every binding and always gives Compound.nil, so a rule-1 match produces
        /// an empty result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyCaseRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Entry matcher for rule 0. The first argument must be an Arg term, which MatchTheArg
        /// matches. Each frame goes on at label 3, where exactly one more argument must remain, and
        /// it becomes IsActivex. Example: (Arg(Optional() ByVal() T a d) ax) matches with IsOpt and
        /// IsByVal each covering one term, Type T, ArgName a and DefaultValue (d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultFromArgArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                // The rest of the argument list is saved for label 3, which reads the flag from
                // it.
                return MatchTheArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds IsActivex only when exactly one element remains. No flag, or an extra argument
        /// after it, rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultFromArgFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = ((System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((System.Object)(exp.cdr) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the Arg term and then, through label 2, binds TheArg to the whole term. exp
        /// itself is not changed here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTheArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            recogout = MatchArgFunctor(exp, cframe, env, globals);
            return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
        }
        
        /// <summary>
        /// Runs as label 2 after every part of the Arg term has matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTheArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArg, exp));
            return cframe;
        }
        
        /// <summary>
        /// Accepts an Arg term and starts the scan of its arguments with the run of Optional terms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return StartOptionalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins the Optional run at the head of the Arg arguments, which is also the start of the
        /// IsOpt segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOptionalSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes zero or more argument-free Optional terms and binds them as the IsOpt segment,
        /// then goes on to the ByVal run. Unlike the first-declaration matcher of rule 3, Optional
        /// is not required here: (T a) gives an empty IsOpt. The run is greedy, so a consumed
        /// Optional is never given back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            // sep starts out covering nothing. The same object is bound as IsOpt and then moved
            // with setEnd as elements are consumed.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOpt, sep));
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The Optional test returns the frame it was given, so the frames in cframe and
                // cframeiter differ only by the IsOpt binding.
                condition = (System.Object)(recogout = MatchOptionalElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // Label 1 comes back into this method with the cursor past the consumed
                        // Optional. That call builds and binds a new sep from iseg to that cursor.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, iseg, env, globals));
                    }
                }
                else {
                    // The first part that is not Optional starts the ByVal run, with the IsOpt
                    // binding already in cframe.
                    return StartByValSegment(exp, cframe, env, globals);
                }
                // Moves the IsOpt end past the Optional term just consumed.
                sep.setEnd(exp);
            }
            // Reached when every part was Optional. The ByVal run and MatchTypeAndName then get an
            // empty list, which rejects for want of a type.
            return StartByValSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element of the Optional run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOptionalFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Begins the ByVal run where the Optional run stopped, which is also the start of the
        /// IsByVal segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartByValSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchByValSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Second run inside the Arg term: zero or more argument-free ByVal terms bound as IsByVal,
        /// then type and name. The order is fixed. An Optional that comes after a ByVal is not
        /// taken as a marker, so Arg(ByVal() Optional() a b) gives Type Optional(), ArgName a and a
        /// DefaultValue covering (b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeiter = cframe;
            // As with IsOpt, sep is bound before the loop and then moved with setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, sep));
            bool condition = false;
            while ((System.Object)(exp) != (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                condition = (System.Object)(recogout = MatchByValElement(exp.car, cframeiter, env, globals)) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (condition) {
                    exp = exp.cdr;
                    condition = !recogout.isSingletonStream();
                    if (!condition) {
                        cframeiter = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (recogout.getHead()));
                    }
                    else {
                        // Label 0 comes back into this method with the cursor past the consumed
                        // ByVal and the original start of the run.
                        return recogout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals));
                    }
                }
                else {
                    // The first part that is not ByVal must be the type.
                    return MatchTypeAndName(exp, cframe, env, globals);
                }
                // Moves the IsByVal end past the ByVal term just consumed.
                sep.setEnd(exp);
            }
            // Reached when the parts ran out inside the ByVal run, and MatchTypeAndName then
            // rejects the empty list.
            return MatchTypeAndName(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one element of the ByVal run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchByValFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Takes the next two parts as Type and ArgName, and passes what follows to
        /// BindDefaultValue. These names differ from ArgType and ArgNameText in rule 3, and the
        /// rule-0 body reads Type. Fewer than two parts reject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAndName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is given as both cursor and start, and only the cursor decides what
            // the default segment covers.
            return BindDefaultValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds DefaultValue to the segment from exp to the end of the list, so any number of
        /// trailing parts, none included, form the default.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefaultValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only ByValSymbol terms and checks that they have no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchByValEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives back the frame unchanged for ByVal with no arguments and rejects ByVal(x), which
        /// ends the run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only OptionalSymbol terms and checks that they have no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol);
            if ((System.Object)(exp) != (System.Object)(null)) {
                return MatchOptionalEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives back the frame unchanged for Optional with no arguments and rejects Optional(x),
        /// which ends the run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = false;
            condition = (System.Object)(exp) == (System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (condition) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 0. It defines Value from the DefaultValueSymbol function, applies
        /// SetToActivex with IsActivex and then SetType with Type, and passes TheArg, IsActivex,
        /// DefaultValue, IsOpt, IsByVal and Value to FixForVariantPtrAndInParam. It returns the
        /// Value binding. Rule 3 runs the same two setters in the other order, type first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaultFromArgRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(Symbols.Value, env.lookupVariable(Symbols.DefaultValueSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetToActivex, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The fourth argument is the IsOpt segment bound during matching, which may be empty.
            // Rule 3 builds a segment in this place instead.
            env.lookupVariable(Symbols.FixForVariantPtrAndInParam).apply(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(env.lookupVariable(Symbols.DefaultValue).crossCons(env.lookupVariable(Symbols.IsOpt).crossCons(env.lookupVariable(Symbols.IsByVal).crossCons(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).forceAllSolutions();
            // Value is read back with lookupVariable after every step has been forced, and that
            // binding is what the caller gets.
            return env.lookupVariable(Symbols.Value);
        }
        
        /// <summary>
        /// globals is taken but not stored. Each later call gets globals again, through apply or
        /// through the continuation state.
        /// </summary>
        public QueryClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Continuation dispatcher. Each GenericInternalFunction built in this class names a label,
        /// and when the stream code resumes it, this method maps the label back to a method. For
        /// most labels arg is the frame built so far, and state holds the saved cursor, a segment
        /// start where there is one, env and globals, in the order they were given to
        /// GenericInternalFunction. A label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetVal = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (label) {
                case 21:
                    {
                        // The extended environment goes through the static
                        // InternalFunction.addjoinresult. That field is shared by every such call
                        // and is overwritten each time. For labels 21, 10 and 4, state holds only
                        // globals.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                        // Label 21 runs the rule-3 body for one frame from the lazy stream built
                        // in apply.
                        RetVal = EvaluateOptParamsRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                        break;
                    }
                case 20:
                    // Label 20 comes after the values segment of rule 3 and matches the
                    // declarations argument.
                    RetVal = MatchDeclsArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 19:
                    RetVal = MatchOptParamsFlagArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 18:
                    // Label 18 binds the declarations after the first as RestDecls.
                    RetVal = StartRestDecls(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 17:
                    RetVal = BindFirstDeclArg(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 16:
                    // Label 16 comes after the leading Optional of the first declaration and
                    // starts the ByVal run.
                    RetVal = StartFirstDeclByVal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 15:
                    // Loop labels carry four state slots: the cursor past the element just
                    // consumed, the original segment start, env and globals.
                    RetVal = MatchFirstDeclByVal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
                case 14:
                    // Label 14 binds AllValues once the values segment has matched.
                    RetVal = BindAllValues(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 13:
                    RetVal = StartRestValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 12:
                    RetVal = MatchOptParamByVal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
                case 11:
                    // Label 11 comes after the Id term and needs exactly one value.
                    RetVal = BindOptParamValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 10:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                        // Label 10 runs the rule-2 body for one frame from the lazy stream built
                        // in apply.
                        RetVal = EvaluateDeclsOnlyRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                        break;
                    }
                case 9:
                    RetVal = MatchDeclsOnlyFlagArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 8:
                    // Label 8 binds Decls once every declaration has passed.
                    RetVal = BindDecls(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 7:
                    RetVal = MatchDeclsElementsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
                case 6:
                    RetVal = StartDeclArgRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 5:
                    RetVal = MatchDeclArgRestLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
                case 4:
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                        // Label 4 runs the rule-0 body for one frame from the lazy stream built in
                        // apply.
                        RetVal = EvaluateDefaultFromArgRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                        break;
                    }
                case 3:
                    // Label 3 comes after the Arg term of rule 0 and needs the single IsActivex
                    // flag.
                    RetVal = MatchDefaultFromArgFlag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 2:
                    RetVal = BindTheArg(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
                case 1:
                    RetVal = MatchOptionalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
                case 0:
                    RetVal = MatchByValSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                    break;
            }
            // RetVal is null if no case matched the label.
            return RetVal;
        }
        
        /// <summary>
        /// Chooses which of the four rules apply runs. The constructor sets it, and getcopy passes
        /// it on.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Runs the rule chosen by closureid against args. When exp is Symbols.CallXOperator the
        /// result is a lazy stream over every matching frame, each one evaluated through label 21,
        /// 10 or 4. Otherwise only the first matching frame is evaluated, straight away. If nothing
        /// matches, CallXOperator gets the empty stream, a SymbolAtom exp is returned unchanged,
        /// and any other exp raises OutOfTheLanguageException carrying exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recogout = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aout = null;
            switch (this.closureid) {
                case 3:
                    {
                        aout = MatchOptParamsArgs(args, this.env, globals);
                        bool caseCondition = false;
                        caseCondition = (System.Object)(aout) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if (caseCondition) {
                            // The reference test against CallXOperator chooses lazy evaluation of
                            // every solution over eager evaluation of the first one.
                            caseCondition = (System.Object)(exp) != (System.Object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Symbols.CallXOperator));
                            if (!caseCondition) {
                                return aout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, globals));
                            }
                            else {
                                // Only aout.getHead() is used, so in this mode any further frames
                                // from matching are dropped.
                                recogout = EvaluateOptParamsRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aout.getHead()))), globals);
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        aout = MatchDeclsOnlyArgs(args, this.env, globals);
                        bool caseCondition = false;
                        caseCondition = (System.Object)(aout) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if (caseCondition) {
                            caseCondition = (System.Object)(exp) != (System.Object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Symbols.CallXOperator));
                            if (!caseCondition) {
                                return aout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals));
                            }
                            else {
                                // As for rule 3, only the first matching frame reaches
                                // EvaluateDeclsOnlyRule.
                                recogout = EvaluateDeclsOnlyRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aout.getHead()))), globals);
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        aout = MatchEmptyCaseArgs(args, this.env, globals);
                        bool caseCondition = false;
                        caseCondition = (System.Object)(aout) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if (caseCondition) {
                            // There is no CallXOperator test. Rule 1's matcher builds one frame,
                            // and it is evaluated here in both modes.
                            recogout = EvaluateEmptyCaseRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aout.getHead()))), globals);
                        }
                        break;
                    }
                case 0:
                    {
                        aout = MatchDefaultFromArgArgs(args, this.env, globals);
                        bool caseCondition = false;
                        caseCondition = (System.Object)(aout) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if (caseCondition) {
                            caseCondition = (System.Object)(exp) != (System.Object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Symbols.CallXOperator));
                            if (!caseCondition) {
                                return aout.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
                            }
                            else {
                                // Evaluates only the first frame and returns the Value it defines.
                                recogout = EvaluateDefaultFromArgRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aout.getHead()))), globals);
                            }
                        }
                        break;
                    }
            }
            bool condition = false;
            // aout equals the empty stream only when the chosen rule's matcher rejected args.
            condition = (System.Object)(aout) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                condition = (System.Object)(exp) != (System.Object)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Symbols.CallXOperator));
                // In CallXOperator mode a failed match is an empty result and not an error.
                if (!condition) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // In direct mode a symbol that fails to match is given back as it is.
                if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    return exp;
                }
                else {
                    // Any other unmatched expression is an error that carries the expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // recogout holds the rule body's result from direct mode.
            return recogout;
        }
        
        /// <summary>
        /// Makes a new instance of the same rule bound to a different environment. globals is
        /// passed as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure5(this.closureid, env, null);
        }
    }
}
