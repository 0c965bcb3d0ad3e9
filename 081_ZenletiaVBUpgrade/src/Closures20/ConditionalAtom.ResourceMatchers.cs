using System;
namespace Zenletia.VBUpgrade.Closures20
{
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResourceIdHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_331 = MatchResourceIdExpression(exp.car, cframe, env, globals);
                // Each frame produced by the name match is passed, with the remaining arguments,
                // to internal function 15; a head with no matching first element yields no frames.
                return _st_args_331.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSinglePlusBmp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rejects an empty list and any list longer than one element, so only a one-argument
            // form reaches the plus check.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchPlusBmpExpression(exp.car, cframe, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusBmpExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_1__;
                __wfeTemp_1__ = false;
                // The functor check returns null when exp is not a Plus form; otherwise its cdr
                // holds the operands.
                __wfeTemp_1__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordPlus)) != null;
                if (__wfeTemp_1__)
                {
                    return MatchBmpExtensionPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBmpExtensionPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first operand must equal BmpExtension. An empty operand list fails here before
            // car is read.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !exp.car.equalp(VbNameTable.BmpExtension)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Drops the matched extension so that only the operands after it are captured as
                // the rest segment.
                exp = exp.cdr;
            }
            // The same list is passed as both exp and iseg; BindBmpRestSegment ignores iseg.
            return BindBmpRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBmpRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Rest to every remaining operand, up to the end of the list, as a segment. Zero
            // operands still match, giving an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.@Binding(UpgradeSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResourceIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_2__;
                __wfeTemp_2__ = false;
                __wfeTemp_2__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null;
                if (__wfeTemp_2__)
                {
                    return MatchSingleResourceIdName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        /// <summary>
        /// Accepts exactly one argument; an empty list or a list with more than one element yields
        /// no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleResourceIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_332 = BindResourceIdName(exp.car, cframe, env, globals);
                return FilterResourceIdMatch(_st_args_332, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterResourceIdMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_333;
            // An empty stream means the name binding failed, so the resource lookup test is
            // skipped and the empty stream is returned.
            if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                _st_args_333 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            }
            // The test runs in the environment extended with the candidate frame, so the name
            // bound by BindResourceIdName is visible to it.
            _st_args_333 = EvaluateResourceIdIsGetObject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

            if (_st_args_333 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                _st_args_333 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single result is compared with Globals.FALSE: anything else keeps the
                // candidate frame, FALSE drops it. A result with more than one element is passed
                // through internal function 14, which gets the candidate frame.
                _st_args_333 = (_st_args_333.isSingletonStream() ? (_st_args_333 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : _st_args_333.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { matchresult })));
            }

            return _st_args_333;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateResourceIdIsGetObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies the Equal binding to the bound name and the resource lookup value, both
            // found through the environment. The match is kept only when the name refers to that
            // lookup call.
            return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.IdName).crossCons(env.lookupVariable(UpgradeSymbols.ResourcesNameGetObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResourceIdName(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds IdName to the raw name expression without checking it here.
            // FilterResourceIdMatch decides afterwards whether the binding stands.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.@Binding(UpgradeSymbols.IdName, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_3__;
                __wfeTemp_3__ = false;
                __wfeTemp_3__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordCall)) != null;
                if (__wfeTemp_3__)
                {
                    return MatchCallArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_335 = MatchCallIdExpression(exp.car, cframe, env, globals);
                // Each frame from the Id match continues with the remaining call arguments through
                // internal function 13.
                return _st_args_335.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSinglePlusIcon(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchPlusIconExpression(exp.car, cframe, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusIconExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_4__;
                __wfeTemp_4__ = false;
                __wfeTemp_4__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordPlus)) != null;
                if (__wfeTemp_4__)
                {
                    return MatchIconArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIconArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Tries the extension alternatives on the first operand and then feeds each
                // resulting frame through internal function 12 with the other operands.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_336 = MatchIcoOrCurExtension(exp.car, cframe, env, globals);
                return _st_args_336.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIconRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any remaining operands, including none, match and are bound to Rest.
            return BindIconRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIconRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.@Binding(UpgradeSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound.nil)));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIcoOrCurExtension(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the frame as it was on entry, so the deferred alternative starts from the same
            // bindings as the first one.
            Zenletia.Kablok.Runtime.evaluator.environments.@Frame _st___cframe_11 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_gresult_349;
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmp_337 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
                _tmp_337 = MatchIcoExtension(exp, cframe, env, globals);
                _st_gresult_349 = _tmp_337;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_arg = _st_gresult_349;
            // Interleaves the Ico result with the deferred promise 11, so frames from both
            // alternatives are produced in turn and neither stream can starve the other.
            return _st_arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, _st___cframe_11, env, globals }));
        }

#if DUPLICATE_COPY // MatchCurExtension stands in ConditionalAtom.5.cs too (same check)
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCurExtension(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression must equal CurExtension exactly; the frame is returned unchanged,
            // with no new bindings.
            if (!exp.equalp(VbNameTable.CurExtension))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
#endif

#if DUPLICATE_COPY // MatchIcoExtension stands in ConditionalAtom.5.cs too (same check)
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIcoExtension(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same as the Cur check, but against IcoExtension.
            if (!exp.equalp(VbNameTable.IcoExtension))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
#endif

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_5__;
                __wfeTemp_5__ = false;
                __wfeTemp_5__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null;
                if (__wfeTemp_5__)
                {
                    return MatchSingleCallIdName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCallIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_340 = BindCallIdName(exp.car, cframe, env, globals);
                return FilterCallIdMatch(_st_args_340, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterCallIdMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_341;
            if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                _st_args_341 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
            }
            // Same lookup test as FilterResourceIdMatch. It runs only on a non-empty candidate
            // frame, in the environment extended with that frame.
            _st_args_341 = EvaluateCallIdIsGetObject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

            if (_st_args_341 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                _st_args_341 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // FALSE drops the candidate; any other single result keeps it. A result with more
                // than one element is handled by internal function 10.
                _st_args_341 = (_st_args_341.isSingletonStream() ? (_st_args_341 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? matchresult : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) : _st_args_341.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { matchresult })));
            }

            return _st_args_341;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallIdIsGetObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Compares the name bound in IdName with the resource lookup value, the same test as
            // EvaluateResourceIdIsGetObject.
            return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.IdName).crossCons(env.lookupVariable(UpgradeSymbols.ResourcesNameGetObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallIdName(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.@Binding(UpgradeSymbols.IdName, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_6__;
                __wfeTemp_6__ = false;
                __wfeTemp_6__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordDot)) != null;
                if (__wfeTemp_6__)
                {
                    return MatchDotArguments2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_args_342 = MatchFunctorExpression(exp.car, cframe, env, globals);
                // Each frame that matches the functor continues with the rest of the dot operands
                // through internal function 9.
                return _st_args_342.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one element is required here; for anything else the Id form is not tried.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchIdExpression(exp.car, cframe, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp __polyCheck_exp__;
            {
                bool __wfeTemp_7__;
                __wfeTemp_7__ = false;
                __wfeTemp_7__ = (__polyCheck_exp__ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null;
                if (__wfeTemp_7__)
                {
                    return MatchSingleIdArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound)__polyCheck_exp__.cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.@Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The Id form must carry exactly one argument.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return MatchIdStringOrKeywords(exp.car, cframe, env, globals);
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdStringOrKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the entry frame for the deferred alternative 8, so it does not see bindings
            // made by the segment match.
            Zenletia.Kablok.Runtime.evaluator.environments.@Frame _st___cframe_12 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_gresult_350;
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmp_338 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
                _tmp_338 = MatchStringAsCharSegment(exp, cframe, env, globals);
                _st_gresult_350 = _tmp_338;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _st_arg = _st_gresult_350;
            // The char-segment match and the deferred alternative are interleaved, so one string
            // can match in either way.
            return _st_arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, _st___cframe_12, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdStringAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchStringAsCharList(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAsCharList(Zenletia.Kablok.Runtime.parser.sexpressions.@Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only string atoms are turned into character lists; any other atom produces no
            // frames.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.@StringAtom)
            {
                // The string is matched character by character against the keyword prefix pattern.
                return MatchThreeKeywordsPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

    }

}
