/*
 * Implements four callable closures for an s-expression runtime, chosen by closureid: loading a
 * file through an input port, classifying a symbol from its static type, resolving a binding name
 * to a complete name, and rewriting a name to a joined module-and-component form. Each apply first
 * binds its arguments into a fresh frame by arity. It then runs the matching body in the closure
 * environment extended by that frame, with defineVariable and setVariable holding the intermediate
 * values. Pattern matchers return frame streams, and lazy steps save a label and a state array in
 * GenericInternalFunction or GenericPromise. call later resumes the matching method from that
 * label, and the bodies use only the first frame of any match.
 */
namespace TyperCorrector.PropertyRules {
   using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
   using InternalFunction=Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
   using GenericInternalFunction=Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
   using Sexp=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
   using Compound=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
   using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
   using Globals=Zenletia.Kablok.Runtime.evaluator.Globals;
   using KStream=Zenletia.Kablok.Runtime.evaluator.streams.KStream;
   using Frame=Zenletia.Kablok.Runtime.evaluator.environments.Frame;
   using Binding=Zenletia.Kablok.Runtime.evaluator.environments.Binding;
   using PairFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
   using SegmentAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
   using StringAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
   using WfeHelper=Zenletia.Kablok.Runtime.matcher.WfeHelper;
   using AMHelper=Zenletia.Kablok.Runtime.matcher.AMHelper;
   using ClosureAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
   using MUtils=Zenletia.Kablok.Runtime.matcher.MUtils;
   using OutOfTheLanguageException=Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
   using DelayedCallInterface=Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
   using Forzable=Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
   using GenericPromise=Zenletia.Kablok.Runtime.utils.GenericPromise;
   using SymbolAtom=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
   using Primitive=Zenletia.Kablok.Runtime.evaluator.primitives.Primitive;
   /// <summary>
   /// apply dispatches on closureid to one of four bind-then-run pairs, and call dispatches
   /// continuation labels 0 to 8 back into the matcher methods below.
   /// </summary>
   [System.Serializable]
   public class RuleClosure : ClosureAtom {
      /// <summary>
      /// Binds exactly two arguments, the first to FilenameSymbol and the second to EnvironSymbol,
      /// in argument order. Any other count gives theEmptyStream, which apply treats as an arity
      /// failure.
      /// </summary>
      public Flowable BindTwoArgs(Compound exp,Environment env,Globals globals) {
         Frame p=PairFrame.nil;
         if (exp.Length() == 2) {
            p=p.addBinding(new Binding(KnownSymbols.FilenameSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.EnvironSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            // The frame itself is returned as the Flowable, and apply reads it back through
            // getHead to adjoin it to the closure environment.
            return p;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Opens an input port on the bound file name with the default encoding and defines it as
      /// FromPort. It then defines Res as load applied to that port followed by the spliced output
      /// of segment. segment gets the environ value when the null check on it yields FALSE, and no
      /// argument otherwise. Each step is forced with forceAllSolutions, so the port exists before
      /// load runs.
      /// </summary>
      public Flowable ApplyRewrite(Environment env,Globals globals) {
         ((Sexp)(env.defineVariable(KnownSymbols.FromPortSymbol,env.lookupVariable(KnownSymbols.OpenInputFileSymbol).apply(env.lookupVariable(KnownSymbols.FilenameSymbol).crossCons(env.lookupVariable(KnownSymbols.DefEncodingSymbol).crossCons((Flowable)Compound.nil)),null,globals)))).forceAllSolutions();
         ((Sexp)(env.defineVariable(KnownSymbols.ResSymbol,env.lookupVariable(KnownSymbols.LoadSymbol).apply(env.lookupVariable(KnownSymbols.FromPortSymbol).crossCons(((env.lookupVariable(KnownSymbols.NullCheckSymbol).apply(env.lookupVariable(KnownSymbols.EnvironSymbol).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE)?env.lookupVariable(KnownSymbols.SegmentSymbol).apply(env.lookupVariable(KnownSymbols.EnvironSymbol).crossCons((Flowable)Compound.nil),null,globals):env.lookupVariable(KnownSymbols.SegmentSymbol).apply((Compound)Compound.nil,null,globals)).crossAppend((Flowable)Compound.nil)),null,globals)))).forceAllSolutions();
         // Closing follows the forced load, so the load has already run against the open port. The
         // method returns Res, not the result of close.
         env.lookupVariable(KnownSymbols.CloseSymbol).apply(env.lookupVariable(KnownSymbols.FromPortSymbol).crossCons((Flowable)Compound.nil),null,globals).forceAllSolutions();
         return env.lookupVariable(KnownSymbols.ResSymbol);
      }
      /// <summary>
      /// Binds exactly four arguments in order: complete name, type, parent environment and typer
      /// environment. Any other count gives theEmptyStream.
      /// </summary>
      public Flowable BindFourArgs(Compound exp,Environment env,Globals globals) {
         Frame p=PairFrame.nil;
         if (exp.Length() == 4) {
            p=p.addBinding(new Binding(KnownSymbols.TyperCompleteNameSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.TypeSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.ParentEnvironmentSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.TyperEnvironmentSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            return p;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Defines three variables in order, each forced before the next one reads it.
      /// OriginalSymbolCompleteName comes from binding-name-to-complete-name-impl on the name and
      /// parent environment. StaticType is the bound type unchanged when eval of the TRUE or FALSE
      /// from MatchesPattern in the typer environment gives FALSE; otherwise it is what
      /// MUtils.the_sexecuting builds from StaticSymbol and the type. OriginalSymbolClassification
      /// comes from SelectRewrite, which reads both earlier variables.
      /// </summary>
      public Flowable RewriteWithRule(Environment env,Globals globals) {
         ((Sexp)(env.defineVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol,env.lookupVariable(KnownSymbols.BindingNameToCompleteNameImplSymbol).apply(env.lookupVariable(KnownSymbols.TyperCompleteNameSymbol).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals)))).forceAllSolutions();
         ((Sexp)(env.defineVariable(KnownSymbols.StaticTypeSymbol,((env.lookupVariable(KnownSymbols.EvalSymbol).apply(MatchesPattern(env,globals).crossCons(env.lookupVariable(KnownSymbols.TyperEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE)?env.lookupVariable(KnownSymbols.TypeSymbol):MUtils.the_sexecuting(KnownSymbols.StaticSymbol,env.lookupVariable(KnownSymbols.TypeSymbol)))))).forceAllSolutions();
         ((Sexp)(env.defineVariable(KnownSymbols.OriginalSymbolClassificationSymbol,SelectRewrite(env,globals)))).forceAllSolutions();
         // The result pairs the resolved complete name with its classification through epair.
         return env.lookupVariable(KnownSymbols.EpairSymbol).apply(env.lookupVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol).crossCons(env.lookupVariable(KnownSymbols.OriginalSymbolClassificationSymbol).crossCons((Flowable)Compound.nil)),null,globals);
      }
      /// <summary>
      /// Classifies the head of StaticType. An arrow-keyword functor form leads to Property, Event,
      /// Sub or Function, a class-keyword form to Enum, Udt or Variable, and anything else to
      /// Variable. Only the first frame of a match is adjoined.
      /// </summary>
      public Flowable SelectRewrite(Environment env,Globals globals) {
         Sexp newObj=env.lookupVariable(KnownSymbols.StaticTypeSymbol).getHead();
         Flowable flw=null;
         Frame cframe=PairFrame.nil;
         // MatchTailFrames gives theEmptyStream unless the head is a well-formed arrow-keyword
         // functor expression. On a match its frames bind Contents and SourceType.
         if ((flw=MatchTailFrames(newObj,cframe,env,globals)) != KStream.theEmptyStream) {
            env=env.adjoin(flw.getHead() as Frame);
            // Tests run in order and the first result other than FALSE decides. The TyperIsProp
            // check on the complete name, evaluated in the parent environment, gives Property.
            // Next, is-substring of EventsPrefixString in TyperCompleteName gives Event. Next, the
            // TyperIsSub check gives Sub, and the last branch gives Function. The event test reads
            // the raw TyperCompleteName, not the resolved name.
            return env.lookupVariable(KnownSymbols.EvalSymbol).apply(((Sexp)(KnownSymbols.TyperIsPropSymbol)).apply(env.lookupVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE?env.lookupVariable(KnownSymbols.IsSubstringSymbol).apply(((Sexp)(LiteralAtoms.EventsPrefixString)).crossCons(env.lookupVariable(KnownSymbols.TyperCompleteNameSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE?env.lookupVariable(KnownSymbols.EvalSymbol).apply(((Sexp)(KnownSymbols.TyperIsSubSymbol)).apply(env.lookupVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE?Globals.TRUE.getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(KnownSymbols.FunctionSymbol):env.lookupVariable(KnownSymbols.SubSymbol):env.lookupVariable(KnownSymbols.EventSymbol):env.lookupVariable(KnownSymbols.PropertySymbol);
         }
         // Tried only after the arrow match has failed. The TyperIsEnum check gives Enum, then the
         // TyperIsUdt check gives Udt, and otherwise the result is Variable.
         if ((flw=MatchAllFrames(newObj,cframe,env,globals)) != KStream.theEmptyStream) {
            env=env.adjoin(flw.getHead() as Frame);
            return env.lookupVariable(KnownSymbols.EvalSymbol).apply(((Sexp)(KnownSymbols.TyperIsEnumSymbol)).apply(env.lookupVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE?env.lookupVariable(KnownSymbols.EvalSymbol).apply(((Sexp)(KnownSymbols.TyperIsUdtSymbol)).apply(env.lookupVariable(KnownSymbols.OriginalSymbolCompleteNameSymbol).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE?Globals.TRUE.getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(KnownSymbols.VariableSymbol):env.lookupVariable(KnownSymbols.UdtSymbol):env.lookupVariable(KnownSymbols.EnumSymbol);
         }
         // Neither functor form matched, so the classification defaults to Variable.
         flw=PairFrame.nil;
         env=env.adjoin(flw.getHead() as Frame);
         return env.lookupVariable(KnownSymbols.VariableSymbol);
      }
      
      /// <summary>
      /// Checks for a class-keyword functor form and binds its operands as Contents. Label 8 then
      /// adds SourceType, bound to the whole expression, to each resulting frame.
      /// </summary>
      public Flowable MatchAllFrames(Sexp exp,Frame cframe,Environment env,Globals globals) {
         Flowable flw=null;
         flw=CheckFunctorFrames(exp,cframe,env,globals);
         Flowable jj=flw;
         RuleClosure self=this;
         // call label 8 reads exp, env and globals from this state array, in this index order.
         int nextLabel=8;
         object[] nextState=new object[]{exp,env,globals};
         return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
      }
      public Flowable AddExpressionBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
         cframe=cframe.addBinding(new Binding(KnownSymbols.SourceTypeSymbol,(Flowable)exp));
         return cframe;
      }
      /// <summary>
      /// wfeFunctorCheckExpression returns null on no match. On a match its result is treated as a
      /// Compound, and the cdr (the operands after the functor) becomes the Contents segment.
      /// </summary>
      public Flowable CheckFunctorFrames(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KnownSymbols.ClassKeywordSymbol)) != null) {
            return MatchSegmentsFrom(((Compound)exp).cdr,cframe,env,globals);
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchSegmentsFrom(Compound exp,Frame cframe,Environment env,Globals globals) {
         return AddSegmentBinding(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// The segment runs from the operand list to nil, so Contents takes all operands in one step
      /// with no backtracking; iseg is not read.
      /// </summary>
      public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
         return cframe=cframe.addBinding(new Binding(KnownSymbols.ContentsSymbol,new SegmentAtom(exp,Compound.nil)));
      }
      
      /// <summary>
      /// Arrow-keyword counterpart of MatchAllFrames, which continues through label 7 to
      /// AddExpressionFrame.
      /// </summary>
      public Flowable MatchTailFrames(Sexp exp,Frame cframe,Environment env,Globals globals) {
         Flowable flw=null;
         flw=MatchFunctorTail(exp,cframe,env,globals);
         Flowable jj=flw;
         RuleClosure self=this;
         int nextLabel=7;
         object[] nextState=new object[]{exp,env,globals};
         return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
      }
      public Flowable AddExpressionFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
         cframe=cframe.addBinding(new Binding(KnownSymbols.SourceTypeSymbol,(Flowable)exp));
         return cframe;
      }
      /// <summary>
      /// Succeeds only when the expression is a well-formed functor form headed by
      /// ArrowKeywordSymbol.
      /// </summary>
      public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)KnownSymbols.ArrowKeywordSymbol)) != null) {
            return MatchSegmentTail(((Compound)exp).cdr,cframe,env,globals);
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals) {
         return AddSegmentFrame(exp,exp,cframe,env,globals);
      }
      public Flowable AddSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
         return cframe=cframe.addBinding(new Binding(KnownSymbols.ContentsSymbol,new SegmentAtom(exp,Compound.nil)));
      }
      /// <summary>
      /// Returns Globals.TRUE when the head of the bound Type passes the TconstraintSymbol type
      /// check, and Globals.FALSE otherwise. RewriteWithRule passes this value on to eval.
      /// </summary>
      public Flowable MatchesPattern(Environment env,Globals globals) {
         Sexp newObj=env.lookupVariable(KnownSymbols.TypeSymbol).getHead();
         Flowable flw=null;
         Frame cframe=PairFrame.nil;
         if ((flw=CheckTypeMatch(newObj,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
            return Globals.TRUE;
         }
         flw=PairFrame.nil;
         return Globals.FALSE;
      }
      /// <summary>
      /// On success the unchanged frame is returned, so it acts as a one-frame match stream.
      /// </summary>
      public Flowable CheckTypeMatch(Sexp expr,Frame cframe,Environment env,Globals globals) {
         if (! AMHelper.isType(KnownSymbols.TconstraintSymbol,expr,env,globals)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Same binding as BindLeftRightPair: the name, then the parent environment, for exactly two
      /// arguments.
      /// </summary>
      public Flowable BindOperandPair(Compound exp,Environment env,Globals globals) {
         Frame p=PairFrame.nil;
         if (exp.Length() == 2) {
            p=p.addBinding(new Binding(KnownSymbols.TyperCompleteNameSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.ParentEnvironmentSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            return p;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Runs the aux resolver once and keeps its answer as Result.
      /// </summary>
      public Flowable ReduceOperands(Environment env,Globals globals) {
         ((Sexp)(env.defineVariable(KnownSymbols.ResultSymbol,env.lookupVariable(KnownSymbols.BindingNameToCompleteNameAuxSymbol).apply(env.lookupVariable(KnownSymbols.TyperCompleteNameSymbol).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals)))).forceAllSolutions();
         // If equal reports Result identical to the original name, Result is returned as is.
         // Otherwise the impl resolver runs again on Result in the same parent environment. So an
         // unchanged aux answer ends resolution here, while a changed one gets a further impl
         // pass.
         return (env.lookupVariable(KnownSymbols.EqualSymbol).apply(env.lookupVariable(KnownSymbols.TyperCompleteNameSymbol).crossCons(env.lookupVariable(KnownSymbols.ResultSymbol).crossCons((Flowable)Compound.nil)),null,globals).getHead() == Globals.FALSE)?env.lookupVariable(KnownSymbols.BindingNameToCompleteNameImplSymbol).apply(env.lookupVariable(KnownSymbols.ResultSymbol).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals):env.lookupVariable(KnownSymbols.ResultSymbol);
      }
      public Flowable BindLeftRightPair(Compound exp,Environment env,Globals globals) {
         Frame p=PairFrame.nil;
         if (exp.Length() == 2) {
            p=p.addBinding(new Binding(KnownSymbols.TyperCompleteNameSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            p=p.addBinding(new Binding(KnownSymbols.ParentEnvironmentSymbol,(Flowable)exp.car));
            exp=exp.cdr;
            return p;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Strips prefixes and then postfixes from the name, forcing each step, and lets
      /// RewriteSequence possibly replace the result. The returned value is whatever
      /// OriginalSymbolName holds after all three steps.
      /// </summary>
      public Flowable ResolveAndRewrite(Environment env,Globals globals) {
         ((Sexp)(env.defineVariable(KnownSymbols.OriginalSymbolNameSymbol,env.lookupVariable(KnownSymbols.RemovePrefixesSymbol).apply(env.lookupVariable(KnownSymbols.TyperCompleteNameSymbol).crossCons((Flowable)Compound.nil),null,globals)))).forceAllSolutions();
         // setVariable overwrites the variable defined just above instead of defining a second
         // one.
         env.setVariable(KnownSymbols.OriginalSymbolNameSymbol,env.lookupVariable(KnownSymbols.RemovePostfixesSymbol).apply(env.lookupVariable(KnownSymbols.OriginalSymbolNameSymbol).crossCons((Flowable)Compound.nil),null,globals)).forceAllSolutions();
         // The return value of RewriteSequence is discarded. Its effect reaches this method only
         // through setVariable on OriginalSymbolName.
         RewriteSequence(env,globals).forceAllSolutions();
         return env.lookupVariable(KnownSymbols.OriginalSymbolNameSymbol);
      }
      /// <summary>
      /// Matches the name string against module characters, an UnderscoreChar, a component name
      /// free of UnderscoreChar, another UnderscoreChar, then one or more NumericChar elements
      /// reaching the end. Each split is kept only if label 6 finds the control-array check not
      /// FALSE. For example, writing _ for UnderscoreChar and assuming digits pass: "a_b_c_2" first
      /// tries module "a" with component "b" and fails at "_c". The next split gives module "a_b"
      /// and component "c", and on success the name becomes "a_bc".
      /// </summary>
      public Flowable RewriteSequence(Environment env,Globals globals) {
         Sexp newObj=env.lookupVariable(KnownSymbols.OriginalSymbolNameSymbol).getHead();
         Flowable flw=null;
         Frame cframe=PairFrame.nil;
         Flowable jj=MatchSequenceHead(newObj,cframe,env,globals);
         RuleClosure self=this;
         int nextLabel=6;
         object[] nextState=new object[]{env,globals};
         // Label 6 filters each split with the control-array check, so flw is theEmptyStream when
         // no split both matches and passes.
         if ((flw=jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState)))   != KStream.theEmptyStream) {
            env=env.adjoin(flw.getHead() as Frame);
            // The new name is the module characters directly followed by the component characters,
            // without the separators or the numeric suffix.
            return env.setVariable(KnownSymbols.OriginalSymbolNameSymbol,env.lookupVariable(KnownSymbols.StringSymbol).apply(env.lookupVariable(KnownSymbols.ModuleCharsSymbol).crossAppend(env.lookupVariable(KnownSymbols.CompNameSymbol).crossAppend((Flowable)Compound.nil)),null,globals));
         }
         // Without a match the name stays as ResolveAndRewrite left it, and nil is returned.
         flw=PairFrame.nil;
         return Compound.nil;
      }
      /// <summary>
      /// Joins ModuleChars and CompName into a string, as RewriteSequence does, and evaluates the
      /// TyperIsControlArray check on it in the parent environment. call label 6 reads the result
      /// as a condition.
      /// </summary>
      public Flowable BuildSequenceResult(Environment env,Globals globals) {
         return env.lookupVariable(KnownSymbols.EvalSymbol).apply(((Sexp)(KnownSymbols.TyperIsControlArraySymbol)).apply(env.lookupVariable(KnownSymbols.StringSymbol).apply(env.lookupVariable(KnownSymbols.ModuleCharsSymbol).crossAppend(env.lookupVariable(KnownSymbols.CompNameSymbol).crossAppend((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(KnownSymbols.ParentEnvironmentSymbol).crossCons((Flowable)Compound.nil)),null,globals);
      }
      public Flowable MatchSequenceHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
         return MatchStringExpression(exp,cframe,env,globals);
      }
      /// <summary>
      /// Only a StringAtom can match, and its characters are matched as a list.
      /// </summary>
      public Flowable MatchStringExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (exp is StringAtom) {
            return MatchCharSequence(((StringAtom)exp).toCharList(),cframe,env,globals);
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchCharSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
         return CollectSegmentItems(exp,exp,cframe,env,globals);
      }
      /// <summary>
      /// Enumerates the ModuleChars prefix lazily. The segment runs from iseg to exp, so it starts
      /// empty. Each position that fails ProcessFirstItem extends the segment by one element. At
      /// the first position that succeeds, its solutions are interleaved with a label 4 promise, so
      /// longer prefixes are tried only on demand.
      /// </summary>
      public Flowable CollectSegmentItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
         Frame ocframe=cframe;
         Flowable flw=null;
         int len=0;
         SegmentAtom segAtom=new SegmentAtom(iseg,exp);
         cframe=cframe.addBinding(new Binding(KnownSymbols.ModuleCharsSymbol,segAtom));
         while(exp != Compound.nil) {
            if ((flw=ProcessFirstItem(exp,cframe,env,globals)) != KStream.theEmptyStream) {
               Flowable jj=flw;
               RuleClosure self=this;
               int nextLabel=4;
               object[] nextState=new object[]{exp,iseg,ocframe,env,globals};
               // The promise saves ocframe, the frame from before ModuleChars was bound, so the
               // retry binds a fresh, longer segment.
               return jj.interleave(new GenericPromise(self,nextLabel,nextState));
            }
            else  {
               exp=exp.cdr;
               segAtom.setEnd(exp);
            }
         }
         // Reached only with exp at nil, where ProcessFirstItem returns theEmptyStream, which ends
         // the enumeration.
         return ProcessFirstItem(exp,cframe,env,globals);
      }
      /// <summary>
      /// Requires the current element to be UnderscoreChar and the next element to exist and not be
      /// UnderscoreChar. Label 3 then collects the component name from that next element.
      /// </summary>
      public Flowable ProcessFirstItem(Compound exp,Frame cframe,Environment env,Globals globals) {
         if (exp != Compound.nil && exp.car.equalp((Sexp)LiteralAtoms.UnderscoreChar)) {
            exp=exp.cdr;
         }
         else  {
            return KStream.theEmptyStream;
         }
         if (exp != Compound.nil) {
            Flowable jj=RequireNonEmptyHead(exp.car,cframe,env,globals);
            RuleClosure self=this;
            int nextLabel=3;
            // state[1] is the first component element and becomes the CompName segment start, and
            // state[0] is the element after it. So the component name always holds at least one
            // element.
            object[] nextState=new object[]{exp.cdr,exp,env,globals};
            return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Grows the CompName segment greedily over elements that are not UnderscoreChar. A
      /// multi-frame test result restarts this method per frame through label 2. At the first
      /// UnderscoreChar, or at the end, the frame holding CompName goes on to CollectTailFrame.
      /// </summary>
      public Flowable CollectTailItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
         Flowable flw=null;
         Frame ncframe=cframe;
         SegmentAtom segAtom=new SegmentAtom(iseg,exp);
         // ncframe, without CompName, is used for the element tests, while cframe with the binding
         // is the one passed on.
         cframe=cframe.addBinding(new Binding(KnownSymbols.CompNameSymbol,segAtom));
         while(exp != Compound.nil) {
            if ((flw=RequireNonEmptyTail(exp.car,ncframe,env,globals)) != KStream.theEmptyStream) {
               exp=exp.cdr;
               if (flw.isSingletonStream()) {
                  ncframe=flw.getHead() as Frame;
               }
               else  {
                  Flowable jj=flw;
                  RuleClosure self=this;
                  int nextLabel=2;
                  object[] nextState=new object[]{exp,iseg,env,globals};
                  return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
               }
            }
            else  {
               // An UnderscoreChar ends the component name, and the list from that element on must
               // be the numeric suffix.
               return CollectTailFrame(exp,cframe,env,globals);
            }
            segAtom.setEnd(exp);
         }
         // Reaching the end means no suffix separator was found, and CollectTailFrame returns
         // theEmptyStream for nil.
         return CollectTailFrame(exp,cframe,env,globals);
      }
      /// <summary>
      /// Inverse of CheckKeywordHead: returns the frame only for elements other than
      /// UnderscoreChar.
      /// </summary>
      public Flowable RequireNonEmptyTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! (CheckKeywordHead(exp,cframe,env,globals) == KStream.theEmptyStream)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Inverse of CheckKeywordTail: returns the frame only for elements other than
      /// UnderscoreChar, so a component name cannot start with one.
      /// </summary>
      public Flowable RequireNonEmptyHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! (CheckKeywordTail(exp,cframe,env,globals) == KStream.theEmptyStream)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Requires UnderscoreChar followed by at least one element passing the NumericChar check.
      /// Label 1 then checks the rest in CollectSegmentTail.
      /// </summary>
      public Flowable CollectTailFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
         if (exp != Compound.nil && exp.car.equalp((Sexp)LiteralAtoms.UnderscoreChar)) {
            exp=exp.cdr;
         }
         else  {
            return KStream.theEmptyStream;
         }
         if (exp != Compound.nil) {
            Flowable jj=CheckTypeTail(exp.car,cframe,env,globals);
            RuleClosure self=this;
            int nextLabel=1;
            object[] nextState=new object[]{exp.cdr,exp,env,globals};
            return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Every remaining element must pass the NumericChar check, and the match is accepted only
      /// when the list runs out. Assuming digits pass, "12" after the separator yields the frame,
      /// while "1x" gives theEmptyStream.
      /// </summary>
      public Flowable CollectSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
         Flowable flw=null;
         Frame ncframe=cframe;
         while(exp != Compound.nil) {
            if ((flw=CheckTypeFlag(exp.car,ncframe,env,globals)) != KStream.theEmptyStream) {
               exp=exp.cdr;
               if (flw.isSingletonStream()) {
                  ncframe=flw.getHead() as Frame;
               }
               else  {
                  Flowable jj=flw;
                  RuleClosure self=this;
                  int nextLabel=0;
                  object[] nextState=new object[]{exp,iseg,env,globals};
                  return jj.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
               }
            }
            else  {
               // exp is never nil on this path, because the loop runs only on a non-nil list, so
               // ReturnIfEnd rejects here.
               return ReturnIfEnd(exp,cframe,env,globals);
            }
         }
         return ReturnIfEnd(exp,cframe,env,globals);
      }
      /// <summary>
      /// Returns the frame when exp passes the AMHelper type check against NumericCharSymbol, and
      /// theEmptyStream otherwise.
      /// </summary>
      public Flowable CheckTypeFlag(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! AMHelper.isType(KnownSymbols.NumericCharSymbol,exp,env,globals)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      public Flowable CheckTypeTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! AMHelper.isType(KnownSymbols.NumericCharSymbol,exp,env,globals)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Accepts only at the end of the list, which anchors the suffix to the end of the whole
      /// string.
      /// </summary>
      public Flowable ReturnIfEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
         if (exp == Compound.nil) {
            return cframe;
         }
         else  {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Compares with equalp and succeeds only on an UnderscoreChar element.
      /// </summary>
      public Flowable CheckKeywordHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! (exp.equalp((Sexp)LiteralAtoms.UnderscoreChar))) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      public Flowable CheckKeywordTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
         if (! exp.equalp((Sexp)LiteralAtoms.UnderscoreChar)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      
      /// <summary>
      /// Resumes suspended matcher steps. label is the nextLabel stored when the continuation was
      /// built and state is its saved array. arg is the frame the stream produced, or, for label 5,
      /// a condition value. An unlisted label returns null.
      /// </summary>
      public override Flowable call(int label,object[] state,Sexp arg) {
         Flowable rt=null;
         switch(label) {
            case 8:
               rt=AddExpressionBinding((Sexp)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
               break;
            case 7:
               rt=AddExpressionFrame((Sexp)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
               break;
            // A singleton FALSE condition rejects the frame, and any other singleton keeps it. A
            // multi-value condition is mapped through label 5, so each value other than FALSE
            // yields the frame once.
            case 6:
               Flowable condition=null;
               condition=BuildSequenceResult(((Environment)(state[0])).adjoin((Frame)arg),(Globals)(state[1]));
               if (condition == KStream.theEmptyStream) {
                  return KStream.theEmptyStream;
               }
               else {
                  if (condition.isSingletonStream()) {
                     if (condition == Globals.FALSE) {
                        return KStream.theEmptyStream;
                     }
                     return arg;
                  }
                  else  {
                     Flowable fin=condition;
                     RuleClosure self=this;
                     int nextLabel=5;
                     object[] nextState=new object[]{arg};
                     return fin.flatmap(new GenericInternalFunction(self,nextLabel,nextState));
                  }
               }
            case 5:
               if (arg == Globals.FALSE) {
                  return KStream.theEmptyStream;
               }
               return (Flowable)(state[0]);
            // The promise resumes the prefix search one element past the saved position and does
            // not read arg.
            case 4:
               rt=CollectSegmentItems((((Compound)(state[0]))).cdr,(Compound)(state[1]),(Frame)(state[2]),(Environment)(state[3]),(Globals)(state[4]));
               break;
            // Labels 3 and 2 both continue component collection with the frame produced so far.
            case 3:
               rt=CollectTailItems((Compound)(state[0]),(Compound)(state[1]),(Frame)arg,(Environment)(state[2]),(Globals)(state[3]));
               break;
            case 2:
               rt=CollectTailItems((Compound)(state[0]),(Compound)(state[1]),(Frame)arg,(Environment)(state[2]),(Globals)(state[3]));
               break;
            // Labels 1 and 0 both continue the numeric suffix check with the frame produced so
            // far.
            case 1:
               rt=CollectSegmentTail((Compound)(state[0]),(Compound)(state[1]),(Frame)arg,(Environment)(state[2]),(Globals)(state[3]));
               break;
            case 0:
               rt=CollectSegmentTail((Compound)(state[0]),(Compound)(state[1]),(Frame)arg,(Environment)(state[2]),(Globals)(state[3]));
               break;
         }
         return rt;
      }
      /// <summary>
      /// Selects the body apply runs: 3 loads a file, 2 classifies a symbol, 1 resolves a complete
      /// name, and 0 rewrites a symbol name.
      /// </summary>
      public int closureid=0;
      /// <summary>
      /// The environment goes to the base ClosureAtom, and globals is not stored.
      /// </summary>
      public RuleClosure(int cid,Environment env,Globals globals)  : base(env)
          {
                this.closureid=cid;
            }
      /// <summary>
      /// Binds args by arity, then runs the body in env extended by the bound frame.
      /// </summary>
      public override Flowable apply(Compound args,Flowable exp,Globals globals) {
         Flowable result=null;
         Flowable nres=null;
         switch(closureid) {
            case 3:
               nres=BindTwoArgs(args,env,globals);
               if (nres != KStream.theEmptyStream) {
                  result=ApplyRewrite(env.adjoin(nres.getHead() as Frame),globals);
               }
               break;
            case 2:
               nres=BindFourArgs(args,env,globals);
               if (nres != KStream.theEmptyStream) {
                  result=RewriteWithRule(env.adjoin(nres.getHead() as Frame),globals);
               }
               break;
            case 1:
               nres=BindOperandPair(args,env,globals);
               if (nres != KStream.theEmptyStream) {
                  result=ReduceOperands(env.adjoin(nres.getHead() as Frame),globals);
               }
               break;
            case 0:
               nres=BindLeftRightPair(args,env,globals);
               if (nres != KStream.theEmptyStream) {
                  result=ResolveAndRewrite(env.adjoin(nres.getHead() as Frame),globals);
               }
               break;
         }
         // When binding fails, exp decides the outcome. CallXOperatorSymbol gives theEmptyStream,
         // any other symbol is returned unchanged, and anything else throws
         // OutOfTheLanguageException.
         if (nres == KStream.theEmptyStream) {
            if (exp == KnownSymbols.CallXOperatorSymbol) {
               result=KStream.theEmptyStream;
            }
            else  {
               if (exp is SymbolAtom) {
                  result=exp;
               }
               else  {
                  throw new OutOfTheLanguageException(exp);
               }
            }
         }
         return result;
      }
      /// <summary>
      /// The copy keeps closureid but takes the given environment. globals is passed as null, which
      /// the constructor does not read.
      /// </summary>
      public override ClosureAtom getcopy(Environment env) {
         return new RuleClosure(closureid,env,null);
      }
   }
}
