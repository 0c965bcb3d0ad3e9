/*
 * Interns the symbol "segment" once, and on initialization looks that symbol up in the given
 * environment and calls its binding with no arguments. Every solution is forced before initialize
 * returns 1.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.SegmentBootstrap {
    [System.Serializable()] 
    public class SegmentSymbols {
      /// <summary>
      /// Resolved through the shared symbol table when the class is first used; initialize reads it
      /// as a variable, so env must already bind it.
      /// </summary>
      public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    }

    [System.Serializable()] 
    public class SegmentStub {
    }

    [System.Serializable()] 
        public class SegmentModule
        : Zenletia.Kablok.Runtime.utils.FileBase {

      public  int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env
                            , Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // The binding is applied to the empty compound and a null stream. forceAllSolutions drives
        // the lazy result to completion, so any definitions it makes exist before initialize
        // returns.
        env.lookupVariable(SegmentSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();

        return 1;
      }
      public SegmentModule() {
      }
    }
}
