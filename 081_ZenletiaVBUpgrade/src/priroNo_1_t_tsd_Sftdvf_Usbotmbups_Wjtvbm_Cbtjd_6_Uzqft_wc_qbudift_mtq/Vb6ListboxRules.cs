/*
 * Defines VB6 list box rules for the Kablok runtime. Three type constructors recognize argument
 * lists of a fixed length, bind each element to a named symbol, and install a ResTo method. The
 * ResTo closures read symbols such as Object from their environment to build a result. A set of
 * Property classes test, through AMHelper.isType, whether an expression has a given constructed
 * type, and so place those types among statements, identifiers or expressions. Every model and
 * property registers itself in its environment under its type symbol while being constructed, so
 * creating these objects is what installs the rules.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {


//model class for type definition
[System.Serializable]
public class Vb6ListboxAddItemModel : TypeConstructor {

    /// <summary>
    /// Defines ResTo only when the environment reports it is not yet initialized, so an environment
    /// that is already initialized keeps its existing method.
    /// </summary>
    override public void execbody(Environment env, Globals globals) {

        if (!env.IsInitialized()) {

            env.defineMethod(Symbols.ResTo, new z1146931(0, env, globals));

        }

    }

    /// <summary>
    /// Creates a model and binds it to the given functor. The constructor also binds it under
    /// RVbAddItem, so one call leaves two bindings to the same object.
    /// </summary>
    public static Flowable factory(SymbolAtom functor, Environment env, Globals globals) {

        return env.defineVariable(functor, new Vb6ListboxAddItemModel(env, globals));

    }

    /// <summary>
    /// Accepts only a three-element list and binds its elements in order to Object, Value and
    /// Index. For example, (lst "a" 2) gives Object=lst, Value="a" and Index=2. A list of any other
    /// length yields the empty stream, which is how the runtime signals no match.
    /// </summary>
    override public Flowable match(Compound exp, Environment env, Globals globals) {

        Frame head = PairFrame.nil;

        if (exp.Length() == 3) {
            head = head.addBinding(new Binding(Symbols.Object, exp.car));
            exp = exp.cdr;
            head = head.addBinding(new Binding(Symbols.Value, exp.car));
            exp = exp.cdr;
            head = head.addBinding(new Binding(Symbols.Index, exp.car));
            exp = exp.cdr;
            return head;
        }

        return KStream.theEmptyStream;

    }

    /// <summary>
    /// RVbAddItem is the same symbol that VbAddItemIsStatement and VbAddItemIsExpression pass to
    /// AMHelper.isType, which links this constructor to those properties.
    /// </summary>
    public Vb6ListboxAddItemModel(Environment e, Globals g) : base(Symbols.Vb6ListboxAddItem) {

        env = e;
        globals = g;

        type = Symbols.RVbAddItem;

            e.defineVariable(Symbols.RVbAddItem, this);

    }

}

/// <summary>
/// Serves as the ResTo method that Vb6ListboxNewindexModel installs; closureid selects which body
/// apply runs.
/// </summary>
[System.Serializable]
public class Vb6ListboxNewindexEval : ClosureAtom {

    public int closureid = 0;

    /// <summary>
    /// Calls the PercentDot function with two arguments. The first is what ResArrow returns for the
    /// bound Object; the second is what PercentId returns for a compound built from NewIndexName.
    /// All three functions are looked up in env at call time, not captured when the closure is
    /// built.
    /// </summary>
    public Flowable EvalBody(Environment env, Globals globals) {

        Flowable percentDot = env.lookupVariable(Symbols.PercentDot);
        Flowable target = env.lookupVariable(Symbols.ResArrow).apply(env.lookupVariable(Symbols.Object).crossCons(Compound.nil), null, globals);
        Flowable percentId = env.lookupVariable(Symbols.PercentId);

        // The NewIndexName compound is built once and kept in OfficeSymbolTable.CompoundCache48,
        // so later calls reuse the same object.
        Compound newIndex = OfficeSymbolTable.CompoundCache48;

        if (newIndex == null) {
            newIndex = new Compound(OfficeSymbolTable.NewIndexName, Compound.nil);
            OfficeSymbolTable.CompoundCache48 = newIndex;
        }

        // crossCons onto Compound.nil builds each argument list. PercentId receives newIndex
        // itself as its argument list, and PercentDot receives the two-element list of target and
        // that id.
        return percentDot.apply(target.crossCons(percentId.apply(newIndex, null, globals).crossCons(Compound.nil)), null, globals);

    }

    public Vb6ListboxNewindexEval(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// With closureid 0 and no arguments, apply evaluates the body in env extended by an empty
    /// frame. Non-empty arguments count as a failed match: the result is then the empty stream if
    /// exp is CallXOperator, exp itself if it is any other symbol, and otherwise an
    /// OutOfTheLanguageException. Any closureid other than 0 leaves ret null, so null is returned.
    /// </summary>
    override public Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable ret = null;

        Flowable head = null;

        switch (closureid) {

        case 0:

            if (args == Compound.nil) {

                head = PairFrame.nil;
                ret = EvalBody(env.adjoin(head.getHead()), globals);
            } else {

                head = KStream.theEmptyStream;
            }

            break;
        }

        if (head == KStream.theEmptyStream) {

            if (exp == Symbols.CallXOperator) {

                ret = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {

                ret = exp;
            } else {

                throw new OutOfTheLanguageException(exp);
            }
        }

        return ret;
    }

    /// <summary>
    /// Rebinds the same closure id to a new environment. Globals is passed as null, and the
    /// constructor does not store it.
    /// </summary>
    override public ClosureAtom getcopy(Environment env) {
        return new Vb6ListboxNewindexEval(closureid, env, null);
    }

}

//model class for type definition
[System.Serializable]
public class Vb6ListboxNewindexModel : TypeConstructor {

    /// <summary>
    /// Follows the same guard as Vb6ListboxAddItemModel.execbody, installing Vb6ListboxNewindexEval
    /// as ResTo.
    /// </summary>
    override public void execbody(Environment env, Globals globals) {

        if (!env.IsInitialized()) {

            env.defineMethod(Symbols.ResTo, new Vb6ListboxNewindexEval(0, env, globals));

        }

    }

    public static Flowable factory(SymbolAtom functor, Environment env, Globals globals) {

        return env.defineVariable(functor, new Vb6ListboxNewindexModel(env, globals));

    }

    /// <summary>
    /// Accepts only a two-element list, binding its elements to Object and SrcObj. Object is the
    /// binding that Vb6ListboxNewindexEval passes to ResArrow; a list of any other length gives the
    /// empty stream.
    /// </summary>
    override public Flowable match(Compound exp, Environment env, Globals globals) {

        Frame head = PairFrame.nil;

        if (exp.Length() == 2) {
            head = head.addBinding(new Binding(Symbols.Object, exp.car));
            exp = exp.cdr;
            head = head.addBinding(new Binding(Symbols.SrcObj, exp.car));
            exp = exp.cdr;
            return head;
        }

        return KStream.theEmptyStream;

    }

    /// <summary>
    /// Registers under RIdentifier, the same symbol that VbItemdataIsIdentifier uses as its type.
    /// </summary>
    public Vb6ListboxNewindexModel(Environment e, Globals g) : base(Symbols.Vb6ListboxNewindex) {

        env = e;
        globals = g;

        type = Symbols.RIdentifier;

            e.defineVariable(Symbols.RIdentifier, this);

    }

}

/// <summary>
/// Follows the same apply rules as Vb6ListboxNewindexEval, but its body only calls Nop.
/// </summary>
[System.Serializable]
public class Vb6ListboxNewindexUpgradeNoteEval : ClosureAtom {

    public int closureid = 0;

    /// <summary>
    /// Returns whatever the Nop function in env yields when called with an empty argument list.
    /// </summary>
    public Flowable EvalBody(Environment env, Globals globals) {

        return env.lookupVariable(Symbols.Nop).apply(Compound.nil, null, globals);

    }

    public Vb6ListboxNewindexUpgradeNoteEval(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }

    override public Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable ret = null;

        Flowable head = null;

        switch (closureid) {

        case 0:

            if (args == Compound.nil) {

                head = PairFrame.nil;
                ret = EvalBody(env.adjoin(head.getHead()), globals);
            } else {

                head = KStream.theEmptyStream;
            }

            break;
        }

        if (head == KStream.theEmptyStream) {

            if (exp == Symbols.CallXOperator) {

                ret = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {

                ret = exp;
            } else {

                throw new OutOfTheLanguageException(exp);
            }
        }

        return ret;
    }

    override public ClosureAtom getcopy(Environment env) {
        return new Vb6ListboxNewindexUpgradeNoteEval(closureid, env, null);
    }

}

//model class for type definition
[System.Serializable]
public class Vb6ListboxNewindexUpgradeNoteModel : TypeConstructor {

    /// <summary>
    /// Installs Vb6ListboxNewindexUpgradeNoteEval as ResTo under the same initialization guard as
    /// the other models.
    /// </summary>
    override public void execbody(Environment env, Globals globals) {

        if (!env.IsInitialized()) {

            env.defineMethod(Symbols.ResTo, new Vb6ListboxNewindexUpgradeNoteEval(0, env, globals));

        }

    }

    public static Flowable factory(SymbolAtom functor, Environment env, Globals globals) {

        return env.defineVariable(functor, new Vb6ListboxNewindexUpgradeNoteModel(env, globals));

    }

    /// <summary>
    /// Accepts only a two-element list, binding its elements to Type and Name; any other length
    /// gives the empty stream.
    /// </summary>
    override public Flowable match(Compound exp, Environment env, Globals globals) {

        Frame head = PairFrame.nil;

        if (exp.Length() == 2) {
            head = head.addBinding(new Binding(Symbols.Type, exp.car));
            exp = exp.cdr;
            head = head.addBinding(new Binding(Symbols.Name, exp.car));
            exp = exp.cdr;
            return head;
        }

        return KStream.theEmptyStream;

    }

    /// <summary>
    /// RNewindexUpgradeNote is the type that NewindexUpgradeNoteIsStatement tests, so nodes built
    /// here are accepted as statements.
    /// </summary>
    public Vb6ListboxNewindexUpgradeNoteModel(Environment e, Globals g) : base(Symbols.Vb6ListboxNewindexUpgradeNote) {

        env = e;
        globals = g;

        type = Symbols.RNewindexUpgradeNote;

            e.defineVariable(Symbols.RNewindexUpgradeNote, this);

    }

}

//model class for type definition
[System.Serializable]
public class NewindexUpgradeNoteIsStatement : Property {

    /// <summary>
    /// Succeeds with an empty frame, which adds no bindings, when AMHelper.isType reports exp as
    /// RNewindexUpgradeNote; otherwise it returns the empty stream. The head frame is never
    /// extended, so success carries no variables.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RNewindexUpgradeNote, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    /// <summary>
    /// A property takes no functor. The constructor only sets type and registers under RStatement,
    /// the same symbol that VbItemdataIsStatement and VbAddItemIsStatement register under.
    /// </summary>
    public NewindexUpgradeNoteIsStatement(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RStatement;

            env.defineVariable(Symbols.RStatement, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbItemdataIsStatement : Property {

    /// <summary>
    /// Uses the same test as NewindexUpgradeNoteIsStatement, applied to RVbItemdata.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RVbItemdata, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbItemdataIsStatement(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RStatement;

            env.defineVariable(Symbols.RStatement, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbItemdataIsIdentifier : Property {

    /// <summary>
    /// Tests RVbItemdata again, so one RVbItemdata node satisfies this property,
    /// VbItemdataIsStatement and VbItemdataIsExpression alike.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RVbItemdata, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbItemdataIsIdentifier(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RIdentifier;

            env.defineVariable(Symbols.RIdentifier, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbItemdataIsExpression : Property {

    /// <summary>
    /// Uses the same RVbItemdata test, registered under RExpression.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RVbItemdata, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbItemdataIsExpression(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RExpression;

            env.defineVariable(Symbols.RExpression, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbSimplifiedInsItemIsVbStatement : Property {

    /// <summary>
    /// Tests VbSimplifiedInsItem and registers under VbStatement, a different symbol from the
    /// RStatement used by the properties above.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.VbSimplifiedInsItem, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbSimplifiedInsItemIsVbStatement(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.VbStatement;

            env.defineVariable(Symbols.VbStatement, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbSimplifiedAddItemIsVbStatement : Property {

    /// <summary>
    /// Tests VbSimplifiedAddItem, also registered under VbStatement.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.VbSimplifiedAddItem, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbSimplifiedAddItemIsVbStatement(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.VbStatement;

            env.defineVariable(Symbols.VbStatement, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbAddItemIsStatement : Property {

    /// <summary>
    /// Tests RVbAddItem, the type that Vb6ListboxAddItemModel sets, and registers under RStatement.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RVbAddItem, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbAddItemIsStatement(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RStatement;

            env.defineVariable(Symbols.RStatement, this);

    }

}

//model class for type definition
[System.Serializable]
public class VbAddItemIsExpression : Property {

    /// <summary>
    /// Tests RVbAddItem and registers under RExpression, so an add-item node also passes where an
    /// expression is expected.
    /// </summary>
    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {

        Flowable ret = null;

        Frame head = PairFrame.nil;

        if (!AMHelper.isType(Symbols.RVbAddItem, exp, env, globals)) {
            return KStream.theEmptyStream;
        }

        ret = head;

        return ret;
    }

    public VbAddItemIsExpression(Environment e, Globals g) {

        env = e;
        globals = g;

        type = Symbols.RExpression;

            env.defineVariable(Symbols.RExpression, this);

    }

}

}
