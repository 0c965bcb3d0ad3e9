/*
 * Sets up a constructor for the type "t-merge-hash" and a module that bootstraps it.
 * MergeHashModule.initialize first runs BuildSegment, which binds an indentation string and two
 * closures under "eval-depth-first", then applies whatever "segment" is bound to. After that it
 * defines ">>merge-hash" as a new MergeHashConstructor, which also binds the type symbol to
 * itself. When the constructor is executed, execbody installs method closures and resets four
 * state variables to nil; match succeeds only on nil. MergeHashSymbols holds the interned symbols
 * these classes share.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NfshfIbti_mtq {
    [System.Serializable()] 
        public class MergeHashConstructor
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
      /// <summary>
      /// Binds functor to a new constructor over the same env. Because the constructor binds the
      /// type symbol during construction, one call leaves two names in env. The Flowable from
      /// defineVariable is returned so the caller can force it.
      /// </summary>
      public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineInstance( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor
                                                                                               , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                                                               , Zenletia.Kablok.Runtime.evaluator.Globals globals
                                                                                               ) {
        return env.defineVariable( functor
                             , new MergeHashConstructor( env
                                         , globals));
      }
      /// <summary>
      /// The method definitions run only while env reports it is not initialized. The variable
      /// resets below run on every call.
      /// </summary>
      public override  void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                    , Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(!env.IsInitialized()) {
          // Closures 0 to 3 are numbered entries of ConditionalRelationClosure. "add" is defined
          // twice, with indexes 1 and 2, so two method definitions are made for that one symbol.
          env.defineMethod( MergeHashSymbols.InitializeSymbol
                          , new ConditionalRelationClosure(0, env, globals));
          env.defineMethod( MergeHashSymbols.AddSymbol
                          , new ConditionalRelationClosure(1, env, globals));
          env.defineMethod( MergeHashSymbols.AddSymbol
                          , new ConditionalRelationClosure(2, env, globals));
          env.defineMethod( MergeHashSymbols.GetFinalData
                          , new ConditionalRelationClosure(3, env, globals));
        }
        // These four slots are set to nil on every execbody call, so any values they held from an
        // earlier call are replaced before the body uses them.
        env.defineVariable( MergeHashSymbols.InternalStruct
                          , Compound.nil);
        env.defineVariable( MergeHashSymbols.GetKeyFun
                          , Compound.nil);
        env.defineVariable( MergeHashSymbols.MergeFun
                          , Compound.nil);
        env.defineVariable( MergeHashSymbols.FinalizeFun
                          , Compound.nil);
      }
      /// <summary>
      /// Matching the constructor pattern against exp gives a Frame or a stream. The Frame is
      /// returned directly as a Flowable, which counts as one solution carrying no bindings.
      /// </summary>
      public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
                                                                                              , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                                                              , Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        Zenletia.Kablok.Runtime.evaluator.environments.Frame results = PairFrame.nil;
        // if input equals nil, then give back empty bindings 
        if(exp == Compound.nil) {
          return results;
        } else {
          // Any non-nil compound yields the empty stream, meaning zero solutions. For example,
          // matching nil gives one empty frame, while matching a two-element list gives nothing.
          return KStream.theEmptyStream;
        }
      }

      /// <summary>
      /// The base class receives the functor "&gt;&gt;merge-hash", while type is set to
      /// "t-merge-hash". The inherited env and globals fields keep the environment and globals the
      /// instance was built with.
      /// </summary>
      public MergeHashConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g ) 
      : base(MergeHashSymbols.MergeHashFunctor) {
        env = e;
        globals = g;
        type = MergeHashSymbols.MergeHashTypeSymbol;
        // Binding the type symbol here means every construction, including the one in
        // DefineInstance, makes "t-merge-hash" refer to the newest instance.
        e.defineVariable( MergeHashSymbols.MergeHashTypeSymbol
                        , this);
      }

    }

    [System.Serializable()] 
    public class MergeHashSymbols {
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeHashTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t-merge-hash");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeHashFunctor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>merge-hash");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-segment");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFinalData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-final-data");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-data");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySource = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-source");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalizeLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalize-lambda");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("merge-lambda");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetKeyLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-key-lambda");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaseSensitive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("case-sensitive?");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialize");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalizeFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalize-fun");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MergeFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("merge-fun");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetKeyFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-key-fun");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-struct");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    [System.Serializable()] 
    public class EmptyStrings {
      /// <summary>
      /// A single shared atom serves as the starting value of the indentation variable bound by
      /// BuildSegment.
      /// </summary>
      public  static StringAtom EmptyString = new StringAtom("");
    };

    [System.Serializable()] 
        public class MergeHashModule
        : Zenletia.Kablok.Runtime.utils.FileBase {

      /// <summary>
      /// Order matters: BuildSegment runs and is fully forced before the constructor is defined.
      /// Whatever the segment binding defines therefore exists before "&gt;&gt;merge-hash" and
      /// "t-merge-hash" are bound. Returns 1 once both steps finish.
      /// </summary>
      public  int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                            , Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        BuildSegment( env
              , globals).forceAllSolutions();

        MergeHashConstructor.DefineInstance( MergeHashSymbols.MergeHashFunctor
                      , env
                      , globals).forceAllSolutions();

        return 1;
      }
      /// <summary>
      /// The three definitions are forced at once so they are in env before "segment" is applied.
      /// "eval-depth-first" is defined twice, with list closures 0 and 1. The returned application
      /// is not forced here; initialize forces it.
      /// </summary>
      public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegment( Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                                                                       , Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        env.defineVariable( MergeHashSymbols.DefIndentation
                          , EmptyStrings.EmptyString
                          ).forceAllSolutions();
        env.defineVariable( MergeHashSymbols.EvalDepthFirst
                          , new ListRelationClosure(0, env, globals)
                          ).forceAllSolutions();
        env.defineVariable( MergeHashSymbols.EvalDepthFirst
                          , new ListRelationClosure(1, env, globals)
                          ).forceAllSolutions();

        // Looking up "segment" requires it to be bound in env or an enclosing scope before this
        // point. It is applied to the empty compound with a null stream, and the lazy result goes
        // back to the caller.
        return env
            .lookupVariable( MergeHashSymbols.SegmentSymbol).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      public MergeHashModule() {
      }
    }
}
