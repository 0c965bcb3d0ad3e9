/*
 * Binds the reflection-helper definitions into a Kablok runtime environment. ReflectionConstants
 * holds static atoms that are built once and shared: markup fragments, accessor prefixes,
 * messages, small integers and single characters. ReflectionHelperFile.initialize first runs
 * LoadRules and forces the stream it returns. It then binds a run of symbols to closure objects,
 * each built from an index plus the same env and globals, registers one casting rule with the
 * selective rules manager, and defines the renamings table. Each definition is forced right away
 * with forceAllSolutions, so the steps run in the order written.
 */
using System;
using ReflectionHelperSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq.ReflectionHelperSymbols;
using ReflectionInvokeStream = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq.ReflectionInvokeStream;
using ReflectionSetterStream = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq.ReflectionSetterStream;
namespace Zenletia.VBUpgrade.ReflectionHelper
{
    #region Methods

    /// <summary>
    /// Static atom table. Every field is created once, when the class is first used, and all
    /// callers share that instance. The fields are public and not readonly, so any code that
    /// assigns one changes it for every later reader.
    /// </summary>
    [Serializable()]
    public class ReflectionConstants
    {
        /// <summary>
        /// A character atom for a line feed. On its own it does not include a carriage return, so
        /// it ends Windows-style lines only if one is added separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom NewLineChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\n');
        /// <summary>
        /// The Mapping pieces fit together into one element. Joined in the order start tag, type
        /// name, VB6 member separator, member name, tag close, they read &lt;Mapping
        /// DotNetTypeName='A.B' VB6MemberName='Foo'&gt;. The element then closes with this end tag.
        /// The quotes come from the fragments themselves, so a name containing an apostrophe would
        /// end the attribute early.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingEndTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "</Mapping>" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingTagClose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "'>" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vb6MemberNameSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "' VB6MemberName='" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingStartTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "<Mapping DotNetTypeName='" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingsEndTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "</Mappings>" );
        /// <summary>
        /// Opening wrapper for the whole list of Mapping elements. It pairs with MappingsEndTag
        /// above, which closes the list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingsStartTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "<Mappings>" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeAFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "~A~%" );
        /// <summary>
        /// The leading backslash lets this value be appended straight to a directory path without a
        /// separator. For example, "C:\work" plus this value gives
        /// "C:\work\ExtendedMappings.xml_lsp". A directory that already ends in a backslash would
        /// get two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtendedMappingsFile = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "\\ExtendedMappings.xml_lsp" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "." );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Ax" );
        /// <summary>
        /// These prefixes match the method names .NET gives to property accessors, such as
        /// get_Caption and set_Caption for a property named Caption.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "set_" );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "get_" );
        /// <summary>
        /// Dotted forms of the accessor markers. Placed between a type and a member name, they give
        /// text such as Form1.Get.Caption.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotGetSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ".Get." );
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSetSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ".Set." );
        /// <summary>
        /// Integer atoms are built from long literals (2L, 1L, 0L). This keeps them in the 64-bit
        /// range that IntegerAtom is constructed with here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('S');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('y');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterSmallS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterM = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('m');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterO = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterV = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterR = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('r');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterDot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        /// <summary>
        /// Holds the literal text System.String.Empty, which is a source-level name and not an
        /// empty value. The empty string itself is EmptyString, further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringEmpty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvokeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invoke");
        /// <summary>
        /// The message ends in a colon and a space, so whatever is appended after it reads as the
        /// detail of the message.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvokeUnexpectedReferenceMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected reference received in sc+invoke-from-reflection: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DynamicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dynamic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetMember");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LetMember");
        /// <summary>
        /// Same form as the invoke message: a fixed prefix ending in ": " that is meant to be
        /// followed by a description of the reference.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetMemberUnexpectedReferenceMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected reference received in sc+set-member-from-reflection: ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetMember");
        /// <summary>
        /// This text is the first element of the two-element list passed to the rule registration
        /// in initialize. It acts as the label that goes with the casting rule stream.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CastingRulesMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReflectionHelper Rules: Use Casting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatementKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReflectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReflectionHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundA = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundB = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundC = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundD = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundE = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundF = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundG = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundH = null;
    }

    /// <summary>
    /// Loader for the reflection-helper definitions. It keeps no instance state of its own. Every
    /// closure it creates receives the env and globals passed into the call that created it.
    /// </summary>
    [Serializable()]
    public class ReflectionHelperFile : Zenletia.Kablok.Runtime.utils.FileBase
    {

        /// <summary>
        /// Runs the whole setup against env. Before this is called, env must already contain
        /// Segment, SelectiveRulesManagerGlobal, RegisterRule's target and
        /// ReflectionHelperRenamingsTableAppend, because each is read with lookupVariable. Any
        /// exception from a lookup, a definition or an apply passes straight to the caller. When
        /// that happens, the definitions made before the failing step stay in env.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // LoadRules only returns the Flowable from applying Segment. Forcing it here makes
            // that work finish before any symbol below is defined. Several symbols, such as
            // ScSetMemberFromReflection and ScInvokeFromReflection, are passed to defineVariable
            // more than once. Each call receives a different closure, and the closures differ by
            // their class and their integer index.
            LoadRules(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ReflectionHelperName, ReflectionConstants.ReflectionHelperName)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScGetMemberFromReflection, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScSetMemberFromReflection, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScSetMemberFromReflection, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScSetMemberFromReflection, new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScInvokeFromReflection, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScInvokeFromReflection, new ReflectionInvokeStream(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScInvokeFromReflection, new ReflectionInvokeStream(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScInvokeFromReflection, new ReflectionInvokeStream(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScUpgradeParams, new ReflectionInvokeStream(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScAddNamedParamsForInvoke, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ScAddNamedParamsForInvoke, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting, new ReflectionSetterStream(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting, new ReflectionSetterStream(1, env, globals))).forceAllSolutions();
            // crossCons builds a proper two-element list, (CastingRulesMessage
            // ReflectionSetterStream#2), which ends in nil. The callable that the_sexecuting
            // returns for RegisterRule and the current SelectiveRulesManagerGlobal value is
            // applied to that list with globals. The result is forced, so the registration is
            // complete before the renamings table is defined.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReflectionHelperSymbols.RegisterRule, env.lookupVariable(ReflectionHelperSymbols.SelectiveRulesManagerGlobal)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ReflectionConstants.CastingRulesMessage).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ReflectionSetterStream(2, env, globals)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.ReflectionHelperRenamingsTableGlobal, env.lookupVariable(ReflectionHelperSymbols.ReflectionHelperRenamingsTableAppend).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // The return value is the constant 1 on every path that finishes. Failures show up
            // only as exceptions, never as a different return value.
            return 1;
        }


        /// <summary>
        /// Defines DeffIdentationGlobal and the EvalDepthFirst closures in env, then applies
        /// Segment to an empty argument list. The Flowable it returns is not forced here, so
        /// callers must force it themselves, as initialize does. Segment has to be bound in env
        /// before this runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil compound, cast to Sexp, so that forceAllSolutions can be called on it
            // directly.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp emptyForm = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            for (int form = 0; form < 46; form++)
            {
                emptyForm.forceAllSolutions();
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.DeffIdentationGlobal, ReflectionConstants.EmptyString)).forceAllSolutions();
            emptyForm.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.EvalDepthFirst, new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ReflectionHelperSymbols.EvalDepthFirst, new RuleClosure2(1, env, globals))).forceAllSolutions();
            for (int form = 0; form < 6; form++)
            {
                emptyForm.forceAllSolutions();
            }
            // Segment is called with nil as its argument list and null for the second parameter,
            // the same shape used for the other apply calls in this file.
            return env.lookupVariable(ReflectionHelperSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
    }
    #endregion
}
