/*
 * Registers a set of VB file-handling forms into a Kablok evaluator environment. BasicKeywords
 * holds one static string atom for each keyword text, and some of these texts are multi-word
 * phrases. FileLibrary.initialize first runs DefineFileBasics, which binds a few variables in env
 * and then applies the Segment procedure that env already holds. It then calls one definer per
 * VbSymbolRegistry symbol, passing the same env and globals to each. Every step's returned Sexp
 * has forceAllSolutions called on it before the next step starts, so the steps run strictly in
 * source order.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures
{
    [Serializable()]
    public partial class BasicKeywords
    {
        public BasicKeywords()
        {
        }
        /// <summary>
        /// Each field is a static, non-readonly atom created once when the type is initialised, and
        /// every instance shares it. The atom's text is the keyword exactly as written.
        /// </summary>
        public static StringAtom Circle = new StringAtom((""+"Circle"));
        public static StringAtom Point = new StringAtom((""+"Point"));
        public static StringAtom Name = new StringAtom((""+"Name"));
        public static StringAtom UnLock = new StringAtom((""+"UnLock"));
        public static StringAtom Lock = new StringAtom((""+"Lock"));
        public static StringAtom Width = new StringAtom((""+"Width"));
        public static StringAtom Input = new StringAtom((""+"Input"));
        public static StringAtom PrintLine = new StringAtom((""+"PrintLine"));
        public static StringAtom Print = new StringAtom((""+"Print"));
        public static StringAtom WriteLine = new StringAtom((""+"WriteLine"));
        public static StringAtom Write = new StringAtom((""+"Write"));
        /// <summary>
        /// The text keeps its inner space ("Line Input"), so it is one atom for the whole two-word
        /// phrase rather than two atoms.
        /// </summary>
        public static StringAtom LineInput = new StringAtom((""+"Line Input"));
        public static StringAtom Kill = new StringAtom((""+"Kill"));
        public static StringAtom Put = new StringAtom((""+"Put"));
        public static StringAtom Seek = new StringAtom((""+"Seek"));
        public static StringAtom Get = new StringAtom((""+"Get"));
        public static StringAtom Close = new StringAtom((""+"Close"));
        public static StringAtom Open = new StringAtom((""+"Open"));
        /// <summary>
        /// The Lock, Access and Mode phrases below also hold their full multi-word text, for
        /// example "Lock Read Write" as one atom.
        /// </summary>
        public static StringAtom LockWrite = new StringAtom((""+"Lock Write"));
        public static StringAtom LockRead = new StringAtom((""+"Lock Read"));
        public static StringAtom LockReadWrite = new StringAtom((""+"Lock Read Write"));
        public static StringAtom LockShared = new StringAtom((""+"Lock Shared"));
        public static StringAtom AccessWrite = new StringAtom((""+"Access Write"));
        public static StringAtom AccessRead = new StringAtom((""+"Access Read"));
        public static StringAtom AccessReadWrite = new StringAtom((""+"Access Read Write"));
        public static StringAtom ModeRandom = new StringAtom((""+"Mode Random"));
        public static StringAtom ModeBinary = new StringAtom((""+"Mode Binary"));
        public static StringAtom ModeAppend = new StringAtom((""+"Mode Append"));
        public static StringAtom ModeOutput = new StringAtom((""+"Mode Output"));
        public static StringAtom ModeInput = new StringAtom((""+"Mode Input"));
        public static StringAtom FileLen = new StringAtom((""+"FileLen"));
        public static StringAtom Exist = new StringAtom((""+"Exist"));
        public static StringAtom Eof = new StringAtom((""+"Eof"));
        /// <summary>
        /// DefineFileBasics binds VbSymbolRegistry.DeffIdentation to this atom, so that variable
        /// starts out holding it.
        /// </summary>
        public static StringAtom Empty = new StringAtom((""+""));
    }

    /// <summary>
    /// Besides the single initialize entry point, FileLibrary has DefineFileBasics as a helper
    /// whose result initialize forces at once.
    /// </summary>
    [Serializable()]
    public class FileLibrary : FileBase
    {
        /// <summary>
        /// Both env and globals are handed unchanged to every definer, so all of these definitions
        /// land in the one environment. The return value is the constant 1 whatever the definers
        /// do.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This step runs before any of the symbol definers below.
            DefineFileBasics(env, globals).forceAllSolutions();
            // Each line from here passes one VbSymbolRegistry symbol to a different constructor or
            // form helper. It forces the returned Sexp immediately, before the next line runs.
            SecondArgumentForm.DefineForm(VbSymbolRegistry.VbEof, env, globals).forceAllSolutions();
            FirstArgumentForm.DefineForm(VbSymbolRegistry.VbExist, env, globals).forceAllSolutions();
            ArgumentTypeConstructor.DefineIn(VbSymbolRegistry.VbFileLen, env, globals).forceAllSolutions();
            LookupTypeConstructor.DefineIn(VbSymbolRegistry.VbModeSeqIn, env, globals).forceAllSolutions();
            ElementTypeConstructor.DefineIn(VbSymbolRegistry.VbModeSeqOut, env, globals).forceAllSolutions();
            NilTypeConstructor.DefineIn(VbSymbolRegistry.VbModeSeqApp, env, globals).forceAllSolutions();
            LambdaFormConstructor.DefineLambdaForm(VbSymbolRegistry.VbModeBinary, env, globals).forceAllSolutions();
            QuoteFormConstructor.DefineQuoteForm(VbSymbolRegistry.VbModeRandom, env, globals).forceAllSolutions();
            ConsFormConstructor.DefineConsForm(VbSymbolRegistry.VbAccessReadWrite, env, globals).forceAllSolutions();
            EvaluatedFormConstructor.DefineEvaluatedForm(VbSymbolRegistry.VbAccessRead, env, globals).forceAllSolutions();
            ForcedFormConstructor.DefineForcedForm(VbSymbolRegistry.VbAccessWrite, env, globals).forceAllSolutions();
            PromptConstructor.DefinePromptForm(VbSymbolRegistry.VbLockShared, env, globals).forceAllSolutions();
            ResetConstructor.DefineResetForm(VbSymbolRegistry.VbLockReadWrite, env, globals).forceAllSolutions();
            ReturnConstructor.DefineReturnForm(VbSymbolRegistry.VbLockRead, env, globals).forceAllSolutions();
            NullaryConstructor.DefineNullaryForm(VbSymbolRegistry.VbLockWrite, env, globals).forceAllSolutions();
            // VbOpen is passed to two helpers in a row, first ListBuilderConstructor2 and then
            // TripleMatchForm.
            ListBuilderConstructor2.DefineListBuilderForm(VbSymbolRegistry.VbOpen, env, globals).forceAllSolutions();
            TripleMatchForm.InstallTripleForm(VbSymbolRegistry.VbOpen, env, globals).forceAllSolutions();
            // VbClose is likewise passed to two helpers, RestPatternForm and then NilPatternForm.
            RestPatternForm.InstallRestForm(VbSymbolRegistry.VbClose, env, globals).forceAllSolutions();
            NilPatternForm.InstallNilForm(VbSymbolRegistry.VbClose, env, globals).forceAllSolutions();
            SegmentPatternForm.InstallSegmentForm(VbSymbolRegistry.VbGet, env, globals).forceAllSolutions();
            // This line uses VbGetByte, a separate symbol from the VbGet just above.
            SegmentAppendConstructor.DefineSegmentAppendConstructor(VbSymbolRegistry.VbGetByte, env, globals).forceAllSolutions();
            PairBuilderConstructor.DefinePairConstructor(VbSymbolRegistry.VbSeek, env, globals).forceAllSolutions();
            ListBuilderConstructor.DefineInEnvironment(VbSymbolRegistry.VbPut, env, globals).forceAllSolutions();
            SingleArgConstructor.DefineSingleArg(VbSymbolRegistry.VbKill, env, globals).forceAllSolutions();
            PairSegmentConstructor.DefinePairSegment(VbSymbolRegistry.VbLineInp, env, globals).forceAllSolutions();
            SegmentAppendConstructor2.DefineSegmentAppend(VbSymbolRegistry.VbWrite, env, globals).forceAllSolutions();
            // After this line, the two matchers are built directly from env and globals with no
            // symbol argument, and each is cast to Sexp and forced.
            SegmentPrependConstructor.DefineSegmentPrepend(VbSymbolRegistry.VbWriteLine, env, globals).forceAllSolutions();
            ((Sexp) new FunctorFormMatcher(env, globals)).forceAllSolutions();
            ((Sexp) new KeywordSequenceMatcher(env, globals)).forceAllSolutions();
            // VbPoint and Vb6Point go to two different constructors, ProcedureConstructor and
            // FrameConstructor.
            ProcedureConstructor.DefineInEnvironment(VbSymbolRegistry.VbPoint, env, globals).forceAllSolutions();
            FrameConstructor.DefineInEnvironment(VbSymbolRegistry.Vb6Point, env, globals).forceAllSolutions();
            SegmentConstructor.DefineInEnvironment(VbSymbolRegistry.VbCircle, env, globals).forceAllSolutions();
            TaggedPairConstructor.DefineInEnvironment(VbSymbolRegistry.ToGs, env, globals).forceAllSolutions();
            PairConstructor.DefineInEnvironment(VbSymbolRegistry.PointGs, env, globals).forceAllSolutions();
            // Nothing in this method yields any other value, so callers always get 1.
            return 1;
        }
        /// <summary>
        /// Binds DeffIdentation to BasicKeywords.Empty. It then binds
        /// VbSymbolRegistry.EvalDepthFirst twice, first to a JoinClosure built with 0 and then to
        /// one built with 1, and both closures share env and globals.
        /// </summary>
        public Flowable DefineFileBasics(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            for (int i = 0; i < 46; i++)
            {
                ((Sexp) Compound.nil).forceAllSolutions();
            }

            ((Sexp) env.defineVariable(VbSymbolRegistry.DeffIdentation, (Flowable) BasicKeywords.Empty)).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) env.defineVariable(VbSymbolRegistry.EvalDepthFirst, (Flowable) new JoinClosure(0, env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(VbSymbolRegistry.EvalDepthFirst, (Flowable) new JoinClosure(1, env, globals))).forceAllSolutions();
            for (int i = 0; i < 6; i++)
            {
                ((Sexp) Compound.nil).forceAllSolutions();
            }
            // This method does not define Segment, so env must already bind
            // VbSymbolRegistry.Segment. That procedure is applied to an empty argument list
            // (Compound.nil), with null as its second argument and the shared globals. The
            // returned Flowable is what initialize forces.
            return env.lookupVariable(VbSymbolRegistry.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
        }
    }
}
