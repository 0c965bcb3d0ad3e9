/*
 * Works out a type-result value for one runtime argument, choosing the kind of check by closureid:
 * 0 for boolean, 1 for number, 2 for string and 3 for char. Each Match method accepts only a
 * one-element argument list whose element passes AMHelper.isType, and returns a frame binding X to
 * that element, or the empty stream on failure. apply adjoins that frame to the closure's
 * environment, so the paired result method can read X, and then calls a closure looked up by
 * symbol with no arguments. Numbers are ranked further by integer and range tests. When matching
 * fails, the exp argument decides the outcome.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    /// <summary>
    /// Summary description for the runtime RSClosure class
    /// </summary>
    [System.Serializable]
    public class AmpTypeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the matcher and result pair in apply. A value outside 0–3 hits no case, so
        /// checkUnifier stays null and the failure block is skipped (null is not theEmptyStream),
        /// and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept, and env goes to the base class; globals is not stored, which
        /// is why getcopy can pass null for it.
        /// </summary>
        public AmpTypeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid against args. On success it evaluates the paired
        /// result method in env extended with the matcher's frame; on failure it falls back on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkUnifier = null;
            // The cases are independent: each assigns checkUnifier once, and the shared test after
            // the switch relies on that value.
            switch (this.closureid)
            {
                case 3:
                    checkUnifier = MatchChar(args, env, globals);
                    if (checkUnifier != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // adjoin makes the frame's binding of X visible to the result method;
                        // without it, the later lookups of X in the number path would not find the
                        // argument.
                        _res = ReturnAmpChar(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkUnifier.getHead()), globals);
                    }
                    break;
                case 2:
                    checkUnifier = MatchString(args, env, globals);
                    if (checkUnifier != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _res = ReturnAmpString(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkUnifier.getHead()), globals);
                    }
                    break;
                case 1:
                    checkUnifier = MatchNumber(args, env, globals);
                    if (checkUnifier != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _res = NumberType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkUnifier.getHead()), globals);
                    }
                    break;
                case 0:
                    checkUnifier = MatchBoolean(args, env, globals);
                    if (checkUnifier != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _res = ReturnAmpBoolean(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)checkUnifier.getHead()), globals);
                    }
                    break;
            }
            // Matching failed. Comparison is by reference against the shared theEmptyStream
            // instance.
            if (checkUnifier == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // When exp is the CallXOperator catalog entry, failure is reported as the empty
                // stream. Any other symbol is returned unchanged, and any other kind of value
                // throws OutOfTheLanguageException.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    _res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    _res = exp;
                }
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // Holds the result closure's output on a match, the failure outcome otherwise, or null
            // for an unknown closureid.
            return _res;
        } // apply


        /// <summary>
        /// The copy keeps the same closureid but is bound to the supplied environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new AmpTypeClosure(this.closureid, env, null);
        } // getcopy

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChar(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Starts from the empty frame, so the returned frame holds only the X binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame closureParameters = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only when the list has exactly one element. For example, (a) passes, while ()
            // and (a b) both fall through to the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The type test is delegated to AMHelper with the VbChar catalog entry and the
                // current env and globals.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbChar, exp.car, env, globals))
                {
                    // Binds X to the single argument itself, not to a copy or a converted value.
                    closureParameters = closureParameters.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The frame is returned as a Flowable. apply reads its head and casts it back to
                // Frame before adjoining.
                return closureParameters;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } // end MatchChar
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAmpChar(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls the closure bound to AmpChar with an empty argument list and a null exp, and
            // returns its output as the type result.
            return env.lookupVariable(SymbolCatalog.AmpChar).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        } // end ReturnAmpChar
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame closureParameters = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-argument rule as MatchChar; only the type entry passed to isType differs.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbString, exp.car, env, globals))
                {
                    closureParameters = closureParameters.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return closureParameters;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } // end MatchString
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAmpString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same calling pattern as ReturnAmpChar, using the closure bound to AmpString.
            return env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        } // end ReturnAmpString
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumber(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame closureParameters = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-argument rule as MatchChar, with the VbNumber type entry.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbNumber, exp.car, env, globals))
                {
                    closureParameters = closureParameters.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return closureParameters;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } // end MatchNumber
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NumberType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds the one-element list (X) with crossCons and calls IntegerP. A FALSE head
            // means the value is not an integer, so AmpDouble's result is returned; any other head
            // sends it on to the integer range checks.
            if (env.lookupVariable(SymbolCatalog.IntegerP).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            else
                return IntegralNumberType(env, globals);
        } // end NumberType
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IntegralNumberType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound maxLongArgs;
            // The argument list (MaxInt32Atom OneAtom) is built once and cached in the static
            // CompoundSlot02 slot, so every instance and every call reuses the same list.
            if (WellKnownAtoms.CompoundSlot02 != null)
            {
                maxLongArgs = WellKnownAtoms.CompoundSlot02;
            }
            else
            {
                maxLongArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.MaxInt32Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.OneAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                WellKnownAtoms.CompoundSlot02 = maxLongArgs;
            }
            env.defineVariable(SymbolCatalog.MaxLong, env.lookupVariable(SymbolCatalog.Plus).apply(maxLongArgs, null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fitsInteger;
            // A non-FALSE IncVarSize enables the narrow test: X >= MinInt16Atom and X <
            // MaxInt16PlusOneAtom. The check short-circuits, so LessThan runs only when
            // GreaterOrEqual is not FALSE.
            if (env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                fitsInteger = env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(env.lookupVariable(SymbolCatalog.X).crossCons(WellKnownAtoms.MinInt16Atom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.LessThan).apply(env.lookupVariable(SymbolCatalog.X).crossCons(WellKnownAtoms.MaxInt16PlusOneAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            else
                fitsInteger = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // Decision chain: when fitsInteger is not FALSE, the result is AmpInteger's. Otherwise
            // the code tests X >= MinInt32PlusOneAtom and X < MaxLong; a non-FALSE result gives
            // AmpLong's. If that test fails too, Globals.TRUE's head is compared with FALSE: when
            // they differ, AmpDouble's result is returned, otherwise FALSE itself. For example,
            // with IncVarSize FALSE, every integer skips the AmpInteger branch and starts at the
            // MaxLong range test.
            return fitsInteger.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.GreaterOrEqual).apply(env.lookupVariable(SymbolCatalog.X).crossCons(WellKnownAtoms.MinInt32PlusOneAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.LessThan).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.MaxLong).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        } // end IntegralNumberType
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Starts from the empty frame, as in the other matchers.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame closureParameters = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-argument rule as MatchChar, with the VbBoolean type entry.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbBoolean, exp.car, env, globals))
                {
                    // X is bound to the argument, although ReturnAmpBoolean itself does not read
                    // X.
                    closureParameters = closureParameters.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return closureParameters;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } // end MatchBoolean
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAmpBoolean(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls the closure bound to AmpBoolean with an empty argument list and a null exp.
            return env.lookupVariable(SymbolCatalog.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        } // end ReturnAmpBoolean
    }
}
