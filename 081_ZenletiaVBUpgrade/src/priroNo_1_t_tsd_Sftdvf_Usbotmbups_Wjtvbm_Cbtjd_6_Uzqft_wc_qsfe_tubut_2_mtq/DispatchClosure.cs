/*
 * Builds two type constructors and a closure class that plug into the Kablok runtime. Define
 * creates a constructor, which binds itself under PredefinedStatementSymbol; Define then binds it
 * under the given functor. On an environment that is not yet initialized, execbody installs
 * GetStr, Lprint and ToRes methods. Each constructor's match checks one element against
 * WfeHelper.wfeFunctorCheckExpression for PointAmpSymbol, binds Point1 to that form's tail and
 * Args to the elements after it, and returns the frame or the empty stream. A DispatchClosure
 * picks GetStr, Lprint or ToRes by its closureid. ToRes looks up Object, Point1 and Args by the
 * same symbols that PairTypeConstructor.match binds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
    /// <summary>
    /// Constructor whose pattern is one PointAmp form followed by any remaining elements. No
    /// leading Object element is taken, unlike PairTypeConstructor. Its methods are ConstantClosure
    /// instances rather than DispatchClosure instances.
    /// </summary>
    [System.Serializable()]
    public class ListTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The instance constructor has already bound the new object under
        /// PredefinedStatementSymbol in env, so one Define call leaves it reachable under two
        /// names: that symbol and functor. The return value is whatever env.defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.ListTypeConstructor(env, globals));
        }
        
        /// <summary>
        /// Definitions happen only while env.IsInitialized() reports false. An environment that
        /// reports itself initialized keeps whatever GetStr, Lprint and ToRes methods it already
        /// has.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized() == false))
            {
                // The integer passed to ConstantClosure pairs each method symbol with its own id:
                // 0 for GetStr, 1 for Lprint and 2 for ToRes.
                env.defineMethod(Symbols.GetStrSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.ConstantClosure(0, env, globals));
                env.defineMethod(Symbols.LprintSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.ConstantClosure(1, env, globals));
                env.defineMethod(Symbols.ToResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.ConstantClosure(2, env, globals));
            }
        }
        
        /// <summary>
        /// Matching runs in two stages. MatchPointAmp tests exp.car and may bind Point1; flatmap
        /// then continues with label 0, which reaches MatchArgs through call and binds Args to
        /// exp.cdr. For example, with exp = (pa x), where pa passes the PointAmp check, Point1 is
        /// bound to the tail of pa and Args to the empty remainder. An empty exp gives the empty
        /// stream at once.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every binding starts from the shared empty frame, so no binding from an earlier
            // match is carried over.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                { Zenletia.Kablok.Runtime.evaluator.streams.Flowable _3_ = this.MatchPointAmp(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.ListTypeConstructor _d = this;
                int _l = 0;
                // The slot order here must stay in step with call: slot 0 holds the rest of the
                // list, slot 1 the environment and slot 2 globals. Label 0 selects the MatchArgs
                // branch there.
                object[] _pa3 = new object[3];
                _pa3[0] = exp.cdr;
                _pa3[1] = env;
                _pa3[2] = globals;
                return _3_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_d, _l, _pa3)); };
            }
            else
            {
                // An empty argument list cannot hold the required PointAmp element, so matching
                // fails with the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to BindArgs with exp given as both the bound list and iseg. BindArgs does not
        /// read iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindArgs(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matching always succeeds here. Whatever list remains, including an empty one, is wrapped
        /// as a SegmentAtom ending in nil and bound to ArgsSymbol in the frame from the first
        /// stage.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression either returns the checked expression or null. On
        /// success the expression is treated as a Compound, and everything after its head goes on
        /// to Point1. On null the match fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PointAmpSymbol))))
            {
                return this.MatchPoint1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes exp through as both arguments of BindPoint1, mirroring MatchArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPoint1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPoint1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Point1Symbol to a SegmentAtom over the PointAmp form's tail. This is the first
        /// binding added to the frame in ListTypeConstructor, and the second after Object in
        /// PairTypeConstructor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPoint1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Callback for the continuation that match builds. arg is the frame produced by the first
        /// stage, and state holds the rest of the list, env and globals in that order. Any label
        /// other than 0 leaves cframe null, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            int _1_ = label;
            if ((_1_ == 0))
            {
                cframe = this.MatchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
            }
            return cframe;
        }
        
        /// <summary>
        /// Every instance is keyed to PsetSymbol and typed as PredefinedStatementSymbol. It also
        /// binds itself under that symbol in e, so building a second constructor in the same
        /// environment binds the symbol again.
        /// </summary>
        public ListTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Symbols.PsetSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = Symbols.PredefinedStatementSymbol;
            e.defineVariable(Symbols.PredefinedStatementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));
        }
    }
    
    /// <summary>
    /// Closure whose behaviour depends entirely on closureid. PairTypeConstructor.execbody creates
    /// id 0 for GetStr, 1 for Lprint and 2 for ToRes. Only a call with no arguments runs the chosen
    /// method.
    /// </summary>
    [System.Serializable()]
    public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Produces one of two call forms built from the Object, Point1 and Args bindings. The
        /// choice depends on the object's type: a user type that IsNotSupportedType accepts takes
        /// the CallNoParen form, and anything else takes the ResArrow and CallAmp form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToRes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Acts as a short-circuit "and". When IsUserType yields FALSE, the type lookup is
            // skipped. Otherwise GetOnlyType is applied to Object, the result is passed through
            // GetCompleteName taken from the SymbolTable variable by MUtils.the_sexecuting, and
            // IsNotSupportedType gets the last word.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _1_ = ((this.IsUserType(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(Symbols.IsNotSupportedTypeSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameSymbol, env.lookupVariable(Symbols.SymbolTableSymbol)).apply(env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
            // Only the head of the combined test is compared with Globals.FALSE. Any other head
            // counts as true.
            if ((_1_.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // Builds CallNoParen with three resolved arguments. The first is Object dotted
                // with Id of the cached one-element list holding PsetAltText. The second is
                // PointGs over Point1, and the third is Args. Point1 and Args are added through
                // crossAppend, while single values go through crossCons.
                return env.lookupVariable(Symbols.CallNoParenSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetCache != null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetCache : (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetAltText)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ArgsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else
            {
                // Builds ResArrow around CallAmp. Its first argument is Object dotted with Id of
                // the cached list holding PsetText. Its second is a ParamList made of PointAmp
                // over Point1, followed by Args. Each cache is filled on first use and reused by
                // later calls.
                return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(((Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetAltCache != null) ? Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetAltCache : (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetAltCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetText)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.Point1Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
        }
        
        /// <summary>
        /// Maps the object's type to Globals.TRUE or Globals.FALSE through two ordered cases. The
        /// UserType test is tried before the catch-all MatchElse, so a user type never reaches the
        /// else case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of GetOnlyType's result is tested. ToRes calls GetOnlyType on Object a
            // second time when this method does not return FALSE.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp n = env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            if (((cframe = this.MatchUserType(n, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // MatchElse accepts any value by binding it to ElseSymbol, so this case covers every
            // type that failed the UserType test.
            if (((cframe = this.MatchElse(n, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // Reached only if both cases return the empty stream. The exception carries the
            // MatchCaseText literal.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.MatchCaseText);
        }
        
        /// <summary>
        /// Catch-all case. It binds expr under ElseSymbol in the given frame and returns that frame
        /// without testing expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)));
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged when AMHelper.isType accepts expr as UserTypeSymbol,
        /// and fails with the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.UserTypeSymbol, expr, env, globals) == false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Applies the PsetAltText literal as an Sexp to an empty argument list and returns the
        /// result. The env parameter is not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Lprint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.PsetAltText)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Returns the shared EmptyText literal object itself, not a new value built per call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.Literals.EmptyText;
        }
        
        /// <summary>
        /// Selects the method that apply runs, and getcopy carries it into every copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is not stored. This is why getcopy can pass null for
        /// it.
        /// </summary>
        public DispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// For ids 0 to 2, an empty args runs the selected method in env extended by an empty
        /// frame. Non-empty args instead set truth to the empty stream and fall through to the
        /// rejection rules below. Any other id leaves both truth and z null, so apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable truth = null;
            switch (closureid)
            {
                case 2:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Adjoining a frame created from PairFrame.nil gives ToRes a new, empty
                        // scope on top of the closure's env. ToRes therefore still finds Object,
                        // Point1 and Args through ordinary lookup.
                        z = this.ToRes(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(truth.getHead()))), globals);
                    }
                    else
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        z = this.Lprint(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(truth.getHead()))), globals);
                    }
                    else
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        z = this.GetStr(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(truth.getHead()))), globals);
                    }
                    else
                    {
                        truth = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                default:
                    break;
            }
            // Rejection rules for arguments that were not empty. When exp is CallXOperatorSymbol,
            // the result is the empty stream. Any other symbol is returned unchanged, and any
            // other kind of value raises OutOfTheLanguageException carrying exp.
            if ((truth == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == Symbols.CallXOperatorSymbol))
                {
                    z = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    z = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return z;
        }
        
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the same closureid and takes the new env. Passing null globals is
            // harmless because the constructor ignores that argument.
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.DispatchClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Constructor whose pattern is an object element, then a PointAmp form, then any remaining
    /// elements. Its methods are DispatchClosure instances, so ToRes, Lprint and GetStr run the
    /// code above.
    /// </summary>
    [System.Serializable()]
    public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// As in ListTypeConstructor, the new instance ends up bound under both
        /// PredefinedStatementSymbol and functor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.PairTypeConstructor(env, globals));
        }
        
        /// <summary>
        /// Installs DispatchClosure methods only while env.IsInitialized() reports false. The ids
        /// 0, 1 and 2 must match the cases in DispatchClosure.apply.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((env.IsInitialized() == false))
            {
                env.defineMethod(Symbols.GetStrSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.DispatchClosure(0, env, globals));
                env.defineMethod(Symbols.LprintSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.DispatchClosure(1, env, globals));
                env.defineMethod(Symbols.ToResSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.DispatchClosure(2, env, globals));
            }
        }
        
        /// <summary>
        /// Needs at least two elements. For example, with (o pa r1 r2), Object is bound to o,
        /// Point1 to the tail of pa if pa passes the PointAmp check, and Args to (r1 r2). Missing
        /// the first or second element gives the empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Object is bound before the PointAmp stage. Both the later frame and ToRes's
                // Object lookups therefore see the first element.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                // Advances past the object, so the PointAmp check and the Args binding see the
                // list only from the second element.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                { Zenletia.Kablok.Runtime.evaluator.streams.Flowable _3_ = this.MatchPointAmp(exp.car, cframe, env, globals);
                Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq.PairTypeConstructor _d = this;
                int _l = 0;
                object[] _pa3 = new object[3];
                // Slot order must match call: the remaining list, then env, then globals. The
                // label 0 set above selects the MatchArgs branch.
                _pa3[0] = exp.cdr;
                _pa3[1] = env;
                _pa3[2] = globals;
                return _3_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_d, _l, _pa3)); };
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to BindArgs with exp as both the bound list and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindArgs(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Always succeeds. The remaining elements, even none, are bound to ArgsSymbol as a
        /// SegmentAtom ending in nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same PointAmp check as in ListTypeConstructor. It uses the frame that already holds
        /// Object, and a null check result gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.PointAmpSymbol))))
            {
                return this.MatchPoint1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes exp through unchanged to BindPoint1 in both argument positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPoint1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPoint1(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Adds the Point1Symbol binding over the PointAmp tail, stacked on the Object binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPoint1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Continuation callback. arg is the frame carrying Object and Point1, and state supplies
        /// the rest of the list, env and globals. Labels other than 0 return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            int _m = label;
            if ((_m == 0))
            {
                cframe = this.MatchArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
            }
            return cframe;
        }
        
        /// <summary>
        /// Shares PsetSymbol and PredefinedStatementSymbol with ListTypeConstructor. Whichever
        /// constructor is built later in an environment binds PredefinedStatementSymbol last.
        /// </summary>
        public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(Symbols.PsetSymbol)
        {
            this.env = e;
            this.globals = g;
            this.type = Symbols.PredefinedStatementSymbol;
            e.defineVariable(Symbols.PredefinedStatementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));
        }
    }
}
