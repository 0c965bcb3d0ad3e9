/*
 * Rewrites marker-headed s-expression trees by matching them against fixed patterns and building
 * replacement trees in which the type UpgradeSymbols.PanelTypeName becomes
 * UpgradeSymbols.LabelTypeName. Two smaller rules upper-case a string's first character and return
 * a single argument. The closure id picks which rule apply runs. Each matcher chains methods that
 * check one marker form or bind one pattern variable, and yields a Frame, a stream of frames, or
 * the empty stream on failure. Branches and segment searches resume through
 * GenericInternalFunction and GenericPromise labels that call dispatches, so each label must match
 * its case there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    /// <summary>
    /// Each instance is one of four rules chosen by closureid. Rule 0 rewrites a plain panel field
    /// declaration and its construction inside the initialize method. Rule 1 does the same for the
    /// with-events declaration shape. Rule 2 rebuilds a string from its first character and the
    /// rest. Rule 3 returns its argument.
    /// </summary>
    [Serializable]
    public class PanelToLabelClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which rule apply runs; only 0, 1, 2 and 3 have cases there, and getcopy carries
        /// the value over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored. The environment goes to the base ClosureAtom and is
        /// later read as this.env, the base that every match frame is adjoined to before a builder
        /// reads its bindings.
        /// </summary>
        public PanelToLabelClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the selected rule on args. When exp is Symbols.CallXOperator, every matching frame
        /// is expanded and the results form a stream; otherwise only the first frame is used and
        /// one rewritten tree is returned. When nothing matches, the CallXOperator case yields the
        /// empty stream, a symbol exp is handed back unchanged, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable body = null;
            // bodyvalue holds the matcher's frames; staying equal to the empty stream is the
            // signal for the no-match fallback after the switch.
            Flowable bodyvalue = null;
            switch (closureid)
            {
                case 0:
                    {
                        // A non-empty result here means three things held: the class elements had
                        // the expected shape, the panel name was in the labeling list, and the
                        // feature switch was on.
                        bodyvalue = MatchPanelDeclaration(args, this.env, globals);
                        if (bodyvalue != KStream.theEmptyStream)
                        {
                            if (exp != Symbols.CallXOperator)
                            {
                                // Only the head frame is adjoined to this.env, so the first
                                // successful match decides the rewrite and any later alternative
                                // matches are ignored.
                                body = BuildLabelDeclaration((this.env.adjoin((Frame)bodyvalue.getHead())), globals);
                            }
                            else
                            {
                                // Label 17 in call adjoins each frame in turn and builds one class
                                // form per frame, so every alternative match becomes a separate
                                // result in the stream.
                                body = bodyvalue.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 1:
                    {
                        // Same flow as the panel rule, using the with-events matcher and builder;
                        // multi-frame expansion goes through label 34.
                        bodyvalue = MatchWithEventsDeclaration(args, this.env, globals);
                        if (bodyvalue != KStream.theEmptyStream)
                        {
                            if (exp != Symbols.CallXOperator)
                            {
                                body = BuildWithEventsLabelDeclaration((this.env.adjoin((Frame)bodyvalue.getHead())), globals);
                            }
                            else
                            {
                                body = bodyvalue.flatmap(new GenericInternalFunction(this, 34, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        // Matches only when args is exactly one non-empty string; label 35 expands
                        // each frame when exp is CallXOperator.
                        bodyvalue = MatchCapitalizeArgs(args, this.env, globals);
                        if (bodyvalue != KStream.theEmptyStream)
                        {
                            if (exp != Symbols.CallXOperator)
                            {
                                body = Capitalize((this.env.adjoin((Frame)bodyvalue.getHead())), globals);
                            }
                            else
                            {
                                body = bodyvalue.flatmap(new GenericInternalFunction(this, 35, new object[] { globals }));
                            }
                        }
                    }
                    break;
                case 3:
                    {
                        // This rule has no CallXOperator branch: the head frame is used whatever
                        // exp is, so even a CallXOperator call gets the bare argument rather than
                        // a flatmapped stream.
                        bodyvalue = MatchIdentityArg(args, this.env, globals);
                        if (bodyvalue != KStream.theEmptyStream)
                        {
                            body = Identity((this.env.adjoin((Frame)bodyvalue.getHead())), globals);
                        }
                    }
                    break;
            }
            // Reached only when the selected matcher returned the empty stream; the outcome then
            // depends on exp alone, not on args.
            if (bodyvalue == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    body = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    body = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return body;
        }
        /// <summary>
        /// Makes a closure for the same rule bound to another environment; passing null for globals
        /// has no effect because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PanelToLabelClosure(closureid, env, null);
        }
        /// <summary>
        /// Matches a one-element argument list and binds its element to X in a fresh frame. Empty
        /// or longer lists give the empty stream. For args holding the single element foo, the
        /// result is the frame X = foo.
        /// </summary>
        public Flowable MatchIdentityArg(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // True only when exp is non-empty and its tail is empty, that is, exactly one
            // argument.
            if (!((object)exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.X, (Flowable)(exp.car)));
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads X back from the environment built by adjoining the match frame, so the argument is
        /// returned unchanged.
        /// </summary>
        public Flowable Identity(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.X);
        }
        /// <summary>
        /// Accepts exactly one argument and passes it on to the string check; zero or several
        /// arguments fail before any string test.
        /// </summary>
        public Flowable MatchCapitalizeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((object)exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return MatchCapitalizeString(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only StringAtom values continue. The string is turned into a list of characters so its
        /// first character can be bound apart from the rest; any other atom or compound fails.
        /// </summary>
        public Flowable MatchCapitalizeString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return BindFirstChar(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds X to the first character and passes the remaining list on. An empty string has no
        /// first character and fails the match. For "ab", X is the character a and the remaining
        /// list is (b).
        /// </summary>
        public Flowable BindFirstChar(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.X, (Flowable)(exp.car)));
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestChars(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a segment running from exp to the end of the list, so it covers every
        /// remaining character, possibly none; iseg is not used. This step never fails and its
        /// result is the frame itself.
        /// </summary>
        public Flowable BindRestChars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Applies the function bound to Symbols.CharUpcase to a one-element list holding X, conses
        /// that result onto the spliced Rest characters, and applies the function bound to
        /// Symbols.String to the whole list. For "ab" the list handed to String is the CharUpcase
        /// result for a followed by b; for "a" it holds only the CharUpcase result.
        /// </summary>
        public Flowable Capitalize(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.String).apply(
            env.lookupVariable(Symbols.CharUpcase).apply(
            env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals).crossCons(
            env.lookupVariable(Symbols.Rest).crossAppend(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Entry matcher for the with-events rule. args is the class form's element list: its first
        /// element is bound to Name, the feature switch is checked on that one-binding frame, and
        /// each surviving frame continues through label 33 to match the remaining elements. An
        /// empty list fails at once.
        /// </summary>
        public Flowable MatchWithEventsDeclaration(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((object)exp == Compound.nil))
            {
                return
                    CheckWithEventsDeclarationFeature((BindWithEventsDeclarationName(exp.car, cframe, env, globals)), env, globals)
                  .flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S1 search with a segment that begins, and for now ends, at the first
        /// remaining element.
        /// </summary>
        public Flowable MatchWithEventsDeclarationSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWithEventsDeclarationPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the with-events variable list anywhere in exp and binds the elements before it to
        /// S1. The loop tries the shortest prefix first; on the first success it returns that
        /// result interleaved with a promise (label 32) that resumes one element further from
        /// tframe, so later positions are explored lazily. For elements (a V b) with V the variable
        /// list, the try at a fails, S1 grows to (a), and the try at V succeeds.
        /// </summary>
        public Flowable MatchWithEventsDeclarationPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // tframe is the frame without S1; resumed searches start from it so each retry binds a
            // fresh segment.
            Frame tframe = cframe;
            Flowable body = null;
            // cseg is bound into the frame and then stretched in place with setEnd as exp
            // advances, so the S1 binding always spans iseg up to the element being tried; each
            // resumed search makes a new SegmentAtom instead of reusing this one.
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchWithEventsVariableList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 32, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            // After the loop exp is nil, and the variable-list matcher rejects nil, so a search
            // without a match ends in the empty stream.
            return MatchWithEventsVariableList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the variable-list form at the head of exp, then (label 23) keeps only frames
        /// whose PanelName is in the labeling list, then (label 31) searches the elements after the
        /// variable list for the initialize method.
        /// </summary>
        public Flowable MatchWithEventsVariableList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsVariableListHead(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 23, new object[] { env, globals }))
                    .flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        /// <summary>
        /// Starts the S2 search for the initialize method among the elements after the variable
        /// list.
        /// </summary>
        public Flowable MatchWithEventsMethodSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWithEventsMethodPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search as the S1 search, binding S2 to the elements before the method form;
        /// label 30 resumes one element further from the frame without S2.
        /// </summary>
        public Flowable MatchWithEventsMethodPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S2, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchWithEventsInitializeMethod(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 30, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchWithEventsInitializeMethod(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches a method form at the head of exp, then binds S3 to the elements after it through
        /// label 29.
        /// </summary>
        public Flowable MatchWithEventsInitializeMethod(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsMethodFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        public Flowable MatchWithEventsMethodsAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindWithEventsMethodsAfter(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to every class element left after the method, possibly none; this step never
        /// fails.
        /// </summary>
        public Flowable BindWithEventsMethodsAfter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// A non-null result from WfeHelper.wfeFunctorCheckExpression is treated as a Compound
        /// whose tail holds the marker form's arguments; null means the element is not that marker
        /// form. The same test is used for every marker below.
        /// </summary>
        public Flowable MatchWithEventsMethodFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctMethodMarker)) != null)
            {
                return MatchWithEventsInitializeComponentName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// In the with-events shape the method's first argument must equal
        /// UpgradeSymbols.InitializeComponentName, with nothing before it; the remaining arguments
        /// go to the AttrMods search.
        /// </summary>
        public Flowable MatchWithEventsInitializeComponentName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails on an empty argument list or when the first argument differs from the
            // initialize name.
            if (!((object)exp == Compound.nil || !(exp.car.equalp(UpgradeSymbols.InitializeComponentName))))
            {
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }
            return MatchWithEventsAttributeModifiers(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Segment search binding AttrMods to the method arguments that precede the sequence form;
        /// label 28 resumes one element further from the frame without AttrMods.
        /// </summary>
        public Flowable MatchWithEventsAttributeModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.AttrMods, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchWithEventsSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchWithEventsSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the sequence form at the head of exp, then binds More to whatever follows it in
        /// the method through label 27.
        /// </summary>
        public Flowable MatchWithEventsSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsSequenceFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsSequenceRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindWithEventsSequenceRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds More to the method arguments after the sequence form, possibly none; this step
        /// never fails.
        /// </summary>
        public Flowable BindWithEventsSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.More, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// The sequence form's own arguments are searched for the panel assignment.
        /// </summary>
        public Flowable MatchWithEventsSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctSeqMarker)) != null)
            {
                return MatchWithEventsSequenceArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWithEventsStatementsBefore(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds M1 to the statements before the panel assignment; label 26 resumes the search one
        /// statement further from the frame without M1.
        /// </summary>
        public Flowable MatchWithEventsStatementsBefore(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.M1, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchWithEventsPanelAssignment(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchWithEventsPanelAssignment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches an equal form at the head of exp, then binds M2 to the statements after it
        /// through label 25.
        /// </summary>
        public Flowable MatchWithEventsPanelAssignment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsEqualFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsStatementsAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindWithEventsStatementsAfter(exp, exp, cframe, env, globals);
        }
        public Flowable BindWithEventsStatementsAfter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.M2, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable MatchWithEventsEqualFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctEqualMarker)) != null)
            {
                return MatchWithEventsEqualArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The equal form's first argument must be the dot form naming this panel; label 24 then
        /// requires exactly one more argument, the new expression.
        /// </summary>
        public Flowable MatchWithEventsEqualArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsDotFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain after the dot form, and it must be a new form.
        /// </summary>
        public Flowable MatchWithEventsSingleNewExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchWithEventsNewFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsNewFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctNewMarker)) != null)
            {
                return MatchWithEventsNewArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The with-events new form takes exactly one argument, the user-type form; a param form
        /// after it makes the match fail, unlike the plain rule which requires one.
        /// </summary>
        public Flowable MatchWithEventsNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchWithEventsNewUserTypeFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsNewUserTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctUserTypeMarker)) != null)
            {
                return MatchWithEventsNewPanelTypeName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a one-element list equal to UpgradeSymbols.PanelTypeName; success returns
        /// the frame unchanged because nothing new is bound.
        /// </summary>
        public Flowable MatchWithEventsNewPanelTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.PanelTypeName)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctDotMarker)) != null)
            {
                return MatchWithEventsDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Form to the dot form's first argument and then requires exactly one more argument,
        /// an id form.
        /// </summary>
        public Flowable MatchWithEventsDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Form, (Flowable)(exp.car)));
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchWithEventsIdFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctIdMarker)) != null)
            {
                return MatchWithEventsPanelId(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Compares the id's single argument with the PanelName already in the frame, so only an
        /// assignment to the declared panel matches. This depends on the variable list having been
        /// matched, and PanelName bound, before the method search begins.
        /// </summary>
        public Flowable MatchWithEventsPanelId(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !cframe.getBinding(Symbols.PanelName).firstValue().equalp(exp.car)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the function bound to SegmentIncludes to the list (PanelName PanelsToLabel). Its
        /// result may be FALSE, another single value or a stream, and label 23 of call reads it in
        /// those three ways.
        /// </summary>
        public Flowable IsWithEventsPanelToBeLabeled(Environment env, Globals globals)
        {
            return
            env.lookupVariable(Symbols.SegmentIncludes).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(
            env.lookupVariable(Symbols.PanelsToLabel).crossCons(Compound.nil))
            , null, globals);
        }
        public Flowable MatchWithEventsVariableListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchWithEventsVariableListFunctor(exp, cframe, env, globals);
        }
        public Flowable MatchWithEventsVariableListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVariableListMarker)) != null)
            {
                return MatchWithEventsVariableListArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The variable list's first argument must be an argument-free public form; label 21 then
        /// matches the with-events marker and the variable form that follow it.
        /// </summary>
        public Flowable MatchWithEventsVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsPublicMarker(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the with-events marker at the head, then label 20 requires exactly one further
        /// element, the variable form.
        /// </summary>
        public Flowable MatchWithEventsMarkerAndVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsMarker(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one element must remain, and it must be the variable form.
        /// </summary>
        public Flowable MatchWithEventsSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchWithEventsVariableFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsVariableFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVariableMarker)) != null)
            {
                return MatchWithEventsVariableArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The variable form starts with a var form that binds PanelName; label 19 then requires
        /// exactly one more element, a user-type form naming the panel type.
        /// </summary>
        public Flowable MatchWithEventsVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchWithEventsVarMarker(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsSingleUserType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchWithEventsUserTypeFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsUserTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctUserTypeMarker)) != null)
            {
                return MatchWithEventsPanelTypeName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsPanelTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.PanelTypeName)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsVarMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVarMarker)) != null)
            {
                return BindWithEventsPanelName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds PanelName to the var form's single argument; zero or several arguments fail. A var
        /// form holding pnl adds the binding PanelName = pnl.
        /// </summary>
        public Flowable BindWithEventsPanelName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.PanelName, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchWithEventsMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctWithEventsMarker)) != null)
            {
                return MatchWithEventsMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The with-events marker form must have no arguments.
        /// </summary>
        public Flowable MatchWithEventsMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchWithEventsPublicMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctPublicMarker)) != null)
            {
                return MatchWithEventsPublicMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The public marker form must have no arguments.
        /// </summary>
        public Flowable MatchWithEventsPublicMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Gates a match on the feature switch. The result of IsWithEventsFeatureOn is read three
        /// ways: the empty stream fails, a single value keeps matchresult unless it is
        /// Globals.FALSE, and a multi-valued stream goes through label 18, which keeps matchresult
        /// once per non-FALSE value. The FALSE test compares references.
        /// </summary>
        public Flowable CheckWithEventsDeclarationFeature(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty matchresult stops here, before any environment is built or the feature is
            // looked up.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            Flowable bodyvalue = null;

            // The feature lookup runs in this.env adjoined with the match frame, so frame bindings
            // can shadow the environment's values.
            bodyvalue = (IsWithEventsFeatureOn((env.adjoin((Frame)(matchresult))), globals));
            if (bodyvalue == KStream.theEmptyStream)
                bodyvalue = KStream.theEmptyStream;

            else if (bodyvalue.isSingletonStream())
            {
                if (!((object)bodyvalue == Globals.FALSE))
                    bodyvalue = matchresult;
                else
                    bodyvalue = KStream.theEmptyStream;
            }
            else
            {
                bodyvalue = bodyvalue.flatmap(new GenericInternalFunction(this, 18, new object[] { matchresult }));
            }
            return bodyvalue;
        }
        /// <summary>
        /// Obtains the IsFeatureOn operation of the value bound to SwitchableFeatureManager through
        /// MUtils.the_sexecuting and applies it to a one-element list holding the
        /// SwFeatureSspanelToLabel value.
        /// </summary>
        public Flowable IsWithEventsFeatureOn(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureSspanelToLabel).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds Name to the class form's first element, whatever its shape; this step never fails.
        /// </summary>
        public Flowable BindWithEventsDeclarationName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return
            cframe.addBinding(new Binding(Symbols.Name, (Flowable)(exp)));
        }
        /// <summary>
        /// Builds the replacement class form from the bindings. The variable list is rebuilt with
        /// the label type in place of the panel type, and the assignment's new expression
        /// constructs the label type; every other element is put back through the S1, S2, S3,
        /// AttrMods, M1, M2 and More segments in its original order.
        /// </summary>
        public Flowable BuildWithEventsLabelDeclaration(Environment env, Globals globals)
        {
            Flowable classMarker = env.lookupVariable(Symbols.PctClassMarker);
            Flowable name = env.lookupVariable(Symbols.Name);
            Flowable prefix = env.lookupVariable(Symbols.S1);
            Flowable variableListMarker = env.lookupVariable(Symbols.PctVariableListMarker);
            // Marker forms without arguments are built by applying the marker to nil, the same
            // empty-argument shape the matcher demanded.
            Flowable publicMarker = env.lookupVariable(Symbols.PctPublicMarker).apply(Compound.nil, null, globals);
            Flowable withEventsMarker = env.lookupVariable(Symbols.PctWithEventsMarker).apply(Compound.nil, null, globals);
            Flowable variableMarker = env.lookupVariable(Symbols.PctVariableMarker);
            Flowable varMarker = env.lookupVariable(Symbols.PctVarMarker).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(Compound.nil), null, globals);
            Flowable userTypeMarker = env.lookupVariable(Symbols.PctUserTypeMarker);
            // The one-element argument list holding LabelTypeName is created on first use and
            // cached in UpgradeSymbols.CompoundSlot34, so later builds of either rule reuse the
            // same Compound.
            Compound labelTypeArgs = UpgradeSymbols.CompoundSlot34 ?? (UpgradeSymbols.CompoundSlot34 = new Compound(UpgradeSymbols.LabelTypeName, Compound.nil));
            // Shape: a variable-list form of (public form, with-events form, variable form of (var
            // form of PanelName, user-type form of the label type)).
            Flowable variableList = variableListMarker.apply(
            publicMarker.crossCons(
            withEventsMarker.crossCons(
            variableMarker.apply(
            varMarker.crossCons(
            userTypeMarker.apply(labelTypeArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
            Flowable methods = env.lookupVariable(Symbols.S2);
            Flowable methodMarker = env.lookupVariable(Symbols.PctMethodMarker);
            Flowable attributeModifiers = env.lookupVariable(Symbols.AttrMods);
            Flowable seqMarker = env.lookupVariable(Symbols.PctSeqMarker);
            Flowable statementsBefore = env.lookupVariable(Symbols.M1);
            Flowable equalMarker = env.lookupVariable(Symbols.PctEqualMarker);
            // Rebuilds the assignment target as the dot form of Form and the id form of PanelName,
            // the same target the matcher found.
            Flowable panelField = env.lookupVariable(Symbols.PctDotMarker).apply(
            env.lookupVariable(Symbols.Form).crossCons(
            env.lookupVariable(Symbols.PctIdMarker).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable newMarker = env.lookupVariable(Symbols.PctNewMarker);
            Flowable newUserTypeMarker = env.lookupVariable(Symbols.PctUserTypeMarker);
            // Unlike the plain rule, this new form has no param form, mirroring the with-events
            // matcher.
            Flowable labelConstruction = newMarker.apply(
            newUserTypeMarker.apply(labelTypeArgs, null, globals).crossCons(Compound.nil), null, globals);
            Flowable assignment = equalMarker.apply(
            panelField.crossCons(
            labelConstruction.crossCons(Compound.nil)), null, globals);
            // crossAppend splices a segment's elements into the list while crossCons adds one
            // element, so M1 and M2 keep their statements around the single rewritten assignment.
            Flowable sequence = seqMarker.apply(
            statementsBefore.crossAppend(
            assignment.crossCons(
            env.lookupVariable(Symbols.M2).crossAppend(Compound.nil))), null, globals);
            // The initialize name comes first and the AttrMods elements after it, the order the
            // with-events matcher required.
            Flowable method = methodMarker.apply(
            ((Sexp)UpgradeSymbols.InitializeComponentName).crossCons(
            attributeModifiers.crossAppend(
            sequence.crossCons(
            env.lookupVariable(Symbols.More).crossAppend(Compound.nil)))), null, globals);
            // Final class form: Name, the S1 elements, the new variable list, the S2 elements, the
            // rewritten method, then the S3 elements.
            return classMarker.apply(
            name.crossCons(
            prefix.crossAppend(
            variableList.crossCons(
            methods.crossAppend(
            method.crossCons(
            env.lookupVariable(Symbols.S3).crossAppend(Compound.nil)))))), null, globals);
        }
        /// <summary>
        /// Entry matcher for the plain panel rule. The class form's first element is bound to Name,
        /// the feature switch is checked, and each surviving frame continues through label 16 to
        /// match the remaining elements. An empty list fails at once.
        /// </summary>
        public Flowable MatchPanelDeclaration(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((object)exp == Compound.nil))
            {
                return
                    CheckDeclarationFeature((BindDeclarationName(exp.car, cframe, env, globals)), env, globals)
                  .flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchDeclarationSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDeclarationPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search as the with-events S1 search, but trying the plain variable list;
        /// label 15 resumes one element further from the frame without S1.
        /// </summary>
        public Flowable MatchDeclarationPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchDeclarationVariableList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchDeclarationVariableList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the plain variable-list form, filters on the labeling list through label 4, then
        /// searches the following elements for the method through label 14.
        /// </summary>
        public Flowable MatchDeclarationVariableList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchVariableListHead(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }))
                    .flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        public Flowable MatchMethodSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchMethodPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the elements before the method form; label 13 resumes the search one element
        /// further.
        /// </summary>
        public Flowable MatchMethodPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S2, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchInitializeMethod(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchInitializeMethod(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches a method form at the head of exp, then binds S3 to the remaining elements
        /// through label 12.
        /// </summary>
        public Flowable MatchInitializeMethod(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchMethodFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }
        public Flowable MatchMethodsAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindMethodsAfter(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to every class element after the method, possibly none; this step never fails.
        /// </summary>
        public Flowable BindMethodsAfter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable MatchMethodFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctMethodMarker)) != null)
            {
                return MatchMethodArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchMethodArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAttributes(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Unlike the with-events shape, the plain method form may have any elements before the
        /// initialize name; they are bound to Attr, and label 11 resumes the search one element
        /// further.
        /// </summary>
        public Flowable MatchAttributes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Attr, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchInitializeComponentName(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchInitializeComponentName(exp, cframe, env, globals);
        }
        /// <summary>
        /// Fails on an empty list or when the element is not the initialize name; otherwise the
        /// elements after it go to the Mods search.
        /// </summary>
        public Flowable MatchInitializeComponentName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !exp.car.equalp(UpgradeSymbols.InitializeComponentName)))
            {
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }
            return MatchModifiers(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Mods to the method arguments before the sequence form; label 10 resumes one
        /// element further.
        /// </summary>
        public Flowable MatchModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Mods, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the sequence form at the head of exp, then binds More to what follows it through
        /// label 9.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchSequenceFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSequenceRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds More to the method arguments after the sequence form, possibly none; this step
        /// never fails.
        /// </summary>
        public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.More, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctSeqMarker)) != null)
            {
                return MatchSequenceArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchStatementsBefore(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds M1 to the statements before the panel assignment; label 8 resumes one statement
        /// further.
        /// </summary>
        public Flowable MatchStatementsBefore(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame tframe = cframe;
            Flowable body = null;
            SegmentAtom cseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.M1, cseg));
            while (!((object)exp == Compound.nil))
            {
                if ((body = MatchPanelAssignment(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return body.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, tframe, env, globals }));
                }
                exp = exp.cdr;
                cseg.setEnd(exp);
            }
            return MatchPanelAssignment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches an equal form at the head of exp, then binds M2 to the rest of the sequence
        /// through label 7.
        /// </summary>
        public Flowable MatchPanelAssignment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchEqualFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchStatementsAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindStatementsAfter(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds M2 to the statements after the assignment, possibly none; this step never fails.
        /// </summary>
        public Flowable BindStatementsAfter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.M2, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable MatchEqualFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctEqualMarker)) != null)
            {
                return MatchEqualArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The assignment's first argument must be the dot form for this panel; label 6 then
        /// requires exactly one more argument, the new form.
        /// </summary>
        public Flowable MatchEqualArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchDotFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleNewExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchNewFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchNewFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctNewMarker)) != null)
            {
                return MatchNewArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The plain new form takes a user-type form of the panel type followed, through label 5,
        /// by exactly one param form that has no arguments.
        /// </summary>
        public Flowable MatchNewArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchNewUserTypeFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one element must remain after the user-type form, and it must be a param form.
        /// </summary>
        public Flowable MatchSingleParam(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchParamFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchParamFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctParamMarker)) != null)
            {
                return MatchEmptyParamArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The param form must have no arguments.
        /// </summary>
        public Flowable MatchEmptyParamArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchNewUserTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctUserTypeMarker)) != null)
            {
                return MatchNewPanelTypeName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a one-element list equal to UpgradeSymbols.PanelTypeName; the frame passes
        /// unchanged.
        /// </summary>
        public Flowable MatchNewPanelTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.PanelTypeName)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchDotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctDotMarker)) != null)
            {
                return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Form to the dot form's first argument and requires exactly one more, an id form.
        /// </summary>
        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Form, (Flowable)(exp.car)));
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchIdFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctIdMarker)) != null)
            {
                return MatchPanelId(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the id form only when its single argument equals the PanelName bound earlier by
        /// the variable-list match.
        /// </summary>
        public Flowable MatchPanelId(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !cframe.getBinding(Symbols.PanelName).firstValue().equalp(exp.car)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same check as the with-events version; its result is read by label 4 of call.
        /// </summary>
        public Flowable IsPanelToBeLabeled(Environment env, Globals globals)
        {
            return
            env.lookupVariable(Symbols.SegmentIncludes).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(
            env.lookupVariable(Symbols.PanelsToLabel).crossCons(Compound.nil))
            , null, globals);
        }
        public Flowable MatchVariableListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchVariableListFunctor(exp, cframe, env, globals);
        }
        public Flowable MatchVariableListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVariableListMarker)) != null)
            {
                return MatchVariableListArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first variable-list argument must be the argument-free public form; label 2 then
        /// requires exactly one more element, the variable form.
        /// </summary>
        public Flowable MatchVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchPublicMarker(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchVariableFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchVariableFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVariableMarker)) != null)
            {
                return MatchVariableArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The variable form starts with a var form binding PanelName; label 1 then requires
        /// exactly one user-type form of the panel type.
        /// </summary>
        public Flowable MatchVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                return
                    MatchVarMarker(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSingleUserType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                return MatchUserTypeFunctor(exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchUserTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctUserTypeMarker)) != null)
            {
                return MatchPanelTypeName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPanelTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.PanelTypeName)))
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchVarMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctVarMarker)) != null)
            {
                return BindPanelName(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds PanelName to the var form's single argument; zero or several arguments fail.
        /// </summary>
        public Flowable BindPanelName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || !((object)exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.PanelName, (Flowable)(exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchPublicMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PctPublicMarker)) != null)
            {
                return MatchPublicMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPublicMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
            {
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same three-way gate as CheckWithEventsDeclarationFeature, with label 0 filtering
        /// multi-valued results.
        /// </summary>
        public Flowable CheckDeclarationFeature(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable bodyvalue = null;
            bodyvalue = (IsDeclarationFeatureOn((env.adjoin((Frame)(matchresult))), globals));
            if (bodyvalue == KStream.theEmptyStream)
                bodyvalue = KStream.theEmptyStream;
            else if (bodyvalue.isSingletonStream())
            {
                if (!((object)bodyvalue == Globals.FALSE))
                    bodyvalue = matchresult;
                else
                    bodyvalue = KStream.theEmptyStream;
            }
            else
            {
                bodyvalue = bodyvalue.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
            }
            return bodyvalue;
        }
        /// <summary>
        /// Both rules consult the same feature value, SwFeatureSspanelToLabel.
        /// </summary>
        public Flowable IsDeclarationFeatureOn(Environment env, Globals globals)
        {
            return MUtils.the_sexecuting(Symbols.IsFeatureOn, env.lookupVariable(Symbols.SwitchableFeatureManager)).apply(env.lookupVariable(Symbols.SwFeatureSspanelToLabel).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds Name to the class form's first element; this step never fails.
        /// </summary>
        public Flowable BindDeclarationName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return
            cframe.addBinding(new Binding(Symbols.Name, (Flowable)(exp)));
        }
        /// <summary>
        /// Builds the plain replacement class form: same layout as the with-events builder, without
        /// the with-events marker in the variable list, with the Attr and Mods segments around the
        /// initialize name, and with a param form in the new expression.
        /// </summary>
        public Flowable BuildLabelDeclaration(Environment env, Globals globals)
        {
            Flowable classMarker = env.lookupVariable(Symbols.PctClassMarker);
            Flowable name = env.lookupVariable(Symbols.Name);
            Flowable prefix = env.lookupVariable(Symbols.S1);
            Flowable variableListMarker = env.lookupVariable(Symbols.PctVariableListMarker);
            Flowable publicMarker = env.lookupVariable(Symbols.PctPublicMarker).apply(Compound.nil, null, globals);
            Flowable variableMarker = env.lookupVariable(Symbols.PctVariableMarker);
            Flowable varMarker = env.lookupVariable(Symbols.PctVarMarker).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(Compound.nil), null, globals);
            Flowable userTypeMarker = env.lookupVariable(Symbols.PctUserTypeMarker);
            // Shares the cached argument list with the with-events builder, so both produce the
            // same LabelTypeName argument object.
            Compound labelTypeArgs = UpgradeSymbols.CompoundSlot34 ?? (UpgradeSymbols.CompoundSlot34 = new Compound(UpgradeSymbols.LabelTypeName, Compound.nil));
            Flowable variableList = variableListMarker.apply(
            publicMarker.crossCons(
            variableMarker.apply(
            varMarker.crossCons(
            userTypeMarker.apply(labelTypeArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable methods = env.lookupVariable(Symbols.S2);
            Flowable methodMarker = env.lookupVariable(Symbols.PctMethodMarker);
            Flowable attributes = env.lookupVariable(Symbols.Attr);
            Flowable modifiers = env.lookupVariable(Symbols.Mods);
            Flowable seqMarker = env.lookupVariable(Symbols.PctSeqMarker);
            Flowable statementsBefore = env.lookupVariable(Symbols.M1);
            Flowable equalMarker = env.lookupVariable(Symbols.PctEqualMarker);
            Flowable panelField = env.lookupVariable(Symbols.PctDotMarker).apply(
            env.lookupVariable(Symbols.Form).crossCons(
            env.lookupVariable(Symbols.PctIdMarker).apply(
            env.lookupVariable(Symbols.PanelName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable newMarker = env.lookupVariable(Symbols.PctNewMarker);
            Flowable newUserTypeMarker = env.lookupVariable(Symbols.PctUserTypeMarker);
            // The new form holds the label user-type form and an empty param form, the argument
            // shape the matcher required for the panel.
            Flowable labelConstruction = newMarker.apply(
            newUserTypeMarker.apply(labelTypeArgs, null, globals).crossCons(
            env.lookupVariable(Symbols.PctParamMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable assignment = equalMarker.apply(
            panelField.crossCons(
            labelConstruction.crossCons(Compound.nil)), null, globals);
            Flowable sequence = seqMarker.apply(
            statementsBefore.crossAppend(
            assignment.crossCons(
            env.lookupVariable(Symbols.M2).crossAppend(Compound.nil))), null, globals);
            // Attr precedes the initialize name and Mods follows it, keeping the order the plain
            // matcher used.
            Flowable method = methodMarker.apply(
            attributes.crossAppend(
            ((Sexp)UpgradeSymbols.InitializeComponentName).crossCons(
            modifiers.crossAppend(
            sequence.crossCons(
            env.lookupVariable(Symbols.More).crossAppend(Compound.nil))))), null, globals);
            // Final class form: Name, the S1 elements, the new variable list, the S2 elements, the
            // rewritten method, then the S3 elements.
            return classMarker.apply(
            name.crossCons(
            prefix.crossAppend(
            variableList.crossCons(
            methods.crossAppend(
            method.crossCons(
            env.lookupVariable(Symbols.S3).crossAppend(Compound.nil)))))), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction and GenericPromise made in
        /// this class. label selects the step, state holds the captured values in the order they
        /// were packed, and arg is the value flowing in, usually a Frame from the previous stage.
        /// Function labels carry a match forward with arg as the frame; promise labels resume a
        /// segment search one element further.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable body = null;
            Flowable testvalue = null;
            switch (label)
            {
                // Filters shared by the feature checks (0, 18) and the labeling-list checks (3,
                // 22): a FALSE value drops the candidate, and any other value yields the frame
                // stored in state[0].
                case 0:
                case 3:
                case 18:
                case 22:
                    if ((object)arg == Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    body = (Flowable)state[0];
                    break;
                case 1:
                    body = MatchSingleUserType((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    body = MatchSingleVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labeling-list gate for the plain rule, with the same three-way reading as the
                // feature check. A non-FALSE single value returns arg directly so the frame passes
                // unchanged, and a stream is filtered through label 3.
                case 4:
                    testvalue = IsPanelToBeLabeled(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (testvalue == KStream.theEmptyStream)
                    {
                        body = KStream.theEmptyStream;
                    }
                    else if (testvalue.isSingletonStream())
                    {
                        if (!((object)testvalue == Globals.FALSE))
                            return arg;
                        body = KStream.theEmptyStream;
                    }
                    else
                    {
                        body = testvalue.flatmap(new GenericInternalFunction(this, 3, new object[] { arg }));
                    }
                    break;
                case 5:
                    body = MatchSingleParam((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    body = MatchSingleNewExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    body = MatchStatementsAfterSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    // Promise labels pass the captured frame from state[2] rather than arg, so the
                    // resumed search rebinds its segment from scratch, starting one element after
                    // the position that last succeeded.
                    body = MatchStatementsBefore(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    body = MatchSequenceRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    body = MatchModifiers(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    body = MatchAttributes(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 12:
                    body = MatchMethodsAfterSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    body = MatchMethodPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 14:
                    body = MatchMethodSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    body = MatchDeclarationPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 16:
                    body = MatchDeclarationSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Expands one frame for the CallXOperator case: the frame is adjoined to this
                // closure's environment, stored in the static InternalFunction.addjoinresult, and
                // handed to the builder.
                case 17:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    body = BuildLabelDeclaration(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 19:
                    body = MatchWithEventsSingleUserType((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    body = MatchWithEventsSingleVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    body = MatchWithEventsMarkerAndVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 23:
                    // Labeling-list gate for the with-events rule, read the same way as label 4,
                    // with streams filtered through label 22.
                    testvalue = IsWithEventsPanelToBeLabeled(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
                    if (testvalue == KStream.theEmptyStream)
                    {
                        body = KStream.theEmptyStream;
                    }
                    else if (testvalue.isSingletonStream())
                    {
                        if (!((object)testvalue == Globals.FALSE))
                            return arg;
                        body = KStream.theEmptyStream;
                    }
                    else
                    {
                        body = testvalue.flatmap(new GenericInternalFunction(this, 22, new object[] { arg }));
                    }
                    break;
                case 24:
                    body = MatchWithEventsSingleNewExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 25:
                    body = MatchWithEventsStatementsAfterSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 26:
                    body = MatchWithEventsStatementsBefore(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 27:
                    body = MatchWithEventsSequenceRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 28:
                    body = MatchWithEventsAttributeModifiers(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 29:
                    body = MatchWithEventsMethodsAfterSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 30:
                    body = MatchWithEventsMethodPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 31:
                    body = MatchWithEventsMethodSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 32:
                    body = MatchWithEventsDeclarationPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 33:
                    body = MatchWithEventsDeclarationSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 34:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    body = BuildWithEventsLabelDeclaration(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Capitalize expansion, adjoining each frame to this closure's environment the
                // same way as labels 17 and 34.
                case 35:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    body = Capitalize(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return body;
        }
    }
}
