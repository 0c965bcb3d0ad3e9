/*
 * Tests parsed s-expressions against fixed shapes for three families of forms (Six, Five and
 * Four), returning a stream of frames: a match passes the incoming frame through unchanged, and a
 * miss returns the shared KStream.theEmptyStream. Functor forms headed by AmpCoerce, AmpInteger,
 * AmpDblValue or AmpSngValue are recognised with WfeHelper.wfeFunctorCheckExpression, then their
 * argument list (the cdr) goes to a paired Args matcher that checks arity and the literal
 * argument. Coerce forms match their first argument, then flatmap a numbered
 * GenericInternalFunction that carries the remaining arguments over each resulting frame. Segment
 * forms unwrap a SegmentAtom that holds exactly one item and interleave a direct literal test with
 * a deferred GenericPromise alternative. The methods share no fields; env and globals are only
 * passed along, either into further calls or into captured argument arrays.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for the Six double-value shape; it adds no logic of its own, so it yields the
        /// unchanged frame on a match and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixDblEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchSixDblValue( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Entry for the Six single-value shape; the result is whatever MatchSixSngValue yields for
        /// the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixSngEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchSixSngValue( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Literal test: succeeds only when exp is equalp to VbNameMappings.SixText. The frame
        /// comes back unchanged because matching a literal binds nothing, and env and globals are
        /// not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixText(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.SixText))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// Literal test against VbNameMappings.SixInt, with the same contract as MatchSixText: the
        /// unchanged frame on equality, the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixInt(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.SixInt))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// Matches a form headed by AmpCoerce whose arguments satisfy MatchSixCoerceArgs; any other
        /// expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixCoerce(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // wfeFunctorCheckExpression gives null when exp is not headed by AmpCoerce. The
            // non-null result overwrites exp, so the cast below works on the checked form rather
            // than on the raw input.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
            {
                // The cdr of the checked form is its argument list; for a form headed by AmpCoerce
                // with arguments a and b, the list (a b) is passed on.
                return MatchSixCoerceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits the coerce arguments into a head and the rest. The head must match
        /// MatchSixIntegerHead, and each frame that comes out of that match is then tested against
        /// the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixCoerceArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // An empty argument list fails at once, because the coerce form needs at least its
            // first argument.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The function object captures exp.cdr, env and globals together with the tag 30,
                // because the frame it will work on only exists once the head stream produces it.
                // flatmap applies the function to each such frame and combines the streams it
                // returns.
                return MatchSixIntegerHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a list of exactly one element that is equalp to SixText. For example, (SixText)
        /// matches, while (), (SixText x) and (other) all yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixCoerceRest(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // The negated disjunction reads as: the list is non-empty, has no second element, and
            // its only element equals SixText. The nil test comes first so that cdr and car are
            // never read on the empty list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.SixText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpInteger that has no arguments; within this file it is the
        /// required first argument of the Six coerce form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixIntegerHead(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // As in MatchSixCoerce, a null result means exp is not headed by AmpInteger, and the
            // checked form replaces exp before its cdr is taken.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
            {
                return MatchSixIntegerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Arity check for AmpInteger: only the empty argument list passes, so a form headed by
        /// AmpInteger that carries any argument is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixIntegerArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpDblValue whose single argument is SixHashText, unlike the
        /// single-value form, which expects plain SixText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixDblValue(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // A null result means exp is not headed by AmpDblValue; the non-null result replaces
            // exp so its cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
            {
                return MatchSixDblValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to VbNameMappings.SixHashText. An empty list, a second
        /// argument, or any other first argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixDblValueArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.SixHashText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpSngValue whose only argument is SixText; the argument check
        /// is done by MatchSixSngValueArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixSngValue(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
            {
                return MatchSixSngValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same arity rule as the other single-argument checks: non-empty, no second element, and
        /// the element equalp to SixText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixSngValueArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.SixText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom qualifies. Its segmentValue() list is checked item by item, and any
        /// other kind of expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveSegment(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchFiveSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a segment of exactly one item. An empty segment, or one with two or more items,
        /// fails; otherwise that one item is matched on its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveSegmentItems(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // Here the inner test is written as !(exp.cdr == nil) instead of exp.cdr != nil, but
            // it means the same thing: a second element causes the match to fail.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchFiveItem(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces two alternatives for one segment item. One is a direct literal test against
        /// FiveInt; the other is a second branch wrapped in a GenericPromise tagged 29. interleave
        /// merges the two streams of frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveItem(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // The incoming frame is kept as startFrame so that the promised branch starts from the
            // same bindings as the first branch.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
            // The direct branch runs at once: one frame if the item equals FiveInt, the empty
            // stream if not.
            firstMatches = MatchFiveInt(exp, cframe, env, globals);
            // The second branch is passed as a promise holding exp, startFrame, env and globals,
            // not as a ready stream, so its work is only done when interleave forces the promise.
            return firstMatches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 29, new object[] { exp, startFrame, env, globals })));
                }
        
        /// <summary>
        /// Entry for the Five coerce shape; it only forwards to MatchFiveCoerce with the same four
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveCoerceEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchFiveCoerce( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Entry for the Five double-value shape, forwarding to MatchFiveDblValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveDblEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchFiveDblValue( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Entry for the Five single-value shape, forwarding to MatchFiveSngValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveSngEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchFiveSngValue( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Literal test against VbNameMappings.FiveText: the unchanged frame on equality, the empty
        /// stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveText(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.FiveText))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// Literal test against VbNameMappings.FiveInt; MatchFiveItem uses it as its direct branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveInt(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.FiveInt))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// Five counterpart of MatchSixCoerce: a form headed by AmpCoerce, with its argument list
        /// handed to MatchFiveCoerceArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveCoerce(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
            {
                return MatchFiveCoerceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveCoerceArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            // Both an empty argument list here and an empty stream from the head matcher lead to
            // no frames at all.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The head must be an AmpInteger form with no arguments. The function object for
                // the rest of the list carries the tag 25, where the Six form uses 30.
                return MatchFiveIntegerHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The rest of a Five coerce form must be exactly one element equalp to FiveText. For
        /// example, (FiveText) matches and (FiveText FiveText) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveCoerceRest(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FiveText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpInteger that has no arguments, mirroring
        /// MatchSixIntegerHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveIntegerHead(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
            {
                return MatchFiveIntegerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only the empty argument list passes, so a form headed by AmpInteger with arguments does
        /// not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveIntegerArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpDblValue whose one argument is FiveHashText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveDblValue(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
            {
                return MatchFiveDblValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to VbNameMappings.FiveHashText. The nil test guards the
        /// later reads of cdr and car.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveDblValueArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FiveHashText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form headed by AmpSngValue whose one argument is FiveText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveSngValue(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
            {
                return MatchFiveSngValueArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, equalp to FiveText. Any extra argument, or a different one, yields
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveSngValueArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(VbNameMappings.FiveText)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Four counterpart of MatchFiveSegment: only a SegmentAtom is unwrapped, and everything
        /// else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourSegment(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchFourSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A one-item segment is required, so both empty and longer segments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourSegmentItems(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchFourItem(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Interleaves a direct test against FourInt with a deferred alternative held in a
        /// GenericPromise tagged 24; both start from the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourItem(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
            firstMatches = MatchFourInt(exp, cframe, env, globals);
            // The promise captures exp and startFrame, so forcing it later tests the same item
            // from the original bindings.
            return firstMatches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] { exp, startFrame, env, globals })));
                }
        
        /// <summary>
        /// Entry for the Four coerce shape; it only forwards to MatchFourCoerce.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourCoerceEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return MatchFourCoerce( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Entry that forwards to CheckAltKeywordHead with the same arguments; its result stream is
        /// returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourAltEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return CheckAltKeywordHead( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Entry that forwards to CheckThirdKeywordHead; like the other entries, it adds no test of
        /// its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourThirdEntry(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            return CheckThirdKeywordHead( exp ,  cframe ,  env ,  globals ) ;
        }
        
        /// <summary>
        /// Literal test against VbNameMappings.FourText: the unchanged frame on equality, the empty
        /// stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourText(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.FourText))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// Literal test against VbNameMappings.FourInt; MatchFourItem uses it as its direct branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourInt(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!exp.equalp(VbNameMappings.FourInt))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
                }
        
        /// <summary>
        /// A form headed by AmpCoerce whose arguments go to MatchFourCoerceArgs. The form is
        /// rejected when the functor check returns null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourCoerce(  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
            {
                return MatchFourCoerceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,  cframe,  env,  globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Four coerce arguments must be non-empty. The first is tested by CheckKeywordHead, not by
        /// an AmpInteger head as in the Six and Five forms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourCoerceArgs(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,   Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,   Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,   Zenletia.Kablok.Runtime.evaluator.Globals globals   ) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Each frame from the keyword-head match is passed by flatmap to the function
                // object tagged 20, which carries the remaining arguments, env and globals.
                return CheckKeywordHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals })));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
