/*
 * Generates a Main entry point and a factory class for the project being upgraded by composing
 * syntax-node calls through functions looked up in a Lisp-style environment. One closure type has
 * three bodies, and apply picks one by closureid: 1 runs AddStartupCode, 0 runs
 * GetServerMainCodeEnd, and 2 turns one class into an If branch inside the generated CreateObject
 * method. AddStartupCode either emits a bare Main or hands off to AddComponentServerCode.
 * AddComponentServerCode first defines StaticModifier, FactoryClassName and the
 * implementation-type variables, because the private helpers read them when they build the
 * members. MainAlreadyAdded is shared state: MarkMainAdded sets it, and both Main-emitting paths
 * skip their Main while it is not FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq
{
  /// <summary>
  /// The behaviour of this serializable closure is chosen by the closureid value, not by
  /// subclassing. The environment captured through the ClosureAtom base is the parent scope for
  /// every body's bindings.
  /// </summary>
  [System.Serializable]
  public class ErrorProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Each condition here counts as true when its head is anything other than Globals.FALSE. The
    /// result is TRUE when nothing is emitted; otherwise it is whatever AddComponentServerCode or
    /// AddUpgradeSupportElem returns.
    /// </summary>
    public Flowable AddStartupCode(Environment env, Globals globals)
    {
      Flowable flowable;
      // IsPrjFromCompServer is called as a function with no arguments. A component-server project
      // goes straight to the full factory path, and the stateless check below never runs for it.
      if ((env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(Compound.nil, null, globals).getHead())!=Globals.FALSE) flowable=AddComponentServerCode(env, globals);
      else {
        // p1_3 holds the decision on whether to emit a bare Main for a project that is not a
        // component server.
        Flowable p1_3;
        // This is a logical AND spelled as nested conditionals: IsCurPrjStatelessActivexExe must
        // be true and MainAlreadyAdded must be FALSE. MainAlreadyAdded is read as a variable, not
        // called. A stateless project with MainAlreadyAdded TRUE gives FALSE, so no Main is
        // emitted; with MainAlreadyAdded FALSE it gives TRUE. Any other project gives FALSE
        // without reading the flag.
        if ((env.lookupVariable(LispSymbols.IsCurPrjStatelessActivexExe).apply(Compound.nil, null, globals).getHead())!=Globals.FALSE) p1_3=(env.lookupVariable(LispSymbols.MainAlreadyAdded).getHead())!=Globals.FALSE?Globals.FALSE:Globals.TRUE; else p1_3=Globals.FALSE;
        // This emits a Public Void Main with one argument named ArgsName whose type is an array of
        // String, and with an empty statement sequence. Shared is added when GenerateCsharp is not
        // FALSE; otherwise the inner segment is empty. crossAppend onto nil makes that segment's
        // items the tail after Public, so the modifiers form one flat list. When no Main is wanted
        // the result is just TRUE.
        if ((p1_3.getHead())!=Globals.FALSE) flowable=env.lookupVariable(LispSymbols.AddUpgradeSupportElem).apply(env.lookupVariable(LispSymbols.VbSubDecl).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(((env.lookupVariable(LispSymbols.GenerateCsharp).getHead())==Globals.FALSE?env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals):env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.SharedModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.MainName.crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ArrayKeyword).apply(env.lookupVariable(LispSymbols.DimensionsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.StringKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(ComponentServerConstants.ArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals); else flowable=Globals.TRUE;
      }
      return flowable;
    }

    /// <summary>
    /// StaticModifier is defined first: it holds Shared when GenerateCsharp is not FALSE, and is
    /// empty otherwise. FactoryClassName is defined next from GetFactoryName. OverridingModifiers
    /// and the Main below read StaticModifier, so both definitions must stay ahead of any member
    /// construction. Each define's result is forced so the binding exists before the next lookup
    /// reads it.
    /// </summary>
    public Flowable AddComponentServerCode(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(LispSymbols.StaticModifier, (env.lookupVariable(LispSymbols.GenerateCsharp).getHead())==Globals.FALSE?env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals):env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.SharedModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(LispSymbols.FactoryClassName, env.lookupVariable(LispSymbols.GetFactoryName).apply(Compound.nil, null, globals))).forceAllSolutions();
      // f_7 is the negation of MainAlreadyAdded: TRUE while the flag is FALSE, and FALSE once a
      // Main has been recorded.
      Flowable f_7;
      if ((env.lookupVariable(LispSymbols.MainAlreadyAdded).getHead())!=Globals.FALSE) {
        f_7=Globals.FALSE;
      } else {
        f_7=Globals.TRUE;
      }
      Flowable f_1;
      // This Main differs from the one in AddStartupCode: its modifiers come from StaticModifier,
      // and its body is GetMainCodeStart followed by GetMainCodeEnd, spliced into one SeqKeyword
      // list by crossAppend. When a Main already exists, f_1 is just TRUE.
      if ((f_7.getHead())!=Globals.FALSE) f_1=env.lookupVariable(LispSymbols.AddUpgradeSupportElem).apply(env.lookupVariable(LispSymbols.VbSubDecl).apply(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.StaticModifier).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.MainName.crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ArrayKeyword).apply(env.lookupVariable(LispSymbols.DimensionsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.StringKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(ComponentServerConstants.ArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.GetMainCodeStart).apply(Compound.nil, null, globals).crossAppend(env.lookupVariable(LispSymbols.GetMainCodeEnd).apply(Compound.nil, null, globals).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals); else f_1=Globals.TRUE;
      // The value of f_1 is not used afterwards, so it is forced here to make the Main addition
      // happen before the factory class is assembled.
      f_1.forceAllSolutions();
      ((Sexp)env.defineVariable(LispSymbols.ImplementationTypeNum, env.lookupVariable(LispSymbols.GetImplementationType).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      // ImplementationTypeNum was defined just above by calling GetImplementationType on
      // ProjectNameGlobal. It is compared in turn with three constants through EqualKeyword. The
      // first match picks the matching ComponentServerConstants value, and a number that matches
      // none falls back to ProcessImplementation, the same value as the first case. For example, a
      // number equal to ImplementationNoDomains fails the first two tests and yields
      // NoDomainsImplementation.
      Flowable implementationType;
      // After the choice, ImplementationType and ImplementationTypeClass are both defined, because
      // the implementation-type property body reads both of them.
      if ((env.lookupVariable(LispSymbols.EqualKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeNum).crossCons(env.lookupVariable(LispSymbols.ImplementationProcess).crossCons(Compound.nil)), null, globals).getHead())!=Globals.FALSE) implementationType=ComponentServerConstants.ProcessImplementation;
      else if ((env.lookupVariable(LispSymbols.EqualKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeNum).crossCons(env.lookupVariable(LispSymbols.ImplementationWithDomains).crossCons(Compound.nil)), null, globals).getHead())!=Globals.FALSE) implementationType=ComponentServerConstants.DomainsImplementation;
      else if ((env.lookupVariable(LispSymbols.EqualKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeNum).crossCons(env.lookupVariable(LispSymbols.ImplementationNoDomains).crossCons(Compound.nil)), null, globals).getHead())!=Globals.FALSE) implementationType=ComponentServerConstants.NoDomainsImplementation;
      else implementationType=ComponentServerConstants.ProcessImplementation;
      ((Sexp)env.defineVariable(LispSymbols.ImplementationType, implementationType)).forceAllSolutions();
      ((Sexp)env.defineVariable(LispSymbols.ImplementationTypeClass, MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.ImplementationTypeClassNameArgs ?? (ComponentServerConstants.ImplementationTypeClassNameArgs = new Compound(ComponentServerConstants.ImplementationTypeClassName, Compound.nil)), null, globals))).forceAllSolutions();

      // Every `Args ?? (Args = new Compound(name, nil))` builds a one-item argument list on first
      // use and stores it in the ComponentServerConstants field, so later calls reuse that same
      // list. The class header is Public, Extends the factory base class and Implements the
      // factory interface; both names are resolved through the Helpers ScClassRefStr function.
      Flowable classHeader=env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.ExtendsKeyword).apply(MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.FactoryBaseClassNameArgs ?? (ComponentServerConstants.FactoryBaseClassNameArgs = new Compound(ComponentServerConstants.FactoryBaseClassName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ImplementsKeyword).apply(MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.FactoryInterfaceNameArgs ?? (ComponentServerConstants.FactoryInterfaceNameArgs = new Compound(ComponentServerConstants.FactoryInterfaceName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);

      // The VbPropertyKeyword node takes six parts in order: modifiers (Protected Overrides), a
      // header declaration with empty modifiers and no body, an empty segment, the getter, and two
      // Nop slots. The getter returns ImplementationTypeClass.ImplementationType, built with
      // DotKeyword over two Id nodes. In instanceProperty the slot right after the getter carries
      // the setter, so a Nop there generates no setter.
      Flowable implementationTypeProperty=env.lookupVariable(LispSymbols.VbPropertyKeyword).apply(Modifiers(env, globals, LispSymbols.ProtectedModifier, LispSymbols.OverridesModifier).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeClass).crossCons(Compound.nil), null, globals).crossCons(ComponentServerConstants.ImplementationTypePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(Compound.nil))))), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(OverridingModifiers(env, globals).crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeClass).crossCons(Compound.nil), null, globals).crossCons(ComponentServerConstants.ImplementationTypePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.ImplementationTypeClass).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.ImplementationType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);

      // CreateObject is Public Overrides, returns Object, and takes one argument of type
      // ClassNameTypeName. Its body passes a new closure with id 2, which captures the current
      // env, and ComponentServerClassList to MapSegment. Closure 2 accepts exactly one argument
      // and produces an If-Return for that class. crossAppend places a throw of a new
      // ExceptionTypeName, built from the ExceptionMessageName parameter, after those statements,
      // so a name that matches no branch reaches the throw.
      Flowable createObjectMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.PublicModifier, LispSymbols.OverridesModifier).crossCons(env.lookupVariable(LispSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.CreateObjectMethodName.crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(ComponentServerConstants.ClassNameTypeNameArgs ?? (ComponentServerConstants.ClassNameTypeNameArgs = new Compound(ComponentServerConstants.ClassNameTypeName, Compound.nil)), null, globals).crossCons(ComponentServerConstants.ClassNameArgName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.MapSegment).apply(new ErrorProcedure(2, env, globals).crossCons(env.lookupVariable(LispSymbols.ComponentServerClassList).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(LispSymbols.ThrowKeyword).apply(env.lookupVariable(LispSymbols.ExceptionInstance).apply(env.lookupVariable(LispSymbols.NewKeyword).apply(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(ComponentServerConstants.ExceptionTypeNameArgs ?? (ComponentServerConstants.ExceptionTypeNameArgs = new Compound(ComponentServerConstants.ExceptionTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ParamKeyword).apply(ComponentServerConstants.ExceptionMessageNameArgs ?? (ComponentServerConstants.ExceptionMessageNameArgs = new Compound(ComponentServerConstants.ExceptionMessageName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))))), null, globals);

      // DefListKeyword takes a modifier segment and then a segment of Def entries, each holding a
      // name, a type and an initial value. This one is a Public Shared Boolean field that starts
      // as FALSE.
      Flowable initializedField=env.lookupVariable(LispSymbols.DefListKeyword).apply(Modifiers(env, globals, LispSymbols.PublicModifier, LispSymbols.SharedModifier).crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.DefKeyword).apply(ComponentServerConstants.InitializedFieldName.crossCons(env.lookupVariable(LispSymbols.BooleanKeyword).apply(Compound.nil, null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

      // This Shared Private field is typed as the project's own factory class and starts as
      // Nothing. Both properties below reach it through InstanceFieldId.
      Flowable instanceField=env.lookupVariable(LispSymbols.DefListKeyword).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PrivateModifier).crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.DefKeyword).apply(ComponentServerConstants.InstanceFieldName.crossCons(FactoryType(env, globals).crossCons(env.lookupVariable(LispSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

      // The property is exposed as the factory base type. Its getter returns the field. Its setter
      // is a Void declaration with the same name that assigns the field from the value parameter
      // cast to the project's factory type, so the field keeps the narrower type. The last slot is
      // Nop.
      Flowable instanceProperty=env.lookupVariable(LispSymbols.VbPropertyKeyword).apply(Modifiers(env, globals, LispSymbols.ProtectedModifier, LispSymbols.OverridesModifier).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(EmptySegment(env, globals).crossCons(FactoryBaseType(env, globals).crossCons(ComponentServerConstants.InstancePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(Compound.nil))))), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(OverridingModifiers(env, globals).crossCons(FactoryBaseType(env, globals).crossCons(ComponentServerConstants.InstancePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(InstanceFieldId(env, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(OverridingModifiers(env, globals).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.InstancePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.AssignKeyword).apply(InstanceFieldId(env, globals).crossCons(env.lookupVariable(LispSymbols.CastKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.ValueParamNameArgs ?? (ComponentServerConstants.ValueParamNameArgs = new Compound(ComponentServerConstants.ValueParamName, Compound.nil)), null, globals).crossCons(FactoryType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);

      // This Shared Protected property is named SharedInstanceName. Its getter tests whether the
      // field Is Nothing: if so it returns a New project factory with empty parameters, otherwise
      // it returns the field. The getter never assigns the field, so reads made while it is
      // Nothing each build a new factory. Both trailing slots are Nop, so no setter is generated.
      Flowable sharedInstanceProperty=env.lookupVariable(LispSymbols.VbPropertyKeyword).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.ProtectedModifier).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(EmptySegment(env, globals).crossCons(FactoryBaseType(env, globals).crossCons(ComponentServerConstants.SharedInstanceName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(Compound.nil))))), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.VbSubDecl).apply(OverridingModifiers(env, globals).crossCons(FactoryBaseType(env, globals).crossCons(ComponentServerConstants.InstancePropertyName.crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.IfKeyword).apply(env.lookupVariable(LispSymbols.VbIsKeyword).apply(InstanceFieldId(env, globals).crossCons(env.lookupVariable(LispSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.NewKeyword).apply(FactoryType(env, globals).crossCons(env.lookupVariable(LispSymbols.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(InstanceFieldId(env, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.NopKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);

      // Methods get documentation as separate Rem nodes: summary start, summary text, summary end,
      // a type-parameter line and a returns line. The start, end and returns texts are shared
      // constants; only the middle summary text differs between groups.
      Flowable createSummaryStart=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryStartCommentArgs ?? (ComponentServerConstants.SummaryStartCommentArgs = new Compound(ComponentServerConstants.SummaryStartComment, Compound.nil)), null, globals);
      Flowable createSummary=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.CreateCommentArgs ?? (ComponentServerConstants.CreateCommentArgs = new Compound(ComponentServerConstants.CreateComment, Compound.nil)), null, globals);
      Flowable createSummaryEnd=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryEndCommentArgs ?? (ComponentServerConstants.SummaryEndCommentArgs = new Compound(ComponentServerConstants.SummaryEndComment, Compound.nil)), null, globals);
      // TypeParamComment is called once per group, so each group gets its own node rather than
      // sharing one.
      Flowable createTypeParam=TypeParamComment(env, globals);
      Flowable createReturns=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.ReturnsCommentArgs ?? (ComponentServerConstants.ReturnsCommentArgs = new Compound(ComponentServerConstants.ReturnsComment, Compound.nil)), null, globals);

      // Create(Of T) is Shared Public, takes one Object argument named CreateArgName and returns
      // T. The constraint from TypeParamConstraint is its final part. The body returns the shared
      // instance's generic CreateInstanceMethodName(Of T) called with that argument.
      Flowable createMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PublicModifier).crossCons(TypeParamType(env, globals).crossCons(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(ComponentServerConstants.CreateMethodName.crossCons(TypeParamType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.CreateArgName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(SharedInstanceMember(env, globals, ComponentServerConstants.CreateInstanceMethodName).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.CreateArgNameArgs ?? (ComponentServerConstants.CreateArgNameArgs = new Compound(ComponentServerConstants.CreateArgName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(TypeParamConstraint(env, globals).crossCons(Compound.nil))))))), null, globals);

      // This overload has the same name, return type and constraint as Create, plus a second
      // Boolean argument, CreateFlagArgName. Both arguments are forwarded in order to
      // CreateInstanceMethodName(Of T). No Rem group is built for it, so it follows createMethod
      // directly in members.
      Flowable createWithFlagMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PublicModifier).crossCons(TypeParamType(env, globals).crossCons(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(ComponentServerConstants.CreateMethodName.crossCons(TypeParamType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.CreateArgName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.BooleanKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.CreateFlagArgName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(SharedInstanceMember(env, globals, ComponentServerConstants.CreateInstanceMethodName).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.CreateArgNameArgs ?? (ComponentServerConstants.CreateArgNameArgs = new Compound(ComponentServerConstants.CreateArgName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.CreateFlagArgNameArgs ?? (ComponentServerConstants.CreateFlagArgNameArgs = new Compound(ComponentServerConstants.CreateFlagArgName, Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(TypeParamConstraint(env, globals).crossCons(Compound.nil))))))), null, globals);

      // The Cast group reuses the shared start, end and returns texts; only CastComment is
      // specific to it.
      Flowable castSummaryStart=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryStartCommentArgs ?? (ComponentServerConstants.SummaryStartCommentArgs = new Compound(ComponentServerConstants.SummaryStartComment, Compound.nil)), null, globals);
      Flowable castSummary=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.CastCommentArgs ?? (ComponentServerConstants.CastCommentArgs = new Compound(ComponentServerConstants.CastComment, Compound.nil)), null, globals);
      Flowable castSummaryEnd=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryEndCommentArgs ?? (ComponentServerConstants.SummaryEndCommentArgs = new Compound(ComponentServerConstants.SummaryEndComment, Compound.nil)), null, globals);
      Flowable castTypeParam=TypeParamComment(env, globals);
      Flowable castReturns=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.ReturnsCommentArgs ?? (ComponentServerConstants.ReturnsCommentArgs = new Compound(ComponentServerConstants.ReturnsComment, Compound.nil)), null, globals);

      // Cast(Of T)(value As T) returns the shared factory's generic cast result from inside a Try.
      // The Catch holds only a comment, so an exception is swallowed and the method returns Nothing.
      Flowable castMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PublicModifier).crossCons(TypeParamType(env, globals).crossCons(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(ComponentServerConstants.CastMethodName.crossCons(TypeParamType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(TypeParamType(env, globals).crossCons(ComponentServerConstants.CastArgName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.TryKeyword).apply(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(SharedInstanceMember(env, globals, ComponentServerConstants.CastInstanceMethodName).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.CastArgNameArgs ?? (ComponentServerConstants.CastArgNameArgs = new Compound(ComponentServerConstants.CastArgName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.CatchesKeyword).apply(env.lookupVariable(LispSymbols.CatchKeyword).apply(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.CatchCommentArgs ?? (ComponentServerConstants.CatchCommentArgs = new Compound(ComponentServerConstants.CatchComment, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(TypeParamConstraint(env, globals).crossCons(Compound.nil))))))), null, globals);

      // The Register group follows the same five-part pattern, with RegisterComment as its summary
      // text.
      Flowable registerSummaryStart=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryStartCommentArgs ?? (ComponentServerConstants.SummaryStartCommentArgs = new Compound(ComponentServerConstants.SummaryStartComment, Compound.nil)), null, globals);
      Flowable registerSummary=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.RegisterCommentArgs ?? (ComponentServerConstants.RegisterCommentArgs = new Compound(ComponentServerConstants.RegisterComment, Compound.nil)), null, globals);
      Flowable registerSummaryEnd=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryEndCommentArgs ?? (ComponentServerConstants.SummaryEndCommentArgs = new Compound(ComponentServerConstants.SummaryEndComment, Compound.nil)), null, globals);
      Flowable registerTypeParam=TypeParamComment(env, globals);
      Flowable registerReturns=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.ReturnsCommentArgs ?? (ComponentServerConstants.ReturnsCommentArgs = new Compound(ComponentServerConstants.ReturnsComment, Compound.nil)), null, globals);

      // Register is Shared Public Void and takes one argument whose type is RegisterArgTypeName,
      // resolved through ScClassRefStr and wrapped in ConstructorKeyword. Its body is a bare call
      // statement, SharedInstanceName.RegisterInstanceMethodName(arg). That call has no type
      // argument and nothing is returned, unlike the generic methods, which go through
      // SharedInstanceMember.
      Flowable registerMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PublicModifier).crossCons(env.lookupVariable(LispSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(ComponentServerConstants.RegisterMethodName.crossCons(env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.RegisterArgTypeNameArgs ?? (ComponentServerConstants.RegisterArgTypeNameArgs = new Compound(ComponentServerConstants.RegisterArgTypeName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(ComponentServerConstants.RegisterArgName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(env.lookupVariable(LispSymbols.DotKeyword).apply(SharedInstanceId(env, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.RegisterInstanceMethodNameArgs ?? (ComponentServerConstants.RegisterInstanceMethodNameArgs = new Compound(ComponentServerConstants.RegisterInstanceMethodName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.RegisterArgNameArgs ?? (ComponentServerConstants.RegisterArgNameArgs = new Compound(ComponentServerConstants.RegisterArgName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);

      // The Get group uses GetComment as its summary text.
      Flowable getSummaryStart=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryStartCommentArgs ?? (ComponentServerConstants.SummaryStartCommentArgs = new Compound(ComponentServerConstants.SummaryStartComment, Compound.nil)), null, globals);
      Flowable getSummary=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.GetCommentArgs ?? (ComponentServerConstants.GetCommentArgs = new Compound(ComponentServerConstants.GetComment, Compound.nil)), null, globals);
      Flowable getSummaryEnd=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.SummaryEndCommentArgs ?? (ComponentServerConstants.SummaryEndCommentArgs = new Compound(ComponentServerConstants.SummaryEndComment, Compound.nil)), null, globals);
      Flowable getTypeParam=TypeParamComment(env, globals);
      Flowable getReturns=env.lookupVariable(LispSymbols.RemKeyword).apply(ComponentServerConstants.ReturnsCommentArgs ?? (ComponentServerConstants.ReturnsCommentArgs = new Compound(ComponentServerConstants.ReturnsComment, Compound.nil)), null, globals);

      // Get(Of T) takes no arguments: an empty segment sits where the other methods put their
      // argument list. FuncallKeyword receives only the callee, so the body returns
      // SharedInstanceName.GetInstanceMethodName(Of T)() called with no arguments.
      Flowable getMethod=env.lookupVariable(LispSymbols.VbSubDecl).apply(Modifiers(env, globals, LispSymbols.SharedModifier, LispSymbols.PublicModifier).crossCons(TypeParamType(env, globals).crossCons(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(ComponentServerConstants.GetMethodName.crossCons(TypeParamType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(EmptySegment(env, globals).crossCons(EmptySegment(env, globals).crossCons(env.lookupVariable(LispSymbols.SeqKeyword).apply(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.FuncallKeyword).apply(SharedInstanceMember(env, globals, ComponentServerConstants.GetInstanceMethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(TypeParamConstraint(env, globals).crossCons(Compound.nil))))))), null, globals);

      // The list is built with crossCons from the right, so its order is exactly the written
      // order: the property, CreateObject, the two fields and the two properties come first, then
      // each Rem group followed by its method. Reordering this chain reorders the generated class.
      Compound members=implementationTypeProperty.crossCons(createObjectMethod.crossCons(initializedField.crossCons(instanceField.crossCons(instanceProperty.crossCons(sharedInstanceProperty.crossCons(createSummaryStart.crossCons(createSummary.crossCons(createSummaryEnd.crossCons(createTypeParam.crossCons(createReturns.crossCons(createMethod.crossCons(createWithFlagMethod.crossCons(castSummaryStart.crossCons(castSummary.crossCons(castSummaryEnd.crossCons(castTypeParam.crossCons(castReturns.crossCons(castMethod.crossCons(registerSummaryStart.crossCons(registerSummary.crossCons(registerSummaryEnd.crossCons(registerTypeParam.crossCons(registerReturns.crossCons(registerMethod.crossCons(getSummaryStart.crossCons(getSummary.crossCons(getSummaryEnd.crossCons(getTypeParam.crossCons(getReturns.crossCons(getMethod.crossCons(Compound.nil)))))))))))))))))))))))))))))));
      // AddUpgradeSupportElemClass receives the class name, the header and all members wrapped in
      // one Segment. Its result becomes AddComponentServerCode's result, and so AddStartupCode's.
      return env.lookupVariable(LispSymbols.AddUpgradeSupportElemClass).apply(env.lookupVariable(LispSymbols.FactoryClassName).crossCons(classHeader.crossCons(env.lookupVariable(LispSymbols.Segment).apply(members, null, globals).crossCons(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Segment applied to no arguments. It fills every empty modifier list, argument list and
    /// unused slot above.
    /// </summary>
    private Flowable EmptySegment(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// Each symbol is looked up in env and called with no arguments, and the results are kept in
    /// the given order. For example, Modifiers(env, g, SharedModifier, PublicModifier) yields a
    /// segment holding Shared then Public.
    /// </summary>
    private Flowable Modifiers(Environment env, Globals globals, SymbolAtom first, SymbolAtom second)
    {
      return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(first).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(second).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Builds Protected, then Overrides, then the items of StaticModifier, spliced in by
    /// crossAppend. StaticModifier contributes Shared when GenerateCsharp is not FALSE and nothing
    /// otherwise. It is read at call time, so this helper must not run before
    /// AddComponentServerCode defines StaticModifier.
    /// </summary>
    private Flowable OverridingModifiers(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.ProtectedModifier).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.OverridesModifier).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.StaticModifier).crossAppend(Compound.nil))), null, globals);
    }

    /// <summary>
    /// StringAppend joins ProjectNameGlobal and FactorySuffix, and ConstructorKeyword turns the
    /// joined name into a type node. For example, a project name P gives the type P followed by the
    /// suffix.
    /// </summary>
    private Flowable FactoryType(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.ConstructorKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.ProjectNameGlobal).crossCons(ComponentServerConstants.FactorySuffix.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Builds the base factory type through the Helpers ScConstructor function, while the class
    /// header references the same name through ScClassRefStr. The instance properties use this node
    /// as their declared type.
    /// </summary>
    private Flowable FactoryBaseType(Environment env, Globals globals)
    {
      return MUtils.the_sexecuting(LispSymbols.ScConstructor, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.FactoryBaseClassNameArgs ?? (ComponentServerConstants.FactoryBaseClassNameArgs = new Compound(ComponentServerConstants.FactoryBaseClassName, Compound.nil)), null, globals);
    }

    /// <summary>
    /// An Id node for the shared field, used wherever generated code reads or assigns that field.
    /// </summary>
    private Flowable InstanceFieldId(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.InstanceFieldNameArgs ?? (ComponentServerConstants.InstanceFieldNameArgs = new Compound(ComponentServerConstants.InstanceFieldName, Compound.nil)), null, globals);
    }

    /// <summary>
    /// An Id node for the shared-instance property, used as the receiver of every forwarded call.
    /// </summary>
    private Flowable SharedInstanceId(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.SharedInstanceNameArgs ?? (ComponentServerConstants.SharedInstanceNameArgs = new Compound(ComponentServerConstants.SharedInstanceName, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Builds SharedInstanceName.method(Of T) as a DotKeyword over the Id and a GenericIdKeyword.
    /// Callers wrap it in FuncallKeyword and add the arguments.
    /// </summary>
    private Flowable SharedInstanceMember(Environment env, Globals globals, StringAtom method)
    {
      return env.lookupVariable(LispSymbols.DotKeyword).apply(SharedInstanceId(env, globals).crossCons(env.lookupVariable(LispSymbols.GenericIdKeyword).apply(method.crossCons(TypeParamType(env, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
    }

    /// <summary>
    /// The type parameter T as a type node, built fresh on each call.
    /// </summary>
    private Flowable TypeParamType(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.ConstructorKeyword).apply(ComponentServerConstants.TypeParamNameArgs ?? (ComponentServerConstants.TypeParamNameArgs = new Compound(ComponentServerConstants.TypeParamName, Compound.nil)), null, globals);
    }

    /// <summary>
    /// Builds a constraint on TypeParamName. GenericConstraintType holds a one-item list:
    /// ConstraintClassName resolved through ScClassRefStr.
    /// </summary>
    private Flowable TypeParamConstraint(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.GenericConstraintWhere).apply(ComponentServerConstants.TypeParamName.crossCons(env.lookupVariable(LispSymbols.GenericConstraintType).apply(MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(ComponentServerConstants.ConstraintClassNameArgs ?? (ComponentServerConstants.ConstraintClassNameArgs = new Compound(ComponentServerConstants.ConstraintClassName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }

    /// <summary>
    /// StringAppend joins five pieces in order: TypeParamCommentStart, the StringName of
    /// TypeParamLabel, TypeParamName, the same label again, and TypeParamCommentEnd. The result is
    /// emitted as one Rem node.
    /// </summary>
    private Flowable TypeParamComment(Environment env, Globals globals)
    {
      return env.lookupVariable(LispSymbols.RemKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(ComponentServerConstants.TypeParamCommentStart.crossCons(env.lookupVariable(LispSymbols.StringName).apply(ComponentServerConstants.TypeParamLabelArgs ?? (ComponentServerConstants.TypeParamLabelArgs = new Compound(ComponentServerConstants.TypeParamLabel, Compound.nil)), null, globals).crossCons(ComponentServerConstants.TypeParamName.crossCons(env.lookupVariable(LispSymbols.StringName).apply(ComponentServerConstants.TypeParamLabelArgs ?? (ComponentServerConstants.TypeParamLabelArgs = new Compound(ComponentServerConstants.TypeParamLabel, Compound.nil)), null, globals).crossCons(ComponentServerConstants.TypeParamCommentEnd.crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// This is the argument matcher for closure 2. It returns a frame binding XSymbol to the single
    /// argument, or KStream.theEmptyStream for no match. For example, (A) binds X to A, while ()
    /// and (A B) both fail.
    /// </summary>
    public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
    {
      Frame frame=PairFrame.nil;
      // The check exp != nil rejects the empty list, and a nil cdr requires that there is no
      // second element.
      if ((exp)!=Compound.nil && (exp.cdr)==Compound.nil) {
        // addBinding returns the extended frame, so the assignment is needed to keep the binding.
        frame=frame.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
        return frame;
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The body of closure 2: it runs on an environment that already holds XSymbol, bound by
    /// MatchSingleArgument.
    /// </summary>
    public Flowable CreateIfNamed(Environment env, Globals globals)
    {
      // Builds If ClassNameArgName Is GetTypeName(x) Then Return New x() with empty parameters.
      // The bound class x is used twice: its type name for the comparison, and its constructor
      // node for New.
      return env.lookupVariable(LispSymbols.IfKeyword).apply(env.lookupVariable(LispSymbols.VbIsKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(ComponentServerConstants.ClassNameArgNameArgs ?? (ComponentServerConstants.ClassNameArgNameArgs = new Compound(ComponentServerConstants.ClassNameArgName, Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.GetTypeName).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ReturnKeyword).apply(env.lookupVariable(LispSymbols.NewKeyword).apply(env.lookupVariable(LispSymbols.ConstructorKeyword).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }

    public Flowable GetServerMainCodeEnd(Environment env, Globals globals)
    {
      // A project that is not a component server gets an empty segment and leaves MainAlreadyAdded
      // untouched. Otherwise MarkMainAdded both records the flag and supplies the code.
      return (env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(Compound.nil, null, globals).getHead())==Globals.FALSE?env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals):MarkMainAdded(env, globals);
    }

    public Flowable MarkMainAdded(Environment env, Globals globals)
    {
      // The flag is set before the code end is fetched. From then on, AddStartupCode and
      // AddComponentServerCode both skip their own Main.
      env.setVariable(LispSymbols.MainAlreadyAdded, Globals.TRUE).forceAllSolutions();
      // Returns whatever GetMainCodeEnd yields when it is called with no arguments.
      return env.lookupVariable(LispSymbols.GetMainCodeEnd).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// Selects the body that apply runs: 0, 1 or 2.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals argument is not stored, which lets getcopy pass null.
    /// </summary>
    public ErrorProcedure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid=cid;
    }

    /// <summary>
    /// args are the call's arguments. exp is consulted only when the arguments do not match the
    /// chosen body.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      // env holds the match result: a frame on success, KStream.theEmptyStream on mismatch. Both
      // stay null when closureid matches no case.
      Flowable res=null, env=null;
      switch (closureid) {
      // Ids 0 and 1 accept only an empty argument list. The empty frame is adjoined onto the
      // captured environment before the body runs; any argument gives the empty stream instead.
      case 0:
        if ((args)==Compound.nil) {
          env=PairFrame.nil;
          res=GetServerMainCodeEnd(this.env.adjoin((Frame)(env).getHead()), globals);
        } else env=KStream.theEmptyStream;
        break;
      case 2:
        // Id 2 matches exactly one argument, and its frame carries the X binding into
        // CreateIfNamed.
        env=MatchSingleArgument(args, this.env, globals);
        // CreateIfNamed runs only on a match, so res stays null until the mismatch handling below
        // sets it.
        if ((env)!=KStream.theEmptyStream) {
          res=CreateIfNamed(this.env.adjoin((Frame)(env).getHead()), globals);
        }
        break;
      // Id 1 has the same shape as id 0 but runs AddStartupCode.
      case 1:
        if ((args)==Compound.nil) {
          env=PairFrame.nil;
          res=AddStartupCode(this.env.adjoin((Frame)(env).getHead()), globals);
        } else env=KStream.theEmptyStream;
        break;
      }
      // On mismatch, exp decides the result. CallXOperator yields the empty stream, a symbol is
      // returned unchanged, and anything else throws OutOfTheLanguageException. For example,
      // closure 1 called with one argument and a symbol exp returns that symbol.
      if ((env)==KStream.theEmptyStream) {
        if ((exp)==LispSymbols.CallXOperator) {
          res=KStream.theEmptyStream;
        } else {
          if (!(exp.isSymbol())) 
              throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 
          else {
            res=exp;
          }
        }
      }
      // An id outside 0, 1 and 2 runs no case and skips the mismatch check, so null is returned.
      return res;
    }

    /// <summary>
    /// The copy keeps closureid but binds the new environment; null is passed for globals because
    /// the constructor ignores it.
    /// </summary>
    override public ClosureAtom getcopy(Environment env)
    {
      return new ErrorProcedure(closureid, env, null);
    }

  }
}
