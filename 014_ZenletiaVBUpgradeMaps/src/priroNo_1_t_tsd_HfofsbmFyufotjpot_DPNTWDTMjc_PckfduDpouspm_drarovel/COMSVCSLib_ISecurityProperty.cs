/*
 * Builds one map result for a closure call from fixed data held in static fields. SymbolNames
 * holds symbol atoms fetched by name from the runtime symbol table. SecurityPropertyConstants
 * holds string atoms for type names, member paths and keys, plus Compound slots that start null.
 * COMSVCSLib_ISecurityProperty.apply first calls BindArguments to turn its argument list into a
 * one-binding frame, and throws if the argument count is wrong. It then adjoins that frame to the
 * closure's captured environment, looks up helper functions by symbol, and passes them lists that
 * are built on the first call and reused on later ones. The result is whatever the extend-symbol
 * helper returns for a three-element list of epair results keyed ACTIVEXTOINTRINSIC, INHERITANCE
 * and TYPEMAPS.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DPNTWDTMjc_PckfduDpouspm_drarovel
{

    /// <summary>
    /// Holds symbol atoms that SymbolTable.getSymbol returns once, during type initialization, so
    /// map code can look variables up in an environment without passing the name text on every
    /// call. [Serializable] does not cover these fields, because static fields belong to the type
    /// rather than to an instance.
    /// </summary>
    [Serializable]
    public class SymbolNames
    {
        /// <summary>
        /// Unlike the other names here, this one begins with a colon, and the colon is part of the
        /// string handed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// The symbol is created from the single-letter text shown.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The name is passed exactly as written, including the surrounding asterisks and its
        /// spelling, so a lookup must use this exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Shared constant atoms for map bodies: the Compound fields start null and nothing in this
    /// class assigns them, while the StringAtom fields are created at type initialization and hold
    /// their text literally.
    /// </summary>
    [Serializable]
    public class SecurityPropertyConstants
    {
        /// <summary>
        /// Null until some code stores a list here, so a reader must check for null before using
        /// it, as apply does with its own cached lists through ??.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundOne = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwo = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundThree = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFour = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFive = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSix = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSeven = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundEight = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundNine = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundEleven = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwelve = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundThirteen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFourteen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundFifteen = null;
        /// <summary>
        /// Like the numbered slots, this named slot starts null and is not filled by anything in
        /// this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallerContextCompound = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VbControlExtenderCompound = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicCompound = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSixteen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSeventeen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundEighteen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundNineteen = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwenty = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyOne = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyTwo = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyThree = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyFour = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyFive = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentySix = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentySeven = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyEight = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundTwentyNine = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundThirty = null;
        /// <summary>
        /// A fully qualified type name stored only as string atom text; nothing here loads or
        /// resolves the type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServicedComponentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.ServicedComponent");
        /// <summary>
        /// Plain lowercase text, unlike the dotted type names around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        /// <summary>
        /// A bare member name with no type prefix; the type it belongs to is not recorded in this
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreatePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyGroupTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedProperty");
        /// <summary>
        /// Each member name here is paired with the full dotted property path that follows it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOriginalCreatorNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetOriginalCreatorName");
        /// <summary>
        /// A dotted member path rather than a single type name, stored whole as one atom, so it
        /// cannot be split into parts without parsing the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OriginalCallerAccountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDirectCreatorNameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDirectCreatorName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DirectCallerAccountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecurityCallContextTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSecurityCallContextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSecurityCallContext");
        /// <summary>
        /// The plural names here are separate atoms from the full enum paths and enum type names
        /// below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReleaseModesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReleaseModes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockModesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockModes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreatePropertyGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyGroup");
        /// <summary>
        /// Enum members are stored as full paths, while the enum type itself is held separately in
        /// PropertyReleaseModeTypeName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReleaseStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReleaseProcessName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyReleaseModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyReleaseMode");
        /// <summary>
        /// Same layout as the release-mode atoms: two member paths followed by the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockModeSetGetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockModeMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyLockModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.PropertyLockMode");
        /// <summary>
        /// These uppercase keys have the same text as the keys shown beside the constants that
        /// apply passes to the epair helper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedPropertyGroupManagerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}

namespace Zenletia.VBUpgrade.Maps
{

    /// <summary>
    /// A closure atom whose apply ignores outside state apart from its captured environment and the
    /// static caches, and returns the extend helper's result for one argument. The environment
    /// handed to the constructor is kept by ClosureAtom and becomes the parent for each call's
    /// local frame.
    /// </summary>
    [Serializable]
    public class COMSVCSLib_ISecurityProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Hands the environment to ClosureAtom, and apply later reads it back as this.env.
        /// </summary>
        public COMSVCSLib_ISecurityProperty(Environment env) : base(env) { }

        /// <summary>
        /// Runs one call: args must hold exactly one element, globals is forwarded to every helper
        /// call, and null is passed as the exp argument to each of them.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Starts null, and the environment for this call is created only after binding
            // succeeds.
            Environment local_env = null;
            // Returns a frame that binds XSymbol to the single argument, or KStream.theEmptyStream
            // when the argument count is not exactly one.
            Flowable param_list = BindArguments(args, local_env, globals);
            // The empty-stream sentinel is the only failure signal BindArguments gives. For
            // example, args of () or (a b) both end up here, while (a) goes to the else branch.
            if (param_list == KStream.theEmptyStream)
            {
                // A wrong argument count ends the call with a plain System.Exception instead of
                // returning a value, so callers must catch it or pass exactly one argument.
                throw new System.Exception("Map out the language");
            }
            else
            {
                // Takes the head of the returned frame, casts it to Frame and adjoins it to the
                // captured environment; every helper lookup below goes through the resulting
                // local_env. The cast throws InvalidCastException if that head is not a Frame.
                local_env = this.env.adjoin((Frame)param_list.getHead());
                // Builds the argument for the extend helper from the inside out, joining each
                // element to the next with crossCons and ending in Compound.nil, so extend
                // receives (epair1 epair2 epair3). The first epair call gets the cached list
                // (ACTIVEXTOINTRINSIC System.EnterpriseServices.SecurityCallContext) itself. The
                // second and third get their key consed onto a one-element list holding the result
                // of the type-marker or constructor-keyword helper. Each `?? (field = new
                // Compound(...))` builds its list on the first call and stores it in a static
                // field, and later calls reuse that same object.
                return local_env.lookupVariable(SharedPropertyMaps.SymbolCache.ExtendSymbol)
                                .apply(local_env.lookupVariable(SharedPropertyMaps.SymbolCache.EPairSymbol)
                                                .apply((SharedPropertyMaps.SharedPropertyConstants.CachedCompound07) ??
                                                       (SharedPropertyMaps.SharedPropertyConstants.CachedCompound07 = new Compound(
                                                                                                                          SharedPropertyMaps.SharedPropertyConstants.ActiveXToIntrinsicName, // ACTIVEXTOINTRINSIC
                                                                                                                          new Compound(
                                                                                                                                SharedPropertyMaps.SharedPropertyConstants.SecurityCallContextType, // System.EnterpriseServices.SecurityCallContext
                                                                                                                                Compound.nil
                                                                                                                                )
                                                                                                                          )
                                                       ),
                                                       null,
                                                       globals
                                                      )
                                        .crossCons(
                                                   local_env.lookupVariable(SharedPropertyMaps.SymbolCache.EPairSymbol)
                                                           .apply(SharedPropertyMaps.SharedPropertyConstants.InheritanceName   // INHERITANCE
                                                                    .crossCons(
                                                                               local_env.lookupVariable(SharedPropertyMaps.SymbolCache.TypeMarkerSymbol)
                                                                                                .apply((SharedPropertyMaps.SharedPropertyConstants.CachedCompound06) ??
                                                                                                       (SharedPropertyMaps.SharedPropertyConstants.CachedCompound06 = new Compound(
                                                                                                                                                                          SharedPropertyMaps.SharedPropertyConstants.VbControlExtenderIntrinsicName,   // _VbControlExtender_Intrinsic
                                                                                                                                                                          Compound.nil
                                                                                                                                                                         )
                                                                                                       ),
                                                                                                       null,
                                                                                                       globals
                                                                                                      )
                                                                                .crossCons(
                                                                                           Compound.nil
                                                                                          )
                                                                     ),
                                                            null,
                                                            globals
                                                           )
                                                    .crossCons(
                                                               local_env.lookupVariable(SharedPropertyMaps.SymbolCache.EPairSymbol)
                                                                       .apply(SharedPropertyMaps.SharedPropertyConstants.TypeMapsName   // TYPEMAPS
                                                                                .crossCons(
                                                                                           local_env.lookupVariable(SharedPropertyMaps.SymbolCache.ConstructorKeywordSymbol)
                                                                                                            .apply((SharedPropertyMaps.SharedPropertyConstants.CachedCompound05) ??
                                                                                                                   (SharedPropertyMaps.SharedPropertyConstants.CachedCompound05 = new Compound(
                                                                                                                                                                                      SharedPropertyMaps.SharedPropertyConstants.SecurityCallContextType,   // System.EnterpriseServices.SecurityCallContext
                                                                                                                                                                                      Compound.nil
                                                                                                                                                                                     )
                                                                                                                   ),
                                                                                                                   null,
                                                                                                                   globals
                                                                                                                  )
                                                                                            .crossCons(
                                                                                                       Compound.nil
                                                                                                      )
                                                                                 ),
                                                                        null,
                                                                        globals)
                                                                .crossCons(Compound.nil)
                                                              )
                                                  ),
                                       null,
                                       globals);
            }
        }

        /// <summary>
        /// Checks that exp holds exactly one element and, if so, returns a fresh frame that binds
        /// XSymbol to that element; otherwise it returns the empty-stream sentinel that apply tests
        /// for.
        /// </summary>
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            // frame is reassigned from addBinding's result, so the binding is kept whether
            // addBinding returns a new frame or changes and returns the same one.
            Frame frame = PairFrame.nil;
            // Rejects zero arguments (exp is nil) and more than one (cdr is not nil). For example,
            // (a) passes, while (a b) fails because its cdr is (b). Under ||, the nil check runs
            // first, so exp.cdr is never read on the empty list.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;

            // Binds XSymbol to the first element cast to Flowable; a car that is not a Flowable
            // throws InvalidCastException here instead of producing the sentinel.
            frame = frame.addBinding(new Binding(SharedPropertyMaps.SymbolCache.XSymbol, (Flowable)exp.car));
            // Returned as a Flowable; apply then takes its head and casts that to Frame before
            // adjoining it.
            return frame;
        }

    }
}
