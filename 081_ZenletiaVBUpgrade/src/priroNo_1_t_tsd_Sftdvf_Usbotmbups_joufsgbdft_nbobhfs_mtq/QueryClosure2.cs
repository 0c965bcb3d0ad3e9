/*
 * Implements a closure whose apply method uses closureid to pick one of four rule bodies. Each
 * body first matches the argument list against a pattern and then runs in an environment extended
 * with the matched bindings. Match helpers add bindings to a Frame and return it as a one-frame
 * result, or return KStream.theEmptyStream when there is no match. Segment patterns try a list at
 * every position and interleave the results lazily. Multi-step matches chain through flatmap or
 * interleave using GenericInternalFunction or GenericPromise objects, whose integer label routes
 * back into call together with a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq {
  [Serializable()]
  public class QueryClosure2:ClosureAtom {
     
    /// <summary>
    /// The constructor keeps only cid: env goes to the base class and globals is dropped, which is
    /// why getcopy can pass null for it.
    /// </summary>
    public QueryClosure2(int cid, Environment env,Globals globals) : base(env) {
    closureid = cid;
     
    }
    
    /// <summary>
    /// Selects the rule apply runs: 0 matches an InterfaceSubDeclMarker form, 1 returns the first
    /// of two arguments, 2 matches a segment holding an ImplementsMarker form, and 3 calls
    /// GetInheritedInterfacesForInterface.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Accepts exactly one argument, because the condition rejects nil and any list with a second
    /// element. So (x) binds ClassName to x, while () and (x y) give the empty stream.
    /// </summary>
    public Flowable BindSingleArg(Compound exp, Environment env, Globals globals) {
       Frame nframe = PairFrame.nil;
      if( !(exp == Compound.nil || exp.cdr != Compound.nil)) {
         nframe = nframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
        return nframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Calls the function bound to GetInheritedInterfacesForInterface with two arguments, the
    /// current ClassName value and the current InheritedInterfacesForInterface value, passing null
    /// as the expression argument.
    /// </summary>
    public Flowable ApplyToArgs(Environment env, Globals globals) {
      return env.lookupVariable(MigrationSymbols.GetInheritedInterfacesForInterface).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.InheritedInterfacesForInterface).crossCons((Flowable)Compound.nil)), (Flowable) null, globals);
    }
    /// <summary>
    /// Matches a two-part argument list. The first element must be a segment that contains an
    /// implements form, and the rest must hold exactly one element, which label 6 binds to
    /// ClassName for every frame the first step yields.
    /// </summary>
    public Flowable BindAllArgs(Compound exp, Environment env, Globals globals) {
       Frame nframe = PairFrame.nil;
      if( exp != Compound.nil) {
         Flowable curr = ExpandSexp(exp.car, nframe, env, globals);
        QueryClosure2 sc = this; int mylabel = 6; object[] stovars = new object[3]; stovars[0] = exp.cdr; stovars[1] = env; stovars[2] = globals; return curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same single-element test as BindSingleArg, but it extends the frame it is given instead of
    /// starting from an empty one.
    /// </summary>
    public Flowable BindOneToFrame(Compound exp, Frame cframe, Environment  env, Globals globals) {
      if( !(exp == Compound.nil || exp.cdr != Compound.nil)) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Only a SegmentAtom can match, so a plain list yields no frames even if it contains the
    /// marker.
    /// </summary>
    public Flowable ExpandSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if( exp is SegmentAtom) {
        return ExpandSegment(((SegmentAtom)exp).segmentValue() , cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return InterleaveSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Searches each position of the segment for an element that ResolveFunctor accepts. S0Marker
    /// is bound to a SegmentAtom from iseg up to the current position, and that atom's end moves
    /// forward as exp advances, so the binding names the elements before the candidate. Example:
    /// for the segment (a (ImplementsMarker ImplementsFlag) b), S0 becomes (a) and S1 becomes (b).
    /// </summary>
    public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
       Frame nframe = cframe; Flowable curr; SegmentAtom tmpit = (new SegmentAtom(iseg, exp)); cframe = cframe.addBinding(new Binding (MigrationSymbols.S0Marker, tmpit));
      while (exp != Compound.nil) {
        // A non-empty result means this position matched. Later positions are deferred to a label
        // 5 promise, which restarts from the untouched frame nframe, so every match position is
        // produced lazily.
        if( (curr = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          QueryClosure2 sc5 = this; int mylabel4 = 5; object[] stovars2 = new object[5]; stovars2[0] = exp; stovars2[1] = iseg; stovars2[2] = nframe; stovars2[3] = env; stovars2[4] = globals; return curr.interleave(new GenericPromise(sc5, mylabel4, stovars2) );
        }
        exp = exp.cdr; tmpit.setEnd (exp);
      }
      // Reached only when no position matched; exp is nil here, so this returns the empty stream.
      return  EvaluateSequence (exp, cframe, env, globals); 
    }
    /// <summary>
    /// Matches the element at the current position against the implements form, then for each
    /// resulting frame label 4 binds the tail after it as S1Marker.
    /// </summary>
    public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
      if( exp != Compound.nil) {
        Flowable curr = ResolveFunctor(exp.car, cframe, env, globals);
        QueryClosure2 sc = this;
        int mylabel = 4;
        object[] stovars = new object[3];
        stovars[0] = exp.cdr;
        stovars[1] = env;
        stovars[2] = globals;
        return curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ExpandSegmentTail(Compound exp, Frame cframe, Environment  env, Globals globals) {
      return WrapSegmentArg(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S1Marker to a SegmentAtom running from exp to the end of the list and returns the
    /// extended frame.
    /// </summary>
    public Flowable WrapSegmentArg(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = (cframe.addBinding(new Binding (MigrationSymbols.S1Marker, (Flowable)(new SegmentAtom(exp, Compound.nil))))); ;
    }
    /// <summary>
    /// Accepts only a form headed by ImplementsMarker and passes its argument list on; any other
    /// form yields no frames.
    /// </summary>
    public Flowable ResolveFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ImplementsMarker) )!=null) {
          return ReturnFrameIfMarker((((Compound)exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Returns the frame unchanged only when there is exactly one argument and it is equalp to
    /// ImplementsFlag.
    /// </summary>
    public Flowable ReturnFrameIfMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
      if( !(exp == Compound.nil  || exp.cdr != Compound.nil || !exp.car.equalp(ClassSymbols.ImplementsFlag))) {
         return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Records ClassName as implementing the flag, then returns the input segment with the
    /// implements form removed.
    /// </summary>
    public Flowable RunAssertion(Environment env, Globals globals) {
      // The SegmentIncludes result is inverted to TRUE or FALSE and then tested against FALSE. The
      // branch therefore runs when the pair of ClassName and a segment of ImplementsFlagList is
      // absent from InheritedInterfacesForInterface. ImplementsFlagList is built once, as the
      // one-element list of ImplementsFlag, and then cached in that static field.
      if( ((Flowable)(env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(ClassSymbols.ImplementsFlagList !=null?ClassSymbols.ImplementsFlagList:ClassSymbols.ImplementsFlagList=new Compound(ClassSymbols.ImplementsFlag, Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.InheritedInterfacesForInterface).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE)).getHead()!=Globals.FALSE) {
         // Prepends the same pair with ConsSegment, so repeated runs for one class add it only
         // once; forceAllSolutions makes the assignment happen now.
         env.setVariable(MigrationSymbols.InheritedInterfacesForInterface, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(ClassSymbols.ImplementsFlagList !=null?ClassSymbols.ImplementsFlagList:ClassSymbols.ImplementsFlagList=new Compound(ClassSymbols.ImplementsFlag, Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.InheritedInterfacesForInterface).crossCons((Flowable)Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
      }
      // Splices S0Marker and S1Marker back into one segment, which leaves out the matched
      // implements form that sat between them.
      return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0Marker).crossAppend(env.lookupVariable(MigrationSymbols.S1Marker).crossAppend((Flowable)Compound.nil)), (Flowable) null, globals);
    }
    /// <summary>
    /// Requires exactly two arguments, binding the first to CurrentImplements and the second to
    /// ClassName; any other length gives the empty stream.
    /// </summary>
    public Flowable BindPairArgs(Compound exp, Environment env, Globals globals) {
       Frame nframe = PairFrame.nil;
      if( exp.Length() == 2) {
        nframe = nframe.addBinding(new Binding(MigrationSymbols.CurrentImplements, (Flowable)exp.car));
        exp = exp.cdr;
        nframe = nframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
        exp = exp.cdr;
        return nframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ReturnFirstVar(Environment env, Globals globals) {
      return env.lookupVariable(MigrationSymbols.CurrentImplements);
    }
    /// <summary>
    /// Matches an argument list whose first element is an InterfaceSubDeclMarker form. For every
    /// frame the match yields, label 2 binds the remaining arguments as Rest. An empty list yields
    /// no frames.
    /// </summary>
    public Flowable EvaluateArgChain(Compound exp, Environment env, Globals globals) {
      Frame nframe = PairFrame.nil;
      if( exp == Compound.nil) {
        return KStream.theEmptyStream;
      }
      else {
        Flowable curr = ResolveOperator(exp.car, nframe, env, globals);
        QueryClosure2 sc = this;
        int mylabel = 2;
        object[] stovars = new object[3];
        stovars[0] = exp.cdr;
        stovars[1] = env;
        stovars[2] = globals;
        return curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
      }
    }
    public Flowable WrapSegmentFrame(Compound exp, Frame cframe, Environment  env, Globals globals) {
      return WrapSegmentSimple(exp, exp, cframe, env, globals);
    }
    public Flowable WrapSegmentSimple(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = (cframe.addBinding(new Binding (MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))))); ;
    }
    /// <summary>
    /// Accepts only a form headed by InterfaceSubDeclMarker and searches its arguments; other forms
    /// yield no frames.
    /// </summary>
    public Flowable ResolveOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.InterfaceSubDeclMarker) )!=null) {
        return (ProcessOperatorArgs( (((Compound)exp)).cdr, cframe, env, globals) );
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ProcessOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      return InterleaveOperatorSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Runs the same split search as InterleaveSegments, but binds the prefix as S1Marker, tries
    /// EvaluateOperatorArgs at each position and resumes through label 1. Example: for arguments (p
    /// F (ArgListMarker x y) P), the try at p fails, and the try at F binds S1 to (p), FunName to
    /// F, Args to (x y) and IsPropOriginally to P.
    /// </summary>
    public Flowable InterleaveOperatorSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
       Frame nframe = cframe; Flowable curr; SegmentAtom tmpit = (new SegmentAtom(iseg, exp)); cframe = cframe.addBinding(new Binding (MigrationSymbols.S1Marker, tmpit));
      while (exp != Compound.nil) {
        if( (curr = EvaluateOperatorArgs(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          QueryClosure2 sc1 = this; int mylabel0 = 1; object[] stovars0 = new object[5]; stovars0[0] = exp; stovars0[1] = iseg; stovars0[2] = nframe; stovars0[3] = env; stovars0[4] = globals; return curr.interleave(new GenericPromise(sc1, mylabel0, stovars0) );
        }
        exp = exp.cdr; tmpit.setEnd (exp);
      }
      return  EvaluateOperatorArgs (exp, cframe, env, globals); 
    }
    /// <summary>
    /// Needs at least two elements from the current position: the first is bound to FunName and the
    /// second must be an ArgListMarker form.
    /// </summary>
    public Flowable EvaluateOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if( exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(MigrationSymbols.FunName, (Flowable)exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      // The elements after the argument-list form go to label 0, which demands exactly one.
      if( exp != Compound.nil) {
         Flowable curr = ResolveHead(exp.car, cframe, env, globals);
        QueryClosure2 sc = this;
        int mylabel = 0;
        object[] stovars = new object[3];
        stovars[0] = exp.cdr;
        stovars[1] = env;
        stovars[2] = globals;
        return curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds IsPropOriginally only when exactly one element remains, so a match must end at the
    /// last argument of the form.
    /// </summary>
    public Flowable BindFirstArg(Compound exp, Frame cframe, Environment  env, Globals globals) {
      if( !(exp == Compound.nil || exp.cdr != Compound.nil)) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.IsPropOriginally, (Flowable)exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ResolveHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgListMarker) )!=null) {
        return (ProcessHeadArgs( (((Compound)exp)).cdr, cframe, env, globals) );
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ProcessHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      return WrapHeadSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Args to all arguments of the ArgListMarker form, as a segment running to the end of
    /// the list.
    /// </summary>
    public Flowable WrapHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = (cframe.addBinding(new Binding (MigrationSymbols.Args, (Flowable)(new SegmentAtom(exp, Compound.nil))))); ;
    }
    /// <summary>
    /// Builds FunRef as a DotMarker application over IdRefMarker references to the current module
    /// name and to FunName. It then looks up NewArgs for FunRef through GetArgumentsInfo on the
    /// symbol table.
    /// </summary>
    public Flowable RunGoalQuery(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(MigrationSymbols.FunRef ,env.lookupVariable(MigrationSymbols.DotMarker).apply(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons((Flowable)Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.FunName).crossCons((Flowable)Compound.nil), (Flowable) null, globals).crossCons((Flowable)Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(MigrationSymbols.NewArgs, MUtils.the_sexecuting(MigrationSymbols.GetArgumentsInfo, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.FunRef).crossCons((Flowable)Compound.nil), (Flowable) null, globals))).forceAllSolutions();
      // tcond is TRUE only when the looked-up NewArgs is empty and the matched Args is not.
      Flowable tcond = (env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.NewArgs).crossCons((Flowable)Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE && env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.Args).crossCons((Flowable)Compound.nil), (Flowable) null, globals).getHead() == Globals.FALSE)? Globals.TRUE: Globals.FALSE;
      (tcond.getHead() == Globals.FALSE? Globals.TRUE: env.setVariable(MigrationSymbols.NewArgs, env.lookupVariable(MigrationSymbols.Args))).forceAllSolutions();
      // Replaces FunName with GetRenamedName from the renaming table. Its arguments are the
      // StringAppend of module name, NameSeparator and FunName, then the bare FunName, then the
      // table's Functions.
      env.setVariable(MigrationSymbols.FunName, MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(ClassSymbols.NameSeparator.crossCons(env.lookupVariable(MigrationSymbols.FunName).crossCons((Flowable)Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.FunName).crossCons(MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).crossCons((Flowable)Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
      // Output segment: a new InterfaceSubDeclMarker form holding the S1Marker prefix, the renamed
      // FunName, an ArgListMarker form over NewArgs, and IsPropOriginally. It is followed by the
      // elements that CorrectArgumentDeclarations returns for Rest.
      return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.InterfaceSubDeclMarker).apply(env.lookupVariable(MigrationSymbols.S1Marker).crossAppend(env.lookupVariable(MigrationSymbols.FunName).crossCons(env.lookupVariable(MigrationSymbols.ArgListMarker).apply(env.lookupVariable(MigrationSymbols.NewArgs).crossAppend((Flowable)Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.IsPropOriginally).crossCons((Flowable)Compound.nil)))) , (Flowable) null, globals).crossCons(env.lookupVariable(MigrationSymbols.CorrectArgumentDeclarations).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend((Flowable)Compound.nil), (Flowable) null, globals).crossAppend((Flowable)Compound.nil)), (Flowable) null, globals);
    }
    /// <summary>
    /// Continuation entry point: each object created with this closure calls back with its label,
    /// its saved state and the previous step's output in arg. Labels 0, 2, 4 and 6 extend the frame
    /// in arg; 1 and 5 resume a split search and ignore arg; 3 and 7 run a body per frame.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg)
    {
      Flowable result = null;
      switch(label)
      {
      // Labels 7 and 3 store the environment adjoined with the frame in the static
      // InternalFunction.addjoinresult, and the body then runs in it.
      case 7:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = RunAssertion(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 6:
        result = BindOneToFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // state[0] is the position that just matched, so resuming from its cdr avoids producing the
      // same match twice.
      case 5:
        result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 4:
        result = ExpandSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 3:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = RunGoalQuery(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 2:
        result = WrapSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 1:
        result = InterleaveOperatorSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 0:
        result = BindFirstArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      }
      return result;
    }
    /// <summary>
    /// Runs the rule chosen by closureid. When the pattern fails, the result depends on exp: the
    /// empty stream under CallXOperator, a SymbolAtom returned unchanged, or an
    /// OutOfTheLanguageException for anything else.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable tnext = null;
      switch(closureid)
      {
      case 3:
        if( (tnext = BindSingleArg(args, env, globals)) != KStream.theEmptyStream)
        {
          result = ApplyToArgs(env.adjoin((Frame)(tnext.getHead())), globals);
        }
        break;
      case 2:
        if( (tnext = BindAllArgs(args, env, globals)) != KStream.theEmptyStream)
        {
          // Outside CallXOperator the body runs once, on the first matched frame only.
          if( exp != MigrationSymbols.CallXOperator)
          {
            result = RunAssertion(env.adjoin((Frame)(tnext.getHead())), globals);
          }
          else
          {
            // Under CallXOperator every frame is handed lazily to label 7, which adjoins it and
            // runs RunAssertion.
            Flowable curr = tnext;
            QueryClosure2 sc = this;
            int mylabel = 7;
            object[] stovars = new object[1];
            stovars[0] = globals;
            result = curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
          }
        }
        break;
      case 1:
        if( (tnext = BindPairArgs(args, env, globals)) != KStream.theEmptyStream)
        {
          result = ReturnFirstVar(env.adjoin((Frame)(tnext.getHead())), globals);
        }
        break;
      case 0:
        if( (tnext = EvaluateArgChain(args, env, globals)) != KStream.theEmptyStream)
        {
          if( exp != MigrationSymbols.CallXOperator)
          {
            result = RunGoalQuery(env.adjoin((Frame)(tnext.getHead())), globals);
          }
          else
          {
            // Label 3 does the same for RunGoalQuery.
            Flowable curr = tnext;
            QueryClosure2 sc = this;
            int mylabel = 3;
            object[] stovars = new object[1];
            stovars[0] = globals;
            result = curr.flatmap(new GenericInternalFunction(sc,mylabel,stovars));
          }
        }
        break;
      }
      // tnext stays null for a closureid outside 0 to 3, so that case skips this block and returns
      // null.
      if( tnext == KStream.theEmptyStream)
      {
        if( exp == MigrationSymbols.CallXOperator)
        {
          result = KStream.theEmptyStream;
        }
        else
        {
          if( exp is SymbolAtom)
          {
            result = exp;
          }
          else
          {
            // A failed match on an expression that is not a symbol raises this exception, carrying
            // the expression.
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// A copy keeps closureid and binds to the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return (new QueryClosure2(closureid, env, null));
    }
  }
}
