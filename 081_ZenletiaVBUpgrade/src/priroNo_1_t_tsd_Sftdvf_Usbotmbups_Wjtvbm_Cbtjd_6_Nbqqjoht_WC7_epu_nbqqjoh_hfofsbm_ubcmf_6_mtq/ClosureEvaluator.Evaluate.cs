/*
 * Rewrites one expression into a helper method call by trying three pattern matchers in a fixed
 * order and building the call for the first one that matches. Evaluate reads the expression's head
 * from the environment and passes it, with an empty starting frame, to CheckTailGroup, then
 * EvaluateFormF, then EvaluateSegmentFormA. A match returns a stream whose head is a Frame of
 * bindings, which is adjoined to the environment so later lookups see the matched pieces. The
 * tail-group match hands off to EvaluateTailGroup. The other two matches assemble two constructor
 * expressions, each from two integer-cast values, plus a forced type, and apply the helper bound
 * to ScMethodCall to them. Lazily built argument compounds are stored in CachedAtoms and reused
 * across calls.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_6_mtq
{
	public partial class ClosureEvaluator: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{

      /// <summary>
      /// Gets its result by trying the matchers in sequence; the first non-empty match decides the
      /// branch, so a match by an earlier matcher hides any later matcher that would also have
      /// matched. Reassigning env only changes this method's local copy, not the caller's
      /// environment. When nothing matches, the result is Compound.nil.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
         // Every matcher below receives the head of the value bound to SymbolCatalog.Expression,
         // not the whole binding, so only that first element is tested against the patterns.
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funcName = env.lookupVariable(SymbolCatalog.Expression).getHead();
         
         // Holds each matcher's stream in turn; the assignment inside each condition both stores
         // the stream and tests it, so its head can be read in the branch that follows.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
         // Each matcher starts from this empty frame, so bindings from one failed attempt never
         // carry over into the next attempt.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrameNil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         
         // A match is any stream other than KStream.theEmptyStream; the test compares references,
         // so a matcher must return that exact shared instance to signal failure.
         if (((result =
            CheckTailGroup(funcName,
               pairFrameNil,
               env,
               globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                  // The head of a matching stream must be a Frame at runtime; the cast through
                  // object compiles for any head but throws InvalidCastException if it is not a
                  // Frame. Adjoining it makes the matched bindings visible to every lookupVariable
                  // call after this line.
                  env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                  // The whole evaluation is delegated here, with the extended environment, and
                  // nothing else in this method runs for this case.
                  return
                     EvaluateTailGroup(
                        env,
                        globals);
               }
         else{
            // Tried only after CheckTailGroup returned the empty stream; it gets the same head,
            // the same empty frame and the unextended environment.
            if(((result =
               EvaluateFormF(funcName,
                  pairFrameNil,
                  env,
                  globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
               // Must come before any lookup below, because the X1, Y1, X2, Y2 and Color values
               // that go into the built expressions come from the frame this match produced.
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
               
               // Resolves the callable that receives the final argument list by passing the
               // ScMethodCall symbol and the value bound to Helpers to MUtils.the_sexecuting; it
               // is applied only once, in the return below.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCall =
                  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall,
                     env.lookupVariable(SymbolCatalog.Helpers));
               // The same nil compound fills two roles: as a Flowable it ends every argument list
               // built with crossCons, and as a Compound it serves as the empty argument list for
               // keywords that take no inputs.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyList =
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noArgs =
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               
               // Built on first use and stored in CachedAtoms, so later calls reuse one compound
               // that holds ConstructorName followed by the empty list; the same pattern applies
               // to the three compounds below.
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs =
                  CachedAtoms.ConstructorNameArgs ?? (CachedAtoms.ConstructorNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ConstructorName,
                     noArgs));
               // firstIdArgs and secondIdArgs are used to build each X and each Y value
               // respectively, so both constructor expressions share the same two identifiers.
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstIdArgs =
                  CachedAtoms.FirstIdArgs ?? (CachedAtoms.FirstIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.FirstIdName,
                     noArgs));
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondIdArgs =
                  CachedAtoms.SecondIdArgs ?? (CachedAtoms.SecondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.SecondIdName,
                     noArgs));
               // Used only for colorType, where it becomes the argument to the Type keyword.
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs =
                  CachedAtoms.TypeNameArgs ?? (CachedAtoms.TypeNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.TypeName,
                     noArgs));
               
               // Builds Cast(Funcall(Id(FirstIdName), ForceType(Integer(), X1)),
               // IntegerKeyword()). Reading inside out, X1 is paired with the result of Integer
               // and passed through ForceType, that forced value becomes the single argument after
               // the Id result in Funcall, and Cast receives the Funcall result followed by the
               // IntegerKeyword result.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castX1 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(firstIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.X1).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Same shape as castX1, with secondIdArgs in place of firstIdArgs and the value
               // bound to Y1 in place of X1.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castY1 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(secondIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.Y1).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Builds New(Constructor(ConstructorName), Param(castX1, castY1)); the order of
               // castX1 and castY1 in the Param list decides which parameter position each value
               // fills.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPoint =
                  env.lookupVariable(SymbolCatalog.NewKeyword).apply(
                     env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(constructorArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
                              castX1.crossCons(castY1.crossCons(emptyList)),
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // Same shape as castX1, but wraps the value bound to X2, so the second constructor
               // expression reuses FirstIdName for its first value.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castX2 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(firstIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.X2).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Same shape as castY1, wrapping the value bound to Y2.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castY2 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(secondIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.Y2).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Same shape as firstPoint but filled from castX2 and castY2, so the two
               // constructor expressions differ only in the bound values they wrap.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPoint =
                  env.lookupVariable(SymbolCatalog.NewKeyword).apply(
                     env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(constructorArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
                              castX2.crossCons(castY2.crossCons(emptyList)),
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // Builds ForceType(Type(TypeName), Color), pairing the Type keyword result with the
               // value bound to Color.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorType =
                  env.lookupVariable(SymbolCatalog.ForceType).apply(
                     env.lookupVariable(SymbolCatalog.Type).apply(typeArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.Color).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // The helper receives a five-element list, in this order: MethodTargetString,
               // MethodNameString, firstPoint, secondPoint, colorType. Changing the order changes
               // which argument the helper treats as the target or the name.
               return 
                  methodCall.apply(
                     ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.MethodTargetString).crossCons(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.MethodNameString).crossCons(
                           firstPoint.crossCons(
                              secondPoint.crossCons(
                                 colorType.crossCons(emptyList))))),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
            }
            else if (((result =
               EvaluateSegmentFormA(funcName,
                  pairFrameNil,
                  env,
                  globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
               // Reached only when both earlier matchers returned the empty stream; as above, the
               // frame must be adjoined before the X1 through Color lookups below can see the
               // values this match bound.
               env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
               
               // Builds the same callable as in the EvaluateFormF branch; the helper and the five
               // leading arguments are identical to that branch, and only the tail of the argument
               // list differs.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCall =
                  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ScMethodCall,
                     env.lookupVariable(SymbolCatalog.Helpers));
               // As above, this one nil value both ends the argument lists and stands in as the
               // empty argument compound.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyList =
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noArgs =
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               
               // Reads the same CachedAtoms fields as the EvaluateFormF branch, so whichever
               // branch runs first builds and stores each compound, and the other branch reuses
               // it.
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs =
                  CachedAtoms.ConstructorNameArgs ?? (CachedAtoms.ConstructorNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.ConstructorName,
                     noArgs));
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstIdArgs =
                  CachedAtoms.FirstIdArgs ?? (CachedAtoms.FirstIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.FirstIdName,
                     noArgs));
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondIdArgs =
                  CachedAtoms.SecondIdArgs ?? (CachedAtoms.SecondIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.SecondIdName,
                     noArgs));
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs =
                  CachedAtoms.TypeNameArgs ?? (CachedAtoms.TypeNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.TypeName,
                     noArgs));
               
               // Builds Cast(Funcall(Id(FirstIdName), ForceType(Integer(), X1)),
               // IntegerKeyword()), where X1 is now whatever EvaluateSegmentFormA bound.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castX1 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(firstIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.X1).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Same shape with SecondIdName and the value bound to Y1.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castY1 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(secondIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.Y1).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // New(Constructor(ConstructorName), Param(castX1, castY1)), built exactly as in the
               // EvaluateFormF branch.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstPoint =
                  env.lookupVariable(SymbolCatalog.NewKeyword).apply(
                     env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(constructorArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
                              castX1.crossCons(castY1.crossCons(emptyList)),
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // Wraps X2 with the first identifier, matching the layout of castX1.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castX2 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(firstIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.X2).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Wraps Y2 with the second identifier, matching the layout of castY1.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable castY2 =
                  env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                     env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.IdKeyword).apply(secondIdArgs,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                              env.lookupVariable(SymbolCatalog.ForceType).apply(
                                 env.lookupVariable(SymbolCatalog.Integer).apply(noArgs,
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                    globals).crossCons(
                                       env.lookupVariable(SymbolCatalog.Y2).crossCons(emptyList)),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossCons(emptyList)),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(noArgs,
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               // Second constructor expression, filled from the X2 and Y2 casts.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondPoint =
                  env.lookupVariable(SymbolCatalog.NewKeyword).apply(
                     env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(constructorArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.ParamKeyword).apply(
                              castX2.crossCons(castY2.crossCons(emptyList)),
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                              globals).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // Same ForceType(Type(TypeName), Color) expression as in the EvaluateFormF branch.
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable colorType =
                  env.lookupVariable(SymbolCatalog.ForceType).apply(
                     env.lookupVariable(SymbolCatalog.Type).apply(typeArgs,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                           env.lookupVariable(SymbolCatalog.Color).crossCons(emptyList)),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
               
               // Unlike the EvaluateFormF branch, the list after colorType is not colorType's
               // crossCons onto emptyList. Instead it is ArrowRes applied to a one-element list
               // holding the value bound to Others, then crossAppend with emptyList, and that
               // result becomes the whole tail. So the items it yields follow colorType directly
               // in the helper's argument list rather than as one nested element: if it yields two
               // items, the helper gets seven arguments.
               return 
                  methodCall.apply(
                     ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.MethodTargetString).crossCons(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.MethodNameString).crossCons(
                           firstPoint.crossCons(
                              secondPoint.crossCons(
                                 colorType.crossCons(

                              env.lookupVariable(SymbolCatalog.ArrowRes).apply(
                                 env.lookupVariable(SymbolCatalog.Others).crossCons(emptyList),
                                 (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                 globals).crossAppend(emptyList)))))),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                     globals);
            }
            else{
               // No matcher matched, so the result is Compound.nil rather than
               // KStream.theEmptyStream, the value the matchers themselves use to signal no match.
               return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
         }
      }
   }
}
