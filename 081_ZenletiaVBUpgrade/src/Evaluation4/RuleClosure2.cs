/*
 * Matches s-expression terms against rule patterns and runs the matching rule bodies on the Kablok
 * runtime. Each matcher method takes a term and a Frame. It returns either an extended Frame of
 * bindings or KStream.theEmptyStream on failure, and multi-element patterns chain through flatmap
 * and interleave continuations. Body methods read those bindings from an Environment, call other
 * rules with apply, and force side-effecting calls with forceAllSolutions. SolveQueryBody handles
 * S1 and S2, may set DataBindingsException, then hands over to TryAlternativeClauses, which tries
 * clause matchers in a fixed order on an EPair value and runs the first that succeeds.
 */
namespace Zenletia.VBUpgrade.Evaluation4
{
    public partial class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matches an argument list of exactly one element and binds that element to ObjectsSymbol
        /// in a fresh frame, which is returned as the single solution. For (x) the result is the
        /// frame {Objects: x}; for () or (x y) it is the empty stream, which callers treat as no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLoneOperand(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is non-nil and its cdr is nil, that is, a
            // one-element list; the nil test comes first so cdr is never read from an empty list.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The frame starts from PairFrame.nil, so no earlier bindings are carried into
                // this match.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ObjectsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for the one-argument pattern: looks up the GetDataBindingsInfo1 procedure and
        /// applies it to an argument list built with crossAppend of the Objects value onto nil,
        /// rather than with crossCons as the other single-value calls here do. The null second
        /// argument and globals are passed through as in every apply call in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAppendedResult(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.ObjectsSymbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            (Kablok.Runtime.evaluator.streams.Flowable)null,
            globals);
        }

        /// <summary>
        /// Matches an argument list whose first element must be a RubyObjectRef term, matched by
        /// ProcessFunctorArgs against an empty frame. Every frame it yields is passed, through
        /// flatmap, to internal function 47 together with the remaining elements, env and globals,
        /// so solutions fan out one continuation per frame. An empty list fails at once with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgumentStream(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = ProcessFunctorArgs(
                exp.car,
                frame,
                env,
                globals
                );
                // The instance is stored in a local and handed to GenericInternalFunction together
                // with the object array, which holds the arguments the continuation is given
                // later.
                RuleClosure2 par2574__temp = this;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(par2574__temp, 47,
            new object[] {
            exp.cdr,
            env,
            globals
            }));

                return r;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point for a trailing segment: passes exp as both the segment start and the current
        /// position to BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            return BindSegment(
            exp,
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Binds RestObjectsSymbol to a SegmentAtom running from exp to the end of the list (end
        /// marker Compound.nil) and returns the extended frame. The binding is unconditional, so
        /// the rest pattern succeeds even on an empty remainder; for remaining elements (a b),
        /// RestObjects covers both.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.RestObjectsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }

        /// <summary>
        /// Matches one term against a RubyObjectRef functor pattern. wfeFunctorCheckExpression
        /// returns null for a term without that functor, and its result is assigned back to exp, so
        /// the cast and cdr below work on the checked term and pass the part after the functor to
        /// BindFirstTwoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArgs(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // On null the else branch returns the empty stream and nothing is bound.
            if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GeneratorSymbols.RubyObjectRefSymbol)))) == null))
            {
                return BindFirstTwoArgs(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,
                cframe,
                env,
                globals
                );
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument to Type and the second to Name, failing with the empty stream
        /// if either is missing, then hands the remainder to InterleaveSegments3 with start and
        /// position both at that remainder. Example: arguments (t n a p) bind Type=t and Name=n and
        /// leave (a p) for the segment search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTwoArgs(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            var isNil = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil)
            {
                // Bindings go onto cframe, which may already hold an outer matcher's bindings; if
                // the second argument is missing, the method returns the empty stream and this
                // extended frame is dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return InterleaveSegments3(
            exp,
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Searches for a split of the remaining arguments into a segment S1 followed by a
        /// VbPropList term. S1 starts empty and grows by one element per loop pass until
        /// FlatMapRemaining matches at the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments3(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // saveFrame is the frame before S1 is added; it, not cframe, goes into the promise
            // below, so the deferred search receives a frame without this S1 binding.
            var saveFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail = null;

            // The same SegmentAtom object is bound here and later changed by setEnd, so the
            // binding in cframe grows with the loop without building a new frame. It first spans
            // iseg to exp, which are equal, giving an empty segment.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom value = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)value)));
            // Example with remainder (a p), where only p is a VbPropList term: the first pass
            // tries a with S1=() and fails, exp advances and S1 becomes (a); the second pass
            // matches p with S1=(a) and returns.
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = FlatMapRemaining(
                exp,
                cframe,
                env,
                globals
                );
                // At the first position that yields solutions, those solutions are interleaved
                // with a GenericPromise (index 46) holding exp, iseg and saveFrame. Further splits
                // are therefore produced only as the consumer demands more solutions.
                if (!((tail = head) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail_temp_1919 = tail;
                    RuleClosure2 par1920__temp = this;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = tail_temp_1919.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(par1920__temp, 46,
                new object[] {
                exp,
                iseg,
                saveFrame,
                env,
                globals
                }));

                    return r;
                }
                // No match at this position: advance one element and extend S1 to end at the new
                // position.
                exp = exp.cdr;
                value.setEnd(exp);
            }
            // Reached only after the list runs out. FlatMapRemaining on nil returns the empty
            // stream, so a remainder with no matching VbPropList term fails.
            return FlatMapRemaining(
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Matches the element at the current position with ProcessTailFunctor, then passes each
        /// resulting frame, with the following elements, to internal function 45 through flatmap.
        /// On nil it fails immediately, and InterleaveSegments3 relies on this to end its search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRemaining(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = ProcessTailFunctor(
                exp.car,
                cframe,
                env,
                globals
                );
                RuleClosure2 par1174__temp = this;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(par1174__temp, 45,
            new object[] {
            exp.cdr,
            env,
            globals
            }));

                return r;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts a segment match at exp, using exp as both the start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentStart(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            return BindTailSegment(
            exp,
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Binds S2 to a SegmentAtom from exp to the end of the list, so S2 takes every element
        /// left after the VbPropList term and cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }

        /// <summary>
        /// Accepts only a term with the VbPropList functor and hands its arguments to
        /// SkipNamedHead; any other term yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailFunctor(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GeneratorSymbols.VbPropListSymbol)))) == null))
            {
                return SkipNamedHead(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,
                cframe,
                env,
                globals
                );
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the first property-list argument to equal BindingAtoms.DataSourceName under
        /// equalp, drops it, and binds the rest as Data. Example: arguments (DataSourceName x y)
        /// bind Data to the segment (x y); an empty list or a different first atom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipNamedHead(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // The negation passes only for a non-nil list whose car equals DataSourceName; the nil
            // test comes first so car is never read from an empty list.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(BindingAtoms.DataSourceName)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingSegment2(
            exp,
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Binds Data to the segment from exp to the end of the list; like the other segment
        /// binders here, it always succeeds and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment2(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DataSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Body of the main pattern, run in an Environment holding the matched bindings. It first
        /// applies GetDataBindingsInfo1 to S1 and S2 and forces all solutions, keeping only their
        /// effects. It then decides whether to set DataBindingsException and finally continues with
        /// TryAlternativeClauses in the same env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQueryBody(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // S1 and S2 are combined, in that order, into one argument list with crossAppend; the
            // returned stream is discarded after forcing.
            env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.S1Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals).forceAllSolutions();
            object notRaised;
            // notRaised becomes TRUE only when the head of DataBindingsException is the
            // Globals.FALSE object itself; the object casts make this a reference comparison, and
            // any other value gives FALSE.
            if ((object)env.lookupVariable(GeneratorSymbols.DataBindingsExceptionSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notRaisedTemp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notRaised = notRaisedTemp;
            }
            else
                notRaised = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalResult;
            // Only when no exception is flagged is Type compared by Equal with TypeRef applied to
            // (CheckBoxName); otherwise equalResult is FALSE and neither procedure is called. The
            // statement after this branch sets DataBindingsException to TRUE when equalResult is
            // not FALSE, and otherwise forces Compound.nil instead.
            if ((object)(notRaised as Zenletia.Kablok.Runtime.evaluator.streams.Flowable).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcBase = env.lookupVariable(GeneratorSymbols.EqualSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCallParameter00 = env.lookupVariable(GeneratorSymbols.TypeSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCallParameter01 = env.lookupVariable(GeneratorSymbols.TypeRefSymbol);
                Kablok.Runtime.parser.sexpressions.compounds.Compound checkBoxArgs;
                // The one-element list (CheckBoxName) is built on first use and stored in
                // BindingAtoms.CachedCompoundTwentyTwo, so later calls reuse the same Compound
                // object.
                if (BindingAtoms.CachedCompoundTwentyTwo != null)
                    checkBoxArgs = BindingAtoms.CachedCompoundTwentyTwo;
                else
                {
                    checkBoxArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.CheckBoxName, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    BindingAtoms.CachedCompoundTwentyTwo = checkBoxArgs;
                }
                // TypeRef is applied to the cached list first, and its result is consed after Type
                // to form the two-element list given to Equal; only the head of equalResult is
                // inspected afterwards.
                equalResult = funcBase.apply((methodCallParameter00.crossCons(methodCallParameter01.apply(checkBoxArgs,
                (Kablok.Runtime.evaluator.streams.Flowable)null,
                globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                (Kablok.Runtime.evaluator.streams.Flowable)null,
                globals);
            }
            else
                equalResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            (((object)equalResult.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(GeneratorSymbols.DataBindingsExceptionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            return TryAlternativeClauses(
            env,
            globals
            );
        }

        /// <summary>
        /// Dispatches on one value, the first solution of EPair applied to (S1 Data). Five clause
        /// matchers are tried in order against an empty frame, and the first that returns a
        /// non-empty stream wins. Only its first frame is adjoined to env before the matching body
        /// runs, so that matcher's other solutions and the later clauses are not tried. If no
        /// clause matches, GetDataBindingsInfo1 is applied to RestObjects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternativeClauses(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // getHead keeps only the first value EPair produces; it is cast to Sexp so the
            // matchers can check its functor and arguments.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp methodCallParameter00 = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.S1Symbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals)
            .getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // tail keeps the current matcher's result so its head frame can be adjoined, and each
            // matcher is given the same empty frame.
            if (!((tail = EvaluateFunctorBody(
            methodCallParameter00,
            frame,
            env,
            globals
            )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Adjoining the match frame makes its bindings visible to the clause body through
                // env.lookupVariable; each later branch repeats this step.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return RunQueryAndCollect(
                env,
                globals
                );
            }
            else if (!((tail = MatchSecondClause(
            methodCallParameter00,
            frame,
            env,
            globals
            )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return RunSecondClause(
                env,
                globals
                );
            }
            else if (!((tail = MatchThirdClause(
            methodCallParameter00,
            frame,
            env,
            globals
            )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return RunThirdClause(
                env,
                globals
                );
            }
            else if (!((tail = ProcessTerminalFunctor(
            methodCallParameter00,
            frame,
            env,
            globals
            )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // ProcessTerminalFunctor is tried before ProcessLeadingFunctor, and both require
                // the EPair functor, so an EPair value reaches ProcessLeadingFunctor only when
                // BindTerminalArgs yields no frame.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return EmitResultRecord(
                env,
                globals
                );
            }
            else if (!((tail = ProcessLeadingFunctor(
            methodCallParameter00,
            frame,
            env,
            globals
            )) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return ForceAndCollectResults(
                env,
                globals
                );
            }
            else
            {
                // Fallback when no clause matched: tail is set to PairFrame.nil and env is
                // adjoined as in the other branches, then RestObjects is passed to
                // GetDataBindingsInfo1.
                tail = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)tail.getHead());
                return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                (Kablok.Runtime.evaluator.streams.Flowable)null,
                globals);
            }
        }

        /// <summary>
        /// Body of the ProcessLeadingFunctor clause. It applies IterSegment to a new RuleClosure2,
        /// built with 4 and the current env and globals, followed by the Dbase value, and forces
        /// all solutions for their effects. It then returns GetDataBindingsInfo1 applied to
        /// RestObjects, as the other clause bodies do.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndCollectResults(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new RuleClosure2(4, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DbaseSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals)
            .forceAllSolutions();
            // The stream from this call is returned unforced as the result of the whole rule.
            return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            (Kablok.Runtime.evaluator.streams.Flowable)null,
            globals);
        }

        /// <summary>
        /// Matches an argument list of exactly one element and binds it to Db in a fresh frame; ()
        /// or a longer list fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleResult(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DbSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies AddDataBindingsInfo to the three-element list (Type, Name, Db) built with
        /// crossCons and returns that stream. Db is the variable BindSingleResult binds; Type and
        /// Name are read from env, where BindFirstTwoArgs bound them during the main match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTripleGoal(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            return env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals);
        }

        /// <summary>
        /// Accepts a term with the EPair functor and matches its arguments with
        /// FlatMapArgumentList; any other term yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLeadingFunctor(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GeneratorSymbols.EPairSymbol)))) == null))
            {
                return FlatMapArgumentList(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,
                cframe,
                env,
                globals
                );
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument with ProcessSegmentArgument, then flatmaps each resulting
        /// frame through internal function 44 with the remaining arguments, env and globals; an
        /// empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArgumentList(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = ProcessSegmentArgument(
                exp.car,
                cframe,
                env,
                globals
                );
                RuleClosure2 par1176__temp = this;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(par1176__temp, 44,
            new object[] {
            exp.cdr,
            env,
            globals
            }));

                return r;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches exactly one remaining element and binds it to Dbase on top of cframe, keeping
        /// the bindings already in cframe; Dbase is the variable ForceAndCollectResults reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLoneTerm(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DbaseSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must be a SegmentAtom; its segmentValue list is then bound as S4, and any
        /// other term fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentArgument(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            // This is a type test rather than a functor check, so plain lists and other atoms take
            // the else branch.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return StartSegmentBinding(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)))).segmentValue()),
                cframe,
                env,
                globals
                );
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the list as both the segment start and the position to BindRestSegment2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentBinding(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            return BindRestSegment2(
            exp,
            exp,
            cframe,
            env,
            globals
            );
        }

        /// <summary>
        /// Binds S4 to a SegmentAtom over the whole list, from exp to the end; the binding is
        /// unconditional, so this never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment2(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S4Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// Body of the ProcessTerminalFunctor clause. It applies AddDataBindingsInfo to the
        /// five-element list (Type, Name, DataSource, RecordsetTypeName, Field) and forces all
        /// solutions for their effects, then returns GetDataBindingsInfo1 applied to RestObjects.
        /// DataSource and Field are read from env, which TryAlternativeClauses has just extended
        /// with the terminal match frame; RecordsetTypeName is a fixed atom, not a variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitResultRecord(
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSourceSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)BindingAtoms.RecordsetTypeName).crossCons(env.lookupVariable(GeneratorSymbols.FieldSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals).forceAllSolutions();
            return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend((Kablok.Runtime.evaluator.streams.Flowable)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            (Kablok.Runtime.evaluator.streams.Flowable)null,
            globals);
        }

        /// <summary>
        /// Accepts a term with the EPair functor and hands its arguments to BindTerminalArgs; any
        /// other term yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTerminalFunctor(
                                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                 Zenletia.Kablok.Runtime.evaluator.Globals globals
                                 )
        {
            if (!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GeneratorSymbols.EPairSymbol)))) == null))
            {
                return BindTerminalArgs(
                ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,
                cframe,
                env,
                globals
                );
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
