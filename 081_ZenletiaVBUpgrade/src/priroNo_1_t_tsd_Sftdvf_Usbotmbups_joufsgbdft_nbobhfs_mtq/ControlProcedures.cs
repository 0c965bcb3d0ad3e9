/*
 * Implements four callable procedures for the migration rules, and closureid picks which one apply
 * runs: a test for whether a name is a member of another class, a lookup of the type that an
 * interface entry implements, a resolution of an interface's complete name, and the building of a
 * constructor expression for a user type. Each procedure first matches its argument list into a
 * Frame of bindings. Later steps adjoin that frame to the closure's Environment and read the
 * values back by their MigrationSymbols keys. Matching produces streams of frames, where the empty
 * stream means no match; further alternatives are resumed lazily by GenericPromise or
 * GenericInternalFunction objects, which call back into call with a numeric label and a saved
 * state array, so each array must be built in the order that its case in call casts it.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
    /// <summary>
    /// Closure atom whose behaviour depends on closureid; every step that needs bindings extends
    /// the env given to the base constructor.
    /// </summary>
    [System.Serializable]
    public class ControlProcedures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the procedure apply runs: 0 builds a constructor, 1 resolves an interface
        /// complete name, 2 finds an implemented type, and 3 tests membership of another class; no
        /// case in apply handles any other value.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public ControlProcedures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
        {
            {
                closureid = cid;
            }
        }

        /// <summary>
        /// Resumes a deferred matching step. label names the continuation that was saved, state
        /// holds the values captured when it was created, and arg is the value fed in, usually a
        /// Frame from the previous step. Labels 11, 9 and 8 come from GenericPromise objects and
        /// ignore arg; the other labels come from flatmap and read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __aux = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __y = null;

            switch(label)
            {
                // Retries the class-part scan from the character after the separator just tried,
                // using the frame from before ClassKeyword was bound, so that later separators are
                // considered too.
                case 11:
                     __aux = MatchClassPart((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Continues the name-part scan separately for each frame that IsNotSeparator
                // produced for a character.
                case 10:
                     __aux = MatchNamePart((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // Deferred second alternative of MatchSpecialName.
                case 9:
                     __aux = MatchSecondSpecialName((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Retries the type-prefix scan one element further on, so that a later matching
                // TypeMarker element is also found.
                case 8:
                     __aux = MatchTypePrefix((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Runs after an element has matched and binds the rest of the list as the type
                // suffix.
                case 7:
                     __aux = MatchTypeSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Binds the whole matched element to TMarker, not just its name argument.
                case 6:
                     __aux = BindTypeMarker((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Used by apply under CallXOperator, so that each match frame builds its own
                // constructor. The adjoined environment is stored in the static field
                // InternalFunction.addjoinresult and then passed on from there.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                     __aux = BuildConstructor(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                     __aux = MatchRequiresAClass((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                     __aux = MatchCustomMapping((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Filter step that runs after a custom mapping has been bound: it keeps the frame
                // in arg only when HasCustomMapping reports that the bound CustomMapping is not
                // null.
                case 2:
                     __y = null;
                    __y = HasCustomMapping(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);

                    // No answer from the test means the frame is dropped.
                    if (__y == KStream.theEmptyStream)
                    {
                        __aux = KStream.theEmptyStream;
                    }
                    else if (__y.isSingletonStream())
                    {
                        // HasCustomMapping returns the Globals.TRUE or Globals.FALSE object
                        // itself, so comparing the stream by identity gives the answer.
                        if (__y != Globals.FALSE)
                        {
                            return arg;
                        }
                        __aux = KStream.theEmptyStream;
                    }
                    else
                    {
                        // More than one answer from the mapping test is expanded one by one
                        // through label 1, which keeps the frame only for answers that are
                        // not FALSE.
                        return __y.flatmap(new GenericInternalFunction(this, 1, new object[] { arg }));
                    }

                    break;
                // Per-answer filter for label 2: a FALSE answer drops the frame, and any other
                // answer yields the saved frame in state[0].
                case 1:
                    if (arg != Globals.FALSE)
                    {
                        __aux = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Binds each answer from GetCustomMapping as CustomMapping in the saved frame.
                case 0:
                     __aux = BindCustomMapping(arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return __aux;
        }

        /// <summary>
        /// Runs the procedure chosen by closureid on args. On a successful match only the first
        /// frame is used, except when closureid is 0 and exp is MigrationSymbols.CallXOperator,
        /// where every matching frame builds a constructor. When the match fails, the result
        /// depends on exp: CallXOperator gives the empty stream, a SymbolAtom is returned
        /// unchanged, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __aux = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __y = null;

            switch(closureid)
            {
                case 3:
                    if ((__y = MatchPmeNameArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        __aux = IsMemberOfOtherClass(env.adjoin((Frame)__y.getHead()), globals);
                    }
                    break;
                case 2:
                    if ((__y = MatchImplementedInterfaceArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        __aux = FindImplementedType(env.adjoin((Frame)__y.getHead()), globals);
                    }
                    break;
                case 1:
                    if ((__y = MatchInterfaceNameArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        __aux = GetInterfaceCompleteName(env.adjoin((Frame)__y.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((__y = MatchConstructorArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        // A plain call builds one constructor from the head frame, while
                        // CallXOperator fans out over all matches through label 5.
                        __aux = exp != MigrationSymbols.CallXOperator ? BuildConstructor(env.adjoin((Frame)__y.getHead()), globals)
                                       : __y.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                    break;
            }

            if (__y == KStream.theEmptyStream)
            {
                // Under CallXOperator an unmatched call contributes no answers instead of a value.
                if (exp == MigrationSymbols.CallXOperator)
                {
                    __aux = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    __aux = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return __aux;
        }

        /// <summary>
        /// Rebinds the same procedure to another environment; the constructor does not keep
        /// globals, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ControlProcedures(closureid, env, null);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to PmeName; an empty list or two or more
        /// arguments give the empty stream. The returned Frame itself serves as the single-answer
        /// stream.
        /// </summary>
        public Flowable MatchPmeNameArgs(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_result__307 = PairFrame.nil;

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            aux_result__307 = aux_result__307.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));

            return aux_result__307;
        }

        /// <summary>
        /// Entry used by apply for closureid 3.
        /// </summary>
        public Flowable IsMemberOfOtherClass(Environment env, Globals globals)
        {
            return IsMemberOfOtherClassBody(env, globals);
        }

        /// <summary>
        /// Decides whether the name in PmeName refers to a member of another class. A special name
        /// (either symbol tested by MatchSpecialName) always gives TRUE. A string made of a class
        /// part, a separator and a name part is split at its last separator; if the class part
        /// equals CurrentModuleNameGlobal the answer is FALSE, and otherwise ImplementsAClass
        /// decides on the full PmeName. Any other value gives FALSE.
        /// </summary>
        public Flowable IsMemberOfOtherClassBody(Environment env, Globals globals)
        {
            Sexp pmeName = env.lookupVariable(MigrationSymbols.PmeName).getHead();

            Flowable aux_result__86 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_frame__29 = PairFrame.nil;

            if ((aux_result__86 = MatchSpecialName(pmeName, aux_frame__29, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else if ((aux_result__86 = MatchQualifiedName(pmeName, aux_frame__29, env, globals)) != KStream.theEmptyStream)
            {
                // Makes ClassKeyword and NameKeyword from the head split visible to the lookups
                // below.
                env = env.adjoin((Frame)aux_result__86.getHead());

                Flowable isOtherClass;

                // Passes the class-part segment through the StringKeyword procedure and compares
                // the result with CurrentModuleNameGlobal using IsEqual.
                if (env.lookupVariable(MigrationSymbols.IsEqual).apply(
                    env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(
                    env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    isOtherClass = Globals.FALSE;
                }
                else isOtherClass = Globals.TRUE;

                // A class part that names the current module means the member is not in another
                // class, so ImplementsAClass is only asked otherwise.
                return isOtherClass.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.ImplementsAClass).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil), null, globals);
            }
            else
            {
                aux_result__86 = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Only a StringAtom is split, and its characters are matched as a list; any other Sexp
        /// gives no match.
        /// </summary>
        public Flowable MatchQualifiedName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchQualifiedChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchQualifiedChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchClassPart(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp for a separator and binds ClassKeyword to a SegmentAtom that starts at iseg.
        /// Its end moves forward with each step, so the binding covers the characters before the
        /// position being tried. At the first position where a separator and a valid name part
        /// follow, the match is returned interleaved with a deferred retry from the next character
        /// (label 11). Example with the characters a S b S c, where S is the separator: splitting
        /// at the first S fails because the name part b S c contains S, so the scan moves on and
        /// splits at the second S into class a S b and name c.
        /// </summary>
        public Flowable MatchClassPart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // cframe2 keeps the frame without ClassKeyword for the retry, which binds ClassKeyword
            // afresh.
            Frame cframe2 = cframe;
            Flowable __aux = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassKeyword, seg));
            while (exp != Compound.nil)
            {
                if ((__aux = MatchSeparator(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return __aux.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, cframe2, env, globals }));
                else
                {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }

            // exp is nil here and MatchSeparator fails on nil, so a string with no separator gives
            // no match.
            return MatchSeparator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exp to start with the separator symbol ClassSymbols.m249910 and matches the
        /// name part after it.
        /// </summary>
        public Flowable MatchSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(ClassSymbols.m249910))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchNamePart(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds NameKeyword to the characters from exp to the end and succeeds only if none of
        /// them is the separator. Each character is tested against cframe2, the frame without
        /// NameKeyword. If that test ever yields several frames, the rest of the scan continues
        /// once per frame through label 10. A separator stops the scan at a position that is not
        /// nil, where MatchEnd fails.
        /// </summary>
        public Flowable MatchNamePart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable __aux = null;
            Frame cframe2 = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, seg));
            while (exp != Compound.nil)
            {
                if ((__aux = IsNotSeparator(exp.car, cframe2, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (__aux.isSingletonStream()) cframe2 = (Frame)__aux.getHead();
                    else return __aux.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
                }
                else
                {
                    return MatchEnd(exp, cframe, env, globals);
                }

                // Widens the NameKeyword segment to include the character just accepted.
                seg.setEnd(exp);
            }

            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negation of IsSeparator: a separator gives the empty stream, and any other element
        /// passes cframe through unchanged.
        /// </summary>
        public Flowable IsNotSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsSeparator(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Succeeds only when the whole list has been consumed.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Compares by equalp against the same separator symbol that MatchSeparator uses.
        /// </summary>
        public Flowable IsSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(ClassSymbols.m249910))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks exp against ClassSymbols.m249900 and interleaves that result with a deferred
        /// check against ClassSymbols.z1249901 (label 9), so that either symbol can match.
        /// </summary>
        public Flowable MatchSpecialName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe2 = cframe;
            Flowable __aux = null;

            __aux = MatchFirstSpecialName(exp, cframe, env, globals);

            return __aux.interleave(new GenericPromise(this, 9, new object[] { exp, cframe2, env, globals }));
        }

        public Flowable MatchSecondSpecialName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(ClassSymbols.z1249901))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFirstSpecialName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(ClassSymbols.m249900))
            {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same single-argument check as MatchPmeNameArgs, but binds the argument to InterfaceName;
        /// used for closureid 2.
        /// </summary>
        public Flowable MatchImplementedInterfaceArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aux_result__331 = PairFrame.nil;

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            aux_result__331 = aux_result__331.addBinding(new Binding(MigrationSymbols.InterfaceName, exp.car));
            return aux_result__331;
        }

        public Flowable FindImplementedType(Environment env, Globals globals)
        {
            return FindImplementedTypeBody(env, globals);
        }

        /// <summary>
        /// Applies EPair to InterfaceName and CurrentImplements and takes the result apart as an
        /// EPair whose first element is a name and whose second is a segment of type entries. It
        /// returns the TMarker entry from the first answer, meaning the earliest element of the
        /// form TypeMarker applied to that same name. When the shape or the name does not match, it
        /// returns Compound.nil.
        /// </summary>
        public Flowable FindImplementedTypeBody(Environment env, Globals globals)
        {
            Sexp typeEntry = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(
                env.lookupVariable(MigrationSymbols.CurrentImplements).crossCons(Compound.nil)), null, globals).getHead();

            Flowable aux_result__255 = null;
            Frame aux_frame__30 = PairFrame.nil;

            if ((aux_result__255 = MatchImplementsPair(typeEntry, aux_frame__30, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aux_result__255.getHead());

                return env.lookupVariable(MigrationSymbols.TMarker);
            }
            else
            {
                aux_result__255 = PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable MatchImplementsPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // WfeHelper.wfeFunctorCheckExpression gives null unless exp is a compound headed by
            // EPair; on success only its arguments (cdr) are matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
            {
                return MatchPairElements(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two elements: the first is bound to NMarker and the second must be a
        /// SegmentAtom of type entries. NMarker is bound before the entries are tested because
        /// MatchTypeName reads it from the frame.
        /// </summary>
        public Flowable MatchPairElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NMarker, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchTypeSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom is accepted, and its segmentValue list is what gets scanned.
        /// </summary>
        public Flowable MatchTypeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchTypeList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTypeList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTypePrefix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Has the same scan shape as MatchClassPart. T1Marker is bound to a SegmentAtom covering
        /// the elements before the current position, and at the first position whose element
        /// matches, the match is returned interleaved with a retry from the next position (label
        /// 8). After the loop exp is nil, so the final MatchTypeEntry call gives no match.
        /// </summary>
        public Flowable MatchTypePrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe2 = cframe;
            Flowable __aux = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(MigrationSymbols.T1Marker, seg));
            while (exp != Compound.nil)
            {
                if ((__aux = MatchTypeEntry(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return __aux.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, cframe2, env, globals }));
                else
                {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }

            return MatchTypeEntry(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp as a TypeMarker entry and then binds the rest of the list
        /// through label 7; an empty list gives no match.
        /// </summary>
        public Flowable MatchTypeEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable aux_closure__1260 = MatchTypeElement(exp.car, cframe, env, globals);
                return aux_closure__1260.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTypeSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTypeSuffix(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds T2Marker to everything from exp to the end; this step never fails.
        /// </summary>
        public Flowable BindTypeSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.T2Marker, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Keeps the original element in state so that label 6 can bind it whole after
        /// MatchTypeMarker succeeds.
        /// </summary>
        public Flowable MatchTypeElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable aux_result__87 = null;

            aux_result__87 = MatchTypeMarker(exp, cframe, env, globals);

            return aux_result__87.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }

        public Flowable BindTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, exp));

            return cframe;
        }

        public Flowable MatchTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a TypeMarker compound passes the functor check, after which its arguments are
            // compared with NMarker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null)
            {
                return MatchTypeName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument that is equalp to the NMarker value already in cframe.
        /// Example: with NMarker bound to a name N, TypeMarker(N) matches, while TypeMarker(M) and
        /// TypeMarker(N, M) do not.
        /// </summary>
        public Flowable MatchTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(MigrationSymbols.NMarker).firstValue().equalp(exp.car))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same check as MatchImplementedInterfaceArgs, used for closureid 1.
        /// </summary>
        public Flowable MatchInterfaceNameArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aux_result__331 = PairFrame.nil;

            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            aux_result__331 = aux_result__331.addBinding(new Binding(MigrationSymbols.InterfaceName, exp.car));
            return aux_result__331;
        }

        /// <summary>
        /// Resolves InterfaceName to its complete name in three steps, each forced with
        /// forceAllSolutions before the next lookup reads the variable. TMarker is defined from
        /// GetFullInterfaceType. CompleteName then comes from the symbol table's GetCompleteName
        /// when TMarker is not null, and is InterfaceName otherwise. Finally, a CompleteName that
        /// is not a string is replaced by InterfaceName, so an unknown type or a result that is not
        /// a string falls back to the name as given.
        /// </summary>
        public Flowable GetInterfaceCompleteName(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(MigrationSymbols.TMarker,
                env.lookupVariable(MigrationSymbols.GetFullInterfaceType).apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(Compound.nil), null, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(MigrationSymbols.CompleteName,
                env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.TMarker).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE
                    ? MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.TMarker).crossCons(Compound.nil), null, globals)
                    : env.lookupVariable(MigrationSymbols.InterfaceName))).forceAllSolutions();

            // A FALSE value here means CompleteName is already a string, and the step below then
            // leaves it as it is.
            Flowable isNotString;

            if (env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                isNotString = Globals.FALSE;
            }
            else isNotString = Globals.TRUE;

            (isNotString.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.CompleteName, env.lookupVariable(MigrationSymbols.InterfaceName))).forceAllSolutions();

            return env.lookupVariable(MigrationSymbols.CompleteName);
        }

        /// <summary>
        /// Matches three arguments: a VbUserType value bound to TypeKeyword, an RString bound to
        /// CompleteName, and a last argument bound to RequiresAClass. In between, the name must
        /// have a custom mapping that is not null; it is bound as CustomMapping through labels 3, 0
        /// and 2. A name without one gives no frame, and apply then falls back on exp. Fewer or
        /// more arguments, or a wrong type in either of the first two places, also give the empty
        /// stream.
        /// </summary>
        public Flowable MatchConstructorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aux_result__344 = PairFrame.nil;

            if (exp != Compound.nil)
            {
                if (AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals))
                {
                    aux_result__344 = aux_result__344.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                Flowable aux_closure__1253 = MatchCompleteName(exp.car, aux_result__344, env, globals);
                // Each frame that has a usable mapping goes on to label 4 with the arguments that
                // follow the name.
                return aux_closure__1253.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remaining list must hold exactly one element.
        /// </summary>
        public Flowable MatchRequiresAClass(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.RequiresAClass, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After binding CompleteName, continues through label 3 to look up and filter the custom
        /// mappings for that name.
        /// </summary>
        public Flowable MatchCompleteName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable aux_result__345 = null;

            if (AMHelper.isType(MigrationSymbols.RString, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.CompleteName, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }

            aux_result__345 = cframe;
            return aux_result__345.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds every mapping found for the name, then filters the frames through label 2.
        /// </summary>
        public Flowable MatchCustomMapping(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return GetCustomMappingFor(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
        }

        /// <summary>
        /// Gives TRUE when IsNull reports that CustomMapping is not null, and FALSE when it is
        /// null.
        /// </summary>
        public Flowable HasCustomMapping(Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.CustomMapping).crossCons(Compound.nil), null, globals).getHead()
            == Globals.FALSE ? Globals.TRUE : Globals.FALSE;
        }

        /// <summary>
        /// exp is not used here; the name is read from CompleteName in cframe.
        /// </summary>
        public Flowable GetCustomMappingFor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ApplyCustomMapping(cframe, env, globals);
        }

        /// <summary>
        /// Adjoins cframe so that CompleteName is visible, calls GetCustomMapping with CompleteName
        /// and ClassSymbols.z1249849, and binds each answer in cframe through label 0.
        /// </summary>
        public Flowable ApplyCustomMapping(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return env.lookupVariable(MigrationSymbols.GetCustomMapping).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(ClassSymbols.z1249849.crossCons(Compound.nil)), null, globals)
                .flatmap(new GenericInternalFunction(this, 0, new object[] { cframe, env, globals }));
        }

        public Flowable BindCustomMapping(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CustomMapping, exp));
            return cframe;
        }

        /// <summary>
        /// Entry used by apply and by label 5.
        /// </summary>
        public Flowable BuildConstructor(Environment env, Globals globals)
        {
            return BuildConstructorBody(env, globals);
        }

        /// <summary>
        /// Applies CustomMapping to the result of IdRefMarker on a fixed argument list. If that
        /// yields an IdExpression with one argument, the constructor is built from the mapped name.
        /// Otherwise the result depends on the type. For a type whose symbol is not a
        /// TypeDefinitionSetter, the complete name is used, with CoclassSuffixGlobal appended
        /// through StringAppend when RequiresAClass is not FALSE. For a type definition, the
        /// GetRightSide of the complete name is used.
        /// </summary>
        public Flowable BuildConstructorBody(Environment env, Globals globals)
        {
            Flowable mapping = env.lookupVariable(MigrationSymbols.CustomMapping);
            Flowable idRef = env.lookupVariable(MigrationSymbols.IdRefMarker);
            Compound idRefArgs;

            // The argument list is built on first use and cached in the static
            // ClassSymbols.m249830, and later calls reuse that same Compound.
            if (ClassSymbols.m249830 != null) idRefArgs = ClassSymbols.m249830;
            else
            {
                idRefArgs = new Compound(ClassSymbols.z1249121, Compound.nil);
                ClassSymbols.m249830 = idRefArgs;
            }

            Sexp mappedExpression = mapping.apply(idRef.apply(idRefArgs, null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable aux_result__89 = null;
            Frame aux_frame__33 = PairFrame.nil;

            if ((aux_result__89 = MatchIdExpression(mappedExpression, aux_frame__33, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aux_result__89.getHead());
                return env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.MappedName).crossCons(Compound.nil), null, globals);
            }
            else
            {
                aux_result__89 = PairFrame.nil;
                env = env.adjoin((Frame)aux_result__89.getHead());

                if (IsTypeDefinition(env, globals).getHead() == Globals.FALSE)
                {
                    return env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(
                        (env.lookupVariable(MigrationSymbols.RequiresAClass).getHead() == Globals.FALSE
                            ? env.lookupVariable(MigrationSymbols.CompleteName)
                            : env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(
                                env.lookupVariable(MigrationSymbols.CoclassSuffixGlobal).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals);
                }
                else
                {
                    return env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(
                        env.lookupVariable(MigrationSymbols.GetRightSide).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                }
            }
        }

        /// <summary>
        /// Looks up the symbol for TypeKeyword through the symbol table's GetTypeSymbol and returns
        /// TRUE only when that symbol is a TypeDefinitionSetter compound.
        /// </summary>
        public Flowable IsTypeDefinition(Environment env, Globals globals)
        {
            Sexp typeSymbol = MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol, env.lookupVariable(MigrationSymbols.SymbolTableGlobal))
                .apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).getHead();
            Flowable aux_closure__1254 = null;
            Frame aux_frame__34 = PairFrame.nil;

            if ((aux_closure__1254 = MatchTypeDefinitionSetter(typeSymbol, aux_frame__34, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                aux_closure__1254 = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Only a TypeDefinitionSetter compound passes; IsTypeDefinition looks at nothing but
        /// whether the result is empty.
        /// </summary>
        public Flowable MatchTypeDefinitionSetter(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDefinitionSetter)) != null)
            {
                return MatchTypeDefinitionContents(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTypeDefinitionContents(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTypeDefinitionContents(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds TypeDefinitionContents to the whole argument list, so any TypeDefinitionSetter
        /// compound matches whatever its arguments are.
        /// </summary>
        public Flowable BindTypeDefinitionContents(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeDefinitionContents, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts an IdExpression compound and matches its arguments.
        /// </summary>
        public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdExpression)) != null)
            {
                return BindMappedName(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument and binds it to MappedName; any other count gives no
        /// match.
        /// </summary>
        public Flowable BindMappedName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe = cframe.addBinding(new Binding(MigrationSymbols.MappedName, exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
