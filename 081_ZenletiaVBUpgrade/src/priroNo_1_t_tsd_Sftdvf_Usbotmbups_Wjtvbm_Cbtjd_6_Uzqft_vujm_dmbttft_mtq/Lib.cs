/*
 * Sets up a module by binding named values and closures into a runtime Environment, with a class
 * of shared constant atoms alongside. ConstantSymbols holds static string, integer and character
 * atoms, and Lib.initialize fills the environment. initialize calls DefineGlobals first, then
 * defines a type constructor, several closure objects and one computed variable, in a fixed order.
 * Each call returns a Flowable that is forced at once with forceAllSolutions, so each step
 * finishes before the next begins.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable()]
    public partial class ConstantSymbols
    {
        /// <summary>
        /// The class has only static members, so an instance carries no state of its own.
        /// </summary>
        public ConstantSymbols()
        {
        }
        /// <summary>
        /// Every field here is public static and not readonly, so assigning to one changes the
        /// value seen by all code that reads it afterwards.
        /// </summary>
        public static StringAtom PageName = new StringAtom("Page");

        public static StringAtom WebItemName = new StringAtom("WebItem");

        public static StringAtom WebClassName = new StringAtom("WebClass");

        public static StringAtom CapitalRenamedSuffix = new StringAtom("_Renamed");

        public static StringAtom CloseBracket = new StringAtom("]");

        public static StringAtom OpenBracket = new StringAtom("[");

        public static StringAtom DummyName = new StringAtom("dummy-name");

        public static StringAtom RenameIfNecessaryError = new StringAtom("rename-if-necesary called with param different than id");

        public static StringAtom RenamedSuffix = new StringAtom("_renamed");

        public static StringAtom OverridesKeyword = new StringAtom("Overrides");

        public static StringAtom Underscore = new StringAtom("_");

        /// <summary>
        /// Integer atoms wrap 64-bit long values, and each field name gives the value held; for
        /// example, OneHundredTwo wraps 102L and MinusOne wraps -1L.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);

        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');

        public static IntegerAtom OneHundredTwo = new IntegerAtom(102L);

        public static IntegerAtom OneHundredOne = new IntegerAtom(101L);

        public static IntegerAtom OneHundred = new IntegerAtom(100L);

        public static IntegerAtom Twelve = new IntegerAtom(12L);

        public static IntegerAtom Eleven = new IntegerAtom(11L);

        public static IntegerAtom Ten = new IntegerAtom(10L);

        public static IntegerAtom Nine = new IntegerAtom(9L);

        public static IntegerAtom Eight = new IntegerAtom(8L);

        public static IntegerAtom Seven = new IntegerAtom(7L);

        public static IntegerAtom Six = new IntegerAtom(6L);

        public static IntegerAtom Five = new IntegerAtom(5L);

        public static IntegerAtom Four = new IntegerAtom(4L);

        public static IntegerAtom Three = new IntegerAtom(3L);

        public static CharacterAtom TildeChar = new CharacterAtom('~');

        public static CharacterAtom DotChar = new CharacterAtom('.');

        public static IntegerAtom Two = new IntegerAtom(2L);

        public static StringAtom EnumKeyword = new StringAtom("enum");

        public static IntegerAtom One = new IntegerAtom(1L);

        public static StringAtom Dot = new StringAtom(".");

        public static StringAtom MatchCaseName = new StringAtom("match-case!");

        public static IntegerAtom Zero = new IntegerAtom(0L);

        /// <summary>
        /// DefineGlobals binds this atom to symbol m65166.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");

        /// <summary>
        /// Both compounds start as null and nothing in this class assigns them, so code reading
        /// them must allow for null.
        /// </summary>
        public static Compound ReservedCompoundA = null;

        public static Compound ReservedCompoundB = null;
    }

    /// <summary>
    /// Lib declares no fields, so all the state it builds lives in the Environment and Globals
    /// passed to it.
    /// </summary>
    [Serializable()]
    public class Lib : FileBase
    {
        /// <summary>
        /// Registers this module's bindings in env and returns 1 once every step has been forced.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // DefineGlobals runs first, so its bindings and the result of applying m65196 exist
            // before the type constructor and closures below are defined.
            this.DefineGlobals(env, globals).forceAllSolutions();
            ObjectTypeConstructor.DefineTypeConstructor(Symbols.m65550, env, globals).forceAllSolutions();
            // Each closure class takes an index before env and globals, so the same class with
            // different indexes yields separate closure objects, each bound under its own symbol.
            env.defineVariable(Symbols.z165551, new QueryClosureAtom(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65558, new ClassFlowable(0, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65558, new ClassFlowable(1, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165595, new ClassFlowable(2, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65632, new ClassFlowable(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165713, new RuleClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165717, new RuleClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165733, new RuleClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65768, new RuleClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165803, new QuadBindingClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165811, new QuadBindingClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165815, new QuadBindingClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165819, new QuadBindingClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65828, new UnaryBindingClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65832, new UnaryBindingClosure(1, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165837, new UnaryBindingClosure(2, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z165841, new UnaryBindingClosure(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65848, new WfeRuleClosure(0, env, globals)).forceAllSolutions();
            // This uses setVariable, not defineVariable, to give z165441 the result of calling the
            // value of m66344 with an empty argument list (Compound.nil) and a null second
            // argument. It runs after the closures above are defined, so if that call uses them
            // they already exist.
            env.setVariable(Symbols.z165441, env.lookupVariable(Symbols.m66344).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(Symbols.z166345, new WfeRuleClosure(1, env, globals)).forceAllSolutions();
            // The result is the constant 1, and nothing computed above changes it.
            return 1;
        }

        /// <summary>
        /// Makes the first group of bindings and returns the Flowable from applying m65196, leaving
        /// the caller to force it.
        /// </summary>
        public Flowable DefineGlobals(Environment env, Globals globals)
        {
            // Forces the empty compound 46 times before any binding is made, discarding each
            // result.
            for (int i = 0; i < 46; i++)
            {
                Compound.nil.forceAllSolutions();
            }

            // Binds m65166 to the shared empty string atom instead of a new atom.
            env.defineVariable(Symbols.m65166, ConstantSymbols.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            env.defineVariable(Symbols.m65168, new QueryClosureAtom(0, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.m65168, new QueryClosureAtom(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Unlike the steps above, this last call is not forced here; its Flowable is returned,
            // and initialize forces it on the first line of its body.
            return env.lookupVariable(Symbols.m65196).apply(Compound.nil, null, globals);
        }
    }
}
