/*
 * Pattern matchers for s-expression terms. Each method tests one part of a pattern against an
 * expression. On no match it returns KStream.theEmptyStream; otherwise it returns a Flowable of
 * frames holding the new bindings, and a single success is the extended frame itself. Entry points
 * check a functor with WfeHelper.wfeFunctorCheckExpression, then pass the argument list down a
 * chain of helpers that peel items off with car and cdr and bind S0, X, Attributes, ActiveXFlag,
 * Name and Rest in the frame they thread along. Segment variables are bound to SegmentAtom spans
 * whose end moves forward as the scan advances. Where more than one result is possible, the rest
 * of the search is handed back to this closure as a GenericPromise or GenericInternalFunction
 * keyed by a call id from 53 to 56. These methods use no fields, so all matching state travels in
 * the frame argument.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Zenletia.Kablok.Runtime;
    
    public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches a constructor term whose first argument is the Label item type name and binds S0
        /// to the arguments after it. The TextBox, ComboBox, CheckBox and Button matchers below use
        /// the same three-step chain with their own type name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelItemConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields null when exp is not a ConstructorSymbol term.
            // Otherwise its result replaces exp and is read as a compound whose cdr is the
            // argument list.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                // Only the arguments go on; the functor position is not looked at again.
                return MatchLabelItemConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                // A failed functor check returns the shared empty stream, which callers in this
                // class detect by comparing references with KStream.theEmptyStream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a non-empty argument list whose first item equalp the Label type name.
        /// Example: for (LabelItemTypeName a b), the type name is dropped and (a b) goes to the
        /// binder; () or (Other a) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The double negation reads as: exp is not nil and exp.car equals the type name. The
            // nil test comes first, so car is never read from an empty list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.LabelItemTypeName)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice, once as the remaining items and once as the segment start, to
            // fit the signature shared with the other segment binders.
            return BindLabelItemConstructorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S0 to a SegmentAtom running from exp to Compound.nil, so S0 covers every remaining
        /// argument, or none when exp is nil. The extended frame is returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelItemConstructorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.S0Symbol)), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same chain as the Label matcher, but the arguments must start with the TextBox item type
        /// name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTextBoxItemConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchTextBoxItemConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least one argument, and the first must equalp TextBoxItemTypeName; the list
        /// after it goes to the binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTextBoxItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.TextBoxItemTypeName)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTextBoxItemConstructorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S0 to every argument after the TextBox type name and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTextBoxItemConstructorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.S0Symbol)), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same chain as the Label matcher, but keyed on the ComboBox item type name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComboBoxItemConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchComboBoxItemConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty list or a first item other than ComboBoxItemTypeName fails; otherwise that item
        /// is skipped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComboBoxItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.ComboBoxItemTypeName)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindComboBoxItemConstructorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S0 becomes the span from the item after the ComboBox type name to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindComboBoxItemConstructorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.S0Symbol)), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same chain as the Label matcher, but keyed on the CheckBox item type name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckBoxItemConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchCheckBoxItemConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the first argument equalp CheckBoxItemTypeName, then moves past it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckBoxItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.CheckBoxItemTypeName)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindCheckBoxItemConstructorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S0 to the arguments that follow the CheckBox type name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCheckBoxItemConstructorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.S0Symbol)), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same chain as the Label matcher, but keyed on the Button item type name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchButtonItemConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchButtonItemConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the first argument is ButtonItemTypeName; an empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchButtonItemConstructorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.ButtonItemTypeName)))))))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindButtonItemConstructorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S0 to the rest of the Button constructor's arguments, running to the end of the
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindButtonItemConstructorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.S0Symbol)), new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches an AttributeList term. Its arguments are either checked against an existing X
        /// binding or bind X afresh.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeList3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributeListSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchAttributeListArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null value for X means an earlier part of the pattern already bound it, so
            // these arguments must repeat that segment rather than define it.
            if (((cframe.getValue(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol)) != ((object)(null))))
            {
                return MatchBoundXSegment(exp, cframe, env, globals);
            }
            else
            {
                // exp is both the list to scan and the start of the new segment.
                return MatchNewXSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds X to a segment of the argument list that starts at iseg, trying longer ends in
        /// turn. The segment starts empty, and each pass moves exp one item on and calls setEnd, so
        /// after k passes X spans the first k items. Example: for (a b), MatchAfterXSegment rejects
        /// (a b) and then (b), the end reaches nil, and the final call returns the frame with X
        /// spanning (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // startFrame keeps the frame from before the X binding; the deferred call receives
            // this frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The SegmentAtom bound here is the same object whose end setEnd moves further down.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The tail test runs with X already bound, so an accepted tail yields a frame
                // carrying X over the items scanned so far.
                if (((tailMatches = MatchAfterXSegment(exp, cframe, env, globals)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tailMatches));
                    global::Zenletia.VBUpgrade.Closures26.MatchClosure2 closure = this;
                    // Call id 56 and the argument array, holding the current position, the segment
                    // start, the frame before binding, env and globals, are what the promise hands
                    // back to this closure through DelayedCallInterface.
                    System.Int32 callId = ((System.Int32)(56));
                    System.Object[] arguments = {
                        exp, iseg, startFrame, env, globals
                    };
                    Zenletia.Kablok.Runtime.utils.GenericPromise promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), ((System.Int32)(callId)), ((System.Object[])(arguments)));
                    // The found matches are interleaved with the promise, so alternatives beyond
                    // this segment length are not worked out here.
                    return matches.interleave(((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(promise)));
                }
                // exp moves before setEnd so that the segment end is the next unscanned item and
                // the segment covers exactly the items already passed.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp nil. The segment then covers every argument, and the tail test
            // accepts the empty remainder.
            return MatchAfterXSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the arguments are exactly the items of the segment already bound to X. It
        /// walks the segment from start to end in step with exp and compares items with equalp. It
        /// fails if an item differs or exp runs out first, and MatchAttributeListEnd then requires
        /// that nothing is left over. Example: X spanning (a b) matches (a b) but not (a) or (a b
        /// c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentItem = null;
            // The first value of the X binding must be a SegmentAtom; any other value raises the
            // #3055 error instead of producing an empty result.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol))).firstValue();
            if (((object)boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((object)boundValue));
                segmentEnd = segment.getEnd();
                segmentItem = segment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The loop stops when segmentItem reaches the stored end by reference, so the end must
            // be a tail of the start's list. An empty segment compares no items.
            while (((segmentItem != segmentEnd)))
            {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    // One differing item ends the match at once with the empty stream.
                    if (((!(exp.car.equalp(segmentItem.car)))))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // The arguments ran out before the segment did, so they are shorter than X.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                segmentItem = segmentItem.cdr;
                exp = exp.cdr;
            }
            // Arguments left after the segment make MatchAttributeListEnd fail.
            return MatchAttributeListEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Final check of an AttributeList match: it succeeds with the current frame only when no
        /// arguments remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tail test used by MatchNewXSegment: the part after X must be empty, so only the frame
        /// whose X spans every remaining argument is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterXSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a WfcObject term. Its argument list is matched as attributes, then an ActiveX
        /// flag, then a constructor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObject4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.WfcObjectSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchWfcObjectArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObjectArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole argument list is both the scan position and the start of the Attributes
            // segment.
            return MatchAttributesSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes a leading run of items that MatchAttribute accepts, with Attributes bound to a
        /// segment over them, then hands the rest to MatchActiveXFlagAndConstructor. Each item is
        /// matched against currentFrame, and a single resulting frame becomes the new currentFrame.
        /// When an item yields several frames, the scan stops and each frame continues through call
        /// id 55. Example: if items one and two give one frame each and item three gives none,
        /// Attributes spans items one and two and the flag matcher starts at item three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributeMatches = null;
            // currentFrame carries the bindings made by matched attributes but not Attributes.
            // cframe is always currentFrame plus the Attributes binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
            // The segment starts empty, with start and end both at the first argument.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributesSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // MatchAttribute receives a single item, not the list, together with the frame
                // without Attributes, so the bindings it adds build on earlier attribute results.
                if (((attributeMatches = MatchAttribute(exp.car, currentFrame, env, globals)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    // exp moves past the matched attribute before either branch, so both the
                    // continuation's arguments and the segment end point at the next item.
                    exp = exp.cdr;
                    // With exactly one result, the scan goes on in place. Attributes is bound
                    // again on top of the new frame, because that frame was built without it.
                    if (((attributeMatches.isSingletonStream())))
                    {
                        currentFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(attributeMatches.getHead()));
                        cframe = currentFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributesSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
                    }
                    else
                    {
                        // With several frames, the remaining scan is deferred rather than carried
                        // on in this loop.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = attributeMatches;
                        global::Zenletia.VBUpgrade.Closures26.MatchClosure2 closure = this;
                        // Call id 55 with the advanced position, segment start, env and globals
                        // forms the continuation mapped over the attribute frames. The frame is
                        // not in the array; flatmap supplies each one.
                        System.Int32 callId = ((System.Int32)(55));
                        System.Object[] arguments = {
                            exp, iseg, env, globals
                        };
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), ((System.Int32)(callId)), ((System.Object[])(arguments)));
                        return matches.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(continuation)));
                    }
                }
                else
                {
                    // No attribute matched, so the remaining items, from this one on, must be the
                    // flag and the constructor. The frame passed on is cframe, currentFrame plus
                    // the Attributes binding.
                    return MatchActiveXFlagAndConstructor(exp, cframe, env, globals);
                }
                // Reached only after a single-frame attribute match, so the segment end moves to
                // the item that follows that attribute.
                segment.setEnd(exp);
            }
            // Reached when every item matched as an attribute. With exp nil, the flag matcher
            // returns the empty stream, so at least two items must remain for the flag and the
            // constructor.
            return MatchActiveXFlagAndConstructor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates each attribute item to MatchAttributeItem. The caller compares its result with
        /// the empty stream by reference and tests it with isSingletonStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttribute(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchAttributeItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs at least two items. The first is bound to ActiveXFlag without any test, and the
        /// second must match a Constructor term. The items after the constructor go, with each
        /// constructor frame, to call id 54 through flatmap. Example: (f (Constructor ...) g) binds
        /// ActiveXFlag to f, matches the constructor and passes (g) on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActiveXFlagAndConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The flag item is cast to Flowable and bound unchanged.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ActiveXFlagSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                // No item is left for the flag.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The constructor is matched in the frame that already holds the ActiveXFlag
                // binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorMatches = MatchConstructor(exp.car, cframe, env, globals);
                global::Zenletia.VBUpgrade.Closures26.MatchClosure2 closure = this;
                System.Int32 callId = ((System.Int32)(54));
                System.Object[] arguments = {
                    exp.cdr, env, globals
                };
                // Only exp.cdr, the items after the constructor, is captured, together with env
                // and globals.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), ((System.Int32)(callId)), ((System.Object[])(arguments)));
                return constructorMatches.flatmap(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(continuation)));
            }
            else
            {
                // A flag with no constructor after it does not match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Name to the first item and Rest to the items between it and a final
        /// SsActiveToolBars type name; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameAndRest4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.NameSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The list after the name is both the scan position and the start of the Rest segment.
            return MatchRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Grows the Rest segment one item at a time and accepts an end where the remainder is
        /// exactly one item equal to SsActiveToolBarsTypeName. Example: for (a b T), with T that
        /// type name, the remainders (a b T) and (b T) are rejected; exp then reaches (T) with Rest
        /// spanning (a b), and the frame is returned with a promise for call id 53. A list that
        /// does not end in T reaches nil and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // startFrame is the frame before Rest is bound; the call id 53 promise receives it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound segment starts empty and is widened in place by setEnd as the loop
            // advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.SexpAbs)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.RestSymbol)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
            while (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The tail test sees Rest already bound, so a success carries Rest over the items
                // scanned so far.
                if (((tailMatches = MatchAfterRestSegment(exp, cframe, env, globals)) != ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tailMatches));
                    global::Zenletia.VBUpgrade.Closures26.MatchClosure2 closure = this;
                    System.Int32 callId = ((System.Int32)(53));
                    System.Object[] arguments = {
                        exp, iseg, startFrame, env, globals
                    };
                    Zenletia.Kablok.Runtime.utils.GenericPromise promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), ((System.Int32)(callId)), ((System.Object[])(arguments)));
                    // The found match is interleaved with the promise rather than returned alone.
                    return matches.interleave(((global::Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(promise)));
                }
                // Moving exp first and then calling setEnd keeps Rest covering exactly the items
                // scanned past, not the one at exp.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // With exp nil, the remainder is empty, and MatchAfterRestSegment rejects it.
            return MatchAfterRestSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a one-item remainder whose item equalp SsActiveToolBarsTypeName, and then
        /// returns the frame with Rest bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The condition reads as: exp is not nil, exp.cdr is nil, and exp.car equals the type
            // name. The nil test comes first, so car is never read from an empty list.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? (bool)true : (bool)(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (bool)!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.SsActiveToolBarsTypeName)))))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a Constructor term without fixing its type and passes the argument list to
        /// MatchConstructorArguments. It serves the constructor item that follows the ActiveX flag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor check as in the item constructors: null means exp is not a
            // ConstructorSymbol term.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)))) != ((object)(null))))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
                return MatchConstructorArguments(compound.cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
