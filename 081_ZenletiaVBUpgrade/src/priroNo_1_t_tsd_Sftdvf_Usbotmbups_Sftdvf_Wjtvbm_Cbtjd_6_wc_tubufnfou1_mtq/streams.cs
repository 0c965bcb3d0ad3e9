/*
 * Turns fixed-length argument lists into named environment bindings and installs closures that act
 * on those bindings. DefineForm and PairForm are type constructors: their match splits a three- or
 * two-element list into a frame, and their execbody installs methods into the environment. The
 * methods are FormClosure and ThunkClosure instances, whose integer closureid picks the body that
 * apply runs. Apply matches the call arguments into a frame, adjoins that frame to the captured
 * environment and runs the body. When matching fails, apply falls back to returning the empty
 * stream, echoing a symbol, or throwing. Each form's constructor also binds itself under
 * RescueVbArgument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq {
    using System;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;
    using exceptions = Zenletia.Kablok.Runtime.exceptions;
    using environments = Zenletia.Kablok.Runtime.evaluator.environments;
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
    /// <summary>
    /// A one-argument setter whose closureid (0 to 3, assigned in DefineForm.execbody) selects
    /// which environment variable receives the argument.
    /// </summary>
    [Serializable]
    public class FormClosure : ClosureAtom {
        /// <summary>
        /// Matches only a one-element list: nil fails the first test, and a non-nil cdr means two
        /// or more elements. On success the frame binds DefaultValueFromVb6 to that element.
        /// Otherwise theEmptyStream is returned, which apply reads as no match. The three Match
        /// methods below share this shape and differ only in the symbol they bind.
        /// </summary>
        public streams.Flowable MatchDefaultValueFromVb6(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (!(exp == compounds.Compound.nil || (exp.cdr != compounds.Compound.nil))) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.DefaultValueFromVb6, ((streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs inside the environment that apply built from Match's frame, so the lookup finds the
        /// call argument. The value returned by setVariable becomes apply's result.
        /// </summary>
        public streams.Flowable SetDefaultValueFromVb6Body(environments.Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.DefaultValueFromVb6Query, env.lookupVariable(VbSyntaxSymbols.DefaultValueFromVb6));
        }
        /// <summary>
        /// Binds the single argument to OutArgQuery; lists of any other length fail.
        /// </summary>
        public streams.Flowable MatchOutArg(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (!(exp == compounds.Compound.nil || (exp.cdr != compounds.Compound.nil))) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.OutArgQuery, ((streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// For a call with argument x, MatchOutArg binds OutArgQuery to x, and this sets
        /// IsOutArgQuery to x, replacing the FALSE that DefineForm.execbody seeded.
        /// </summary>
        public streams.Flowable SetIsOutArgBody(environments.Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.IsOutArgQuery, env.lookupVariable(VbSyntaxSymbols.OutArgQuery));
        }
        /// <summary>
        /// Binds the single argument to NewType; lists of any other length fail.
        /// </summary>
        public streams.Flowable MatchNewType(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (!(exp == compounds.Compound.nil || (exp.cdr != compounds.Compound.nil))) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.NewType, ((streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies NewType into OriginalType, which DefineForm.execbody initialises to Compound.nil.
        /// </summary>
        public streams.Flowable SetOriginalTypeBody(environments.Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.OriginalType, env.lookupVariable(VbSyntaxSymbols.NewType));
        }
        /// <summary>
        /// Binds the single argument to NewInfo; lists of any other length fail.
        /// </summary>
        public streams.Flowable MatchNewInfo(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (!(exp == compounds.Compound.nil || (exp.cdr != compounds.Compound.nil))) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.NewInfo, ((streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0: stores the matched NewInfo value in OptionalArgInfo.
        /// </summary>
        public streams.Flowable SetOptionalArgInfoBody(environments.Environment env, Globals globals) {
            return env.setVariable(VbSyntaxSymbols.OptionalArgInfo, env.lookupVariable(VbSyntaxSymbols.NewInfo));
        }
        /// <summary>
        /// Read only by apply's switch; getcopy passes it on so a copy keeps the same behaviour.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base closure.
        /// </summary>
        public FormClosure(int cid, environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Each case first tries its Match and runs the paired body only if the match produced a
        /// frame. In that case the body's result is returned and the fallback below is skipped.
        /// </summary>
        public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, Globals globals) {
            streams.Flowable r = null;
            streams.Flowable tmp = null;
            switch (closureid) {
                case 3:
                    tmp = MatchDefaultValueFromVb6(args, env, globals);
                    // The test compares by reference against the single theEmptyStream instance,
                    // which every failing Match returns.
                    if ((tmp != streams.KStream.theEmptyStream)) {
                        r = SetDefaultValueFromVb6Body(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    break;
                case 2:
                    tmp = MatchOutArg(args, env, globals);
                    if ((tmp != streams.KStream.theEmptyStream)) {
                        r = SetIsOutArgBody(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    break;
                case 1:
                    tmp = MatchNewType(args, env, globals);
                    if ((tmp != streams.KStream.theEmptyStream)) {
                        r = SetOriginalTypeBody(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    break;
                case 0:
                    tmp = MatchNewInfo(args, env, globals);
                    if ((tmp != streams.KStream.theEmptyStream)) {
                        r = SetOptionalArgInfoBody(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    break;
            }
            // Fallback on a failed match: if exp is CallXOperator, the empty stream signals
            // failure to the caller. Any other symbol is returned unchanged. Every other kind of
            // expression raises OutOfTheLanguageException.
            if ((tmp == streams.KStream.theEmptyStream)) {
                if ((exp == VbSyntaxSymbols.CallXOperator)) {
                    r = streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is atoms.SymbolAtom)) {
                        r = exp;
                    }
                    else {
                        throw new exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// Rebinds the same behaviour to another environment. Null globals does no harm here
        /// because the constructor never keeps it.
        /// </summary>
        public override ClosureAtom getcopy(environments.Environment env) {
            return new FormClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for three-element argument lists. It supplies the FormClosure and
    /// AccessorAtom methods and the default values they read or overwrite.
    /// </summary>
    [Serializable]
    public class DefineForm : atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new instance. Constructing the instance also binds RescueVbArgument
        /// in the same environment.
        /// </summary>
        public static streams.Flowable Define(atoms.SymbolAtom functor, environments.Environment env, Globals globals) {
            return env.defineVariable(functor, new DefineForm(env, globals));
        }
        /// <summary>
        /// Methods are installed only while env is not yet initialised. The variable defaults below
        /// are defined on every call, so they are reset each time.
        /// </summary>
        public override void execbody(environments.Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSyntaxSymbols.SetOptionalArgInfo, new FormClosure(0, env, globals));
                env.defineMethod(VbSyntaxSymbols.SetOriginalType, new FormClosure(1, env, globals));
                env.defineMethod(VbSyntaxSymbols.SetIsOutArg, new FormClosure(2, env, globals));
                env.defineMethod(VbSyntaxSymbols.SetDefaultValueFromVb6, new FormClosure(3, env, globals));
                env.defineMethod(VbSyntaxSymbols.SetByRefQuery, new AccessorAtom(0, env, globals));
                env.defineMethod(VbSyntaxSymbols.LPrint, new AccessorAtom(1, env, globals));
                env.defineMethod(VbSyntaxSymbols.ResTo, new AccessorAtom(2, env, globals));
            }
            env.defineVariable(VbSyntaxSymbols.OptionalArgInfo, Compound.nil);
            env.defineVariable(VbSyntaxSymbols.OriginalType, Compound.nil);
            // These start as FALSE and are replaced only when the SetIsOutArg and
            // SetDefaultValueFromVb6 closures run.
            env.defineVariable(VbSyntaxSymbols.IsOutArgQuery, Globals.FALSE);
            env.defineVariable(VbSyntaxSymbols.DefaultValueFromVb6Query, Globals.FALSE);
            // Needs ByRefQuery to be visible in env, as in the frame that match binds from the
            // first list element.
            env.defineVariable(VbSyntaxSymbols.NewByRefQuery, env.lookupVariable(VbSyntaxSymbols.ByRefQuery));
        }
        /// <summary>
        /// Accepts exactly three elements in a fixed order. For example, (a b c) binds ByRefQuery
        /// to a, TypeName to b and Name to c, while a list of any other length yields
        /// theEmptyStream.
        /// </summary>
        public override streams.Flowable match(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.ByRefQuery, ((streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.TypeName, ((streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.Name, ((streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Sets type and binds RescueVbArgument to this instance in e, so construction has a side
        /// effect on that environment.
        /// </summary>
        public DefineForm(environments.Environment e, Globals g) : 
                base(VbSyntaxSymbols.VbArg) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.RescueVbArgument;
            e.defineVariable(VbSyntaxSymbols.RescueVbArgument, this);
        }
    }
    /// <summary>
    /// Zero-argument closures installed by PairForm.execbody: id 0 returns a fixed atom, and id 1
    /// builds a result from the matched Name and TypeName.
    /// </summary>
    [Serializable]
    public class ThunkClosure : ClosureAtom {
        /// <summary>
        /// First applies ResArrow to a list holding the value of TypeName. It then applies
        /// VbArgParamArrayArrow to a list of Name's value followed by that result. The crossCons
        /// chains ending in Compound.nil build both argument lists, and null is passed as the
        /// expression to each apply.
        /// </summary>
        public streams.Flowable ParamArrayArrowBody(environments.Environment env, Globals globals) {
            return env.lookupVariable(VbSyntaxSymbols.VbArgParamArrayArrow).apply(env.lookupVariable(VbSyntaxSymbols.Name).crossCons(env.lookupVariable(VbSyntaxSymbols.ResArrow).apply(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(Compound.nil), null, globals)
                                .crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Ignores the environment and always returns the same shared atom.
        /// </summary>
        public streams.Flowable ArgParamArrayBody(environments.Environment env, Globals globals) {
            return VisualBasicKeywordAtoms.ArgParamArrayAtom;
        }
        public int closureid = 0;
        public ThunkClosure(int cid, environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Both cases accept only an empty argument list; any argument sets tmp to theEmptyStream
        /// and leads to the fallback below.
        /// </summary>
        public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, Globals globals) {
            streams.Flowable r = null;
            streams.Flowable tmp = null;
            switch (closureid) {
                case 0:
                    if ((args == compounds.Compound.nil)) {
                        // Nothing is bound for a thunk, so the empty frame is adjoined before the
                        // body runs.
                        tmp = environments.PairFrame.nil;
                        r = ArgParamArrayBody(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    else {
                        tmp = streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == compounds.Compound.nil)) {
                        tmp = environments.PairFrame.nil;
                        r = ParamArrayArrowBody(env.adjoin(((environments.Frame)(tmp.getHead()))), globals);
                    }
                    else {
                        tmp = streams.KStream.theEmptyStream;
                    }
                    break;
            }
            if ((tmp == streams.KStream.theEmptyStream)) {
                if ((exp == VbSyntaxSymbols.CallXOperator)) {
                    r = streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is atoms.SymbolAtom)) {
                        r = exp;
                    }
                    else {
                        throw new exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// Same rebinding as FormClosure.getcopy: the id is kept and globals is dropped.
        /// </summary>
        public override ClosureAtom getcopy(environments.Environment env) {
            return new ThunkClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Type constructor for two-element argument lists, whose methods are ThunkClosure instances.
    /// </summary>
    [Serializable]
    public class PairForm : atoms.TypeConstructor {
        public static streams.Flowable Define(atoms.SymbolAtom functor, environments.Environment env, Globals globals) {
            return env.defineVariable(functor, new PairForm(env, globals));
        }
        /// <summary>
        /// Only installs the methods on first initialisation; unlike DefineForm, it defines no
        /// default variables.
        /// </summary>
        public override void execbody(environments.Environment env, Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(VbSyntaxSymbols.LPrint, new ThunkClosure(0, env, globals));
                env.defineMethod(VbSyntaxSymbols.ResTo, new ThunkClosure(1, env, globals));
            }
        }
        /// <summary>
        /// Accepts exactly two elements. For example, (n t) binds Name to n and TypeName to t, and
        /// ParamArrayArrowBody later reads both bindings.
        /// </summary>
        public override streams.Flowable match(compounds.Compound exp, environments.Environment env, Globals globals) {
            environments.Frame frame = environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.Name, ((streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.TypeName, ((streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like DefineForm, it binds RescueVbArgument to this instance in e, so both forms define
        /// that same symbol in the environment they are given.
        /// </summary>
        public PairForm(environments.Environment e, Globals g) : 
                base(VbSyntaxSymbols.VbArgParamArray) {
            this.env = e;
            this.globals = g;
            this.type = VbSyntaxSymbols.RescueVbArgument;
            e.defineVariable(VbSyntaxSymbols.RescueVbArgument, this);
        }
    }
}
