/*
 * Pattern-matching and value-building routines over s-expressions, each returning a Flowable
 * stream of solutions, where KStream.theEmptyStream means no match. The Match* methods check that
 * an expression is a compound headed by a given functor symbol. They then pass its argument list
 * to an *Args method, which matches the arguments in order and threads a Frame of bindings through
 * flatmap continuations. The optional-argument chain runs Color, then Box, then DrawStyle, then
 * Rest; each step adds bindings to the frame and passes the remaining list on.
 * BuildFillingInstrument2 reads bindings from the Environment and writes a constructed value back,
 * and the two condition helpers throw on symbolic conditions.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds a value with the environment's new function and binds it to FillingInstrument,
        /// returning whatever setVariable returns. The order of steps matters: DrawMethod is set
        /// first. IsColor, and on the color path also Color, must already be bound in env, because
        /// they are read below to choose the parameter value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFillingInstrument2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(LispSymbols.DrawMethod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedLists.DrawMethodAtom)).forceAllSolutions();
            // new and constructor are looked up once and used in the final nested call; the
            // constructor is applied right away, new only at the end.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFunction = env.lookupVariable(LispSymbols.NewKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFunction = env.lookupVariable(LispSymbols.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fillStyleList = CachedLists.FillStyleList;
            // Lazy cache: the one-element list (FillStyleAtom) is built on the first call and
            // stored on CachedLists, so later calls reuse the same Compound instead of allocating
            // a new one.
            if ((object)fillStyleList == null) {
                fillStyleList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.FillStyleAtom), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                CachedLists.FillStyleList = fillStyleList;
            }
            // The constructor receives the cached list as its argument list; the null second
            // argument followed by globals is the calling form used for every apply in this file.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorCall = constructorFunction.apply(fillStyleList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFunction = env.lookupVariable(LispSymbols.ParamKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramValue;
            // The head of IsColor is compared by reference with Globals.FALSE, so any other value,
            // TRUE included, takes the color branch. Example: once MatchColorOption has consumed a
            // color, IsColor is TRUE and the parameter is derived from Color.
            if ((object)env.lookupVariable(LispSymbols.IsColor).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceTypeFunction = env.lookupVariable(LispSymbols.ForceType);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = env.lookupVariable(LispSymbols.TypeAmp);
                // Same lazy one-element cache as the fill-style list, here holding ColorTypeAtom.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound colorTypeList = CachedLists.ColorTypeList;
                if ((object)colorTypeList == null) {
                    colorTypeList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ColorTypeAtom), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    CachedLists.ColorTypeList = colorTypeList;
                }
                // Applies the type function to the cached color-type list, then applies forceType
                // to the two-element argument list (typeResult colorValue), which crossCons builds
                // onto nil.
                paramValue = forceTypeFunction.apply(typeFunction.apply(colorTypeList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(LispSymbols.Color).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // Without a color, the parameter comes from the id function applied to a cached
                // one-element default-id list.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(LispSymbols.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound defaultIdList = CachedLists.DefaultIdList;
                if ((object)defaultIdList == null) {
                    defaultIdList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.DefaultIdAtom), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    CachedLists.DefaultIdList = defaultIdList;
                }
                paramValue = idFunction.apply(defaultIdList, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            // Builds the nested call new(constructorResult, param(paramValue)), with each argument
            // list built by crossCons onto nil, and binds FillingInstrument to the result.
            return env.setVariable(LispSymbols.FillingInstrument, newFunction.apply(constructorCall.crossCons(paramFunction.apply(paramValue.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
        }
        /// <summary>
        /// On a match, exp is reassigned to the checked compound and its cdr, the argument list,
        /// goes to MatchFirstIdArgs. A null from wfeFunctorCheckExpression means the head is not
        /// IdAmp, and no frame is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdAmp))) != null) {
                return MatchFirstIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated test passes only when the argument list has exactly one element and that
            // element is equalp to FirstIdAtom. The frame is returned unchanged because nothing is
            // bound. Example: (FirstIdAtom) matches, while () and (FirstIdAtom x) do not.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.FirstIdAtom))) == false) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchFirstId, except that the arguments go to MatchSecondIdArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdAmp))) != null) {
                return MatchSecondIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same exactly-one-element check as MatchFirstIdArgs, but against SecondIdAtom.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.SecondIdAtom))) == false) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Short-circuit OR over a condition that must already be a constant; a symbolic arg
        /// throws, because the branch has to be decided now.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrDrawStyleEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP() != false) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Only the shared FALSE object counts as false here. For that case the second operand
            // is evaluated: IsEqual is applied to (DrawStyleConstant valueOfDrawStyleValue), and
            // every result is flatmapped through internal function 14 with env and globals.
            if ((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(LispSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.DrawStyleConstant).crossCons(env.lookupVariable(LispSymbols.DrawStyleValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { env, globals }));
            }
            else {
                // Any other constant is a true first operand, so it is returned as the result and
                // IsEqual is never applied.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
            }
        }
        /// <summary>
        /// Rejects symbolic conditions in the same way as OrDrawStyleEqual. A constant arg is
        /// returned unchanged, and FALSE comes back as the shared Globals.FALSE object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP() != false) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            }
            else {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)arg);
            }
        }
        /// <summary>
        /// Matches a compound headed by CallAmp and hands its argument list to MatchCallArgs3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.CallAmp))) != null) {
                return MatchCallArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty argument list yields no frame. Otherwise MatchCallTarget matches the first
        /// argument, and for each frame it yields, continuation 13 goes on with the remaining
        /// arguments, env and globals. The stream therefore holds one frame per combined solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchCallTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head-then-tail pattern: MatchParamList3 matches the first element, and continuation
        /// 12 handles the rest for each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListHead2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchParamList3(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts any list, nil included, by binding all of it to Flags; the whole list is passed
        /// both as the list and as its segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlags2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFlagsSegment2(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagsSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The SegmentAtom spans from exp to nil, which is to the end of the list. cframe is
            // reassigned and the extended frame is returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Flags, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Matches a compound headed by ParamListAmp and passes its arguments to
        /// MatchParamListArgs3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ParamListAmp))) != null) {
                return MatchParamListArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// MatchPointGs matches the first argument, and continuation 11 carries the remaining list,
        /// env and globals through each resulting frame; an empty list yields no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchPointGs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point of the optional chain: color, then box, then draw style, and the leftovers
        /// end up in Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchColorOption(exp, cframe, env, globals);
        }
        /// <summary>
        /// For a non-empty list there are two alternatives: consume the head as Color with IsColor
        /// TRUE, or skip it with IsColor FALSE and keep the list intact. The flag and the list
        /// still to match are packed into a fresh Compound (flag . list) so BindIsColor2 can pop
        /// the flag and continue. Example: for (x), when each bind succeeds, the chain yields four
        /// frames, with x as Color, as Box, as DrawStyle, or left in Rest with all three flags
        /// FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorFrame;
            // For an empty list only the skip alternative exists, so IsColor is bound to FALSE and
            // nil goes on to the box step.
            if ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                return BindIsColor2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
            else if (((object)(colorFrame = BindColor2(exp.car, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false) {
                // interleave combines the consuming branch, which is placed first, with the
                // skipping branch, so frames from both alternatives appear in the one returned
                // stream.
                return BindIsColor2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)colorFrame), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindIsColor2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals)));
            }
            else {
                // Reached only when BindColor2 returns the empty stream; the head cannot be a
                // color, and only the skip alternative remains.
                return BindIsColor2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds Color to the candidate element without checking its form and returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Color, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return cframe;
        }
        /// <summary>
        /// Pops the flag from the head of exp, binds IsColor to it, then continues with the list
        /// after the flag. A nil exp yields no frame; the callers in this file always pass a
        /// freshly built, non-nil Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsColor2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IsColor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchBoxOption(exp, cframe, env, globals);
        }
        /// <summary>
        /// The same two-way choice for Box, applied to whatever list the color step left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoxOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boxFrame;
            if ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                return BindIsBox2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
            else if (((object)(boxFrame = BindBox2(exp.car, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false) {
                // As in the color step, the consuming alternative binds IsBox TRUE on the extended
                // frame and the skipping one binds IsBox FALSE on the original frame with the full
                // list.
                return BindIsBox2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)boxFrame), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindIsBox2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals)));
            }
            else {
                return BindIsBox2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds Box to the candidate element and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBox2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Box, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return cframe;
        }
        /// <summary>
        /// Pops the flag into IsBox and hands the remaining list to MatchDrawStyleOption.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsBox2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IsBox, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchDrawStyleOption(exp, cframe, env, globals);
        }
        /// <summary>
        /// Last optional step, choosing whether the current head is taken as DrawStyle.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDrawStyleOption(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable drawStyleFrame;
            if ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                return BindIsDrawStyle2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
            else if (((object)(drawStyleFrame = BindDrawStyle2(exp.car, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false) {
                // Interleaves the consuming and skipping alternatives exactly as in the color and
                // box steps.
                return BindIsDrawStyle2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE), exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)drawStyleFrame), env, globals).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindIsDrawStyle2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals)));
            }
            else {
                return BindIsDrawStyle2(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE), exp), cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds DrawStyle to the candidate element and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDrawStyle2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.DrawStyle, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            return cframe;
        }
        /// <summary>
        /// Pops the flag into IsDrawStyle; whatever is left, nil included, becomes Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIsDrawStyle2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.IsDrawStyle, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRest2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Ends the chain by binding Rest to a segment over the leftover elements, so extra
        /// trailing arguments do not make the match fail by themselves.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Matches a compound headed by PointGsAmp and passes its argument list to
        /// MatchPointGsArgs; any other expression yields no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointGs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.PointGsAmp))) != null) {
                return MatchPointGsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
