/*
 * Drives stub-enum migration and class ordering through one closure type whose closureid picks the
 * entry: id 0 maps closure 1 over a segment of enums, id 1 runs closures 2 and 3 under TryCatch,
 * id 2 reads one enum declaration and stores it with PutHash, id 3 logs a merge error, id 4 sorts
 * classes with closure 5 as comparator, and id 5 compares two entries by name. apply binds the
 * arguments into a frame, adjoins it to the captured environment and runs the body. Pattern
 * matching returns lazy streams of frames, and the empty stream means failure. Continuations for
 * flatmap and interleave carry numeric labels that call dispatches back to the matching step.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    /// <summary>
    /// Serializable closure atom. Besides the environment handed to ClosureAtom by the constructor,
    /// its only state is closureid, and getcopy carries that id over to a copy bound to another
    /// environment.
    /// </summary>
    [System.Serializable]
    public class CountFlow : ClosureAtom
    {
        /// <summary>
        /// Argument matcher for id 4: exactly one argument is bound to Classes in a new frame. For
        /// () or (a b) it returns the empty stream, which apply reads as no match. On success the
        /// frame itself is returned as the Flowable whose head apply adjoins.
        /// </summary>
        public Flowable MatchClassesArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // The cdr test rules out a second argument, so (x) passes while (x y) fails.
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolAtoms.Classes, exp.car)); ;

            return frame;
        }
        /// <summary>
        /// Sorts the bound Classes by calling the environment's SegmentSort with the list and a
        /// fresh id-5 CountFlow. That comparator captures this env, and each two-entry call it
        /// receives binds Class1 and Class2 and returns CompareClassNames' answer. SegmentSort's
        /// result is returned unchanged.
        /// </summary>
        public Flowable SortClasses(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.SegmentSort).apply(env.lookupVariable(SymbolAtoms.Classes).crossCons(new CountFlow(5, env, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Argument matcher for id 5: a list of length exactly 2 binds Class1 to the first element
        /// and Class2 to the second. A length of 0, 1 or 3 gives the empty stream.
        /// </summary>
        public Flowable MatchCompareArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp.Length() != 2) return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolAtoms.Class1, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolAtoms.Class2, exp.car));
            exp = exp.cdr;
            return frame;
        }
        /// <summary>
        /// Body for id 5. It runs in an environment where MatchCompareArgs has already bound Class1
        /// and Class2, and passes that environment on to CompareClassNames.
        /// </summary>
        public Flowable CompareClasses(Environment env, Globals globals)
        {

            return CompareClassNames(env, globals);

        }
        /// <summary>
        /// Builds an Epair of the two entries, takes its first value, and tries five shapes in a
        /// fixed order: class/class, module/module, module/class, class/module, enum/enum. The
        /// first shape that matches decides the answer, which is StringCiLessThan of the Name1 and
        /// Name2 from that shape. When none matches, the answer is Globals.FALSE. Each later branch
        /// runs only when every earlier shape yielded the empty stream.
        /// </summary>
        public Flowable CompareClassNames(Environment env, Globals globals)
        {

            let: {
                // Epair is looked up and applied to (Class1 Class2). getHead keeps the first
                // value, and each Match...Pair method below requires it to be an Epair-functor
                // expression with exactly two arguments.
                var head = env.lookupVariable(SymbolAtoms.Epair).apply(env.lookupVariable(SymbolAtoms.Class1).crossCons(
                    env.lookupVariable(SymbolAtoms.Class2).crossCons(Compound.nil)), null, globals).getHead(); ;
                Flowable proposedEnvironment = null;
                // Each shape starts from this empty frame, so a failed attempt leaves no bindings
                // behind for the next shape.
                Frame cframe = PairFrame.nil;

                if ((proposedEnvironment = MatchClassClassPair(head, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Only the head frame of the match is adjoined. If an item holds several
                    // elements that pass StringQ, the other frames the scan could produce are not
                    // consulted.
                    env = env.adjoin((Frame)proposedEnvironment.getHead());
                    // The comparison reads Name1 and Name2 through the adjoined frame, so it sees
                    // the names taken from the two items just matched.
                    return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    // Module/module is tried second. Its answer is built exactly as in the
                    // class/class branch.
                    if ((proposedEnvironment = MatchModuleModulePair(head, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)proposedEnvironment.getHead());
                        return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil)), null, globals);
                    }
                    else
                    {
                        // Module first, class second. Mixed pairs are ordered by name only,
                        // through the same StringCiLessThan call as two classes.
                        if ((proposedEnvironment = MatchModuleClassPair(head, cframe, env, globals)) != KStream.theEmptyStream)
                        {
                            env = env.adjoin((Frame)proposedEnvironment.getHead());
                            return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil)), null, globals);
                        }
                        else
                        {
                            // Class first, module second. Together with the previous branch, this
                            // covers both mixed orders.
                            if ((proposedEnvironment = MatchClassModulePair(head, cframe, env, globals)) != KStream.theEmptyStream)
                            {
                                env = env.adjoin((Frame)proposedEnvironment.getHead());
                                return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil)), null, globals);
                            }
                            else
                            {
                                // Enum/enum comes last. An enum paired with a class or a module
                                // matches none of the five shapes and falls through to FALSE.
                                if ((proposedEnvironment = MatchEnumEnumPair(head, cframe, env, globals)) != KStream.theEmptyStream)
                                {
                                    env = env.adjoin((Frame)proposedEnvironment.getHead());
                                    return env.lookupVariable(SymbolAtoms.StringCiLessThan).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil)), null, globals);
                                }
                                else
                                {
                                    proposedEnvironment = PairFrame.nil; ;
                                    // No shape fits, for example an enum beside a class. The
                                    // comparator then answers Globals.FALSE without evaluating any
                                    // names.
                                    return Globals.FALSE;

                                }
                            }
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Entry of the enum/enum shape. WfeHelper.wfeFunctorCheckExpression gives back the
        /// expression when its functor is Epair; a null result maps to the empty stream. Otherwise
        /// the arguments after the functor go to MatchEnumEnumPairArgs.
        /// </summary>
        public Flowable MatchEnumEnumPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
            {
                return (MatchEnumEnumPairArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Matches the first argument as a %enum item. For each frame that match yields, it
        /// continues through label 39 with the remaining arguments, which call hands to
        /// MatchEnumEnumSecondItem together with that frame. An Epair with no arguments fails here.
        /// </summary>
        public Flowable MatchEnumEnumPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                return (MatchEnumEnumFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// After the first item, exactly one argument must remain; nil, or two or more remaining
        /// elements, give the empty stream. That element is matched as a %enum item on top of the
        /// first item's frame.
        /// </summary>
        public Flowable MatchEnumEnumSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            return MatchEnumEnumSecondFunctor(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The second item must have functor %enum. Its element list goes to the prefix scan for
        /// Name2.
        /// </summary>
        public Flowable MatchEnumEnumSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEnum)) != null)
            {
                return (MatchEnumEnumSecondItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with exp as both cursor and segment start. The first candidate for Name2
        /// is therefore the first element, and S21 starts empty.
        /// </summary>
        public Flowable MatchEnumEnumSecondItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return (MatchEnumEnumSecondPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Scans the item's elements for the first one that can be Name2. S21 is bound to a
        /// SegmentAtom running from iseg to the cursor; the frame holds that same atom, so each
        /// setEnd after a failed position lengthens the bound prefix without rebinding it. Example:
        /// for (x "A" "B"), if x fails StringQ, the first frame has S21=(x) and Name2="A", and the
        /// lazy retry can then yield S21=(x "A") and Name2="B".
        /// </summary>
        public Flowable MatchEnumEnumSecondPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // saveframe is cframe before S21 is added. The retry promise restarts from it, so the
            // retry binds its own fresh S21 atom and does not move the one already captured in
            // returned frames.
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S21, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchEnumEnumSecondName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // This position's frames are interleaved with a promise for label 38, which
                    // call turns into a fresh scan starting one element past exp. The rest of the
                    // list is scanned only when that promise is forced.
                    return (matchresult.interleave(new GenericPromise(this, 38, new object[] { exp, iseg, saveframe, env, globals })));
                }

                // The cursor and the segment end advance together, so S21 always covers exactly
                // the elements skipped so far.
                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            // After the loop exp is nil, so this call yields the empty stream: an item with no
            // element accepted by StringQ does not match.
            return MatchEnumEnumSecondName(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Binds the cursor's element to Name2, filters the frame through StringQ, and continues
        /// each surviving frame through label 37, which binds the rest of the list after Name2 as
        /// S22. A nil cursor gives the empty stream.
        /// </summary>
        public Flowable MatchEnumEnumSecondName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterEnumEnumSecondName(BindEnumEnumSecondName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Suffix step for the second item. It has no rejecting branch: any remainder, empty or
        /// not, becomes S22.
        /// </summary>
        public Flowable MatchEnumEnumSecondSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindEnumEnumSecondSuffix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// S22 is the segment from exp up to nil, that is everything after Name2 in the item's
        /// list. iseg is not read here.
        /// </summary>
        public Flowable BindEnumEnumSecondSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // The new frame is both stored back into cframe and returned. Returning it as a
            // Flowable lets the flatmap that called this step collect it as one solution.
            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S22, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Runs StringQ on Name2 in env adjoined with the candidate frame and turns the answer into
        /// frames. No answer gives the empty stream. A single non-FALSE answer returns the
        /// candidate frame unchanged, and a single FALSE gives the empty stream. A multi-valued
        /// answer is flatmapped through label 36, which keeps one copy of the frame per non-FALSE
        /// value.
        /// </summary>
        public Flowable FilterEnumEnumSecondName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            // The candidate frame is adjoined only for this test. The cast holds because
            // BindEnumEnumSecondName returns a Frame.
            if ((proposedEnvironment = TestEnumEnumSecondName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                // With several answers, label 36 maps each one back to this frame or to the empty
                // stream. The frame can therefore appear once per non-FALSE answer.
                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 36, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        /// <summary>
        /// Applies StringQ to the one-element list (Name2). Name2 resolves to the candidate in the
        /// frame that the filter adjoined.
        /// </summary>
        public Flowable TestEnumEnumSecondName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil), null, globals));
        }
        /// <summary>
        /// Binding step for Name2. It performs no test; the filter that receives this frame does.
        /// </summary>
        public Flowable BindEnumEnumSecondName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name2, exp));
            return cframe;
        }
        /// <summary>
        /// First item of the enum/enum shape: its functor must be %enum, and its elements go to the
        /// scan for Name1.
        /// </summary>
        public Flowable MatchEnumEnumFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEnum)) != null)
            {
                return (MatchEnumEnumFirstItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the Name1 scan at the first element with an empty S11.
        /// </summary>
        public Flowable MatchEnumEnumFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchEnumEnumFirstPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Scan for Name1, the same procedure as MatchEnumEnumSecondPrefix but binding S11, with
        /// label 35 as the lazy retry that resumes one element further on from saveframe. If the
        /// first element fails StringQ and the second passes, S11 is the one-element prefix and
        /// Name1 is the second element.
        /// </summary>
        public Flowable MatchEnumEnumFirstPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            // The atom bound as S11 is created here and then stretched in place by setEnd while
            // earlier positions fail.
            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S11, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchEnumEnumFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 35, new object[] { exp, iseg, saveframe, env, globals })));
                }

                // The cursor and the segment end move together, keeping S11 equal to the elements
                // skipped so far.
                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            // Reached with exp nil. It gives the empty stream when no element passes StringQ.
            return MatchEnumEnumFirstName(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Binds the cursor's element as Name1 and keeps it only if StringQ accepts it. It then
        /// continues through label 34 to bind the rest as S12; the finished first-item frame then
        /// travels on to the second item through label 39.
        /// </summary>
        public Flowable MatchEnumEnumFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterEnumEnumFirstName(BindEnumEnumFirstName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Suffix step for the first item. It has no failing branch.
        /// </summary>
        public Flowable MatchEnumEnumFirstSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindEnumEnumFirstSuffix(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// S12 covers the elements after Name1 up to the end of the first item's list.
        /// </summary>
        public Flowable BindEnumEnumFirstSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S12, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Same filter as FilterEnumEnumSecondName, applied to Name1, with label 33 handling
        /// multi-valued answers.
        /// </summary>
        public Flowable FilterEnumEnumFirstName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            // The test sees the candidate Name1 through the adjoined frame.
            if ((proposedEnvironment = TestEnumEnumFirstName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 33, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        /// <summary>
        /// StringQ applied to (Name1).
        /// </summary>
        public Flowable TestEnumEnumFirstName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(Compound.nil), null, globals));
        }
        /// <summary>
        /// Binds the candidate as Name1 without testing it.
        /// </summary>
        public Flowable BindEnumEnumFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name1, exp));
            return cframe;
        }
        /// <summary>
        /// Class/module shape: the same Epair check as the enum/enum shape, but the first item must
        /// be %class and the second %module.
        /// </summary>
        public Flowable MatchClassModulePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
            {
                return (MatchClassModulePairArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first argument as a %class item and continues each frame through label 32 to
        /// the single remaining argument. An empty argument list fails.
        /// </summary>
        public Flowable MatchClassModulePairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchClassModuleFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must follow the %class item. It is matched as %module on top of the
        /// first frame.
        /// </summary>
        public Flowable MatchClassModuleSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            return (MatchClassModuleSecondFunctor(exp.car, cframe, env, globals));

        }
        /// <summary>
        /// The second item's functor must be %module.
        /// </summary>
        public Flowable MatchClassModuleSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
            {
                return (MatchClassModuleSecondItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the Name2 scan with an empty S21.
        /// </summary>
        public Flowable MatchClassModuleSecondItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (MatchClassModuleSecondPrefix(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// Name2 scan over the %module item's elements. Labels 31 (retry past exp from saveframe)
        /// and 30 (bind S22) play the roles that 38 and 37 play in the enum/enum shape.
        /// </summary>
        public Flowable MatchClassModuleSecondPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S21, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchClassModuleSecondName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            // Ends with the empty stream when no element of the %module item passes StringQ.
            return MatchClassModuleSecondName(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Binds Name2, filters through StringQ, and continues through label 30 for the suffix.
        /// </summary>
        public Flowable MatchClassModuleSecondName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterClassModuleSecondName(BindClassModuleSecondName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Has no failing branch: the remainder becomes S22.
        /// </summary>
        public Flowable MatchClassModuleSecondSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindClassModuleSecondSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindClassModuleSecondSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S22, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// StringQ-based filter for Name2, with label 29 for multi-valued answers.
        /// </summary>
        public Flowable FilterClassModuleSecondName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestClassModuleSecondName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 29, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        /// <summary>
        /// StringQ applied to (Name2).
        /// </summary>
        public Flowable TestClassModuleSecondName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindClassModuleSecondName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name2, exp));
            return cframe;
        }
        /// <summary>
        /// The first item's functor must be %class.
        /// </summary>
        public Flowable MatchClassModuleFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
            {
                return (MatchClassModuleFirstItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassModuleFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (MatchClassModuleFirstPrefix(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// Name1 scan over the %class item's elements. Label 28 resumes past exp, and label 27
        /// binds S12.
        /// </summary>
        public Flowable MatchClassModuleFirstPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S11, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchClassModuleFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchClassModuleFirstName(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Binds Name1, filters it, and continues through label 27.
        /// </summary>
        public Flowable MatchClassModuleFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterClassModuleFirstName(BindClassModuleFirstName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassModuleFirstSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindClassModuleFirstSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindClassModuleFirstSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S12, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Filter for Name1, with label 26 for several answers.
        /// </summary>
        public Flowable FilterClassModuleFirstName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestClassModuleFirstName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 26, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestClassModuleFirstName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindClassModuleFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name1, exp));
            return cframe;
        }
        /// <summary>
        /// Module/class shape: first item %module, second %class. The checks mirror the
        /// class/module shape with the functors swapped.
        /// </summary>
        public Flowable MatchModuleClassPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
            {
                return (MatchModuleClassPairArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 25 carries the remaining arguments to MatchModuleClassSecondItem.
        /// </summary>
        public Flowable MatchModuleClassPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchModuleClassFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The single remaining argument must be a %class item; nil or a longer remainder fails.
        /// </summary>
        public Flowable MatchModuleClassSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            return (MatchModuleClassSecondFunctor(exp.car, cframe, env, globals));




        }
        public Flowable MatchModuleClassSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
            {
                return (MatchModuleClassSecondItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleClassSecondItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchModuleClassSecondPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Name2 scan over the %class item. Label 24 resumes it, and label 23 binds S22.
        /// </summary>
        public Flowable MatchModuleClassSecondPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S21, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchModuleClassSecondName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchModuleClassSecondName(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Binds Name2 and, after the filter, continues through label 23.
        /// </summary>
        public Flowable MatchModuleClassSecondName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterModuleClassSecondName(BindModuleClassSecondName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleClassSecondSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindModuleClassSecondSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindModuleClassSecondSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S22, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name2 filter, with label 22 for several StringQ answers.
        /// </summary>
        public Flowable FilterModuleClassSecondName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestModuleClassSecondName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 22, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestModuleClassSecondName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindModuleClassSecondName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name2, exp));
            return cframe;
        }
        /// <summary>
        /// The first item's functor must be %module.
        /// </summary>
        public Flowable MatchModuleClassFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
            {
                return (MatchModuleClassFirstItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleClassFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return (MatchModuleClassFirstPrefix(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// Name1 scan over the %module item. Label 21 resumes it, and label 20 binds S12.
        /// </summary>
        public Flowable MatchModuleClassFirstPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S11, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchModuleClassFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchModuleClassFirstName(exp, cframe, env, globals); // Base case

        }

        public Flowable MatchModuleClassFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Binds Name1 and, after the StringQ filter, continues through label 20.
                return (FilterModuleClassFirstName(BindModuleClassFirstName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleClassFirstSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindModuleClassFirstSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindModuleClassFirstSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S12, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name1 filter, with label 19 for several answers.
        /// </summary>
        public Flowable FilterModuleClassFirstName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestModuleClassFirstName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestModuleClassFirstName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindModuleClassFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name1, exp));
            return cframe;
        }
        /// <summary>
        /// Module/module shape: both items must be %module.
        /// </summary>
        public Flowable MatchModuleModulePair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
            {
                return (MatchModuleModulePairArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 18 carries the remaining arguments to MatchModuleModuleSecondItem.
        /// </summary>
        public Flowable MatchModuleModulePairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchModuleModuleFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain after the first %module item.
        /// </summary>
        public Flowable MatchModuleModuleSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            return (MatchModuleModuleSecondFunctor(exp.car, cframe, env, globals));

        }
        public Flowable MatchModuleModuleSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
            {
                return (MatchModuleModuleSecondItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleModuleSecondItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (MatchModuleModuleSecondPrefix(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// Name2 scan over the second %module item. Label 17 resumes it, and label 16 binds S22.
        /// </summary>
        public Flowable MatchModuleModuleSecondPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S21, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchModuleModuleSecondName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchModuleModuleSecondName(exp, cframe, env, globals); // Base case

        }

        public Flowable MatchModuleModuleSecondName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterModuleModuleSecondName(BindModuleModuleSecondName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleModuleSecondSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindModuleModuleSecondSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindModuleModuleSecondSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S22, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name2 filter, with label 15 for several StringQ answers.
        /// </summary>
        public Flowable FilterModuleModuleSecondName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestModuleModuleSecondName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 15, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestModuleModuleSecondName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindModuleModuleSecondName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name2, exp));
            return cframe;
        }
        /// <summary>
        /// The first item's functor must be %module.
        /// </summary>
        public Flowable MatchModuleModuleFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentModule)) != null)
            {
                return (MatchModuleModuleFirstItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleModuleFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return (MatchModuleModuleFirstPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Name1 scan over the first %module item. Label 14 resumes it, and label 13 binds S12.
        /// </summary>
        public Flowable MatchModuleModuleFirstPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.S11, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchModuleModuleFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchModuleModuleFirstName(exp, cframe, env, globals); // Base case

        }

        public Flowable MatchModuleModuleFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterModuleModuleFirstName(BindModuleModuleFirstName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchModuleModuleFirstSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindModuleModuleFirstSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindModuleModuleFirstSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S12, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name1 filter, with label 12 for several answers.
        /// </summary>
        public Flowable FilterModuleModuleFirstName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestModuleModuleFirstName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestModuleModuleFirstName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindModuleModuleFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name1, exp));
            return cframe;
        }
        /// <summary>
        /// Class/class shape, the first one CompareClassNames tries: both items must be %class.
        /// </summary>
        public Flowable MatchClassClassPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
            {
                return (MatchClassClassPairArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 11 carries the remaining arguments to MatchClassClassSecondItem.
        /// </summary>
        public Flowable MatchClassClassPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchClassClassFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must follow the first %class item.
        /// </summary>
        public Flowable MatchClassClassSecondItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
            return (MatchClassClassSecondFunctor(exp.car, cframe, env, globals));




        }
        public Flowable MatchClassClassSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
            {
                return (MatchClassClassSecondItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassClassSecondItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchClassClassSecondPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Name2 scan over the second %class item. Label 10 resumes it, and label 9 binds S22.
        /// </summary>
        public Flowable MatchClassClassSecondPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            // The S21 binding is added once; later setEnd calls change the bound atom's extent in
            // place.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S21, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchClassClassSecondName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchClassClassSecondName(exp, cframe, env, globals); // Base case

        }

        public Flowable MatchClassClassSecondName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterClassClassSecondName(BindClassClassSecondName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassClassSecondSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindClassClassSecondSuffix(exp, exp, cframe, env, globals));
        }
        public Flowable BindClassClassSecondSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S22, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name2 filter, with label 8 for several StringQ answers.
        /// </summary>
        public Flowable FilterClassClassSecondName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestClassClassSecondName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestClassClassSecondName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name2).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindClassClassSecondName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name2, exp));
            return cframe;
        }
        /// <summary>
        /// The first item's functor must be %class.
        /// </summary>
        public Flowable MatchClassClassFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentClass)) != null)
            {
                return (MatchClassClassFirstItems((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassClassFirstItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (MatchClassClassFirstPrefix(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Name1 scan over the first %class item. Label 7 resumes it, and label 6 binds S12.
        /// </summary>
        public Flowable MatchClassClassFirstPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            // S11 starts as the empty segment from iseg to iseg.
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S11, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchClassClassFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            return MatchClassClassFirstName(exp, cframe, env, globals); // Base case

        }

        public Flowable MatchClassClassFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (FilterClassClassFirstName(BindClassClassFirstName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchClassClassFirstSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindClassClassFirstSuffix(exp, exp, cframe, env, globals));

        }
        public Flowable BindClassClassFirstSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.S12, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// Name1 filter, with label 5 for several answers.
        /// </summary>
        public Flowable FilterClassClassFirstName(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;


            Flowable proposedEnvironment = null;

            if ((proposedEnvironment = TestClassClassFirstName(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
            {
                proposedEnvironment = KStream.theEmptyStream;
            }
            else if (proposedEnvironment.isSingletonStream())
            {
                if (proposedEnvironment != Globals.FALSE)
                {
                    proposedEnvironment = matchresult;
                }
                else
                {
                    proposedEnvironment = KStream.theEmptyStream;
                }
            }
            else
            {

                proposedEnvironment = proposedEnvironment.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
            }
            return proposedEnvironment;


        }

        public Flowable TestClassClassFirstName(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.StringQ).apply(env.lookupVariable(SymbolAtoms.Name1).crossCons(Compound.nil), null, globals));
        }
        public Flowable BindClassClassFirstName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Name1, exp));
            return cframe;
        }

        /// <summary>
        /// Argument matcher for id 0: one argument, the enum segment, is bound to TmpStubEnums.
        /// Zero or several arguments give the empty stream.
        /// </summary>
        public Flowable MatchStubEnumsArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolAtoms.TmpStubEnums, exp.car)); ;
            return frame;
        }
        /// <summary>
        /// Calls MapSegment with a fresh id-1 closure, whose apply takes one argument and binds it
        /// as Enum, and with the TmpStubEnums segment. The mapped result is returned.
        /// </summary>
        public Flowable MapStubEnums(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.MapSegment)).apply(
                                   new CountFlow(1, env, globals).crossCons(env.lookupVariable(SymbolAtoms.TmpStubEnums).crossCons(Compound.nil)),
                                       null, globals);
        }

        /// <summary>
        /// Argument matcher for id 1: exactly one argument, bound as Enum.
        /// </summary>
        public Flowable MatchEnumArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolAtoms.Enum, exp.car)); ;
            return frame;
        }
        /// <summary>
        /// Passes TryCatch two closures built over this env, which already binds Enum. Id 2 takes
        /// no arguments and runs ProcessEnum; id 3 takes two arguments, bound as ExceptionMessage
        /// and StackTrace, and runs LogMergeError. TryCatch's result is returned.
        /// </summary>
        public Flowable TryProcessEnum(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolAtoms.TryCatch)).apply(
                                   new CountFlow(2, env, globals).crossCons(new CountFlow(3, env, globals).crossCons(Compound.nil)),
                                       null, globals);
        }
        /// <summary>
        /// Argument matcher for id 3: exactly two arguments, bound to ExceptionMessage and
        /// StackTrace in that order. Any other count gives the empty stream.
        /// </summary>
        public Flowable MatchErrorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            if (exp.Length() != 2) return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(SymbolAtoms.ExceptionMessage, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolAtoms.StackTrace, exp.car));
            exp = exp.cdr;
            return frame;
        }
        /// <summary>
        /// Logs one error line at VbLogLevelError and returns nil. The logged text is built from
        /// UpgradeConstants.EnumMergeErrorMessage.
        /// </summary>
        public Flowable LogMergeError(Environment env, Globals globals)
        {
            Compound message;
            // The one-element message list is created on the first call and kept in
            // UpgradeConstants.CompoundSlot03. Later calls reuse that same Compound.
            if (UpgradeConstants.CompoundSlot03 != null)
            {
                message = UpgradeConstants.CompoundSlot03;
            }
            else
            {
                message = new Compound(UpgradeConstants.EnumMergeErrorMessage, (Compound)Compound.nil);
                UpgradeConstants.CompoundSlot03 = message;
            }

            // StringAppend turns the message list into the text, and LogMessage receives it with
            // VbLogLevelError. forceAllSolutions makes the logging run now rather than leaving an
            // unevaluated stream.
            env.lookupVariable(SymbolAtoms.LogMessage).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(
                message, null, globals).crossCons(env.lookupVariable(SymbolAtoms.VbLogLevelError).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return Compound.nil;
        }
        /// <summary>
        /// Body for id 2, reached with an empty frame adjoined. It runs ProcessEnum.
        /// </summary>
        public Flowable RunProcessEnum(Environment env, Globals globals)
        {
            return (ProcessEnum(env, globals));
        }
        /// <summary>
        /// Processes the enum bound as Enum. It defines EnumName as nil and StubMembers as an empty
        /// segment, lets MatchEnumDeclaration overwrite them, and merges into the stub table only
        /// if a name was set. Each definition is forced before the match so that the later
        /// setVariable calls find the variables. An enum matching neither declaration shape keeps
        /// EnumName nil and yields Globals.TRUE without touching the table.
        /// </summary>
        public Flowable ProcessEnum(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.EnumName, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            // Forced so that the setVariable effects of a matching shape are complete before
            // EnumName is read below.
            MatchEnumDeclaration(env, globals).forceAllSolutions();
            Flowable hasName;
            // NullQ on EnumName: any answer other than FALSE means no name was found, which makes
            // hasName FALSE.
            if (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                hasName = Globals.FALSE;
            }
            else
            {
                hasName = Globals.TRUE;
            }
            // Example: a declaration whose first %enum argument is Color leaves EnumName bound to
            // Color. NullQ then answers FALSE, hasName is TRUE, and MergeStubEnum runs. Without a
            // name the result is Globals.TRUE.
            return (hasName.getHead() == Globals.FALSE ? Globals.TRUE : MergeStubEnum(env, globals));
        }
        /// <summary>
        /// Merges the enum's members into StubMigrationStubEnums under EnumName. PreviousEnum comes
        /// from GetHash on that name and table and is forced first, because the PutHash value
        /// depends on it. Without a previous entry, StubMembers is stored as it is. With one,
        /// StubMembers is flattened by SegmentFlatten and combined with the previous value by
        /// EnumsUnionSorted, and that result is stored. PutHash's result is returned.
        /// </summary>
        public Flowable MergeStubEnum(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.PreviousEnum, env.lookupVariable(SymbolAtoms.GetHash).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // The ternary compares NullQ of PreviousEnum with FALSE. FALSE means a previous entry
            // exists, so the union branch is taken.
            return env.lookupVariable(SymbolAtoms.PutHash).apply(env.lookupVariable(SymbolAtoms.EnumName).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.PreviousEnum).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.EnumsUnionSorted).apply(env.lookupVariable(SymbolAtoms.SegmentFlatten).apply(env.lookupVariable(SymbolAtoms.StubMembers).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PreviousEnum).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.StubMembers)).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Reads the head of Enum and tries the none-enum shape before the member shape. The member
        /// shape accepts any elements after %public, so it would also accept a none-enum
        /// declaration; trying the none shape first makes that case store an empty member segment.
        /// A match adjoins its first frame and runs the matching Store method. No match returns nil
        /// and leaves EnumName and StubMembers as ProcessEnum defined them.
        /// </summary>
        public Flowable MatchEnumDeclaration(Environment env, Globals globals)
        {
            let: {
                var head = env.lookupVariable(SymbolAtoms.Enum).getHead(); ;
                Flowable proposedEnvironment = null;
                Frame cframe = PairFrame.nil;

                if ((proposedEnvironment = MatchNoneEnum(head, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Only the first frame is used. Its EName binding becomes EnumName in
                    // StoreNoneEnum.
                    env = env.adjoin((Frame)proposedEnvironment.getHead());
                    return StoreNoneEnum(env, globals);
                }
                else
                {
                    if ((proposedEnvironment = MatchMemberEnum(head, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        env = env.adjoin((Frame)proposedEnvironment.getHead());
                        return StoreMemberEnum(env, globals);
                    }
                    else
                    {
                        // Neither shape fits, so nothing is stored and the caller sees EnumName
                        // still nil.
                        proposedEnvironment = PairFrame.nil; ;
                        return Compound.nil;
                    }
                }
            }


        }

        /// <summary>
        /// Copies EName into EnumName and the Members segment into StubMembers with setVariable,
        /// updating the variables ProcessEnum defined. The first update is forced here; the
        /// second's result is returned and forced by ProcessEnum.
        /// </summary>
        public Flowable StoreMemberEnum(Environment env, Globals globals)
        {
            env.setVariable(SymbolAtoms.EnumName, env.lookupVariable(SymbolAtoms.EName)).forceAllSolutions();
            return env.setVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Members));
        }
        /// <summary>
        /// Member-enum shape: the head must be a %enum expression of the form (%enum name flags...
        /// (%public) members...).
        /// </summary>
        public Flowable MatchMemberEnum(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEnum)) != null)
            {
                return (MatchMemberEnumArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument is bound as EName whatever it is, and an empty argument list fails.
        /// The rest goes to the flag scan with exp as both cursor and segment start.
        /// </summary>
        public Flowable MatchMemberEnumArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EName, exp.car));
                exp = exp.cdr;
            }
            else { return KStream.theEmptyStream; }
            return MatchMemberEnumFlags(exp, exp, cframe, env, globals);


        }
        /// <summary>
        /// Scans for the first argument-less %public element. LongFlag is bound to the elements
        /// before it and is stretched by setEnd after each position that fails. A success is
        /// interleaved with label 4, which resumes the scan one element past exp from saveframe.
        /// Example: (%enum E a b (%public) m1 m2) binds EName E, LongFlag (a b) and Members (m1
        /// m2).
        /// </summary>
        public Flowable MatchMemberEnumFlags(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.LongFlag, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchMemberEnumPublic(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The retry keeps later %public positions reachable when more solutions are
                    // requested, each with its own LongFlag atom.
                    return (matchresult.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            // exp is nil here, so this yields the empty stream: a declaration without a suitable
            // %public element does not match.
            return MatchMemberEnumPublic(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Matches the cursor's element as an argument-less %public form. It continues each frame
        /// through label 3, which binds the rest of the list as Members.
        /// </summary>
        public Flowable MatchMemberEnumPublic(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchMemberEnumPublicFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Members step. Any remainder, including an empty one, is accepted.
        /// </summary>
        public Flowable MatchMemberEnumMembers(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            return (BindMemberEnumMembers(exp, exp, cframe, env, globals));

        }
        /// <summary>
        /// Members covers everything after %public up to the end of the list.
        /// </summary>
        public Flowable BindMemberEnumMembers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return (cframe = cframe.addBinding(new Binding(SymbolAtoms.Members, new SegmentAtom(exp, (Compound)Compound.nil))));
        }
        /// <summary>
        /// The element must be a %public form.
        /// </summary>
        public Flowable MatchMemberEnumPublicFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPublic)) != null)
            {
                return (MatchMemberEnumPublicArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// %public must have no arguments. (%public) keeps the frame unchanged, while a %public
        /// form with arguments fails.
        /// </summary>
        public Flowable MatchMemberEnumPublicArgs(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Stores EName as EnumName, and a fresh empty segment, from Segment applied to no
        /// arguments, as StubMembers. The first setVariable is forced; the second is returned for
        /// the caller to force.
        /// </summary>
        public Flowable StoreNoneEnum(Environment env, Globals globals)
        {
            env.setVariable(SymbolAtoms.EnumName, env.lookupVariable(SymbolAtoms.EName)).forceAllSolutions();
            return env.setVariable(SymbolAtoms.StubMembers, env.lookupVariable(SymbolAtoms.Segment).apply((Compound)Compound.nil, null, globals));
        }
        /// <summary>
        /// None-enum shape: (%enum name flags... (%public) (%= (%id K) V)). K must be equalp to
        /// UpgradeConstants.NoneKeyword, V must be equalp to UpgradeConstants.NegativeOneInteger,
        /// and nothing may follow the %= form.
        /// </summary>
        public Flowable MatchNoneEnum(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEnum)) != null)
            {
                return (MatchNoneEnumArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument as EName and scans the rest for %public. A %enum with no
        /// arguments fails.
        /// </summary>
        public Flowable MatchNoneEnumArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.EName, exp.car));
                exp = exp.cdr;
            }
            else { return KStream.theEmptyStream; }
            return MatchNoneEnumFlags(exp, exp, cframe, env, globals);

        }
        /// <summary>
        /// Same LongFlag scan as MatchMemberEnumFlags. Label 2 resumes it past exp, and a success
        /// continues through MatchNoneEnumPublic instead of binding members.
        /// </summary>
        public Flowable MatchNoneEnumFlags(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame saveframe = cframe;
            Flowable matchresult = null;

            SegmentAtom saveSegAtom = new SegmentAtom(iseg, exp); ;


            cframe = cframe.addBinding(new Binding(SymbolAtoms.LongFlag, saveSegAtom));

            while (exp != Compound.nil)
            {
                if ((matchresult = MatchNoneEnumPublic(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (matchresult.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, saveframe, env, globals })));
                }

                exp = exp.cdr;
                saveSegAtom.setEnd(exp);

            }
            // Returns the empty stream once the list is exhausted without a matching %public.
            return MatchNoneEnumPublic(exp, cframe, env, globals); // Base case

        }

        /// <summary>
        /// Matches an argument-less %public at the cursor and passes the remainder through label 1
        /// to MatchNoneEnumMember.
        /// </summary>
        public Flowable MatchNoneEnumPublic(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchNoneEnumPublicFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remainder after %public must be exactly one element, the %= form. Zero, or two or
        /// more elements, fail, which leaves such declarations to the member shape.
        /// </summary>
        public Flowable MatchNoneEnumMember(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {

                return (MatchNoneEnumEquals(exp.car, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }



        }
        /// <summary>
        /// The element must be a %= form.
        /// </summary>
        public Flowable MatchNoneEnumEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentEquals)) != null)
            {
                return (MatchNoneEnumEqualsArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument of %= must be the %id form. Each frame from that match continues
        /// through label 0, which checks the remaining arguments as the value.
        /// </summary>
        public Flowable MatchNoneEnumEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (MatchNoneEnumId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The value list must be a single element equalp to UpgradeConstants.NegativeOneInteger.
        /// The frame comes back unchanged, since nothing is bound here.
        /// </summary>
        public Flowable MatchNoneEnumValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(UpgradeConstants.NegativeOneInteger))
            {
                return (cframe);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element must be a %id form.
        /// </summary>
        public Flowable MatchNoneEnumId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentId)) != null)
            {
                return (MatchNoneEnumIdArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// %id must carry exactly one argument, equalp to UpgradeConstants.NoneKeyword.
        /// </summary>
        public Flowable MatchNoneEnumIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(UpgradeConstants.NoneKeyword))
            {
                return (cframe);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// %public form check for the none shape.
        /// </summary>
        public Flowable MatchNoneEnumPublicFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentPublic)) != null)
            {
                return (MatchNoneEnumPublicArgs((exp as Compound).cdr, cframe, env, globals));

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only (%public), returning the frame unchanged.
        /// </summary>
        public Flowable MatchNoneEnumPublicArgs(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Selects which of apply's six bodies this instance runs. It is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Resumes a continuation created in this class by GenericInternalFunction or
        /// GenericPromise. label is the number given there, state is the object array captured with
        /// it, and arg is the value the stream delivers. Each pair shape owns seven labels: 5–11
        /// class/class, 12–18 module/module, 19–25 module/class, 26–32 class/module and 33–39
        /// enum/enum. The enum declaration shapes own 0–4.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {

            Flowable res = null;

            switch (label)
            {
                // Second-item step: state[0] is the argument list left after the first item, and
                // arg is the frame from matching it.
                case 39:
                    res = (MatchEnumEnumSecondItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                // Prefix retry: restarts the Name2 scan one element past the position that already
                // matched, from the saved frame without S21.
                case 38:
                    res = (MatchEnumEnumSecondPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                // Suffix step after Name2: binds the rest of the list to S22 on the frame in arg.
                case 37:
                    res = (MatchEnumEnumSecondSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                // Filter step for a multi-valued StringQ answer. arg is one answer and state[0] is
                // the candidate frame, which is kept when arg is not Globals.FALSE.
                case 36:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Labels 35, 34 and 33 repeat 38, 37 and 36 for the first item's Name1, S11 and
                // S12.
                case 35:
                    res = (MatchEnumEnumFirstPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 34:
                    res = (MatchEnumEnumFirstSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 33:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Labels 32 to 26 are the same seven steps for the class/module shape.
                case 32:
                    res = (MatchClassModuleSecondItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 31:
                    res = (MatchClassModuleSecondPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 30:
                    res = (MatchClassModuleSecondSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 29:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                case 28:
                    res = (MatchClassModuleFirstPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 27:
                    res = (MatchClassModuleFirstSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 26:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Labels 25 to 19 are the module/class shape.
                case 25:
                    res = (MatchModuleClassSecondItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 24:
                    res = (MatchModuleClassSecondPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 23:
                    res = (MatchModuleClassSecondSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 22:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                case 21:
                    res = (MatchModuleClassFirstPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 20:
                    res = (MatchModuleClassFirstSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 19:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Labels 18 to 12 are the module/module shape.
                case 18:
                    res = (MatchModuleModuleSecondItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 17:
                    res = (MatchModuleModuleSecondPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 16:
                    res = (MatchModuleModuleSecondSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 15:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                case 14:
                    res = (MatchModuleModuleFirstPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 13:
                    res = (MatchModuleModuleFirstSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Labels 11 to 5 are the class/class shape.
                case 11:
                    res = (MatchClassClassSecondItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 10:
                    res = (MatchClassClassSecondPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 9:
                    res = (MatchClassClassSecondSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 8:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                case 7:
                    res = (MatchClassClassFirstPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                case 6:
                    res = (MatchClassClassFirstSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                    {
                        res = ((Flowable)state[0]);
                    }
                    else
                    {
                        res = (KStream.theEmptyStream);
                        break;
                    }
                    break;
                // Retries the member-enum %public scan one element further on.
                case 4:
                    res = (MatchMemberEnumFlags(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                // After an argument-less %public, binds the rest as Members.
                case 3:
                    res = (MatchMemberEnumMembers((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                // Retries the none-enum %public scan one element further on.
                case 2:
                    res = (MatchNoneEnumFlags(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;
                // After %public, requires the single %= form.
                case 1:
                    res = (MatchNoneEnumMember((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
                // After the %id check, requires the single value element.
                case 0:
                    res = (MatchNoneEnumValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]));
                    break;
            }
            return res;

        }


        /// <summary>
        /// Stores the id and hands the environment to ClosureAtom; globals is not kept.
        /// </summary>
        public CountFlow(int cid, Environment env, Globals globals) : base(env)
        {

            closureid = cid;


        }

        /// <summary>
        /// Entry point: closureid picks an argument matcher, and on success the first frame is
        /// adjoined to the captured env and the body runs with it. When the match fails, the result
        /// depends on exp. CallXOperator gives the empty stream, any other symbol is returned as it
        /// is, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable matchresult = null;

            switch (closureid)
            {
                // Comparator built by SortClasses; it receives two entries.
                case 5:
                    if ((matchresult = MatchCompareArgs(args, env, globals)) != KStream.theEmptyStream)
                    {

                        // The frame with Class1 and Class2 is adjoined to the captured env, which
                        // is the SortClasses environment.
                        res = (CompareClasses(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    break;
                // Error handler given to TryCatch; it takes a message and a stack trace.
                case 3:
                    if ((matchresult = MatchErrorArgs(args, env, globals)) != KStream.theEmptyStream)
                    {

                        res = (LogMergeError(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    break;
                // Body given to TryCatch. It accepts only an empty argument list, and any argument
                // makes the match fail.
                case 2:
                    if (args == Compound.nil)
                    {
                        matchresult = PairFrame.nil;
                        // With no arguments, an empty frame stands in for the match result, so the
                        // body still runs in a newly adjoined environment like the other ids.
                        res = (RunProcessEnum(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    else
                    {
                        matchresult = KStream.theEmptyStream;
                    }
                    break;
                // Per-enum step built by MapStubEnums: binds Enum and runs TryProcessEnum.
                case 1:
                    if ((matchresult = MatchEnumArgs(args, env, globals)) != KStream.theEmptyStream)
                    {

                        res = (TryProcessEnum(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    break;
                // Sorts a class list with the id-5 comparator.
                case 4:
                    if ((matchresult = MatchClassesArgs(args, env, globals)) != KStream.theEmptyStream)
                    {

                        res = (SortClasses(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    break;
                // Binds the enum segment and maps id 1 over it.
                case 0:
                    if ((matchresult = MatchStubEnumsArgs(args, env, globals)) != KStream.theEmptyStream)
                    {

                        res = (MapStubEnums(env.adjoin((Frame)matchresult.getHead()), globals));

                    }
                    break;
            }


            // A failed match leaves matchresult as the empty stream, so this fallback decides the
            // result instead of res.
            if (matchresult == KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperator) return KStream.theEmptyStream;
                else if (exp is SymbolAtom) return exp;
                else throw new OutOfTheLanguageException(exp);
            }



            return res;

        }

        /// <summary>
        /// Copies the closure onto another environment with the same closureid. null is passed for
        /// globals, which the constructor does not keep.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new CountFlow(closureid, env, null);
        }
    }
}
