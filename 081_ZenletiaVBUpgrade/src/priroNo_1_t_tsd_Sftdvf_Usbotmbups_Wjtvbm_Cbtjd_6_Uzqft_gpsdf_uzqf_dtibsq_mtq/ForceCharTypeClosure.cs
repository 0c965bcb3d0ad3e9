/*
 * Implements a pattern-matching rewrite closure whose closureid selects one of four rules; each
 * rule matches the argument list into a stream of binding frames and, on success, adjoins a frame
 * to the closure's environment and calls builder functions looked up there to produce the result.
 * Each Match method either returns the frame it was given, possibly extended with bindings, as its
 * Flowable result, or returns the empty stream. Multi-step patterns pack the remaining list,
 * environment and globals into an object array for flatmap or interleave, and these come back
 * through call with a numeric label naming the next step. Alternatives such as the accepted source
 * types are combined with interleave, so a pattern can yield several frames. apply builds from the
 * first frame only, except for a CallXOperatorSymbol request, where it flatmaps the builder over
 * every frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Each instance carries one rule id plus the environment handed to the base class; the id
    /// never changes after construction and getcopy passes it on.
    /// </summary>
    [System.Serializable()]
    public class ForceCharTypeClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the rule in apply: 0 integral cast, 1 floating conversion, 2 string-to-char, 3
        /// char literal; apply's switch has cases only for these four values.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the id and the environment given to the base
        /// are kept.
        /// </summary>
        public ForceCharTypeClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the list to match; exp decides the result form, with CallXOperatorSymbol asking
        /// for a stream built from every match and any other value building from the first match
        /// only.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable matchres = null;
            // Every case matches first and builds only when the match result is not the empty
            // stream.
            switch (this.closureid) {
                case 3:
                    matchres = this.MatchCharLiteral(args, this.env, globals);
                    if ((matchres != KStream.theEmptyStream)) {
                        // Only the head frame is adjoined here, so when several alternatives
                        // match, just the first one is built.
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            res = this.BuildCharLiteral(this.env.adjoin(((Frame)(matchres.getHead()))), globals);
                        }
                        else {
                            // Label 11 in call builds a char literal from each frame in turn;
                            // globals is the only state packed, because the environment comes from
                            // this closure.
                            Flowable tmp = matchres;
                            ForceCharTypeClosure me = this;
                            int cid = 11;
                            object[] state = new object[1];
                            state[0] = globals;
                            res = tmp.flatmap(new GenericInternalFunction(me, cid, state));
                        }
                    }
                    break;
                // This rule has no CallXOperatorSymbol branch: its match yields at most one frame,
                // and the single build result is returned for either kind of exp.
                case 2:
                    matchres = this.MatchStringToChar(args, this.env, globals);
                    if ((matchres != KStream.theEmptyStream)) {
                        res = this.BuildStringToChar(this.env.adjoin(((Frame)(matchres.getHead()))), globals);
                    }
                    break;
                case 1:
                    matchres = this.MatchFloatingConversion(args, this.env, globals);
                    if ((matchres != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            res = this.BuildFloatingConversion(this.env.adjoin(((Frame)(matchres.getHead()))), globals);
                        }
                        else {
                            // Label 9 in call runs BuildFloatingConversion for each matched frame.
                            Flowable tmp = matchres;
                            ForceCharTypeClosure me = this;
                            int cid = 9;
                            object[] state = new object[1];
                            state[0] = globals;
                            res = tmp.flatmap(new GenericInternalFunction(me, cid, state));
                        }
                    }
                    break;
                case 0:
                    matchres = this.MatchIntegralCast(args, this.env, globals);
                    if ((matchres != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            res = this.BuildIntegralCast(this.env.adjoin(((Frame)(matchres.getHead()))), globals);
                        }
                        else {
                            // Label 4 in call runs BuildIntegralCast for each matched frame.
                            Flowable tmp = matchres;
                            ForceCharTypeClosure me = this;
                            int cid = 4;
                            object[] state = new object[1];
                            state[0] = globals;
                            res = tmp.flatmap(new GenericInternalFunction(me, cid, state));
                        }
                    }
                    break;
            }
            // On a failed match a CallXOperatorSymbol request gets the empty stream, a symbol exp
            // is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if ((matchres == KStream.theEmptyStream)) {
                if ((exp == TranslationSymbols.CallXOperatorSymbol)) {
                    res = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies the rule id onto a closure over the given environment; globals is passed as null,
        /// which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ForceCharTypeClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Accepts only a one-element argument list and passes that element on with an empty
        /// starting frame; zero arguments or two or more give the empty stream.
        /// </summary>
        public Flowable MatchCharLiteral(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return this.MatchCharLiteralString(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks that exp is a string of the accepted shape, then label 10 binds the whole
        /// original atom, not its char list, to OneCharStringSymbol in each resulting frame.
        /// </summary>
        public Flowable MatchCharLiteralString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matchres = null;
            matchres = this.MatchStringAtom(exp, cframe, env, globals);
            Flowable tmp = matchres;
            ForceCharTypeClosure me = this;
            int cid = 10;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return tmp.flatmap(new GenericInternalFunction(me, cid, state));
        }
        
        /// <summary>
        /// Adds one binding and returns the extended frame as the match result.
        /// </summary>
        public Flowable BindOneCharString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.OneCharStringSymbol, exp));
            return cframe;
        }
        
        /// <summary>
        /// Anything other than a StringAtom fails here; a string is split into a char list for the
        /// backslash and length check.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                return this.MatchCharList(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchOptionalBackslash(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tags the char list with TRUE when a leading backslash is consumed and FALSE otherwise,
        /// then MatchSingleCharTail requires the tagged list to hold exactly two elements. For
        /// example, a one-letter string gives (FALSE a), length 2, binding the flag FALSE; a
        /// backslash followed by x gives (TRUE x), which matches, while the other reading (FALSE
        /// backslash x) has length 3 and fails.
        /// </summary>
        public Flowable MatchOptionalBackslash(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable matchres = null;
            bool o;
            o = (Compound.nil == exp);
            // An empty string yields (FALSE), length 1, so it can never match.
            if (o) {
                return this.MatchSingleCharTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            matchres = this.MatchBackslash(exp.car, cframe, env, globals);
            o = (matchres != KStream.theEmptyStream);
            if (o) {
                // Both readings are tried and interleaved: backslash consumed (flag TRUE, rest of
                // the list, frame from MatchBackslash) and backslash kept as the character itself
                // (flag FALSE, whole list, original frame). A lone backslash fails the first
                // reading and passes the second with FALSE.
                return this.MatchSingleCharTail(new Compound(Globals.TRUE, exp.cdr), ((Frame)(matchres)), env, globals).interleave(((Forzable)(this.MatchSingleCharTail(new Compound(Globals.FALSE, exp), cframe, env, globals))));
            }
            else {
                return this.MatchSingleCharTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Success returns the incoming frame unchanged, which then serves as the frame for the
        /// TRUE branch.
        /// </summary>
        public Flowable MatchBackslash(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(ConversionSymbols.BackslashCharacter)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// exp is the flag followed by the remaining characters; length 2 means exactly one
        /// character is left, and the flag is bound to HasBackslashSymbol.
        /// </summary>
        public Flowable MatchSingleCharTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.HasBackslashSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls the function bound to CharConstantSymbol with a one-element list holding the bound
        /// string; HasBackslashSymbol is bound by the match but not read here.
        /// </summary>
        public Flowable BuildCharLiteral(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.CharConstantSymbol).apply(env.lookupVariable(TranslationSymbols.OneCharStringSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the single argument to StrSymbol without checking its form; any other argument
        /// count fails.
        /// </summary>
        public Flowable MatchStringToChar(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.StrSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls the ValInArraySymbol function with two arguments: the bound string expression and
        /// the ZeroInteger constant.
        /// </summary>
        public Flowable BuildStringToChar(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.ValInArraySymbol).apply(env.lookupVariable(TranslationSymbols.StrSymbol).crossCons(ConversionSymbols.ZeroInteger.crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// The pattern is (target source expr): the first element must be the char type functor
        /// with no arguments, and label 8 continues matching the rest of the list from each
        /// resulting frame.
        /// </summary>
        public Flowable MatchFloatingConversion(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable matchres = null;
                matchres = this.MatchFloatingConversionTarget(exp.car, cframe, env, globals);
                Flowable tmp = matchres;
                ForceCharTypeClosure me = this;
                int cid = 8;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return tmp.flatmap(new GenericInternalFunction(me, cid, state));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the second element as a floating source type, then label 7 checks the remaining
        /// list for the expression.
        /// </summary>
        public Flowable MatchFloatingConversionSource(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable matchres = null;
                matchres = this.MatchFloatingSourceType(exp.car, cframe, env, globals);
                Flowable tmp = matchres;
                ForceCharTypeClosure me = this;
                int cid = 7;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return tmp.flatmap(new GenericInternalFunction(me, cid, state));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one remaining element and binds it to ExprSymbol; an empty rest or
        /// extra trailing elements fail.
        /// </summary>
        public Flowable MatchFloatingConversionExpr(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries Single first, then through label 6 Double, interleaved through label 5 with
        /// Currency. All three alternatives start from the same incoming frame, which is why it is
        /// saved in the state array.
        /// </summary>
        public Flowable MatchFloatingSourceType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame ncframe = cframe;
            Flowable matchres = null;
            matchres = this.MatchSingleType(exp, cframe, env, globals);
            Flowable tmp = matchres;
            ForceCharTypeClosure me = this;
            int cid = 6;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = ncframe;
            state[2] = env;
            state[3] = globals;
            return tmp.interleave(new GenericPromise(me, cid, state));
        }
        
        /// <summary>
        /// Thin wrapper kept as the entry point used by label 5.
        /// </summary>
        public Flowable MatchCurrencyTypeOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchCurrencyType(exp, cframe, env, globals);
        }
        
        public Flowable MatchDoubleTypeOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchDoubleType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression means exp is not this type functor; otherwise the
        /// result is treated as a Compound whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchCurrencyTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A bare type with no arguments matches and returns the frame unchanged without adding a
        /// binding; a type written with arguments fails.
        /// </summary>
        public Flowable MatchCurrencyTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchDoubleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchDoubleTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchDoubleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as the other type matchers, checked against SingleTypeSymbol; it is the first
        /// alternative tried for floating sources.
        /// </summary>
        public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchSingleTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSingleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The target must be the char type functor; the same check is used by the integral cast
        /// rule.
        /// </summary>
        public Flowable MatchFloatingConversionTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CharTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchFloatingConversionTargetArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFloatingConversionTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds funcall(id(ConvertToCharMethod), toRes(expr)) from functions bound in env, where
        /// expr is the value bound to ExprSymbol during matching.
        /// </summary>
        public Flowable BuildFloatingConversion(Environment env, Globals globals) {
            Flowable one = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Flowable two = env.lookupVariable(TranslationSymbols.IdSymbol);
            Compound three = ConversionSymbols.CachedCompound23;
            // The one-element list holding ConvertToCharMethod is built once and stored in the
            // static ConversionSymbols.CachedCompound23, so later calls from any instance reuse
            // that same Compound.
            if ((three == null)) {
                three = new Compound(ConversionSymbols.ConvertToCharMethod, Compound.nil);
                ConversionSymbols.CachedCompound23 = three;
            }
            return one.apply(two.apply(three, null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Same (target source expr) shape as the floating rule, but the source must be Byte,
        /// Integer or Long; label 3 continues from each frame.
        /// </summary>
        public Flowable MatchIntegralCast(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                Flowable matchres = null;
                matchres = this.MatchIntegralCastTarget(exp.car, cframe, env, globals);
                Flowable tmp = matchres;
                ForceCharTypeClosure me = this;
                int cid = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return tmp.flatmap(new GenericInternalFunction(me, cid, state));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the second element as an integral source type, then label 2 checks that exactly
        /// one expression follows.
        /// </summary>
        public Flowable MatchIntegralCastSource(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable matchres = null;
                matchres = this.MatchIntegralSourceType(exp.car, cframe, env, globals);
                Flowable tmp = matchres;
                ForceCharTypeClosure me = this;
                int cid = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return tmp.flatmap(new GenericInternalFunction(me, cid, state));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element must remain; it is bound to ExprSymbol, and an empty rest or extra
        /// elements fail.
        /// </summary>
        public Flowable MatchIntegralCastExpr(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries Byte first, then through label 1 Integer, interleaved through label 0 with Long,
        /// each starting from the same saved frame.
        /// </summary>
        public Flowable MatchIntegralSourceType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame ncframe = cframe;
            Flowable matchres = null;
            matchres = this.MatchByteType(exp, cframe, env, globals);
            Flowable tmp = matchres;
            ForceCharTypeClosure me = this;
            int cid = 1;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = ncframe;
            state[2] = env;
            state[3] = globals;
            return tmp.interleave(new GenericPromise(me, cid, state));
        }
        
        public Flowable MatchLongTypeOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchLongType(exp, cframe, env, globals);
        }
        
        public Flowable MatchIntegerTypeOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchIntegerType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Checked against LongTypeSymbol; this is the last integral alternative, reached through
        /// label 0.
        /// </summary>
        public Flowable MatchLongType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchLongTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLongTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIntegerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchIntegerTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIntegerTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checked against ByteTypeSymbol; it is the first alternative tried for integral sources.
        /// </summary>
        public Flowable MatchByteType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchByteTypeArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchByteTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIntegralCastTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CharTypeSymbol);
            bool o;
            o = (exp != null);
            if (o) {
                return this.MatchIntegralCastTargetArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchIntegralCastTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds cast(toRes(expr), char()); the CharSymbol function is called with an empty
        /// argument list to produce the target type term.
        /// </summary>
        public Flowable BuildIntegralCast(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.CharSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for the flatmap and interleave calls above; label is the step
        /// number chosen when the state array was packed. Labels 10, 8, 7, 3 and 2 expect state as
        /// (exp or rest, env, globals) with arg as the current frame; labels 6, 5, 1 and 0 expect
        /// (exp, frame, env, globals); labels 11, 9 and 4 expect only globals and take the head of
        /// arg. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            Flowable tmp = null;
            object[] nstate = null;
            switch (label) {
                case 11:
                    // InternalFunction.addjoinresult is a static field; it is assigned and read
                    // straight away here, so its value matters only right after this assignment.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    res = this.BuildCharLiteral(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 10:
                    res = this.BindOneCharString(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    res = this.BuildFloatingConversion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 8:
                    res = this.MatchFloatingConversionSource(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    res = this.MatchFloatingConversionExpr(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    // Double is tried here and interleaved with label 5 for Currency, using a
                    // fresh state array with the same four entries.
                    tmp = this.MatchDoubleTypeOption(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    nstate = new object[4];
                    nstate[0] = state[0];
                    nstate[1] = state[1];
                    nstate[2] = state[2];
                    nstate[3] = state[3];
                    res = tmp.interleave(new GenericPromise(this, 5, nstate));
                    break;
                case 5:
                    // Currency is the last floating alternative, so no further interleave follows.
                    res = this.MatchCurrencyTypeOption(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    res = this.BuildIntegralCast(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    res = this.MatchIntegralCastSource(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    res = this.MatchIntegralCastExpr(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Integer is tried here and interleaved with label 0 for Long, using a fresh
                    // state array with the same four entries.
                    tmp = this.MatchIntegerTypeOption(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    nstate = new object[4];
                    nstate[0] = state[0];
                    nstate[1] = state[1];
                    nstate[2] = state[2];
                    nstate[3] = state[3];
                    res = tmp.interleave(new GenericPromise(this, 0, nstate));
                    break;
                case 0:
                    // Long is the last integral alternative, so no further interleave follows.
                    res = this.MatchLongTypeOption(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return res;
        }
    }
}
