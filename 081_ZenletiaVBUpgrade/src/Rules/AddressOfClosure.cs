/*
 * Implements a Kablok closure that rewrites a function reference into a delegate-based expression,
 * plus the small helper functions that rewrite needs. An integer id chosen at construction
 * selects, inside apply, which matcher checks the argument list and which body runs on the
 * resulting bindings. Ids 4 and 5 are the only ones this class creates itself, and it maps them
 * over argument lists. Each matcher returns either a frame of bindings or the empty stream, and
 * each body reads its inputs back from an environment extended with that frame. The address-of
 * body defines its working variables in a fixed order, registers a delegate declaration through
 * the selective rules manager, and marks the reference as inside a call. It then returns a cast of
 * a pointer call to Integer.
 */
using Zenletia.VBUpgrade.Rules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Rules
{
	/// <summary>
	/// Closure atom whose behaviour is chosen by closureid; each instance keeps the Environment
	/// passed to the base constructor, and getcopy rebinds a copy of the same id to another one.
	/// </summary>
	[System.Serializable]
    public class AddressOfClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the matcher and body pair in apply: 0 default value, 1 constant params, 2
        /// delegate name, 3 address-of rewrite, and 4 and 5 per-argument arrow mapping.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; every method here receives globals again as an
        /// argument.
        /// </summary>
        public AddressOfClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Runs the matcher for closureid against args; on success env is extended with the matched
        /// frame and the body's result is returned, so the matcher's bindings are visible only to
        /// that body.
        /// </summary>
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable startTest = null, test = null;
            switch (closureid)
            {
                case 5:
                    // Only the first frame of the match stream is used (getHead), so a pattern
                    // yielding several solutions still runs the body once.
                    if ((test = MatchArgForFunType(args, env, globals)) != KStream.theEmptyStream) startTest = ArrowArgForFunType(env.adjoin((Frame)test.getHead()), globals);
                    break;
                case 4:
                    if ((test = MatchArgForArrayFunType(args, env, globals)) != KStream.theEmptyStream) startTest = ArrowArgForArrayFunType(env.adjoin((Frame)test.getHead()), globals);
                    break;
                case 3:
                    // Ids 3, 1 and 0 take no arguments: an empty args list matches with an empty
                    // frame, and anything else fails just like a matcher that found nothing.
                    if (args == Compound.nil) { test = PairFrame.nil; startTest = AddressOfBody(env.adjoin((Frame)test.getHead()), globals); } else test = KStream.theEmptyStream;
                    break;
                case 2:
                    if ((test = MatchFunRef(args, env, globals)) != KStream.theEmptyStream) startTest = DelegateNameBody(env.adjoin((Frame)test.getHead()), globals);
                    break;
                case 1:
                    if (args == Compound.nil) { test = PairFrame.nil; startTest = ConstParamsBody(env.adjoin((Frame)test.getHead()), globals); } else test = KStream.theEmptyStream;
                    break;
                case 0:
                    if (args == Compound.nil) { test = PairFrame.nil; startTest = DefaultValueBody(env.adjoin((Frame)test.getHead()), globals); } else test = KStream.theEmptyStream;
                    break;
            }
            // On a failed match the result depends on exp: the Callxoperator symbol yields the
            // empty stream, any other symbol is returned unchanged, and a non-symbol expression
            // raises OutOfTheLanguageException.
            if (test == KStream.theEmptyStream)
            {
                if (exp == CommonSymbols.Callxoperator) return KStream.theEmptyStream;
                else if (exp is SymbolAtom) return exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return startTest;
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction; label 0 is the only label this class
        /// creates, in MatchArrayFunTypeReturn, with state holding the remaining type list, the
        /// environment and globals, and arg holding each frame MatchAmpArray produced.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if (label == 0) result = MatchArrayFunTypeRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            return result;
        }
        /// <summary>
        /// Passing null for globals loses nothing, because the constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AddressOfClosure(closureid, env, null);
        }
        /// <summary>
        /// Body for id 3. Example: with Params = (f x), SegmentFirst makes FunRef f. DelegType must
        /// be defined as nil before ComputeDelegateArgs runs, because the fun-type helpers update
        /// it with setVariable rather than defining it. Each forceAllSolutions forces the lazy
        /// result so the definition takes effect before the next lookup.
        /// </summary>
        public Flowable AddressOfBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(CommonSymbols.FunRef, env.lookupVariable(CommonSymbols.SegmentFirst).apply(env.lookupVariable(CommonSymbols.Params).crossCons(Compound.nil), null, globals)
            )).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.DelegName, env.lookupVariable(CommonSymbols.GenerateDelegateName).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals)
            )).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.DelegType, Compound.nil
            )).forceAllSolutions();
            ((Sexp)env.defineVariable(CommonSymbols.DelegArgs, ComputeDelegateArgs(env, globals))).forceAllSolutions();
            // Registers a private VbDelegateDecl of (DelegType, DelegName, DelegArgs) under
            // DelegateRuleGroup and DelegateRuleName via the SelectiveRulesManager's UseRule; this
            // is why DelegArgs, and with it DelegType, is computed before this step.
            MUtils.the_sexecuting(CommonSymbols.UseRule, env.lookupVariable(CommonSymbols.SelectiveRulesManager)).apply(AtomConstants.DelegateRuleGroup.crossCons(AtomConstants.DelegateRuleName.crossCons(env.lookupVariable(CommonSymbols.VbDelegateDecl).apply(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.PrivateModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.DelegType).crossCons(env.lookupVariable(CommonSymbols.DelegName).crossCons(env.lookupVariable(CommonSymbols.DelegArgs).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            // Calls FunRef's SetInsideCall with the single argument TRUE and forces it, so the
            // flag is set before the returned expression is built.
            Flowable p = MUtils.the_sexecuting(CommonSymbols.SetInsideCall, env.lookupVariable(CommonSymbols.FunRef));
            Compound a;
            // One-element argument lists are built on first use and cached in static AtomConstants
            // fields, so all instances share one list per constant; the same pattern repeats for
            // the pointer and address-of function names.
            if (AtomConstants.TrueArgs != null) a = AtomConstants.TrueArgs;
            else
            {
                a = new Compound(Globals.TRUE, Compound.nil);
                AtomConstants.TrueArgs = a;
            }
            p.apply(a, null, globals).forceAllSolutions();
            // cast, funcall and idSymbol are read once here and used only for the outer wrapping
            // at the end.
            Flowable cast = env.lookupVariable(CommonSymbols.Cast);
            Flowable funcall = env.lookupVariable(CommonSymbols.Funcall);
            Flowable idSymbol = env.lookupVariable(CommonSymbols.IdSymbol);
            Compound pointerArgs;
            if (AtomConstants.PointerFunctionNameArgs != null) pointerArgs = AtomConstants.PointerFunctionNameArgs;
            else
            {
                pointerArgs = new Compound(AtomConstants.PointerFunctionName, Compound.nil);
                AtomConstants.PointerFunctionNameArgs = pointerArgs;
            }
            Flowable pointerFun = idSymbol.apply(pointerArgs, null, globals);
            Flowable delegateExp;
            // Any GenerateCsharp head other than FALSE selects the form Cast(ArrowRes(FunRef),
            // Constructor(DelegName)).
            if (env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() != Globals.FALSE)
                delegateExp = env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.Constructor).apply(env.lookupVariable(CommonSymbols.DelegName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            else
            {
                // Other form: Funcall(IdSymbol(AddressOfFunctionName),
                // VbAddressOf(ArrowRes(FunRef)), Constructor(DelegName)).
                Flowable innerFuncall = env.lookupVariable(CommonSymbols.Funcall);
                Flowable innerIdSymbol = env.lookupVariable(CommonSymbols.IdSymbol);
                Compound addressOfArgs;
                if (AtomConstants.AddressOfFunctionNameArgs != null) addressOfArgs = AtomConstants.AddressOfFunctionNameArgs;
                else
                {
                    addressOfArgs = new Compound(AtomConstants.AddressOfFunctionName, Compound.nil);
                    AtomConstants.AddressOfFunctionNameArgs = addressOfArgs;
                }
                delegateExp = innerFuncall.apply(innerIdSymbol.apply(addressOfArgs, null, globals).crossCons(env.lookupVariable(CommonSymbols.VbAddressOf).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.Constructor).apply(env.lookupVariable(CommonSymbols.DelegName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
            }
            // Either branch ends up as Cast(Funcall(IdSymbol(PointerFunctionName), delegateExp),
            // Integer()).
            return cast.apply(funcall.apply(pointerFun.crossCons(delegateExp.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.Integer).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Looks up FunRef's type through the symbol table's GetType and returns the delegate
        /// argument list, setting DelegType as a side effect. The array pattern is tried first
        /// because an &amp;funtype whose return is an &amp;array would also satisfy the plain
        /// MatchFunType. If neither matches, the result is nil and DelegType keeps its nil value.
        /// </summary>
        public Flowable ComputeDelegateArgs(Environment env, Globals globals)
        {
            var pr = MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).getHead();
            Flowable result = null;
            var cframe = PairFrame.nil;
            if ((result = MatchArrayFunType((Sexp)pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return ArrayFunTypeDelegateArgs(env, globals);
            }
            else if ((result = MatchFunType((Sexp)pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return FunTypeDelegateArgs(env, globals);
            }
            result = PairFrame.nil;
            return Compound.nil;
        }
        /// <summary>
        /// For (&amp;funtype R A B), DelegType becomes ArrowRes(R), and each entry from
        /// GetArgumentsInfo is mapped through an id-5 closure over this env, which turns it into
        /// ArrowRes of that entry.
        /// </summary>
        public Flowable FunTypeDelegateArgs(Environment env, Globals globals)
        {
            env.setVariable(CommonSymbols.DelegType, env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.ReturnType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.MapSegment).apply(new AddressOfClosure(5, env, globals).crossCons(MUtils.the_sexecuting(CommonSymbols.GetArgumentsInfo, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts a list of exactly one element and binds it to Arg; empty lists and lists of two
        /// or more fail.
        /// </summary>
        public Flowable MatchArgForFunType(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Arg, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ArrowArgForFunType(Environment env, Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Arg).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Matches any &amp;funtype expression; wfeFunctorCheckExpression gives null when the
        /// functor differs.
        /// </summary>
        public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null)
            {
                return MatchFunTypeReturn((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least a return type: (&amp;funtype R) binds ReturnType = R and Args to an empty
        /// segment, while a bare (&amp;funtype) fails.
        /// </summary>
        public Flowable MatchFunTypeReturn(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.ReturnType, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return MatchFunTypeArgs(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Args to the whole remaining list as one SegmentAtom; iseg is not consulted.
        /// </summary>
        public Flowable MatchFunTypeArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Args, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// For (&amp;funtype (&amp;array T Rg) A), DelegType becomes ArrowRes(AmpArray(T)); Range
        /// is matched but not used here. Arguments are mapped through an id-4 closure in the same
        /// way as for plain fun types.
        /// </summary>
        public Flowable ArrayFunTypeDelegateArgs(Environment env, Globals globals)
        {
            env.setVariable(CommonSymbols.DelegType, env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpArray).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.MapSegment).apply(new AddressOfClosure(4, env, globals).crossCons(MUtils.the_sexecuting(CommonSymbols.GetArgumentsInfo, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same one-element rule as MatchArgForFunType, here serving id 4.
        /// </summary>
        public Flowable MatchArgForArrayFunType(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Arg, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable ArrowArgForArrayFunType(Environment env, Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Arg).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same functor test as MatchFunType; MatchArrayFunTypeReturn adds the requirement that the
        /// return type be an &amp;array.
        /// </summary>
        public Flowable MatchArrayFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null)
            {
                return MatchArrayFunTypeReturn((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first element must match &amp;array; flatmap passes each frame MatchAmpArray yields
        /// to call with label 0, which continues with the rest of the list, so the Type and Range
        /// bindings carry into the Args binding.
        /// </summary>
        public Flowable MatchArrayFunTypeReturn(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return MatchAmpArray((Sexp)exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached only through call, so cframe already holds Type and Range.
        /// </summary>
        public Flowable MatchArrayFunTypeRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchArrayFunTypeArgs(exp, exp, cframe, env, globals);
        }
        public Flowable MatchArrayFunTypeArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(CommonSymbols.Args, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchAmpArray(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpArray)) != null)
            {
                return MatchAmpArrayParts((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two parts: (&amp;array T Rg) binds Type = T and Range = Rg, while one
        /// or three parts fail.
        /// </summary>
        public Flowable MatchAmpArrayParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.Type, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(CommonSymbols.Range, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matcher for id 2: exactly one argument, bound to FunRef.
        /// </summary>
        public Flowable MatchFunRef(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.FunRef, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns FunName followed by DelegateSuffix; FunName is defined in env first so that the
        /// StringAppend lookup sees it.
        /// </summary>
        public Flowable DelegateNameBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(CommonSymbols.FunName, ComputeFunName(env, globals))).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.StringAppend).apply(env.lookupVariable(CommonSymbols.FunName).crossCons(AtomConstants.DelegateSuffix.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Derives the delegate base name from the shape of FunRef. A bare &amp;id uses the
        /// complete name of FunRef itself, and a &amp;dot form uses the complete name of FunRef's
        /// Id. In both cases ReplacedText is replaced with ReplacementText. Any other shape falls
        /// back to DefaultFunName. The IdName and X bindings are adjoined, but the name itself
        /// comes from GetCompleteName.
        /// </summary>
        public Flowable ComputeFunName(Environment env, Globals globals)
        {
            var pr = env.lookupVariable(CommonSymbols.FunRef).getHead();
            Flowable result = null;
            var cframe = PairFrame.nil;
            if ((result = MatchAmpId((Sexp)pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(CommonSymbols.StringReplace).apply(MUtils.the_sexecuting(CommonSymbols.GetCompleteName, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(AtomConstants.ReplacedText.crossCons(AtomConstants.ReplacementText.crossCons(Compound.nil))), null, globals);
            }
            else if ((result = MatchAmpDot((Sexp)pr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return env.lookupVariable(CommonSymbols.StringReplace).apply(MUtils.the_sexecuting(CommonSymbols.GetCompleteName, env.lookupVariable(CommonSymbols.SymbolTable)).apply(MUtils.the_sexecuting(CommonSymbols.Id, env.lookupVariable(CommonSymbols.FunRef)).crossCons(Compound.nil), null, globals).crossCons(AtomConstants.ReplacedText.crossCons(AtomConstants.ReplacementText.crossCons(Compound.nil))), null, globals);
            }
            result = PairFrame.nil;
            return AtomConstants.DefaultFunName;
        }
        public Flowable MatchAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDot)) != null)
            {
                return MatchAmpDotParts((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two parts: the first is bound to X, and the second must be an &amp;id
        /// form with one name, as in (&amp;dot obj (&amp;id m)).
        /// </summary>
        public Flowable MatchAmpDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool tmpCond = (exp == Compound.nil);
            if (!tmpCond) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.X, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            tmpCond = (exp == Compound.nil || exp.cdr != Compound.nil);
            if (!tmpCond) return MatchAmpDotId((Sexp)exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchAmpDotId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpId)) != null)
            {
                return MatchAmpDotIdName((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchAmpDotIdName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(CommonSymbols.IdName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tried before MatchAmpDot in ComputeFunName; a FunRef such as (&amp;id f) binds IdName =
        /// f.
        /// </summary>
        public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpId)) != null)
            {
                return MatchAmpIdName((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchAmpIdName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(CommonSymbols.IdName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Body for id 1: hands Params to ConstExpression through crossAppend with the empty list,
        /// whereas the other calls here wrap single values with crossCons.
        /// </summary>
        public Flowable ConstParamsBody(Environment env, Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Params).crossAppend(Compound.nil), null, globals);
        }
        /// <summary>
        /// Body for id 0: returns the shared DefaultValue constant without reading env.
        /// </summary>
        public Flowable DefaultValueBody(Environment env, Globals globals)
        {
            return AtomConstants.DefaultValue;
        }
    }
}
