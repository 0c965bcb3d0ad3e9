/*
 * Defines the type constructor for the AmpWith statement form and the closure that translates it.
 * The constructor registers itself as VbPredefinedStatement and matches a two-element form into
 * Object and Statement bindings. On the first body run it installs GetStr and ToRes as closures 0
 * and 1 over the same environment. ToRes logs a warning when the object's complete type name
 * equals CommonDialogClass, pushes the object onto WithExpressionStack while the body is
 * translated, and pops it afterwards. Its result is either a ColonWith pair or the body alone,
 * depending on GenerateCsharp.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
    [System.Serializable()]
    public class EnvironmentDefinitions: TypeConstructor {

        public static Flowable createtype(SymbolAtom functor,Environment env,Globals globals) {
            return env.defineVariable(functor,new EnvironmentDefinitions(env,globals));
        }

        /// <summary>
        /// The IsInitialized guard keeps a repeated body run from defining GetStr and ToRes a
        /// second time in the same environment.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSymbols.GetStr,new EnvironmentDefinitionsClosure(0, env, globals));
                env.defineMethod(VbSymbols.ToRes,new EnvironmentDefinitionsClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Only a form of exactly two elements matches: (o s) binds Object=o and Statement=s. Any
        /// other length yields the empty stream, meaning no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length()==2) {
                cframe = cframe.addBinding(new Binding(VbSymbols.Object, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbols.Statement, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public EnvironmentDefinitions(Environment e,Globals g): base(VbSymbols.AmpWith) {
            env = e;
            globals = g;
            type = VbSymbols.VbPredefinedStatement;
            e.defineVariable(VbSymbols.VbPredefinedStatement,this);
        }
    }
    
    [System.Serializable()]
    public class EnvironmentDefinitionsClosure: ClosureAtom {

        /// <summary>
        /// Stores the current LoggedNotSupportedWarn in PrevLoggedNotSupportedWarn, then uses Equal
        /// to compare CommonDialogClass with GetObjectTypeName. A FALSE head gives TRUE and nothing
        /// is logged; any other head calls LogCommonDialogWith. forceAllSolutions makes each lazy
        /// step run before the next one.
        /// </summary>
        public Flowable TranslateToRes(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(VbSymbols.PrevLoggedNotSupportedWarn, env.lookupVariable(VbSymbols.LoggedNotSupportedWarn)))).forceAllSolutions();
            ((env.lookupVariable(VbSymbols.Equal).apply(VbKeywordAtoms.CommonDialogClass.crossCons(GetObjectTypeName(env, globals).crossCons(Compound.nil)), null, globals).getHead()==(Globals.FALSE) ? Globals.TRUE : LogCommonDialogWith(env, globals))).forceAllSolutions();
            // Restores the saved flag, so the TRUE set by LogCommonDialogWith holds only while the
            // warning is being logged.
            env.setVariable(VbSymbols.LoggedNotSupportedWarn, env.lookupVariable(VbSymbols.PrevLoggedNotSupportedWarn)).forceAllSolutions();
            // Pushes the object, after EliminateDotWiths, onto WithExpressionStack through
            // ConsSegment, so this entry is on top while the body is translated. When
            // GenerateCsharp is not FALSE, the body is first passed through
            // RemoveWithCheckingSecondaryEffects together with the object.
            env.setVariable(VbSymbols.WithExpressionStack, env.lookupVariable(VbSymbols.ConsSegment).apply(env.lookupVariable(VbSymbols.EliminateDotWiths).apply(env.lookupVariable(VbSymbols.Object).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.WithExpressionStack).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)(env.defineVariable(VbSymbols.TranslatedBody, (env.lookupVariable(VbSymbols.GenerateCsharp).getHead()==(Globals.FALSE) ? env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Statement).crossCons(Compound.nil), null, globals) : env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.RemoveWithCheckingSecondaryEffects).apply(env.lookupVariable(VbSymbols.Object).crossCons(env.lookupVariable(VbSymbols.Statement).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))))).forceAllSolutions();
            // Pops the entry with SegmentRest once TranslatedBody is defined, returning the stack
            // to its depth before this translation.
            env.setVariable(VbSymbols.WithExpressionStack, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.WithExpressionStack).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // With GenerateCsharp FALSE, the With is kept by joining the translated object and
            // body through ColonWith; otherwise only the translated body is returned.
            return (env.lookupVariable(VbSymbols.GenerateCsharp).getHead()==(Globals.FALSE) ? env.lookupVariable(VbSymbols.ColonWith).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Object).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.TranslatedBody).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbols.TranslatedBody));
          }

        /// <summary>
        /// Asks the symbol table named by SymbolTableName for the type of Object. If that type has
        /// the form (AmpType x), it is bound as T, the first matching frame is adjoined, and the
        /// complete name of T is returned; otherwise the result is Compound.nil.
        /// </summary>
        public Flowable GetObjectTypeName(Environment env, Globals globals) {
            Sexp exp=MUtils.the_sexecuting(VbSymbols.GetTypeSymbol,env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.Object).crossCons(Compound.nil),null,globals).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchTypeSymbol(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(result.getHead());
                return MUtils.the_sexecuting(VbSymbols.GetCompleteName,env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.T).crossCons(Compound.nil),null,globals);
            } else {
                result = PairFrame.nil;
              return Compound.nil;
            }
        }

        /// <summary>
        /// Checks the functor and the argument count, then passes each resulting frame through call
        /// label 0, which adds T bound to the entire type expression rather than just X.
        /// </summary>
        public Flowable MatchTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable cstreams = null;
            cstreams = MatchTypeFunctor(exp, cframe, env, globals);
            return cstreams.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals })
            );
        }

        public Flowable BindTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
          cframe = cframe.addBinding(new Binding(VbSymbols.T,exp));
          return cframe;
        }

        public Flowable MatchTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression gives null when the functor is not AmpType; otherwise the
            // cdr of its result holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpType)) != null) {
                    return MatchTypeArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTypeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // True only for exactly one argument: (a) binds X=a, while nil or (a b) gives the
            // empty stream.
            if (!((exp==Compound.nil) || (exp.cdr != Compound.nil))) {
                cframe = cframe.addBinding(new Binding(VbSymbols.X, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sets LoggedNotSupportedWarn to TRUE, then calls LogEwi with the common-dialog message
        /// and the object as formatted by GetExpr from FormatExpression.
        /// </summary>
        public Flowable LogCommonDialogWith(Environment env, Globals globals) {
            env.setVariable(VbSymbols.LoggedNotSupportedWarn, Globals.TRUE).forceAllSolutions();
            return env.lookupVariable(VbSymbols.LogEwi).apply(env.lookupVariable(VbSymbols.LogmWithCommondialog).crossCons(MUtils.the_sexecuting(VbSymbols.GetExpr,env.lookupVariable(VbSymbols.FormatExpression)).apply(env.lookupVariable(VbSymbols.Object).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable TranslateGetStr(Environment env,Globals globals) {
            return VbKeywordAtoms.EmptyString;
        }
        /// <summary>
        /// Selects which method apply runs: 0 for GetStr, 1 for ToRes, as assigned in execbody.
        /// </summary>
        public int closureid=0;

        /// <summary>
        /// Callback for the flatmap in MatchTypeSymbol. state holds exp, env and globals in that
        /// order, and arg is the frame; labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg){
            Flowable exp = null;
        int case0;
            case0=label;
            switch (case0) {
            case 0:
                return BindTypeSymbol((Sexp)state[0] , (Frame)arg , (Environment)state[1] , (Globals)state[2]);
            }
            return exp;
        }

        public EnvironmentDefinitionsClosure(int cid,Environment env,Globals globals): base (env) {
            closureid = cid;
        }

        /// <summary>
        /// Both methods take no arguments and run in env extended with an empty frame. A non-empty
        /// args means no match: the result is then the empty stream for Callxoperator, exp itself
        /// for any other symbol, and an OutOfTheLanguageException otherwise.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable closure = null;
            switch (closureid) {
            case 1:
                if (args==Compound.nil) {
                    closure = PairFrame.nil;
                    ret = TranslateToRes(env.adjoin(closure.getHead()), globals);
                } else {
                    closure = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args==Compound.nil) {
                    closure = PairFrame.nil;
                    ret = TranslateGetStr(env.adjoin(closure.getHead()), globals);
                } else {
                    closure = KStream.theEmptyStream;
                }
                break;
          }
            if ((closure == KStream.theEmptyStream)) {
                if ((exp == VbSymbols.Callxoperator)) {
                    ret = KStream.theEmptyStream;
                } else if ((exp is SymbolAtom)) {
                    ret = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new environment, but passes null globals; the
        /// methods receive globals through apply instead.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new EnvironmentDefinitionsClosure(closureid,env,null);
        }
    }
}
