/*
 * Implements an interpreter closure that requires exactly one argument and binds it to the symbol
 * x in a new frame on top of the closure's captured environment. It then calls two functions found
 * in that extended environment. BindSingleArgument builds the frame, or returns the empty stream
 * as a failure marker, which apply turns into an exception. apply looks up epair and extend,
 * applies epair to a fixed two-element list of string atoms, wraps that result in a one-element
 * list with crossCons, and returns what extend gives back for that list. The symbols and string
 * atoms live in static fields of the Storage classes, and the list handed to epair is built once
 * and kept in CompoundCache.CachedMapArgs, which every instance shares.
 */
using System;
using Zenletia.VBUpgrade.Maps.Storage;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Callable closure atom whose captured environment is the inherited env field set through the
    /// base constructor. Each call adjoins a frame to that environment rather than replacing it.
    /// The class is marked serializable, but .NET serialization never includes static fields, so
    /// the shared CompoundCache contents are not part of any serialized instance.
    /// </summary>
    [Serializable()]
        public class  MAPI___Library__:  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only hands the environment to ClosureAtom, which keeps it in the env field that apply
        /// later adjoins the argument frame to; no other state is set up here.
        /// </summary>
        public  MAPI___Library__(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}

        /// <summary>
        /// Runs the closure on the argument list args; the exp parameter is not read here. The
        /// order of steps matters: the argument frame must be adjoined before extend and epair are
        /// looked up, because both lookups go through bindingEnv rather than env. Example: called
        /// with the list (a), x is bound to a, epair is applied to (ACTIVEXTOINTRINSIC mapped), and
        /// extend receives a list whose single element is epair's result. Called with () or (a b),
        /// it throws before any lookup or caching.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment bindingEnv;
            // Still null when passed to BindSingleArgument, whose body never reads its env
            // parameter, so the frame is built without reference to any environment.
            bindingEnv = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings;
            // Yields either a frame holding the x binding or KStream.theEmptyStream, which marks a
            // wrong argument count.
            bindings = BindSingleArgument(args, bindingEnv, globals);
            // Compared by reference through System.Object casts, so any operator overloads on the
            // stream types are bypassed and only the one shared empty-stream instance counts as
            // failure.
            if ((((System.Object)(bindings)) == ((System.Object)(KStream.theEmptyStream))))
            {
                // Raised for zero arguments or more than one; nothing has been looked up or cached
                // yet at this point, so a failed call leaves CachedMapArgs untouched.
                throw (new Exception("Map out the language"));
            }
            // The head of bindings is cast to Frame and adjoined to the captured env; if that head
            // is not a Frame, the explicit cast throws InvalidCastException before any lookup
            // happens.
            bindingEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendFunction;
            // Fetched through bindingEnv on every call rather than stored, so whatever extend is
            // bound to at call time is the function used.
            extendFunction = bindingEnv.lookupVariable(Zenletia.VBUpgrade.Maps.Storage.Symbols.ExtendSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable epairFunction;
            // Looked up in the same extended environment as extend, also on every call; the two
            // lookups are independent of each other.
            epairFunction = bindingEnv.lookupVariable(Zenletia.VBUpgrade.Maps.Storage.Symbols.EpairSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mappedArgs;
            // Lazy build of the shared argument list: the first call creates it and stores it in
            // the static field, and later calls of any instance reuse that same Compound object.
            // No lock surrounds this check, so concurrent first calls can each build a list, and
            // the field keeps whichever list was stored last.
            if ((object)(Zenletia.VBUpgrade.Maps.Storage.CompoundCache.CachedMapArgs) != null)
            {
                mappedArgs = Zenletia.VBUpgrade.Maps.Storage.CompoundCache.CachedMapArgs;
            }
            else
            {
                // Builds the proper list (ACTIVEXTOINTRINSIC mapped) from two cons cells: the
                // outer cell holds ActiveXToIntrinsicName and points to a second cell holding
                // MappedName, which ends in Compound.nil. The two atoms are read from
                // CompoundCache only at this moment, so reassigning those public fields after the
                // list is cached does not change what epair receives.
                mappedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.Storage.CompoundCache.ActiveXToIntrinsicName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.Storage.CompoundCache.MappedName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Stored before use so every later call, from this instance or any other, takes
                // the branch above instead of rebuilding.
                Zenletia.VBUpgrade.Maps.Storage.CompoundCache.CachedMapArgs = mappedArgs;
            }
            // Evaluates from the inside out: epair is applied to the two-element list with a null
            // exp, crossCons puts its result in front of nil to form a one-element list, and
            // extend is applied to that list, also with a null exp. extend's result is returned
            // unchecked, so whatever it yields, including an empty stream, reaches the caller
            // unchanged.
            return extendFunction.apply(epairFunction.apply(mappedArgs,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

        }

        /// <summary>
        /// Accepts only a one-element argument list and binds its element to x. For (foo), exp is
        /// not nil and exp.cdr is nil, so the result is a frame with x bound to foo. For (), the
        /// first test fails; for (foo bar), exp.cdr is (bar); both return theEmptyStream. A null
        /// exp passes the first test and then throws NullReferenceException when exp.cdr is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            // Starts from the shared empty PairFrame; the value addBinding returns is assigned
            // back, so the code relies only on that return value and not on the starting frame
            // being changed.
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are reference comparisons with the nil sentinel, and && short-circuits,
            // so the cdr of the empty list is never read.
            if ((((System.Object)(exp) != ((System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) && (((System.Object)(exp.cdr)) == ((System.Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            {
                // exp.car is cast to Flowable; an element that is not a Flowable throws
                // InvalidCastException here before any binding is added.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.Storage.Symbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // The Frame goes out under the declared Flowable return type; apply reads its head
                // and casts that back to Frame.
                return frame;
            }
            else
            {
                // Signals a wrong argument count; apply recognizes it only by reference identity
                // with this exact instance.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

    }
}
namespace Zenletia.VBUpgrade.Maps.Storage
{
    /// <summary>
    /// Holds symbol atoms in static fields, each obtained once from SymbolTable.getSymbol with
    /// fixed text when the class initializes. apply and BindSingleArgument use ExtendSymbol,
    /// EpairSymbol and XSymbol for lookup and binding. The fields are public and not readonly, so
    /// assigning one changes the symbol every later reader sees.
    /// </summary>
    [Serializable()]
        public class Symbols
    {
        /// <summary>
        /// Name looked up in bindingEnv for the function apply calls first, on the cached argument
        /// list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");

        /// <summary>
        /// Name looked up for the function apply calls last; its result is the closure's return
        /// value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

        /// <summary>
        /// The closure's single argument is bound under this symbol in the frame BindSingleArgument
        /// builds, before epair and extend are looked up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// As with every field here, the symbol depends only on the text passed to getSymbol:
        /// renaming the field leaves it unchanged, while editing the text changes the symbol for
        /// every user of the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");

    }

    /// <summary>
    /// Static string atoms plus Compound slots that start as null, shared by every caller in the
    /// application domain. The string atoms are created once by the static initializer. apply reads
    /// ActiveXToIntrinsicName and MappedName from here to build its argument list and stores that
    /// list in CachedMapArgs. Because all of this is static, it is never serialized with an
    /// instance, and the cache starts as null again whenever the class is loaded anew.
    /// </summary>
    [Serializable()]
        public class CompoundCache
    {
        /// <summary>
        /// Second element of the list apply passes to epair; read only while CachedMapArgs is still
        /// null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        /// <summary>
        /// A fully qualified enum member name held only as text; creating the StringAtom loads no
        /// interop type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlTextPropertyType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olText");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CdoNullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CdoNull");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CdoEmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CdoEmpty");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlNumberPropertyType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlDateTimePropertyType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olDateTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CdoDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CdoDataObject");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlCurrencyPropertyType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olCurrency");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlYesNoPropertyType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlUserPropertyType.olYesNo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CdoBlobName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CdoBlob");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CdoArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CdoArray");

        /// <summary>
        /// Like the other qualified names in this class, plain text that loads no assembly and
        /// checks nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlOleAttachmentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olOLE");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlByReferenceAttachmentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByReference");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlByValueAttachmentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlEmbeddedItemAttachmentType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlToRecipientType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlCcRecipientType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlBccRecipientType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlImportanceNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlImportanceLowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceLow");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlImportanceHighName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.OlImportance.olImportanceHigh");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlMailItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("olMailItem");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OlItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OlItemType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateItem");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImportanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Importance");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Body");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageClass");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("App");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Messages");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutboxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outbox");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logon");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlookNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogoffName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Logoff");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSpaceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.NameSpace");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResolveAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResolveAll");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Address");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddressEntryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddressEntry");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMultipleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMultiple");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// A one-character text atom rather than an identifier; like the rest, it is shared by
        /// every reader of this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(";");

        /// <summary>
        /// A method name held as text only; nothing in this class calls it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegexSplitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.RegularExpressions.Regex.Split");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmailName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("email");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecipientsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipients");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResolveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Resolve");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecipientTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Recipient");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Subject");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecipientsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recipients");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemProperties");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachmentsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attachments");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MailItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.MailItem");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachmentsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Office.Interop.Outlook.Attachments");

        /// <summary>
        /// First element of the list apply passes to epair; changing this field affects only lists
        /// built while CachedMapArgs is still null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// Null means the list has not been built yet. apply fills it on first use and then hands
        /// epair the same object on every call. Setting it back to null makes the next call rebuild
        /// the list from the current atoms, and assigning another Compound changes what epair
        /// receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedMapArgs = null;

        /// <summary>
        /// Further public slots of the same type, each starting as null; apply and
        /// BindSingleArgument read and write only CachedMapArgs, not any of these.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs01 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs02 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs03 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs04 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs05 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs06 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs07 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs08 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs09 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs10 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs11 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs12 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs13 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs14 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs15 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs16 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs17 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs18 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs19 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs20 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs21 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs22 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs23 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs24 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs25 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs26 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs27 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs28 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs29 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs30 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs31 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs32 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs33 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs34 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs35 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs36 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs37 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs38 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs39 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs40 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs41 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs42 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs43 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs44 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs45 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs46 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs47 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs48 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs49 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs50 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs51 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs52 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs53 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs54 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs55 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs56 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs57 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs58 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs59 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs60 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs61 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs62 = null;

        /// <summary>
        /// Last of the numbered slots, which run from CachedArgs01 through CachedArgs63; like the
        /// others it starts as null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArgs63 = null;

    }
}
