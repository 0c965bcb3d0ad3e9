/*
 * Implements four pattern-matching rewrite rules, with closureid picking one of them, each turning
 * a matched argument list into a call expression built from helpers bound in the environment.
 * apply runs the chosen rule's matcher chain. Each step checks one list element and returns either
 * the current Frame or KStream.theEmptyStream, and flatmap passes every surviving frame into call
 * through a numbered label that continues with the rest of the list. Once all elements match, the
 * frame is adjoined to the environment and a Compose or Evaluate method looks up the bound
 * variables to build the result. With CallXOperatorSymbol every match is kept; otherwise only the
 * first frame is used, and a failed match returns a symbol exp unchanged or throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {
    /// <summary>
    /// A closure whose behaviour is fixed by closureid (0 to 3). The numbered labels passed to
    /// GenericInternalFunction and GenericPromise route continuations back into call, so each
    /// matcher chain is spread across several methods joined by those labels.
    /// </summary>
    [System.Serializable]
    public class EvaluationClosure : ClosureAtom {
        /// <summary>
        /// Rule 3 matcher. The args list must look like ((ByteTypeSymbol) (StringTypeSymbol) x).
        /// Matching starts from the empty PairFrame.nil, and label 16 continues with the tail. For
        /// example, ((ByteType) (StringType) e) yields one frame with ExprSymbol bound to e. An
        /// empty args list fails at once.
        /// </summary>
        public Flowable EvaluateOperands ( Compound exp, Environment env, Globals globals ) {
            Frame startFrame = PairFrame.nil;
            if ( exp != Compound.nil ) return MatchFirstForm ( exp.car, startFrame, env, globals ).flatmap ( new GenericInternalFunction ( this, 16, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of rule 3. The next element must be (StringTypeSymbol) with no arguments,
        /// and label 15 then checks whatever follows it.
        /// </summary>
        public Flowable EvaluateRestArguments ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return MatchArgumentList ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 15, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Last step of rule 3. Exactly one element may remain, and it is bound to ExprSymbol. Zero
        /// or two leftover elements fail. The frame is returned directly as the Flowable, which
        /// stands for a single match.
        /// </summary>
        public Flowable BindSingleArgument ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ExprSymbol, exp.car ) );
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression means exp passed the functor check for
        /// the given symbol. That result is cast to Compound, and its cdr (the form's arguments) is
        /// matched next.
        /// </summary>
        public Flowable MatchArgumentList ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.StringTypeSymbol ) ) != null ) return ExpectEndOfList ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty argument list, so (StringTypeSymbol x) fails here.
        /// </summary>
        public Flowable ExpectEndOfList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of rule 3. The element must be (ByteTypeSymbol) with no arguments.
        /// </summary>
        public Flowable MatchFirstForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.ByteTypeSymbol ) ) != null ) return ExpectEndOfForm ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable ExpectEndOfForm ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 3's output: Funcall applied to [Id((ConvertToByteMethod)), Funcall applied
        /// to [Id((DoubleParseMethod)), ToRes applied to [Expr]]]. The matched expression therefore
        /// goes through ToRes and is wrapped first by the DoubleParseMethod call, then by the
        /// ConvertToByteMethod call. The one-element compounds are created on first use and then
        /// reused from ConversionSymbols.CachedCompound13 and CachedCompound14. Lists are built
        /// with crossCons onto Compound.nil.
        /// </summary>
        public Flowable ComposeNestedApplication ( Environment env, Globals globals ) {
            return env.lookupVariable ( TranslationSymbols.FuncallSymbol ).apply ( env.lookupVariable ( TranslationSymbols.IdSymbol ).apply ( ConversionSymbols.CachedCompound13 != null ? ConversionSymbols.CachedCompound13 : ( ConversionSymbols.CachedCompound13 = new Compound ( ConversionSymbols.ConvertToByteMethod, Compound.nil ) ), null, globals ).crossCons ( env.lookupVariable ( TranslationSymbols.FuncallSymbol ).apply ( env.lookupVariable ( TranslationSymbols.IdSymbol ).apply ( ConversionSymbols.CachedCompound14 != null ? ConversionSymbols.CachedCompound14 : ( ConversionSymbols.CachedCompound14 = new Compound ( ConversionSymbols.DoubleParseMethod, Compound.nil ) ), null, globals ).crossCons ( env.lookupVariable ( TranslationSymbols.ToResSymbol ).apply ( env.lookupVariable ( TranslationSymbols.ExprSymbol ).crossCons ( Compound.nil ), null, globals ).crossCons ( Compound.nil ) ), null, globals ).crossCons ( Compound.nil ) ), null, globals );
        }

        /// <summary>
        /// Rule 2 matcher. The args list must look like ((DateTypeSymbol) (StringTypeSymbol) call),
        /// where call is an executing form checked by ResolveSexpArgument. Labels 13 and 12
        /// continue the chain.
        /// </summary>
        public Flowable EvaluateBindings ( Compound exp, Environment env, Globals globals ) {
            Frame startFrame = PairFrame.nil;
            if ( exp != Compound.nil ) return MatchIfForm ( exp.car, startFrame, env, globals ).flatmap ( new GenericInternalFunction ( this, 13, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of rule 2. The element must be (StringTypeSymbol) with no arguments.
        /// </summary>
        public Flowable EvaluateBindingList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return MatchLetForm ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 12, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain. Every frame that ResolveSexpArgument produces is then
        /// screened by the guard in call label 11. That label receives only env and globals in
        /// state, because the frame itself arrives as arg.
        /// </summary>
        public Flowable EvaluateSingleBinding ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) return ResolveSexpArgument ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 11, new object [] { env, globals } ) );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for rule 2. It applies EqualQuery to two values: the value the_sexecuting builds
        /// from GetCompleteNameSymbol and SymbolTableSymbol, applied to the bound Call form; and
        /// VbaFormatDateTimeName. Label 11 drops the frame when this yields the empty stream or
        /// FALSE.
        /// </summary>
        public Flowable ApplyExecutingProcedure ( Environment env, Globals globals ) {
            return env.lookupVariable ( TranslationSymbols.EqualQuerySymbol ).apply ( MUtils.the_sexecuting ( TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable ( TranslationSymbols.SymbolTableSymbol ) ).apply ( env.lookupVariable ( TranslationSymbols.CallSymbol ).crossCons ( Compound.nil ), null, globals ).crossCons ( ConversionSymbols.VbaFormatDateTimeName.crossCons ( Compound.nil ) ), null, globals );
        }

        public Flowable ResolveSexpArgument ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            return MatchExecuteForm ( exp, cframe, env, globals );
        }

        /// <summary>
        /// Matches a CallTypeSymbol form with a callee and exactly one further argument. For
        /// example, (CallType (IdType FormatDateTimeName) (ParamList a b c)) binds Call to the
        /// callee form, Exp to a and Params to a segment holding (b c).
        /// </summary>
        public Flowable MatchExecuteForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.CallTypeSymbol ) ) != null ) return EvaluateSequenceRest ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument is the callee, matched by EvaluateLambdaBody. Label 9 then requires
        /// exactly one more argument.
        /// </summary>
        public Flowable EvaluateSequenceRest ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return EvaluateLambdaBody ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 9, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        public Flowable EvaluateFirstArgument ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) return MatchQuotedForm ( exp.car, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The single argument after the callee must be a ParamListSymbol form.
        /// </summary>
        public Flowable MatchQuotedForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.ParamListSymbol ) ) != null ) return AddSegmentBindings ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A ParamList needs at least one argument, so (ParamList) fails. The first argument is
        /// bound to ExpSymbol, and the remaining tail is passed on to be wrapped as a segment.
        /// </summary>
        public Flowable AddSegmentBindings ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ExpSymbol, exp.car ) );
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            return AddSegmentFrame ( exp, exp, cframe, env, globals );
        }

        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom spanning exp up to Compound.nil. With (ParamList a),
        /// the segment is empty but the binding still exists.
        /// </summary>
        public Flowable AddSegmentFrame ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
            return cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ParamsSymbol, new SegmentAtom ( exp, Compound.nil ) ) );
        }

        /// <summary>
        /// Matches the callee against the two accepted shapes. Label 8 then adds a CallSymbol
        /// binding for the whole callee form to each resulting frame.
        /// </summary>
        public Flowable EvaluateLambdaBody ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            Flowable matches = null;
            matches = EvaluateFormsInterleaved ( exp, cframe, env, globals );
            return matches.flatmap ( new GenericInternalFunction ( this, 8, new object [] { exp, env, globals } ) );
        }

        /// <summary>
        /// Records the whole callee form as Call, so the guard in ApplyExecutingProcedure can
        /// inspect it.
        /// </summary>
        public Flowable BindArgumentAtom ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            cframe = cframe.addBinding ( new Binding ( TranslationSymbols.CallSymbol, exp ) );
            return cframe;
        }

        /// <summary>
        /// Accepts two alternative callee shapes. The first, (IdTypeSymbol FormatDateTimeName), is
        /// tried through MatchNilForm. The second, (DotSymbol left (IdTypeSymbol
        /// FormatDateTimeName)), is supplied through a GenericPromise with label 7. interleave
        /// merges the two result streams. newframe keeps the starting frame so the second
        /// alternative begins from the same bindings.
        /// </summary>
        public Flowable EvaluateFormsInterleaved ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            Frame newframe = cframe;
            Flowable rresult = null;
            rresult = MatchNilForm ( exp, cframe, env, globals );
            return rresult.interleave ( new GenericPromise ( this, 7, new object [] { exp, newframe, env, globals } ) );
        }

        public Flowable EvaluateForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            return MatchFormInner ( exp, cframe, env, globals );
        }

        /// <summary>
        /// The second callee shape: a DotSymbol form.
        /// </summary>
        public Flowable MatchFormInner ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.DotSymbol ) ) != null ) return BindFormArguments ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Dot form needs exactly two arguments. The first is bound to LeftSymbol, and the
        /// second must be the (IdTypeSymbol FormatDateTimeName) form. For example, (Dot obj (IdType
        /// FormatDateTimeName)) binds Left to obj, while (Dot obj) or (Dot obj x y) fail.
        /// </summary>
        public Flowable BindFormArguments ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            bool failed = exp == Compound.nil;
            if ( !failed ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.LeftSymbol, exp.car ) );
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            failed = exp == Compound.nil || exp.cdr != Compound.nil;
            if ( !failed ) return MatchSingleForm ( exp.car, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable MatchSingleForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.IdTypeSymbol ) ) != null ) return ValidateNoArguments ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument that equalp considers equal to FormatDateTimeName.
        /// </summary>
        public Flowable ValidateNoArguments ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp ( ConversionSymbols.FormatDateTimeName ) ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first callee shape is checked here. Its argument test is the same as in
        /// ValidateNoArguments.
        /// </summary>
        public Flowable MatchNilForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.IdTypeSymbol ) ) != null ) return ValidateEmptyList ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable ValidateEmptyList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp ( ConversionSymbols.FormatDateTimeName ) ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape check as MatchArgumentList, used as the second step of rule 2.
        /// </summary>
        public Flowable MatchLetForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.StringTypeSymbol ) ) != null ) return EndOfLetBindings ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfLetBindings ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// First step of rule 2. The element must be (DateTypeSymbol) with no arguments.
        /// </summary>
        public Flowable MatchIfForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.DateTypeSymbol ) ) != null ) return EndOfIfForm ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfIfForm ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 2's output: Funcall applied to [Id((DateTimeParseMethod)), ForceType applied
        /// to [StringType applied to no arguments, Exp]]. Exp is the first ParamList argument bound
        /// earlier. CachedCompound06 is shared with the fallback branch of
        /// EvaluateAdjoinedEnvironment, so whichever runs first creates it.
        /// </summary>
        public Flowable ComposeConditional ( Environment env, Globals globals ) {
            return env.lookupVariable ( TranslationSymbols.FuncallSymbol ).apply ( env.lookupVariable ( TranslationSymbols.IdSymbol ).apply ( ConversionSymbols.CachedCompound06 != null ? ConversionSymbols.CachedCompound06 : ( ConversionSymbols.CachedCompound06 = new Compound ( ConversionSymbols.DateTimeParseMethod, Compound.nil ) ), null, globals ).crossCons ( env.lookupVariable ( TranslationSymbols.ForceTypeSymbol ).apply ( env.lookupVariable ( TranslationSymbols.StringTypeSymbol ).apply ( Compound.nil, null, globals ).crossCons ( env.lookupVariable ( TranslationSymbols.ExpSymbol ).crossCons ( Compound.nil ) ), null, globals ).crossCons ( Compound.nil ) ), null, globals );
        }

        /// <summary>
        /// Rule 1 matcher. The args list must look like ((DateTypeSymbol) (StringTypeSymbol) x).
        /// Label 5 checks the second element, and label 4 binds x to ExprSymbol.
        /// </summary>
        public Flowable EvaluateOuterList ( Compound exp, Environment env, Globals globals ) {
            Frame startFrame = PairFrame.nil;
            if ( exp != Compound.nil ) return MatchClauseBody ( exp.car, startFrame, env, globals ).flatmap ( new GenericInternalFunction ( this, 5, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second step of rule 1. The element must be (StringTypeSymbol) with no arguments.
        /// </summary>
        public Flowable EvaluateCaseClauses ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return MatchClauseHead ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 4, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same binding rule as BindSingleArgument: exactly one element is left and it becomes
        /// Expr.
        /// </summary>
        public Flowable BindFirstClauseItem ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ExprSymbol, exp.car ) );
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchClauseHead ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.StringTypeSymbol ) ) != null ) return EndOfClauseHead ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfClauseHead ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchClauseBody ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.DateTypeSymbol ) ) != null ) return EndOfClauseBody ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfClauseBody ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateStartMatch ( Environment env, Globals globals ) {
            return EvaluateAdjoinedEnvironment ( env, globals );
        }

        /// <summary>
        /// Applies ToRes to the bound Expr and takes the head of the result. If that head has the
        /// form (Funcall (DotOp (Id DateTimeHelperClass) (Id ToStringName)) r), r is returned as
        /// is. Otherwise the whole expression is bound as Result and wrapped as Funcall applied to
        /// [Id((DateTimeParseMethod)), Result]. In both branches only the first frame of the match
        /// is used.
        /// </summary>
        public Flowable EvaluateAdjoinedEnvironment ( Environment env, Globals globals ) {
            Sexp expr = env.lookupVariable ( TranslationSymbols.ToResSymbol ).apply ( env.lookupVariable ( TranslationSymbols.ExprSymbol ).crossCons ( Compound.nil ), null, globals ).getHead ();
            Flowable rstream = null;
            Frame startFrame = PairFrame.nil;
            // Failure is detected by identity with KStream.theEmptyStream, which is what the
            // matchers here return on mismatch.
            if ( ( rstream = MatchTailForm ( expr, startFrame, env, globals ) ) != KStream.theEmptyStream ) {
                env = env.adjoin ( ( Frame ) rstream.getHead () );
                return env.lookupVariable ( TranslationSymbols.ResultSymbol );
            }
            // The fallback matcher only adds a binding, so this branch wraps any head that is not
            // the recognised Funcall pattern.
            if ( ( rstream = BindTailFrame ( expr, PairFrame.nil, env, globals ) ) != KStream.theEmptyStream ) {
                env = env.adjoin ( ( Frame ) rstream.getHead () );
                return env.lookupVariable ( TranslationSymbols.FuncallSymbol ).apply ( env.lookupVariable ( TranslationSymbols.IdSymbol ).apply ( ConversionSymbols.CachedCompound06 != null ? ConversionSymbols.CachedCompound06 : ( ConversionSymbols.CachedCompound06 = new Compound ( ConversionSymbols.DateTimeParseMethod, Compound.nil ) ), null, globals ).crossCons ( env.lookupVariable ( TranslationSymbols.ResultSymbol ).crossCons ( Compound.nil ) ), null, globals );
            }
            throw new OutOfTheLanguageException ( ConversionSymbols.MatchCaseKeyword );
        }

        public Flowable BindTailFrame ( Sexp expr, Frame cframe, Environment env, Globals globals ) {
            cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ResultSymbol, expr ) );
            return cframe;
        }

        /// <summary>
        /// Matches a FuncallSymbol form whose first argument is the DotOp pair. Label 3 then
        /// requires exactly one more argument, which is bound to Result.
        /// </summary>
        public Flowable MatchTailForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.FuncallSymbol ) ) != null ) return EvaluateTailList ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateTailList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return MatchSwitchForm ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 3, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Funcall form must have exactly one argument after the DotOp pair. That argument
        /// becomes Result, which is the value returned when the pattern matches.
        /// </summary>
        public Flowable BindCallbackArgument ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.ResultSymbol, exp.car ) );
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The DotOp form must hold (IdSymbol DateTimeHelperClass) followed by exactly one more
        /// item, (IdSymbol ToStringName). Order matters: reversing the two fails.
        /// </summary>
        public Flowable MatchSwitchForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.DotOpSymbol ) ) != null ) return EvaluateSwitchList ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSwitchList ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil ) return MatchCaseItem ( exp.car, cframe, env, globals ).flatmap ( new GenericInternalFunction ( this, 2, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one item may follow the DateTimeHelperClass item.
        /// </summary>
        public Flowable EvaluateTrailingItem ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp != Compound.nil && exp.cdr == Compound.nil ) return MatchCaseHead ( exp.car, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable MatchCaseHead ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.IdSymbol ) ) != null ) return EndOfCaseHead ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfCaseHead ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            // The Id form must carry exactly one argument equal to ToStringName.
            if ( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp ( ConversionSymbols.ToStringName ) ) return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable MatchCaseItem ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.IdSymbol ) ) != null ) return EndOfCaseItem ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfCaseItem ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            // The Id form must carry exactly one argument equal to DateTimeHelperClass.
            if ( exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp ( ConversionSymbols.DateTimeHelperClass ) ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 0 matcher. The args list must look like ((DateTypeSymbol) src 0), and label 0
        /// checks the two trailing elements.
        /// </summary>
        public Flowable EvaluateProgramBody ( Compound exp, Environment env, Globals globals ) {
            Frame startFrame = PairFrame.nil;
            if ( exp != Compound.nil ) return MatchStartForm ( exp.car, startFrame, env, globals ).flatmap ( new GenericInternalFunction ( this, 0, new object [] { exp.cdr, env, globals } ) ); else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The length check comes before car and cdr.car are read, so both exist when they are
        /// used. For example, (x 0) binds SrcType to x and succeeds. (x 1) fails on the ZeroInteger
        /// comparison, and (x) or (x 0 y) fail the length check.
        /// </summary>
        public Flowable ValidateTwoElementForm ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            bool check = !( exp.Length () == 2 );
            if ( !check ) {
                cframe = cframe.addBinding ( new Binding ( TranslationSymbols.SrcTypeSymbol, exp.car ) );
                exp = exp.cdr;
                check = exp.car.equalp ( ConversionSymbols.ZeroInteger );
                if ( !check ) return KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchStartForm ( Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp, TranslationSymbols.DateTypeSymbol ) ) != null ) return EndOfStartForm ( ( ( Compound ) exp ).cdr, cframe, env, globals );
            return KStream.theEmptyStream;
        }

        public Flowable EndOfStartForm ( Compound exp, Frame cframe, Environment env, Globals globals ) {
            if ( exp == Compound.nil ) return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 0's output: GetDefaultValue applied to [DateType applied to no arguments].
        /// </summary>
        public Flowable EvaluateMainProgram ( Environment env, Globals globals ) {
            return env.lookupVariable ( TranslationSymbols.GetDefaultValueSymbol ).apply ( env.lookupVariable ( TranslationSymbols.DateTypeSymbol ).apply ( Compound.nil, null, globals ).crossCons ( Compound.nil ), null, globals );
        }

        /// <summary>
        /// Continuation dispatcher for the labels created above. Labels 17, 14, 6 and 1 finish
        /// rules 3, 2, 1 and 0 on the CallXOperatorSymbol path. Each one adjoins arg's head, as a
        /// Frame, to the closure's env and then composes the result. The other labels take the
        /// remaining list, env and globals from state and the frame so far from arg. An unlisted
        /// label returns null.
        /// </summary>
        public override Flowable call ( int label, object [] state, Sexp arg ) {
            Flowable callResult = null;
            switch ( label ) {
                case 17:
                    // addjoinresult is reached through the InternalFunction type, so it is a
                    // static member shared by every closure. It is overwritten here and read
                    // immediately on the next line.
                    InternalFunction.addjoinresult = env.adjoin ( ( Frame ) arg.getHead () );
                    callResult = ComposeNestedApplication ( InternalFunction.addjoinresult, ( Globals ) state [ 0 ] );
                    break;
                case 16:
                    callResult = EvaluateRestArguments ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 15:
                    callResult = BindSingleArgument ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 14:
                    InternalFunction.addjoinresult = env.adjoin ( ( Frame ) arg.getHead () );
                    callResult = ComposeConditional ( InternalFunction.addjoinresult, ( Globals ) state [ 0 ] );
                    break;
                case 13:
                    callResult = EvaluateBindingList ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 12:
                    callResult = EvaluateSingleBinding ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 11:
                    Flowable result = null;
                    // Label 11 decides whether the guard keeps the frame. An empty stream drops
                    // it. A singleton result drops the frame only when the result is Globals.FALSE
                    // and otherwise returns the frame itself. A longer stream goes through label
                    // 10, so the frame is produced once for each non-FALSE value.
                    result = ApplyExecutingProcedure ( ( ( Environment ) state [ 0 ] ).adjoin ( ( Frame ) arg ), ( Globals ) state [ 1 ] );
                    bool check = result != KStream.theEmptyStream;
                    if ( !check ) callResult = KStream.theEmptyStream;
                    else {
                        check = !result.isSingletonStream ();
                        if ( !check ) {
                            check = result == Globals.FALSE;
                            if ( !check ) return arg;
                            callResult = KStream.theEmptyStream;
                        } else return result.flatmap ( new GenericInternalFunction ( this, 10, new object [] { arg } ) );
                    }
                    break;
                // Continues a guard that yielded several results. A FALSE value drops the match.
                // Any other value passes on the frame captured in state.
                case 10:
                    bool isFalse = arg == Globals.FALSE;
                    if ( !isFalse ) callResult = ( Flowable ) state [ 0 ]; else return KStream.theEmptyStream;
                    break;
                case 9:
                    callResult = EvaluateFirstArgument ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 8:
                    callResult = BindArgumentAtom ( ( Sexp ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 7:
                    // Label 7 is the deferred second callee alternative. It ignores arg and starts
                    // from the frame saved in state.
                    callResult = EvaluateForm ( ( Sexp ) state [ 0 ], ( Frame ) state [ 1 ], ( Environment ) state [ 2 ], ( Globals ) state [ 3 ] );
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin ( ( Frame ) arg.getHead () );
                    callResult = EvaluateStartMatch ( InternalFunction.addjoinresult, ( Globals ) state [ 0 ] );
                    break;
                case 5:
                    callResult = EvaluateCaseClauses ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 4:
                    callResult = BindFirstClauseItem ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 3:
                    callResult = BindCallbackArgument ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 2:
                    callResult = EvaluateTrailingItem ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin ( ( Frame ) arg.getHead () );
                    callResult = EvaluateMainProgram ( InternalFunction.addjoinresult, ( Globals ) state [ 0 ] );
                    break;
                case 0:
                    callResult = ValidateTwoElementForm ( ( Compound ) state [ 0 ], ( Frame ) arg, ( Environment ) state [ 1 ], ( Globals ) state [ 2 ] );
                    break;
                default:
                    break;
            }
            return callResult;
        }

        /// <summary>
        /// Selects which of the four rules apply runs, using the values 0 to 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are kept. env goes to the base ClosureAtom, where apply and call read
        /// it as env, and the globals argument is not stored.
        /// </summary>
        public EvaluationClosure ( int cid, Environment env, Globals globals ) : base ( env ) {
            closureid = cid;
        }

        /// <summary>
        /// args is the list to match. exp acts both as a mode flag and as a fallback value:
        /// CallXOperatorSymbol asks for every match as a stream, and any other value uses only the
        /// first match.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals ) {
            Flowable result2 = null;
            Flowable result = null;
            bool check;
            switch ( closureid ) {
                case 3:
                    result = EvaluateOperands ( args, env, globals );
                    check = result == KStream.theEmptyStream;
                    if ( !check ) {
                        check = exp != TranslationSymbols.CallXOperatorSymbol;
                        // On the CallXOperatorSymbol path, each frame is adjoined later by label
                        // 17. Otherwise result.getHead() takes only the first frame, and any
                        // alternative matches are not evaluated. The same pattern repeats in the
                        // three cases below.
                        if ( !check ) return result.flatmap ( new GenericInternalFunction ( this, 17, new object [] { globals } ) ); else result2 = ComposeNestedApplication ( env.adjoin ( ( Frame ) result.getHead () ), globals );
                    }
                    break;
                case 2:
                    result = EvaluateBindings ( args, env, globals );
                    check = result == KStream.theEmptyStream;
                    if ( !check ) {
                        check = exp != TranslationSymbols.CallXOperatorSymbol;
                        if ( !check ) return result.flatmap ( new GenericInternalFunction ( this, 14, new object [] { globals } ) ); else result2 = ComposeConditional ( env.adjoin ( ( Frame ) result.getHead () ), globals );
                    }
                    break;
                case 1:
                    result = EvaluateOuterList ( args, env, globals );
                    check = result == KStream.theEmptyStream;
                    if ( !check ) {
                        check = exp != TranslationSymbols.CallXOperatorSymbol;
                        if ( !check ) return result.flatmap ( new GenericInternalFunction ( this, 6, new object [] { globals } ) ); else result2 = EvaluateStartMatch ( env.adjoin ( ( Frame ) result.getHead () ), globals );
                    }
                    break;
                case 0:
                    result = EvaluateProgramBody ( args, env, globals );
                    check = result == KStream.theEmptyStream;
                    if ( !check ) {
                        check = exp != TranslationSymbols.CallXOperatorSymbol;
                        if ( !check ) return result.flatmap ( new GenericInternalFunction ( this, 1, new object [] { globals } ) ); else result2 = EvaluateMainProgram ( env.adjoin ( ( Frame ) result.getHead () ), globals );
                    }
                    break;
                default:
                    break;
            }
            // A failed match becomes the empty stream when exp is CallXOperatorSymbol. A symbol
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException
            // carrying exp.
            check = result != KStream.theEmptyStream;
            if ( !check ) {
                check = exp != TranslationSymbols.CallXOperatorSymbol;
                if ( !check ) result2 = KStream.theEmptyStream;
                else {
                    check = !( exp is SymbolAtom );
                    if ( !check ) return exp; else throw new OutOfTheLanguageException ( exp );
                }
            }
            return result2;
        }

        /// <summary>
        /// Creates a closure for the same rule over another environment. Passing null for globals
        /// is harmless, because the constructor never stores it.
        /// </summary>
        public override ClosureAtom getcopy ( Environment env ) {
            return new EvaluationClosure ( closureid, env, null );
        }
    }
}
