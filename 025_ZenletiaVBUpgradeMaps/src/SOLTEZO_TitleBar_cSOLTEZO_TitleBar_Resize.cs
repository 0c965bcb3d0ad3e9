/*
 * Rewrites a matched Resize event form into a list that describes its migration. apply binds its
 * arguments to Kind and passes the environment to RewriteEvent. RewriteEvent tests the head of
 * that binding first as an event declaration, then as an event call. Each test accepts only its
 * functor with no arguments, and a form that passes neither gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.VBUpgrade.Maps.SymbolTables;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
   [Serializable]
   public class SOLTEZO_TitleBar_cSOLTEZO_TitleBar_Resize:ClosureAtom {
      public SOLTEZO_TitleBar_cSOLTEZO_TitleBar_Resize(Environment env) : base(env) {}

      /// <summary>
      /// The result depends only on args; exp is never read.
      /// </summary>
      public override Flowable apply(Compound args, 
                                     Flowable exp  ,
                                     Globals globals) {
         Environment matched;

         matched = MUtils.mmpat(SymbolTable2.Kind, args, env);


         return RewriteEvent(matched,globals);
      }
       
      public Flowable RewriteEvent(Environment env, Globals globals) {
          // Only the head of the Kind binding is inspected, so whatever follows it in that binding
          // cannot change which branch fires.
          Sexp exp = env.lookupVariable(SymbolTable2.Kind).getHead();{
      Flowable mmexpr1;
      // On success each matcher hands back this same starting frame unchanged, so that is the
      // frame adjoined below.
      var mmexp1 = PairFrame.nil;
       
       if ((object)(mmexpr1 = MatchEventDecl(exp, mmexp1, env, globals)) != KStream.theEmptyStream) {
          env = env.adjoin((Frame) (object) mmexpr1.getHead()  );

// The declaration result has five quoted elements: the migration function symbol, the event name,
// the .NET argument and handler type names, and the correction symbol.
return env.lookupVariable(SymbolTable2.List).apply( new QuotedAtom( SymbolTable2.DefaultRubyEventMigrationFun ).crossCons( new QuotedAtom( new StringAtom("Resize")  ).crossCons( new QuotedAtom( new StringAtom("System.Windows.Forms.EventArgs")  ).crossCons( new QuotedAtom( new StringAtom("System.Windows.Forms.EventHandler")  ).crossCons( new QuotedAtom( SymbolTable2.RubyEventCorrectionDefaultWfcArguments ).crossCons( (Flowable) Compound.nil  ) ) ) ) ) ,
null ,globals);
       }
       

else if ((object)(mmexpr1 = MatchEventCall(exp, mmexp1, env, globals)) != KStream.theEmptyStream) {
          env = env.adjoin((Frame) (object) mmexpr1.getHead()  );

// The call result has only three elements: the call function symbol, the event name and the call
// correction symbol.
return env.lookupVariable(SymbolTable2.List).apply( new QuotedAtom( SymbolTable2.DefaultRubyCallEventFun ).crossCons( new QuotedAtom( new StringAtom("Resize")  ).crossCons( new QuotedAtom( SymbolTable2.RubyCallEventDefaultCorrection ).crossCons( (Flowable) Compound.nil  ) ) ) ,
null ,globals);
       }
       

else return Compound.nil; }
   }

   public Flowable MatchEventCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
     // A null from the functor check means exp is not headed by ApplyEventCall. Otherwise the cdr
     // of the returned form holds the call's arguments.
     if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , SymbolTable2.ApplyEventCall)) != null) {
       return MatchEventCallArgs(((Compound) exp).cdr, cframe, env, globals);
     }
     else return KStream.theEmptyStream;
}

public Flowable MatchEventCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
    
  // Only an empty argument list matches. A call with any argument fails with the empty stream.
  if (exp == Compound.nil) {
    return cframe;
  }
  else return KStream.theEmptyStream;
}
   public Flowable MatchEventDecl(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
     if ((exp = WfeHelper.wfeFunctorCheckExpression (exp , SymbolTable2.ApplyEventDecl)) != null) {
       return MatchEventDeclArgs(((Compound) exp).cdr, cframe, env, globals);
     }
     else return KStream.theEmptyStream;
}

public Flowable MatchEventDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
    
  if (exp == Compound.nil) {
    return cframe;
  }
  else return KStream.theEmptyStream;
}
  
   }
}
