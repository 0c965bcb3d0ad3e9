/*
 * Two closure atoms for the Kablok evaluator each take exactly one argument and bind it to the
 * symbol x in a new frame on top of the closure's captured environment. They then look up the
 * function bound to :id in that environment and call it with a one-element list holding a fixed
 * type-qualified name: the DockStyle.Right string in one closure and the DockStyle.Fill string in
 * the other. That list is built on the first call and kept in a static MappingCache field, so
 * later calls from any instance reuse the same Compound. KnownSymbols supplies the symbols used
 * for the lookup and the binding, and MappingCache holds the cached lists and the string atoms. A
 * call with no arguments or with more than one makes BindArgument return the empty stream, and
 * apply turns that into an exception before any lookup.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;

    /// <summary>
    /// Closure that turns a one-argument call into a call of the :id function on the
    /// DockStyle.Right name; every instance shares the cached argument list in
    /// MappingCache.CachedRightArgs.
    /// </summary>
    [System.SerializableAttribute()]
    public class VsOcxLib_AlignSettings_asRight : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Hands the environment to the base ClosureAtom; apply later reads it back as this.env and
        /// puts the argument frame on top of it.
        /// </summary>
        public VsOcxLib_AlignSettings_asRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            :
                base(env)
        {
        }

        /// <summary>
        /// Runs the binding check, builds the extended environment, resolves :id and returns
        /// whatever that closure returns for the cached list; the steps must run in this order,
        /// because the environment used for the lookup exists only after binding succeeds.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
            // Declared early so the same variable can later hold the extended environment; at the
            // BindArgument call just below it is still null.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
            // The result is either KStream.theEmptyStream when the argument count is wrong, or a
            // Frame holding one binding of x.
            Flowable args_ =
              ((Flowable)(BindArgument(args, new_env, globals)));
            // Compares references against the shared empty-stream instance; for example, args ()
            // or (a b) both take this branch, while (a) does not.
            if ((args_ == KStream.theEmptyStream))
            {
                // Throws a plain System.Exception, so a caller cannot tell a wrong argument count
                // from other failures by exception type; the cache and the environment are not
                // touched on this path.
                throw new System.Exception("Map out the language");
            }
            // The head of the bound result is cast to Frame and adjoined to the captured
            // environment, so names looked up in new_env see x as well as the names of this.env;
            // if the head is not a Frame, the cast throws InvalidCastException.
            new_env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(args_.getHead())));
            // Resolves :id in the extended environment; the new frame binds only x, so this value
            // comes from the captured environment, and it is cast to Flowable so its apply can be
            // called.
            Flowable closure =
              ((Flowable)(new_env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.KnownSymbols.IdSymbol)));
            // Argument list for the :id call; it holds the fixed name string, not the caller's
            // argument.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args__;
            // Lazy static cache: the first call anywhere builds the list and stores it, and later
            // calls reuse that same object. Because the field is static, all instances of this
            // class share it, and any change the callee makes to the Compound would be seen by
            // later calls.
            if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedRightArgs != null))
                args__ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedRightArgs;
            else
            {
                /* '=(System.Windows.Forms.DockStyle.Right,())' */
                args__ =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.DockStyleRightName,
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                // Stored only after the Compound has been built; until then the field stays null
                // and the next call builds the list again.
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedRightArgs = args__;
            }
            // Calls the resolved closure with the one-element list, a null exp and the caller's
            // globals, and returns its result unchanged; for example, a call with args (a) ends as
            // :id applied to the DockStyle.Right string atom.
            return closure.apply(args__, null, globals);
        }
        // TOP LEVEL PARAMETER MAPPING: 
        public Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Starts from the empty PairFrame; the code keeps the frame that addBinding returns,
            // not this starting value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =
              Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a list of exactly one element: nil, meaning no arguments, fails the
            // first test, and a list whose cdr is not nil, meaning two or more arguments, fails
            // the second. The nil test comes first, so exp.cdr is never read on the empty list.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The empty stream tells apply that binding failed; apply checks for it before it
                // uses any frame.
                return KStream.theEmptyStream;
            }
            else
            {
                // Binds x to the sole argument exactly as given, cast to Flowable; for args (a),
                // the frame becomes one binding x to a.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.KnownSymbols.XSymbol,
                    ((Flowable)(exp.car))));
                // apply reads this Frame back through getHead and then adjoins it.
                return frame;
            }
        }
    }
    /// <summary>
    /// Same shape as the DockStyle.Right closure, but it uses DockStyleFillName and the
    /// CachedFillArgs slot, so the two classes never share a cached list.
    /// </summary>
    [System.SerializableAttribute()]
    public class VsOcxLib_AlignSettings_asFill : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Hands the environment to the base class; apply extends it with the x binding.
        /// </summary>
        public VsOcxLib_AlignSettings_asFill(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            :
                base(env)
        {
        }

        /// <summary>
        /// Same bind, lookup and call sequence as the Right variant; only the cached list and the
        /// name string inside it differ.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment new_env = null;
            // Either the empty stream for a wrong argument count or a one-binding Frame.
            Flowable args_ =
              ((Flowable)(BindArgument(args, new_env, globals)));
            // Taken for () and for lists of two or more elements, such as (a b).
            if ((args_ == KStream.theEmptyStream))
            {
                // Same plain exception as the Right variant, thrown before any lookup or cache
                // access.
                throw new System.Exception("Map out the language");
            }
            // Puts the x frame on top of the captured environment; the cast fails with
            // InvalidCastException if the head is not a Frame.
            new_env = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(args_.getHead())));
            // The :id function comes from the captured environment, since the new frame holds only
            // x.
            Flowable closure =
              ((Flowable)(new_env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.KnownSymbols.IdSymbol)));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args__;
            // Shares the lazily filled static slot with every instance of this class; once it is
            // set, no new list is built.
            if ((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedFillArgs != null))
                args__ = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedFillArgs;
            else
            {
                /* '=(System.Windows.Forms.DockStyle.Fill,())' */
                args__ =
                    new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.DockStyleFillName,
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                // Saved for reuse by all later calls of any instance.
                Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.MappingCache.CachedFillArgs = args__;
            }
            // Returns the :id closure's result for the one-element Fill list, passing a null exp
            // and the same globals.
            return closure.apply(args__, null, globals);
        }
        // TOP LEVEL PARAMETER MAPPING: 
        public Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Begins empty; the frame returned by addBinding is the one kept.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =
              Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument passes; nil is tested first so cdr is never read on an empty
            // list.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Signals the binding failure that apply converts into an exception.
                return KStream.theEmptyStream;
            }
            else
            {
                // For args (a), this produces the single binding x to a, with the argument cast to
                // Flowable as given.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel.KnownSymbols.XSymbol,
                    ((Flowable)(exp.car))));
                return frame;
            }
        }
    }
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WtPdyMjc_Njtd_drarovel
{
    /// <summary>
    /// Static symbol atoms fetched by name from SymbolTable when the class is first used; the
    /// closures above read IdSymbol as the call target and XSymbol as the parameter name.
    /// </summary>
    [System.SerializableAttribute()]
    public class KnownSymbols
    {
        /// <summary>
        /// The class has no instance state; every member is static.
        /// </summary>
        public KnownSymbols()
        {
        }
        /// <summary>
        /// Symbol whose binding apply looks up in the extended environment and then calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        /// <summary>
        /// Each symbol is identified by the string passed to getSymbol, not by the field name, so
        /// renaming a field leaves the symbol unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Parameter name that BindArgument binds to the single call argument.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Process-wide static state: Compound slots that start as null and are filled lazily, and
    /// string atoms created once by static initializers.
    /// </summary>
    [System.SerializableAttribute()]
    public class MappingCache
    {
        /// <summary>
        /// The class has no instance state; every member is static.
        /// </summary>
        public MappingCache()
        {
        }
        /// <summary>
        /// Filled on the first call of the Fill closure and reused afterwards; setting it back to
        /// null makes the next call build the list again.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFillArgs = null;
        /// <summary>
        /// Filled on the first call of the Right closure and reused afterwards; setting it back to
        /// null makes the next call build the list again.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRightArgs = null;
        /// <summary>
        /// More Compound slots of the same kind, all null at startup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound45 = null;
        /// <summary>
        /// The string atom that becomes the only element of the Fill argument list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Fill");
        /// <summary>
        /// The string atom that becomes the only element of the Right argument list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        /// <summary>
        /// The remaining DockStyle names, written as fully qualified strings in the same form as
        /// the Fill and Right atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        /// <summary>
        /// The bare type name, without a member suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle");
        /// <summary>
        /// ContentAlignment member names, each fully qualified with its type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// FlatStyle member names and the type name, fully qualified in the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        /// <summary>
        /// Fully qualified control type name, in the same form as the enum names above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
        /// <summary>
        /// Plain member names without a type qualifier, unlike the fully qualified atoms above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabOutlineColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabOutlineColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowFocusRectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowFocusRect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPreviewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabPreview");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom New3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("New3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DogEarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DogEars");
        /// <summary>
        /// A separate atom from BoldName that differs only in letter case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTabName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedTab");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        /// <summary>
        /// Dotted member paths stored as a single string each, not split into parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTabAutoScrollName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedTab.AutoScroll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTabBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedTab.BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackTabColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackTabColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTabForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedTab.ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabPages");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
        /// <summary>
        /// Upper-case section names, kept as their own string atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
