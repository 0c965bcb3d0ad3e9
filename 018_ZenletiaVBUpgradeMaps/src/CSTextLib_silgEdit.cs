/*
 * Two closures each take exactly one argument, bind it in a new frame over their captured
 * environment, and then call functions looked up by symbol in that environment to build a result
 * from shared literal lists. Each apply runs BindArguments first and throws if binding fails. Only
 * then does it adjoin the frame, so later lookups can see the bound argument. The literal lists
 * are built once into static fields of CommonLiterals on first use, and every later call, from any
 * instance, reuses them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.SymbolMappings;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    #region Lambda Expressions
    /// <summary>
    /// A closure whose result comes from passing three pairs, each built by the EPair function, to
    /// the Extend function.
    /// </summary>
    [Serializable]
    public class CSTextLib_silgEdit : ClosureAtom
    {
        public CSTextLib_silgEdit(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            /// Initial environment of the function
            Environment env1 = null;
            // env1 is still null at this point. BindArguments returns either a frame with one
            // binding or the empty stream.
            Flowable k1_result = BindArguments(args, env1, globals);
            if (k1_result == KStream.theEmptyStream)
                throw new System.Exception("Map out the language");

            // The new frame sits over the captured env, so the argument's binding is found before
            // any outer binding of the same symbol.
            env1 = env.adjoin((Frame)k1_result.getHead());

            // Each cache is filled only while it is null, so these lists are created on the first
            // call and shared by all later calls.
            if (CommonLiterals.CachedEnabledMapping == null)
                CommonLiterals.CachedEnabledMapping = new Compound(CommonLiterals.ActiveXToIntrinsicKey,
                    new Compound(CommonLiterals.MaskedTextBoxTypeName, (Compound)Compound.nil));
            if (CommonLiterals.CachedReadOnlyMapping == null)
                CommonLiterals.CachedReadOnlyMapping = new Compound(CommonLiterals.VbControlExtenderIntrinsicName, (Compound)Compound.nil);
            if (CommonLiterals.CachedModifiedMapping == null)
                CommonLiterals.CachedModifiedMapping = new Compound(CommonLiterals.MaskedTextBoxTypeName, (Compound)Compound.nil);

            // The list handed to Extend holds, in order: EPair of the enabled mapping; EPair of
            // the inheritance key followed by TypeMarker applied to the read-only mapping; EPair
            // of the type-maps key followed by ConstructorKeyword applied to the modified mapping.
            return env1.lookupVariable(CommonSymbols.ExtendSymbol).apply(
                env1.lookupVariable(CommonSymbols.EPairSymbol).apply(CommonLiterals.CachedEnabledMapping, null, globals)
                .crossCons(
                    env1.lookupVariable(CommonSymbols.EPairSymbol).apply(((Sexp)CommonLiterals.InheritanceKey).crossCons
                        (env1.lookupVariable(CommonSymbols.TypeMarker).apply(CommonLiterals.CachedReadOnlyMapping, null, globals)
                        .crossCons((Flowable)Compound.nil)), null, globals)
                    .crossCons(
                        env1.lookupVariable(CommonSymbols.EPairSymbol).apply(((Sexp)CommonLiterals.TypeMapsKey).crossCons
                            (env1.lookupVariable(CommonSymbols.ConstructorKeyword).apply(CommonLiterals.CachedModifiedMapping, null, globals)
                            .crossCons((Flowable)Compound.nil)), null, globals)
                        .crossCons((Flowable)Compound.nil))),
                null, globals);
        }

        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            // Only a one-element list passes this test. For (a) the frame binds X to a. For () or
            // (a b) the empty stream is returned and apply throws.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                f = f.addBinding(new Binding(CommonSymbols.XSymbol,
                    (Flowable)exp.car));

                return f;
            }

            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// A closure that binds its argument to Entry and passes it to whatever LogNotUpgraded returns.
    /// </summary>
    [Serializable]
    public class CSTextLib_silgEdit___FormatType : ClosureAtom
    {
        public CSTextLib_silgEdit___FormatType(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            /// Initial environment of the function
            Environment env1 = null;

            Flowable k1_result = BindArguments(args, env1, globals);
            if (k1_result == KStream.theEmptyStream)
                throw new System.Exception("Map out the language");

            env1 = env.adjoin((Frame)k1_result.getHead());

            if (CommonLiterals.CachedDataTypeMapping == null)
                CommonLiterals.CachedDataTypeMapping = new Compound(CommonLiterals.FormatTypeKey, (Compound)Compound.nil);

            // Segment is applied to the cached list, the result is appended onto nil, and that is
            // given to LogNotUpgraded. The value that call returns is then applied to a
            // one-element list holding the value bound to Entry.
            return env1.lookupVariable(CommonSymbols.LogNotUpgradedFunc).apply
                (env1.lookupVariable(CommonSymbols.SegmentSymbol).apply(CommonLiterals.CachedDataTypeMapping, null, globals)
                .crossAppend((Flowable)Compound.nil),
                null, globals).apply
                    (env1.lookupVariable(CommonSymbols.EntrySymbol).crossCons((Flowable)Compound.nil),
                null, globals);

        }

        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            // This follows the same one-argument rule as the first class. The single element
            // becomes the Entry binding, and any other shape yields the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                f = f.addBinding(new Binding(CommonSymbols.EntrySymbol,
                    (Flowable)exp.car));

                return f;
            }

            return KStream.theEmptyStream;
        }
    }
    #endregion
}
