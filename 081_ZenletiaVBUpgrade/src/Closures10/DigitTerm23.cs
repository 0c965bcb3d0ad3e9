/*
 * Defines two closure atoms, DigitTerm24 and DigitTerm23, each holding four matcher-and-builder
 * rules selected by a numeric closure id. The apply method runs the chosen Match method, which
 * accepts an argument list of exactly one element and returns a frame binding that element, or
 * else the empty stream. On a match, the frame is adjoined to the closure's environment and the
 * paired Build method applies a constructor, looked up there, to a one-element name list cached in
 * static TypeNameAtoms fields. On a failed match, apply returns the empty stream, echoes a symbol,
 * or throws.
 */
namespace Zenletia.VBUpgrade.Closures10
{
    /// <summary>
    /// Each instance runs one of four rules, chosen by closureid. The id and the environment given
    /// to the base class are all the state it carries.
    /// </summary>
    [System.Serializable]
    public class DigitTerm24 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts args only when it is a one-element list. For args (a), the result is a new frame
        /// binding XSymbol to a. For () or (a b), it returns theEmptyStream, which apply reads as
        /// no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAppearance(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test means that exp is not nil and has no second element. Because ||
            // short-circuits, exp.cdr is only read once exp is known not to be the nil list.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                // The single element is cast to Flowable, so a car of any other runtime type
                // throws InvalidCastException here. addBinding's result is assigned back to x, so
                // the returned frame is the one that holds the binding.
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Called by apply with the closure environment already extended by the match frame. It
        /// applies whatever ConstructorKeyword resolves to there to the list (AppearanceName),
        /// passing null as the exp argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppearance(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The lookup is repeated on every call, so a different binding for ConstructorKeyword
            // in a later environment changes which constructor runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            // ReservedCompound46 is a static slot shared by all instances and all calls. The list
            // is built only when the slot is still null, then stored and reused.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp485 = TypeNameAtoms.ReservedCompound46;
            if( customSexp485 == null)
            {
                // A Compound whose cdr is Compound.nil is a one-element list, here holding only
                // AppearanceName.
                customSexp485 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.AppearanceName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound46 = customSexp485;
            }
            // The constructor's result is returned unchanged as the value of the whole rule, and
            // apply passes it straight back to its caller.
            return constructor.apply(
            	customSexp485,
            	null, 
            	globals);
        }
        /// <summary>
        /// Applies the same one-element test as MatchAppearance. For (a), it binds XSymbol to a;
        /// for anything longer or empty, it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBorderStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as BuildAppearance, but it caches the list (BorderStyleName) in
        /// ReservedCompound47. Each builder owns its own static slot, so the lists never mix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBorderStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp487 = TypeNameAtoms.ReservedCompound47;
            // A null slot means no earlier call has built the list. After the first call, this
            // branch is skipped.
            if( customSexp487 == null)
            {
                customSexp487 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.BorderStyleName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound47 = customSexp487;
            }
            return constructor.apply(
            	customSexp487,
            	null, 
            	globals);
        }
        /// <summary>
        /// One-element matcher for the HorizontalAlignment rule. It returns a frame on success or
        /// theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHorizontalAlignment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the looked-up constructor to the list (HorizontalAlignmentName), which is cached
        /// in ReservedCompound48.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHorizontalAlignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp489 = TypeNameAtoms.ReservedCompound48;
            if( customSexp489 == null)
            {
                customSexp489 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.HorizontalAlignmentName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound48 = customSexp489;
            }
            return constructor.apply(
            	customSexp489,
            	null, 
            	globals);
        }
        /// <summary>
        /// One-element matcher for the DockStyle rule. For example, args (a b) fails because its
        /// cdr is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDockStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the looked-up constructor to the list (DockStyleName), which is cached in
        /// ReservedCompound49.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDockStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp491 = TypeNameAtoms.ReservedCompound49;
            if( customSexp491 == null)
            {
                customSexp491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.DockStyleName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound49 = customSexp491;
            }
            return constructor.apply(
            	customSexp491,
            	null, 
            	globals);
        }
        /// <summary>
        /// Selects the rule that apply runs. For DigitTerm24, 3 is Appearance, 2 BorderStyle, 1
        /// HorizontalAlignment and 0 DockStyle. The constructor overwrites the initial 0.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base, which makes it available to apply as env, and
        /// records cid.
        /// </summary>
        public DigitTerm24(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule picked by closureid against args. A matching args value yields the
        /// builder's result; a non-matching one falls through to the checks on exp below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable onvar = null;
            // An id outside 0 to 3 matches no case, so both onvar and x stay null.
            switch (closureid)
            {
                case 3:
                    onvar = this.MatchAppearance(args, env, globals);
                    // The reference comparison with theEmptyStream is how a failed match is
                    // detected. The builder therefore runs only when the matcher produced a frame.
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // onvar is the Frame returned as a Flowable. Its head is cast back to
                        // Frame and adjoined to env, so the builder sees the XSymbol binding
                        // layered over the closure's own environment.
                        x = this.BuildAppearance(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                // Id 2 follows the same match-then-build pattern, using the BorderStyle pair.
                case 2:
                    onvar = this.MatchBorderStyle(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildBorderStyle(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                case 1:
                    onvar = this.MatchHorizontalAlignment(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildHorizontalAlignment(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                case 0:
                    onvar = this.MatchDockStyle(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildDockStyle(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
            }
            // Runs when the selected matcher rejected args. x is then still null and is set by one
            // of the three branches below.
            if ((onvar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true)
            {
                // This equality test comes before the SymbolAtom test, so that operator symbol
                // yields the empty stream even if it would also pass the type check.
                if ((exp == @Closures10.SymbolRegistry.CallXOperatorSymbol) == true)
                {
                    x = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true)
                {
                    // Any other symbol is returned as itself. A failed match on a symbol
                    // expression therefore evaluates to that symbol.
                    x = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp;
                }
                else
                {
                    // Any non-symbol exp that reaches here, including null, ends evaluation with
                    // an OutOfTheLanguageException carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Returns the builder's result on a match, or the fallback value. For an id with no
            // case, this is null.
            return x;
        }
        /// <summary>
        /// Produces a new instance with the same closureid bound to the given environment, passing
        /// null for globals. The rule selection is kept while the environment is replaced.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Closures10.DigitTerm24(this.closureid, env, null);
        }
    }
}

namespace Zenletia.VBUpgrade.Closures10
{
    /// <summary>
    /// A twin of DigitTerm24 with the same dispatch and fallback, serving VariantType, TriState,
    /// StrConv and MsgBoxStyle. Only its StrConv builder computes its argument instead of using a
    /// fixed name list.
    /// </summary>
    [System.Serializable]
    public class DigitTerm23 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element args list and binds XSymbol to that element. For example, (v)
        /// gives a frame with XSymbol bound to v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariantType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the looked-up constructor to the list (VariantTypeName), which is built once and
        /// then kept in ReservedCompound50.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildVariantType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp493 = TypeNameAtoms.ReservedCompound50;
            if( customSexp493 == null)
            {
                customSexp493 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.VariantTypeName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound50 = customSexp493;
            }
            return constructor.apply(
            	customSexp493,
            	null, 
            	globals);
        }
        /// <summary>
        /// One-element matcher for the TriState rule. The empty list and longer lists both give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriState(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the looked-up constructor to the list (TriStateName), which is cached in
        /// ReservedCompound51.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTriState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp495 = TypeNameAtoms.ReservedCompound51;
            if( customSexp495 == null)
            {
                customSexp495 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.TriStateName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound51 = customSexp495;
            }
            return constructor.apply(
            	customSexp495,
            	null, 
            	globals);
        }
        /// <summary>
        /// One-element matcher for the StrConv rule, identical in logic to the other matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrConv(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the constructor's argument in stages. classRefStr is applied to
        /// (StringsHelperName), and its result is prepended to (DotSeparatorName
        /// VbStrConvEnumName). stringAppend is applied to that three-element list. Its result is
        /// wrapped in a one-element list and passed to the constructor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStrConv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            // stringAppend is resolved from the same environment as the constructor, so both come
            // from whatever bindings apply passed in.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringAppend = env.lookupVariable(Closures10.SymbolRegistry.StringAppendSymbol);
            // classRefStr is obtained by passing ClassRefStrSymbol and the value bound to
            // HelpersSymbol to MUtils.the_sexecuting. That happens before the cached list is even
            // checked.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable classRefStr = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
            	Closures10.SymbolRegistry.ClassRefStrSymbol,
            	env.lookupVariable(Closures10.SymbolRegistry.HelpersSymbol) );
            
            // ReservedCompound52 caches only the inner list (StringsHelperName). The outer lists
            // are built anew on every call.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp497 = TypeNameAtoms.ReservedCompound52;
            
            if( customSexp497 == null)
            {
                customSexp497 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.StringsHelperName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound52 = customSexp497;
            }
            
            // C# evaluates the innermost call first. classRefStr.apply runs, then crossCons builds
            // the three-element list, stringAppend.apply joins it, and the result is consed onto
            // nil before constructor.apply sees it.
            return constructor.apply(
                stringAppend.apply(
                    classRefStr.apply(
                        customSexp497,
                        null,
                        globals)
                    .crossCons(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.DotSeparatorName)
                        .crossCons(
                            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.VbStrConvEnumName)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                    , null, globals)
                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// One-element matcher for the MsgBoxStyle rule. On success it returns a new frame, so no
        /// frame is shared between calls.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsgBoxStyle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame x = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
            {
                x = x.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Closures10.SymbolRegistry.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return x;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the looked-up constructor to the list (MsgBoxStyleName), which is cached in
        /// ReservedCompound53.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMsgBoxStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructor = env.lookupVariable(Closures10.SymbolRegistry.ConstructorKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound customSexp499 = TypeNameAtoms.ReservedCompound53;
            if( customSexp499 == null)
            {
                customSexp499 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
             		(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Closures10.TypeNameAtoms.MsgBoxStyleName, 
             		(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                TypeNameAtoms.ReservedCompound53 = customSexp499;
            }
            return constructor.apply(
            	customSexp499,
            	null, 
            	globals);
        }
        /// <summary>
        /// For DigitTerm23, 3 selects VariantType, 2 TriState, 1 StrConv and 0 MsgBoxStyle. Any
        /// other value leaves apply with no case to run.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and hands env to the base class. This is the path getcopy uses to rebind a
        /// closure to a new environment.
        /// </summary>
        public DigitTerm23(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid exactly as DigitTerm24.apply does. It has the same fallback: the
        /// empty stream for the operator symbol, the symbol itself for other symbols, and an
        /// exception otherwise.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable x = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable onvar = null;
            switch (closureid)
            {
                case 3:
                    onvar = this.MatchVariantType(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildVariantType(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                case 2:
                    onvar = this.MatchTriState(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildTriState(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                case 1:
                    // Id 1 runs the StrConv pair, whose builder also calls stringAppend and
                    // classRefStr, so a match here performs more applications than the other
                    // cases.
                    onvar = this.MatchStrConv(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildStrConv(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
                case 0:
                    onvar = this.MatchMsgBoxStyle(args, env, globals);
                    if (onvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        x = this.BuildMsgBoxStyle(
                            env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)onvar.getHead()), globals);
                    }
                    break;
            }
            // Reached with onvar equal to theEmptyStream only after a failed match. A successful
            // build skips the whole block.
            if ((onvar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == true)
            {
                // Reference equality against the registry's operator symbol, checked before the
                // general symbol case.
                if ((exp == @Closures10.SymbolRegistry.CallXOperatorSymbol) == true)
                {
                    x = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) == true)
                {
                    x = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp;
                }
                else
                {
                    // The exception carries the rejected exp, letting the caller see what could
                    // not be matched or echoed.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return x;
        }
        /// <summary>
        /// Copies keep closureid, so a copy runs the same one of the four rules, now against the
        /// environment passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Closures10.DigitTerm23(this.closureid, env, null);
        }
    }
}
