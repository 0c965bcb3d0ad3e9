/*
 * Matches compound expressions against fixed shapes, binds their parts by name in a frame, and
 * later rebuilds lists from those bindings to pass to a target procedure looked up in the
 * environment. Each TypeConstructor subclass is registered under a functor by Define. Its match
 * checks the shape of its input, and its execbody installs a closure as the ResultTo method while
 * the environment is not yet initialized. PredicateProcedures installs BindingClosure,
 * StringProcedures installs FormBinderClosure and TypeProcedures installs AppendClosure; no class
 * here installs FormObjectClosure. A failed match is signalled by returning the empty stream, not
 * by an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
   [Serializable]
    public class TypeProcedures: TypeConstructor
   {
      /// <summary>
      /// Building the constructor already binds FieldDeclaration to it in env; Define then also
      /// binds it under functor and returns whatever defineVariable gives back.
      /// </summary>
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
         return(env.defineVariable(functor, new TypeProcedures(env, globals)));
      }
      public override void execbody(Environment env, Globals globals)
      {
         // The closure is installed only while env reports itself uninitialized, so later execbody
         // calls on an initialized environment leave ResultTo as it is.
         if ( ! env.IsInitialized( ))
         {
            env.defineMethod(SymbolNames.ResultTo, new AppendClosure(0, env, globals));
         }
      }
      public override Flowable match(Compound exp, Environment env, Globals globals)
      {
         // Needs at least two elements: the first goes to TypeSymbol, the second to NameSymbol,
         // and all remaining elements become one segment under IndexesName. For (Integer arr 0 5)
         // that gives TypeSymbol=Integer, NameSymbol=arr and segment (0 5); () or (Integer) gives
         // the empty stream.
         Frame frame = PairFrame.nil;
         if ( exp != ((Compound) Compound.nil))
         {
            frame = frame.addBinding(new Binding(SymbolNames.TypeSymbol, (Flowable)exp.car));
            exp = exp.cdr;
         }
         else
         {
            return(KStream.theEmptyStream);
         }
         if ( exp != ((Compound) Compound.nil))
         {
            frame = frame.addBinding(new Binding(SymbolNames.NameSymbol, (Flowable)exp.car));
            exp = exp.cdr;
         }
         else
         {
            return(KStream.theEmptyStream);
         }
         // The remainder is passed twice, but MatchIndexes reads only the first copy and ignores
         // iseg, env and globals. An empty remainder still matches, with an empty segment.
         return(MatchIndexes(exp, exp, frame, env, globals));
      }
      public Flowable MatchIndexes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         // The assignment to cframe only supplies the return value; the extended frame is the
         // successful match result.
         return(cframe = cframe.addBinding(new Binding(SymbolNames.IndexesName, new SegmentAtom( exp, Compound.nil ))));
      }
      /// <summary>
      /// The instance binds FieldDeclaration to itself in e as soon as it is constructed, and type
      /// is set to FieldDeclaration. The other two constructor classes do the same.
      /// </summary>
      public TypeProcedures(Environment e, Globals g): base(SymbolNames.FormControlArrayKeyword)
      {
         env = e;
         globals = g;
         type = SymbolNames.FieldDeclaration;
         e.defineVariable(SymbolNames.FieldDeclaration, this);
      }
   }
   [Serializable]
    public class BindingClosure: ClosureAtom
   {
      /// <summary>
      /// Selects the body that apply runs; only 0 has a case.
      /// </summary>
      public int closureid = 0;
      public Flowable Evaluate(Environment env, Globals globals)
      {
         // Reads back the three values bound by PredicateProcedures.match and applies
         // BindingTarget to the list (name type fieldref) with a null expression. For a match of
         // (x Integer r), the target receives (x Integer r).
         return(env.lookupVariable(SymbolNames.BindingTarget).apply(env.lookupVariable(SymbolNames.NameSymbol).crossCons(env.lookupVariable(SymbolNames.TypeSymbol).crossCons(env.lookupVariable(SymbolNames.FieldRef).crossCons(Compound.nil))), null, globals));
      }
      public BindingClosure(int cid, Environment env, Globals globals): base(env)
      {
         closureid = cid;
      }
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable res = null;
         Flowable frame = null;
         switch(closureid)
         {
            case 0:
               // The body takes no arguments. An empty argument list evaluates it in an
               // environment adjoined to the captured one, while any argument marks the call as
               // failed with the empty stream.
               if ( args == ((Compound) Compound.nil))
               {
                  frame = PairFrame.nil;
                  res = Evaluate(this.env.adjoin((Frame)(object)frame.getHead()), globals);
               }
               else
               {
                  frame = KStream.theEmptyStream;
               }
               break;
         }
         // A failed call is resolved from exp: CallXOperator gives the empty stream, any other
         // symbol is returned unchanged, and anything else raises OutOfTheLanguageException. With
         // an id other than 0, frame and res both stay null, so null is returned.
         if ( frame == ((Flowable) KStream.theEmptyStream))
         {
            if ( exp == ((Flowable) SymbolNames.CallXOperator))
            {
               res = KStream.theEmptyStream;
            }
            else
            {
               if ( exp is SymbolAtom)
               {
                  res = exp;
               }
               else
               {
                  throw(new OutOfTheLanguageException(exp));
               }
            }
         }
         return(res);
      }
      public override ClosureAtom getcopy(Environment env)
      {
         // The copy keeps the id but captures the given environment; globals is passed as null
         // because the constructor does not store it.
         return(new BindingClosure(closureid, env, null));
      }
   }
   [Serializable]
    public class PredicateProcedures: TypeConstructor
   {
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
         return(env.defineVariable(functor, new PredicateProcedures(env, globals)));
      }
      public override void execbody(Environment env, Globals globals)
      {
         if ( ! env.IsInitialized( ))
         {
            env.defineMethod(SymbolNames.ResultTo, new BindingClosure(0, env, globals));
         }
      }
      public override Flowable match(Compound exp, Environment env, Globals globals)
      {
         Frame frame = PairFrame.nil;
         // Only exactly three elements match. They are bound in order to NameSymbol, TypeSymbol
         // and FieldRef, so (x Integer r) matches, while two or four elements give the empty
         // stream.
         if (exp.Length() == 3)
         {
            frame = frame.addBinding(new Binding(SymbolNames.NameSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolNames.TypeSymbol, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolNames.FieldRef, (Flowable)exp.car));
            exp = exp.cdr;
            return(frame);
         }
         else
         {
            return(KStream.theEmptyStream);
         }
      }
      public PredicateProcedures(Environment e, Globals g): base(SymbolNames.BindingKeyword)
      {
         env = e;
         globals = g;
         type = SymbolNames.FieldDeclaration;
         e.defineVariable(SymbolNames.FieldDeclaration, this);
      }
   }
   [Serializable]
    public class FormBinderClosure: ClosureAtom
   {
      public int closureid = 0;
      public Flowable Evaluate(Environment env, Globals globals)
      {
         // The source value is put in front with crossCons, and the bindings segment is joined
         // with crossAppend onto nil before FormBinderTarget is applied with a null expression.
         return(env.lookupVariable(SymbolNames.FormBinderTarget).apply(env.lookupVariable(SymbolNames.SourceName).crossCons(env.lookupVariable(SymbolNames.BindingsName).crossAppend(Compound.nil)), null, globals));
      }
      public FormBinderClosure(int cid, Environment env, Globals globals): base(env)
      {
         closureid = cid;
      }
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable res = null;
         Flowable frame = null;
         switch(closureid)
         {
            case 0:
               // As in the other closures, only an empty argument list with id 0 evaluates the
               // body. Otherwise the symbol-or-exception rule below decides the result.
               if ( args == ((Compound) Compound.nil))
               {
                  frame = PairFrame.nil;
                  res = Evaluate(this.env.adjoin((Frame)(object)frame.getHead()), globals);
               }
               else
               {
                  frame = KStream.theEmptyStream;
               }
               break;
         }
         if ( frame == ((Flowable) KStream.theEmptyStream))
         {
            if ( exp == ((Flowable) SymbolNames.CallXOperator))
            {
               res = KStream.theEmptyStream;
            }
            else
            {
               if ( exp is SymbolAtom)
               {
                  res = exp;
               }
               else
               {
                  throw(new OutOfTheLanguageException(exp));
               }
            }
         }
         return(res);
      }
      public override ClosureAtom getcopy(Environment env)
      {
         return(new FormBinderClosure(closureid, env, null));
      }
   }
   [Serializable]
    public class StringProcedures: TypeConstructor
   {
      public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
      {
         return(env.defineVariable(functor, new StringProcedures(env, globals)));
      }
      public override void execbody(Environment env, Globals globals)
      {
         if ( ! env.IsInitialized( ))
         {
            env.defineMethod(SymbolNames.ResultTo, new FormBinderClosure(0, env, globals));
         }
      }
      public override Flowable match(Compound exp, Environment env, Globals globals)
      {
         Frame frame = PairFrame.nil;
         // Needs at least one element: the first becomes SourceName and the rest, possibly empty,
         // becomes the BindingsName segment. For (f a b) that is SourceName=f with segment (a b);
         // () gives the empty stream.
         if ( exp != ((Compound) Compound.nil))
         {
            frame = frame.addBinding(new Binding(SymbolNames.SourceName, (Flowable)exp.car));
            exp = exp.cdr;
         }
         else
         {
            return(KStream.theEmptyStream);
         }
         // The remainder goes in as both exp and iseg; MatchBindings uses only exp.
         return(MatchBindings(exp, exp, frame, env, globals));
      }
      public Flowable MatchBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
         // As in MatchIndexes, the assignment only feeds the return value, and the extended frame
         // is the match result.
         return(cframe = cframe.addBinding(new Binding(SymbolNames.BindingsName, new SegmentAtom( exp, Compound.nil ))));
      }
      public StringProcedures(Environment e, Globals g): base(SymbolNames.FormBinderKeyword)
      {
         env = e;
         globals = g;
         type = SymbolNames.FieldDeclaration;
         e.defineVariable(SymbolNames.FieldDeclaration, this);
      }
   }
   [Serializable]
    public class FormObjectClosure: ClosureAtom
   {
      public int closureid = 0;
      /// <summary>
      /// The type and name come first, followed by the properties result and then the components
      /// result, each as a single element. For example, properties giving (p1 p2) and components
      /// giving c yield (type name (p1 p2) c).
      /// </summary>
      public Flowable Evaluate(Environment env, Globals globals)
      {
         // The procedures bound to PropertiesKeyword and ComponentsKeyword are applied first,
         // because their results are arguments to the outer call. FormObjectActiveXTarget
         // therefore runs only after both have returned, and an exception from either prevents it.
         return(env.lookupVariable(SymbolNames.FormObjectActiveXTarget).apply(env.lookupVariable(SymbolNames.TypeSymbol).crossCons(env.lookupVariable(SymbolNames.NameSymbol).crossCons(env.lookupVariable(SymbolNames.PropertiesKeyword).apply(env.lookupVariable(SymbolNames.PropertiesName).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.ComponentsKeyword).apply(env.lookupVariable(SymbolNames.ComponentsName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals));
      }
      public FormObjectClosure(int cid, Environment env, Globals globals): base(env)
      {
         closureid = cid;
      }
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {
         Flowable res = null;
         Flowable frame = null;
         switch(closureid)
         {
            case 0:
               // An empty argument list runs the body; any argument falls through to the exp
               // checks, and an id other than 0 returns null.
               if ( args == ((Compound) Compound.nil))
               {
                  frame = PairFrame.nil;
                  res = Evaluate(this.env.adjoin((Frame)(object)frame.getHead()), globals);
               }
               else
               {
                  frame = KStream.theEmptyStream;
               }
               break;
         }
         if ( frame == ((Flowable) KStream.theEmptyStream))
         {
            if ( exp == ((Flowable) SymbolNames.CallXOperator))
            {
               res = KStream.theEmptyStream;
            }
            else
            {
               if ( exp is SymbolAtom)
               {
                  res = exp;
               }
               else
               {
                  throw(new OutOfTheLanguageException(exp));
               }
            }
         }
         return(res);
      }
      public override ClosureAtom getcopy(Environment env)
      {
         // The new closure captures the supplied environment rather than this one's, so lookups in
         // Evaluate then read bindings from that environment.
         return(new FormObjectClosure(closureid, env, null));
      }
   }
}
