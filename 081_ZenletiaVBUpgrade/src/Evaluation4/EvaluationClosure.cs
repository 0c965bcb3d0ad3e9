/*
 * Builds accumulator segments of values made by the environment's PercentAssign, PercentCall,
 * PercentDot and PercentId builders, one table of DataBindingsTables at a time. Closure ids 3 and
 * 0 are entry points that take no arguments. Each defines an accumulator (UpdateBindings or
 * InitCollections), runs closure 4 or closure 1 over the tables with IterSegment, and returns the
 * accumulator reversed. Closures 4 and 1 split each table entry of the shape (EPair x (EPair db
 * (Bag ...))) into X, Db and S, then push entries. Closure 1 also maps closure 2 over S, and
 * closure 2 looks up each element Y in DataBindingsInfo. Two-part tests are chained through
 * flatmap with GenericInternalFunction, whose label leads back into call, and each environment
 * update is forced before a later step reads it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation4 {
   #region Closures
   /// <summary>
   /// A ClosureAtom whose behaviour apply picks by closureid. The same instance is also the target
   /// of its own GenericInternalFunction callbacks, which come back through call with a label and a
   /// state array. The env passed to the base constructor is the captured environment that apply
   /// adjoins argument frames onto.
   /// </summary>
   [Serializable]
   public class EvaluationClosure : ClosureAtom {
      /// <summary>
      /// Entry for closure id 3. It defines UpdateBindings from Segment applied to no arguments and
      /// defines Collection as nil, then walks DataBindingsTables with closure 4 and returns
      /// UpdateBindings reversed. The order matters: closure 4 is built on env after both
      /// definitions, so its lookups and sets of these names find them, and the final reverse reads
      /// what closure 4 left there.
      /// </summary>
      public Flowable RunTopLevelProgram(Environment env, Globals globals) {
         // Forced at once so UpdateBindings exists before closure 4 conses onto it.
         env.defineVariable(GeneratorSymbols.UpdateBindingsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
         // Collection starts as nil; closure 4 sets it for each table before any StringAppend
         // reads it.
         env.defineVariable(GeneratorSymbols.CollectionSymbol, Compound.nil).forceAllSolutions();
         // IterSegment gets the list (closure4 DataBindingsTables); its own result is forced and
         // dropped, since the output of closure 4 that matters is what it stores in
         // UpdateBindings.
         env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new EvaluationClosure(4, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
         // Entries were consed onto the front one per push, so reversing gives them back in the
         // order the tables were visited; this stream is the closure's result.
         return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.UpdateBindingsSymbol).crossCons(Compound.nil), null, globals);
      }
      
      /// <summary>
      /// Parses closure 4's argument list, which must hold exactly one element. That element goes
      /// through the EPair, EPair, Bag chain of steps below, each of which either extends the frame
      /// or gives up with KStream.theEmptyStream. The result is the finished frame binding X, Db
      /// and S, or the empty stream, which apply tests for by reference.
      /// </summary>
      public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals) {
         
            // Matching starts from an empty frame; each step keeps the frame that addBinding
            // returns.
            Frame cframe = PairFrame.nil;
            // Example: args ((EPair a (EPair b (Bag c d)))) passes; nil, or a list of two
            // elements, gives the empty stream before any functor check.
            if( exp != Compound.nil && exp.cdr == Compound.nil ) {
               return ParseFirstFormStep(exp.car, cframe, env, globals);
            }
            else
               return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Checks with WfeHelper.wfeFunctorCheckExpression that exp has the EPair functor. A null
      /// means no match and gives the empty stream; otherwise the cdr of the matched compound, its
      /// argument list, goes on to BindFirstTwoArguments.
      /// </summary>
      public Flowable ParseFirstFormStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol)) != null ? this.BindFirstTwoArguments(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Binds the first argument of the outer EPair to X and requires exactly one argument after
      /// it, the inner EPair form. Example: (a (EPair ...)) binds X to a and continues; (a) or (a b
      /// c) gives the empty stream.
      /// </summary>
      public Flowable BindFirstTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if(exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
            exp = exp.cdr;
         }   
            else
               return KStream.theEmptyStream;
               
         
         if((exp != Compound.nil && exp.cdr == Compound.nil) ) {
            return ParseSecondFormStep(exp.car, cframe, env, globals);
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// The same functor check as ParseFirstFormStep, applied to the inner EPair, with a frame
      /// that already holds X.
      /// </summary>
      public Flowable ParseSecondFormStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol)) != null ? this.BindSecondTwoArguments(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Binds the first argument of the inner EPair to Db and requires its second and last
      /// argument to be the Bag form; any other count gives the empty stream.
      /// </summary>
      public Flowable BindSecondTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if(exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol, exp.car));
            exp = exp.cdr;
         }   
            else
               return KStream.theEmptyStream;
               
         
         if((exp != Compound.nil && exp.cdr == Compound.nil) ) {
            return ParseThirdFormStep(exp.car, cframe, env, globals);
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Requires the Bag functor on the last piece. The whole Bag argument list, of any length
      /// including none, becomes the S segment.
      /// </summary>
      public Flowable ParseThirdFormStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol)) != null ? this.CollectRemainingArguments(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Passes exp twice, as both the segment content and the iseg argument.
      /// </summary>
      public Flowable CollectRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         return this.BindSegmentArgument(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Ends the match by binding S to a SegmentAtom over the Bag arguments with a nil tail, and
      /// returns the frame itself as the Flowable result. Example: (Bag c d) leaves S as the
      /// segment over (c d).
      /// </summary>
      public Flowable BindSegmentArgument(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(GeneratorSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)));
      }
      
      /// <summary>
      /// Body of closure 4 for one table. Only the head of HasNotComplexDataBounds applied to S is
      /// tested. When it is FALSE the table adds nothing and TRUE is returned; otherwise
      /// EvaluateConditionalBranches pushes its two entries.
      /// </summary>
      public Flowable EvaluateNotForm(Environment env, Globals globals) {
         return env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : this.EvaluateConditionalBranches(env, globals);
         
      }
      
      /// <summary>
      /// Picks Collection for a table, then pushes two entries onto UpdateBindings, both built on
      /// the id formed by StringAppend of AdoBindPrefix and Collection. Collection becomes Db only
      /// when Db differs from BindingAtoms.EmptyString and both type tests fail; in every other
      /// case it becomes X.
      /// </summary>
      public Flowable EvaluateConditionalBranches(Environment env, Globals globals) {
         Flowable t3;
         // t3 is the negation of "Db equals BindingAtoms.EmptyString"; t2 only carries FALSE into
         // it.
         if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
            Flowable t2 = Globals.FALSE;
            t3 = t2;
         } else
            t3 = Globals.TRUE;
         
         Flowable t12;
         // The two type tests form a short-circuit or. Label 6 sends each answer of the first
         // Equal into EvaluateSymbolicConditional, which runs the ancestor test only when that
         // answer is FALSE.
         if(t3.getHead()!=Globals.FALSE) {
            // Worked cases: Db equal to EmptyString skips both tests and gives Collection = X. If
            // Db's type (IdRef, then the symbol table's GetType) equals the DePrefix type
            // reference, Collection is also X. If neither that nor the DataEnvironment ancestor
            // test holds, Collection = Db.
            t12 = env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                     MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundThirteen ?? (BindingAtoms.CachedCompoundThirteen = new Compound(BindingAtoms.DePrefix, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() == Globals.FALSE
               ? env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.DbSymbol))
               : env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
         } else
            t12 = env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol));
         
         // Forced so Collection holds its new value before the StringAppend calls below read it.
         t12.forceAllSolutions();
         // First push: a PercentAssign whose target is PercentDot of the collection id and the id
         // UpdateModeName, and whose value is the id UpdateWhenPropertyChangesMode. It uses
         // ConsSegmentUnique, unlike the ConsSegment pushes on the closure 2 path.
         env.setVariable(GeneratorSymbols.UpdateBindingsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(
            env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTen ?? (BindingAtoms.CachedCompoundTen = new Compound(BindingAtoms.UpdateModeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundNine ?? (BindingAtoms.CachedCompoundNine = new Compound(BindingAtoms.UpdateWhenPropertyChangesMode, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(GeneratorSymbols.UpdateBindingsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
         // Second push, returned as the result: a PercentCall on PercentDot of the same collection
         // id and UpdateControlsName, with an empty PercentParam. It reads UpdateBindings after
         // the first push has been forced, so after the final reverse the assignment comes before
         // the call.
         return env.setVariable(GeneratorSymbols.UpdateBindingsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(
            env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundEight ?? (BindingAtoms.CachedCompoundEight = new Compound(BindingAtoms.UpdateControlsName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(GeneratorSymbols.UpdateBindingsSymbol).crossCons(Compound.nil)), null, globals));
      }
      
      /// <summary>
      /// Continuation for label 6, the second half of the or in EvaluateConditionalBranches. arg is
      /// one answer of the first Equal. A symbolic answer throws UnknownErrorException, and a
      /// non-FALSE answer is returned as is. FALSE triggers a check of whether
      /// GetAncestorAllSources of the complete name of Db's type equals TypeDot of DeRuntimeObjects
      /// and DataEnvironment, and its answers go through label 5.
      /// </summary>
      public Flowable EvaluateSymbolicConditional(Sexp arg, Environment env, Globals globals) {
         // A test that cannot be reduced to a constant stops generation instead of taking either
         // branch.
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         // A reference comparison with Globals.FALSE, the same way every caller tests getHead
         // results.
         if(arg == Globals.FALSE) {
            return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(
                        env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwentyOne ?? (BindingAtoms.CachedCompoundTwentyOne = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwenty ?? (BindingAtoms.CachedCompoundTwenty = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                     .crossCons(Compound.nil)), null, globals)
               .flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
         }   
            else
               return arg;
         
      }
      
      /// <summary>
      /// Continuation for label 5. After the same symbolic check, it returns FALSE for FALSE and
      /// arg otherwise, so a constant answer passes through unchanged.
      /// </summary>
      public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         if(arg == Globals.FALSE) {
            return Globals.FALSE;
         }   
            else
               return arg;
      }
      
      /// <summary>
      /// Entry for closure id 0, the InitCollections counterpart of RunTopLevelProgram. It defines
      /// InitCollections and Collection and may push one format assignment. It then runs closure 1
      /// over DataBindingsTables and returns InitCollections reversed.
      /// </summary>
      public Flowable EvaluateDefinitionForm(Environment env, Globals globals) {
         // InitCollections starts from Segment applied to no arguments. Collection is defined here
         // so that closure 1 and EvaluateElseClause can set it.
         env.defineVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.defineVariable(GeneratorSymbols.CollectionSymbol, Compound.nil).forceAllSolutions();
         Flowable t13;
         // Only the head of DataBindingsException is tested. When it is not FALSE, a PercentAssign
         // of StdCheckBoxFormatName's TypeName member to CheckboxFormatTypeName is pushed first,
         // so after the reverse it comes out ahead of every entry closure 1 adds.
         if(env.lookupVariable(GeneratorSymbols.DataBindingsExceptionSymbol).getHead()!=Globals.FALSE) {
            t13 = env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundNineteen ?? (BindingAtoms.CachedCompoundNineteen = new Compound(BindingAtoms.StdCheckBoxFormatName, Compound.nil)), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundEighteen ?? (BindingAtoms.CachedCompoundEighteen = new Compound(BindingAtoms.TypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundSeventeen ?? (BindingAtoms.CachedCompoundSeventeen = new Compound(BindingAtoms.CheckboxFormatTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
         } else
            t13 = Globals.TRUE;
         
         // Forced before closure 1 runs, so closure 1's pushes build on top of this entry.
         t13.forceAllSolutions();
         // Closure 1 captures this env, where InitCollections and Collection are defined;
         // IterSegment's own result is dropped.
         env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new EvaluationClosure(1, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsTablesSymbol).crossCons(Compound.nil)), null, globals).forceAllSolutions();
         // Returned unforced; apply hands it back as the closure's result.
         return env.lookupVariable(GeneratorSymbols.SegmentReverseSymbol).apply(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil), null, globals);
      }
      
      /// <summary>
      /// Parses closure 1's arguments with the same shape as EvaluateSingleArgument: exactly one
      /// element of the form (EPair x (EPair db (Bag ...))). The result is a frame with X, Db and
      /// S, or the empty stream.
      /// </summary>
      public Flowable ParseDefinitionHead(Compound exp, Environment env, Globals globals) {
         
            Frame cframe = PairFrame.nil;
            // A list of two or more elements fails here, before any functor check.
            if( exp != Compound.nil && exp.cdr == Compound.nil ) {
               return ParseDefinitionStepA(exp.car, cframe, env, globals);
            }
            else
               return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// EPair functor check for the outer form; a null from wfeFunctorCheckExpression means no
      /// match.
      /// </summary>
      public Flowable ParseDefinitionStepA(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol)) != null ? this.BindDefinitionFirstArgument(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Binds X and requires exactly one remaining argument, the inner EPair form.
      /// </summary>
      public Flowable BindDefinitionFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if(exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, exp.car));
            exp = exp.cdr;
         }   
            else
               return KStream.theEmptyStream;
               
         
         if((exp != Compound.nil && exp.cdr == Compound.nil) ) {
            return ParseDefinitionStepB(exp.car, cframe, env, globals);
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// EPair functor check for the inner form, with X already in the frame.
      /// </summary>
      public Flowable ParseDefinitionStepB(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.EPairSymbol)) != null ? this.BindDefinitionSecondArgument(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Binds Db and requires exactly one more argument, the Bag form; (d) or (d e f) gives the
      /// empty stream.
      /// </summary>
      public Flowable BindDefinitionSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if(exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.DbSymbol, exp.car));
            exp = exp.cdr;
         }   
            else
               return KStream.theEmptyStream;
               
         
         if((exp != Compound.nil && exp.cdr == Compound.nil) ) {
            return ParseDefinitionStepC(exp.car, cframe, env, globals);
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Bag functor check; the Bag's arguments, however many, become the S segment.
      /// </summary>
      public Flowable ParseDefinitionStepC(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol)) != null ? this.CollectDefinitionRemainder(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Forwards exp as both the segment content and iseg.
      /// </summary>
      public Flowable CollectDefinitionRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
         return this.BindDefinitionSegment(exp, exp, cframe, env, globals);
      }
      
      /// <summary>
      /// Binds S to a SegmentAtom over the Bag arguments with a nil tail and returns the completed
      /// frame.
      /// </summary>
      public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(GeneratorSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)));
      }
      
      /// <summary>
      /// Body of closure 1 for one table. Collection starts as X. When Db differs from EmptyString
      /// and HasNotComplexDataBounds(S) is not FALSE, one of two things happens. If Db's type
      /// matches DePrefix or descends from DeRuntimeObjects.DataEnvironment, a PercentSeq of
      /// DataSource and DataMember assignments is pushed. Otherwise EvaluateElseClause switches
      /// Collection to Db and pushes a CType-wrapped DataSource assignment. Every table then maps
      /// closure 2 over S.
      /// </summary>
      public Flowable EvaluateAssignmentForm(Environment env, Globals globals) {
         // Set and forced first, since the PercentSeq branch builds its ids from Collection.
         env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.XSymbol)).forceAllSolutions();
         Flowable t4;
         // t4 ends up TRUE exactly when Db differs from BindingAtoms.EmptyString.
         if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
            Flowable t3 = Globals.FALSE;
            t4 = t3;
         } else
            t4 = Globals.TRUE;
         
         Flowable t13;
         // An and: when t4 is FALSE the HasNotComplexDataBounds call is skipped and FALSE stands
         // in for it. Example: Db equal to EmptyString leaves t13 as TRUE and pushes nothing.
         if( ((t4.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(GeneratorSymbols.HasNotComplexDataBoundsSymbol).apply(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE ) {
            // The same or as in EvaluateConditionalBranches, here chained through label 1
            // (EvaluateGuardedTest) and then label 0.
            if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                     MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundThirteen ?? (BindingAtoms.CachedCompoundThirteen = new Compound(BindingAtoms.DePrefix, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Globals.FALSE) {
               // Pushes one PercentSeq holding two PercentAssign values on the id
               // AdoBindPrefix+Collection. The first sets DataSource to the id of Db; the second
               // sets DataMember to X itself, not wrapped in PercentId.
               t13 = env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentSeqSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
                        env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                           env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                           .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTwentyThree ?? (BindingAtoms.CachedCompoundTwentyThree = new Compound(BindingAtoms.DataSourceName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
                        env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                           env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                           .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundFourteen ?? (BindingAtoms.CachedCompoundFourteen = new Compound(BindingAtoms.DataMemberName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil)), null, globals)
                     .crossCons(Compound.nil)), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
            } else
               t13 = this.EvaluateElseClause(env, globals);
         } else
            t13 = Globals.TRUE;
         
         // Forced so any push is in InitCollections before closure 2 adds entries for the elements
         // of S.
         t13.forceAllSolutions();
         // Closure 2 captures this adjoined env, so for each element it binds to Y it can also
         // read this table's X, Db and Collection. The MapSegment result is what closure 1
         // returns.
         return env.lookupVariable(GeneratorSymbols.MapSegmentSymbol).apply(new EvaluationClosure(2, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.SSymbol).crossCons(Compound.nil)), null, globals);
      }
      
      /// <summary>
      /// Parses closure 2's arguments. Exactly one element is bound to Y in a new frame, which is
      /// returned directly; any other length gives the empty stream. Example: (c) binds Y to c.
      /// </summary>
      public Flowable ParseAssignmentHead(Compound exp, Environment env, Globals globals) {
         
            Frame cframe = PairFrame.nil;
            if( exp != Compound.nil && exp.cdr == Compound.nil ) {
               cframe = cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, exp.car));
               return cframe;
            }
            else
               return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Body of closure 2 for one element Y of S. If GetAncestorAllSources of Y's complete type
      /// name equals the ListBox type reference, or the complete name equals VbComboBoxName (labels
      /// 3 then 2), EvaluateAccumulatedResult pushes a logged entry; otherwise nothing is pushed.
      /// EvaluateLetBody runs afterwards in every case and gives the result.
      /// </summary>
      public Flowable EvaluateSetForm(Environment env, Globals globals) {
         Flowable t23;
         if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundTwelve ?? (BindingAtoms.CachedCompoundTwelve = new Compound(BindingAtoms.ListBoxName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() == Globals.FALSE ) {
            // t22 only carries TRUE, meaning no logged entry for this element.
            Flowable t22 = Globals.TRUE;
            t23 = t22;
         } else
            t23 = EvaluateAccumulatedResult(env, globals);
         
         // Forced so the logged entry is pushed before anything EvaluateLetBody pushes.
         t23.forceAllSolutions();
         return EvaluateLetBody(env, globals);
      }
      
      /// <summary>
      /// Looks up the pair (Y X), built with EPair, in DataBindingsInfo through GetHash and
      /// dispatches on the head of the answer. A three-argument Bag (Type Data Fld) leads either to
      /// EvaluateCondForm or to a PercentCall Add push. A two-argument Bag (Type Data) may lead to
      /// EvaluateIfElseForm. Any other answer gives Compound.nil.
      /// </summary>
      public Flowable EvaluateLetBody(Environment env, Globals globals) {
         
            // Only the first answer of GetHash is used; the key pairs the element Y with this
            // table's X.
            Sexp exp = env.lookupVariable(GeneratorSymbols.GetHashSymbol).apply(env.lookupVariable(GeneratorSymbols.EPairSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.DataBindingsInfoSymbol).crossCons(Compound.nil)), null, globals).getHead() ;
            Flowable iseg;
            Frame cframe = PairFrame.nil;
            // The three-argument form is tried first and the two-argument form only when it fails,
            // so a Bag of length 3 never reaches ParseAlternativeForm.
            if( (iseg = ParseThreeFormArgs(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
               // Adjoining the matched frame makes Type, Data and Fld visible to every lookup
               // below.
               env = env.adjoin((Frame)iseg.getHead());
               Flowable hasData;
               // hasData is TRUE exactly when Data differs from BindingAtoms.EmptyString; when it
               // is FALSE the result is TRUE and nothing is pushed.
               if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                  hasData = Globals.FALSE;
               else
                  hasData = Globals.TRUE;
               
               Flowable result;
               if(hasData.getHead() != Globals.FALSE) {
                  // A Y for which HasComplexDataBound is not FALSE goes to EvaluateCondForm, and
                  // the Fld checks are skipped.
                  if(env.lookupVariable(GeneratorSymbols.HasComplexDataBoundSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                     result = EvaluateCondForm(env, globals);
                  else {
                     Flowable hasField;
                     // hasField is TRUE exactly when Fld differs from BindingAtoms.EmptyString;
                     // when it is FALSE nothing is pushed.
                     if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                        hasField = Globals.FALSE;
                     else
                        hasField = Globals.TRUE;
                     
                     if(hasField.getHead() != Globals.FALSE) {
                        // Compares Y's type, through IdRef and the symbol table's GetType, with
                        // the CheckBox type reference. The two branches differ only in the fourth
                        // PercentParam argument.
                        if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                                 MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                                 .crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundTwentyTwo ?? (BindingAtoms.CachedCompoundTwentyTwo = new Compound(BindingAtoms.CheckBoxName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                           // CheckBox case: pushes with ConsSegment a PercentCall on the id
                           // AdoBindPrefix+Collection dot AddName. Its PercentParam holds, in
                           // order, the id of Y, GetParamName(Y), Fld, the id
                           // StdCheckBoxFormatName, and Y itself.
                           result = env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
                              env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(
                                 env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                                    env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundEleven ?? (BindingAtoms.CachedCompoundEleven = new Compound(BindingAtoms.AddName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                                 .crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(
                                    env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.GetParamNameSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundNineteen ?? (BindingAtoms.CachedCompoundNineteen = new Compound(BindingAtoms.StdCheckBoxFormatName, Compound.nil)), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals)
                              .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
                        } else {
                           // Non-CheckBox case: the same push, with PercentNothing applied to no
                           // arguments in place of the StdCheckBoxFormatName id.
                           result = env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
                              env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(
                                 env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                                    env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundEleven ?? (BindingAtoms.CachedCompoundEleven = new Compound(BindingAtoms.AddName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                                 .crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(
                                    env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.GetParamNameSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.PercentNothingSymbol).apply(Compound.nil, null, globals)
                                    .crossCons(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals)
                              .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
                        }
                     } else
                        result = Globals.TRUE;
                  }
               } else
                  result = Globals.TRUE;
               return result;
            }
            else {
               // Fallback for a two-argument Bag (Type Data), bound the same way as the
               // three-argument form.
               if( (iseg = ParseAlternativeForm(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
                  env = env.adjoin((Frame)iseg.getHead());
                  Flowable hasData;
                  if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(BindingAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                     hasData = Globals.FALSE;
                  else
                     hasData = Globals.TRUE;
                  
                  Flowable result;
                  // A push happens only when Data differs from EmptyString and
                  // HasComplexDataBound(Y) is not FALSE; in every other case the result is TRUE.
                  if(hasData.getHead() != Globals.FALSE)
                     result = env.lookupVariable(GeneratorSymbols.HasComplexDataBoundSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : EvaluateIfElseForm(env, globals);
                  else
                     result = Globals.TRUE;
                  return result;
               }   
                  else {
                     // Reached when neither Bag shape matched, including an answer without the Bag
                     // functor; Compound.nil is returned, not TRUE.
                     return Compound.nil;
                  }
                  
            }
               
         
      }
      
      /// <summary>
      /// Handles the two-argument form for a complex-bound Y. Param becomes the id of Data, and a
      /// PercentAssign of Y's DataSource to Param is pushed. When the type named by Type has a
      /// DataMemberName symbol, a PercentAssign of Y's DataMember to X is pushed after it.
      /// </summary>
      public Flowable EvaluateIfElseForm(Environment env, Globals globals) {
         // Param is defined in the adjoined env and forced before the push below reads it.
         env.defineVariable(GeneratorSymbols.ParamSymbol, env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
            env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTwentyThree ?? (BindingAtoms.CachedCompoundTwentyThree = new Compound(BindingAtoms.DataSourceName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.ParamSymbol).crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
         // TemType is the symbol table's GetType of Type, called through MUtils.the_sexecuting; it
         // is forced before GetSymbol is called on it.
         env.defineVariable(GeneratorSymbols.TemTypeSymbol, MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         Flowable hasMember;
         // hasMember is TRUE when NullPredicate gives FALSE for TemType's GetSymbol of
         // DataMemberName.
         if(env.lookupVariable(GeneratorSymbols.NullPredicateSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetSymbol, env.lookupVariable(GeneratorSymbols.TemTypeSymbol)).apply(BindingAtoms.CachedCompoundFourteen ?? (BindingAtoms.CachedCompoundFourteen = new Compound(BindingAtoms.DataMemberName, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            hasMember = Globals.FALSE;
         else
            hasMember = Globals.TRUE;
         
         Flowable result;
         if(hasMember.getHead() != Globals.FALSE) {
            // Pushed after the DataSource entry, so after the final reverse the DataMember
            // assignment follows it.
            result = env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundFourteen ?? (BindingAtoms.CachedCompoundFourteen = new Compound(BindingAtoms.DataMemberName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
         } else
            result = Globals.TRUE;
         return result;
      }
      
      /// <summary>
      /// Bag functor check for the two-argument fallback.
      /// </summary>
      public Flowable ParseAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol)) != null ? this.BindAlternativeArguments(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Requires exactly two Bag arguments and binds Type, then Data. It checks Length up front
      /// instead of testing for nil step by step like the EPair parsers. Example: (t d) binds Type
      /// to t and Data to d; (t d f) gives the empty stream here.
      /// </summary>
      public Flowable BindAlternativeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if( exp.Length() == 2 ) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.DataSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Handles the three-argument form for a complex-bound Y. It chooses Param from Db and pushes
      /// a PercentAssign of Y's DataSource to a PercentCall of CType with PercentParam(Param,
      /// DataSourceQualifiedName). It then defines TemType from Type and returns the result of that
      /// definition.
      /// </summary>
      public Flowable EvaluateCondForm(Environment env, Globals globals) {
         // Param starts as nil. The next statement sets it to the id of Db, or, when
         // GetAncestorAllSources of Data's complete type name equals
         // DeRuntimeObjects.DataEnvironment, to PercentDot of the id of Db and the id
         // RecordsetName+X. This test has no second part.
         env.defineVariable(GeneratorSymbols.ParamSymbol, Compound.nil).forceAllSolutions();
         (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
               env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwentyOne ?? (BindingAtoms.CachedCompoundTwentyOne = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil)), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwenty ?? (BindingAtoms.CachedCompoundTwenty = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
            ? env.setVariable(GeneratorSymbols.ParamSymbol, env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals))
            : env.setVariable(GeneratorSymbols.ParamSymbol, env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.RecordsetName.crossCons(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
         // Uses ConsSegment and reads Param, so it must follow the forced assignment above.
         env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(
            env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTwentyThree ?? (BindingAtoms.CachedCompoundTwentyThree = new Compound(BindingAtoms.DataSourceName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundSixteen ?? (BindingAtoms.CachedCompoundSixteen = new Compound(BindingAtoms.CTypeName, Compound.nil)), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.ParamSymbol)
                     .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundFifteen ?? (BindingAtoms.CachedCompoundFifteen = new Compound(BindingAtoms.DataSourceQualifiedName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .crossCons(Compound.nil)), null, globals)
               .crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
         // The Flowable from defining TemType is what EvaluateLetBody hands back as closure 2's
         // result on this path.
         return env.defineVariable(GeneratorSymbols.TemTypeSymbol, MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(Compound.nil), null, globals));
      }
      
      /// <summary>
      /// Bag functor check for the three-argument form.
      /// </summary>
      public Flowable ParseThreeFormArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return (Flowable) (exp = WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.BagSymbol)) != null ? this.BindThreeFormArguments(((Compound)(exp)).cdr, cframe, env, globals) : KStream.theEmptyStream ;
         
      }
      
      /// <summary>
      /// Requires exactly three Bag arguments, bound in order to Type, Data and Fld. Example: (t d
      /// f) binds all three; a Bag of two fails here, and EvaluateLetBody then tries
      /// ParseAlternativeForm.
      /// </summary>
      public Flowable BindThreeFormArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
         
         if( exp.Length() == 3 ) {
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.DataSymbol, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         else
            return KStream.theEmptyStream;
         
      }
      
      /// <summary>
      /// Continuation for label 3 in EvaluateSetForm. A symbolic answer throws, and a non-FALSE one
      /// passes on. On FALSE it checks whether the complete name of Y's type equals
      /// BindingAtoms.VbComboBoxName, and those answers go through label 2.
      /// </summary>
      public Flowable EvaluateDelayedTest(Sexp arg, Environment env, Globals globals) {
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         if(arg == Globals.FALSE) {
            return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                  MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(BindingAtoms.VbComboBoxName.crossCons(Compound.nil)), null, globals)
               .flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
         }   
            else
               return arg;
         
      }
      
      /// <summary>
      /// Continuation for label 2. After the symbolic check, it returns FALSE for FALSE and arg
      /// otherwise.
      /// </summary>
      public Flowable ReduceFalseTest(Sexp arg, Environment env, Globals globals) {
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         if(arg == Globals.FALSE) {
            return Globals.FALSE;
         }   
            else
               return arg;
         
      }
      
      /// <summary>
      /// Pushes a logged entry for a list or combo Y. TypeTemp becomes ListBoxName when the
      /// ancestor sources of Y's type equal the ListBox type reference, and ComboBoxName otherwise,
      /// which here means Y got through on the VbComboBoxName test. Then ResArrow of
      /// LogAndGetEwi(LogmDataBindingBehavior1, TypeTemp, Y) is pushed onto InitCollections with
      /// ConsSegment.
      /// </summary>
      public Flowable EvaluateAccumulatedResult(Environment env, Globals globals) {
         // TypeTemp is defined in this env before the ternary below sets it; both are forced
         // before the push reads it.
         env.defineVariable(GeneratorSymbols.TypeTempSymbol, Compound.nil).forceAllSolutions();
         (env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
               env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.TypeRefSymbol).apply(BindingAtoms.CachedCompoundTwelve ?? (BindingAtoms.CachedCompoundTwelve = new Compound(BindingAtoms.ListBoxName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
            ? env.setVariable(GeneratorSymbols.TypeTempSymbol, (Flowable) BindingAtoms.ComboBoxName)
            : env.setVariable(GeneratorSymbols.TypeTempSymbol, (Flowable) BindingAtoms.ListBoxName)).forceAllSolutions();
         // Returned as the result, but EvaluateSetForm only forces it and then moves on to
         // EvaluateLetBody.
         return env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentSymbol).apply(env.lookupVariable(GeneratorSymbols.ResArrowSymbol).apply(env.lookupVariable(GeneratorSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(GeneratorSymbols.LogmDataBindingBehavior1Symbol).crossCons(env.lookupVariable(GeneratorSymbols.TypeTempSymbol).crossCons(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
      }
      
      /// <summary>
      /// Continuation for label 1 in EvaluateAssignmentForm. A symbolic answer throws, and a
      /// non-FALSE one passes on. On FALSE it runs the ancestor test of Db's type against
      /// DeRuntimeObjects.DataEnvironment, and those answers go through label 0.
      /// </summary>
      public Flowable EvaluateGuardedTest(Sexp arg, Environment env, Globals globals) {
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         if(arg == Globals.FALSE) {
            return env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.TypeDotSymbol).apply(
                        env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwentyOne ?? (BindingAtoms.CachedCompoundTwentyOne = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(BindingAtoms.CachedCompoundTwenty ?? (BindingAtoms.CachedCompoundTwenty = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                     .crossCons(Compound.nil)), null, globals)
               .flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
         }   
            else
               return arg;
         
      }
      
      /// <summary>
      /// Continuation for label 0: the same symbolic check, then FALSE stays FALSE and any other
      /// answer is returned as is.
      /// </summary>
      public Flowable ReduceGuardedConstant(Sexp arg, Environment env, Globals globals) {
         if(arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         
         if(arg == Globals.FALSE) {
            return Globals.FALSE;
         }   
            else
               return arg;
         
      }
      
      /// <summary>
      /// Else branch of EvaluateAssignmentForm, used when Db's type matches neither DePrefix nor
      /// DataEnvironment. Collection switches from X to Db. The pushed PercentAssign sets
      /// DataSource on the id AdoBindPrefix+Db to a PercentCall of CType with the id of Db and
      /// DataSourceQualifiedName.
      /// </summary>
      public Flowable EvaluateElseClause(Environment env, Globals globals) {
         // Forced before the push so the StringAppend below builds the id from Db instead of X.
         env.setVariable(GeneratorSymbols.CollectionSymbol, env.lookupVariable(GeneratorSymbols.DbSymbol)).forceAllSolutions();
         return env.setVariable(GeneratorSymbols.InitCollectionsSymbol, env.lookupVariable(GeneratorSymbols.ConsSegmentUniqueSymbol).apply(
            env.lookupVariable(GeneratorSymbols.PercentAssignSymbol).apply(
               env.lookupVariable(GeneratorSymbols.PercentDotSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.StringAppendSymbol).apply(BindingAtoms.AdoBindPrefix.crossCons(env.lookupVariable(GeneratorSymbols.CollectionSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundTwentyThree ?? (BindingAtoms.CachedCompoundTwentyThree = new Compound(BindingAtoms.DataSourceName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
               .crossCons(env.lookupVariable(GeneratorSymbols.PercentCallSymbol).apply(
                  env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundSixteen ?? (BindingAtoms.CachedCompoundSixteen = new Compound(BindingAtoms.CTypeName, Compound.nil)), null, globals)
                  .crossCons(env.lookupVariable(GeneratorSymbols.PercentParamSymbol).apply(
                     env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(Compound.nil), null, globals)
                     .crossCons(env.lookupVariable(GeneratorSymbols.PercentIdSymbol).apply(BindingAtoms.CachedCompoundFifteen ?? (BindingAtoms.CachedCompoundFifteen = new Compound(BindingAtoms.DataSourceQualifiedName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)
                  .crossCons(Compound.nil)), null, globals)
               .crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(GeneratorSymbols.InitCollectionsSymbol).crossCons(Compound.nil)), null, globals));
      }
      
      /// <summary>
      /// Dispatch point for the GenericInternalFunction callbacks made in this class, run once per
      /// answer of a flatmap. Labels 7 and 4 get a frame in arg with state {globals}; they adjoin
      /// it onto this closure's captured env and run EvaluateNotForm or EvaluateAssignmentForm.
      /// Labels 6, 5, 3, 2, 1 and 0 get one test answer in arg with state {env, globals}.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
         Flowable result = null;
         switch (label) {
            case 7:
               // The adjoined env passes through the shared InternalFunction.addjoinresult field
               // before it is handed on.
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = EvaluateNotForm(InternalFunction.addjoinresult, (Globals)state[0]);
               break;
            case 6:
               // These labels take env and globals from the state array, not from this closure, so
               // they run in the env of the method that made the callback.
               result = EvaluateSymbolicConditional(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 5:
               result = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 4:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = EvaluateAssignmentForm(InternalFunction.addjoinresult, (Globals)state[0]);
               break;
            case 3:
               result = EvaluateDelayedTest(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 2:
               result = ReduceFalseTest(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 1:
               result = EvaluateGuardedTest(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 0:
               result = ReduceGuardedConstant(arg, (Environment)state[0], (Globals)state[1]);
               break;
         }
         return result;
      }
      
      /// <summary>
      /// Set at construction and read by apply to pick the argument parser and the body; getcopy
      /// carries it over to the copy.
      /// </summary>
      public int closureid = 0;
      
      /// <summary>
      /// Only env goes to the base ClosureAtom; each call receives globals as an argument instead.
      /// </summary>
      public EvaluationClosure(int cid, Environment env, Globals globals) : base(env) {
         closureid = cid;
      }
      
      /// <summary>
      /// Runs the closure that closureid picks on args. Ids 4 and 1 take one table entry, id 2
      /// takes one segment element, and ids 3 and 0 take no arguments. When exp is
      /// CallXOperatorSymbol, ids 4 and 1 run their body through a label 7 or label 4 callback on
      /// each frame of the bindings stream instead of directly on its head. A failed match is
      /// handled after the switch.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals) {
         Flowable result = null;
         Flowable bindings = null;
         switch (closureid) {
            case 4:
               bindings = EvaluateSingleArgument(args, env, globals);
               if (bindings != KStream.theEmptyStream) {
                  // Direct call: only the head frame of bindings is used.
                  if (exp != GeneratorSymbols.CallXOperatorSymbol)
                     result = EvaluateNotForm(env.adjoin((Frame)bindings.getHead()), globals);
                  else
                     result = bindings.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
               }
               break;
            case 2:
               // Closure 2 has no CallXOperatorSymbol variant; a matched frame always runs
               // EvaluateSetForm directly.
               bindings = ParseAssignmentHead(args, env, globals);
               if (bindings != KStream.theEmptyStream)
                  result = EvaluateSetForm(env.adjoin((Frame)bindings.getHead()), globals);
               break;
            case 1:
               bindings = ParseDefinitionHead(args, env, globals);
               if (bindings != KStream.theEmptyStream) {
                  if (exp != GeneratorSymbols.CallXOperatorSymbol)
                     result = EvaluateAssignmentForm(env.adjoin((Frame)bindings.getHead()), globals);
                  else
                     result = bindings.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
               }
               break;
            case 3:
               // Ids 3 and 0 accept only an empty argument list. Their bodies run in env extended
               // by the empty frame PairFrame.nil.
               if (args == Compound.nil) {
                  bindings = PairFrame.nil;
                  result = RunTopLevelProgram(env.adjoin((Frame)bindings.getHead()), globals);
               } else
                  bindings = KStream.theEmptyStream;
               break;
            case 0:
               if (args == Compound.nil) {
                  bindings = PairFrame.nil;
                  result = EvaluateDefinitionForm(env.adjoin((Frame)bindings.getHead()), globals);
               } else
                  bindings = KStream.theEmptyStream;
               break;
         }
         // No match: under CallXOperatorSymbol the empty stream is returned, a SymbolAtom exp is
         // returned unchanged, and anything else raises OutOfTheLanguageException with exp.
         // Example: closure 0 called with (a) returns exp when exp is a symbol.
         if (bindings == KStream.theEmptyStream) {
            if (exp == GeneratorSymbols.CallXOperatorSymbol)
               result = KStream.theEmptyStream;
            else if (exp is SymbolAtom)
               result = exp;
            else
               throw new OutOfTheLanguageException(exp);
         }
         return result;
      }
      
      /// <summary>
      /// Makes a closure with the same id over another environment; null is passed for globals,
      /// which the constructor does not keep.
      /// </summary>
      public override ClosureAtom getcopy(Environment env) {
         return new EvaluationClosure(closureid, env, null);
      }
   }
   #endregion
}
