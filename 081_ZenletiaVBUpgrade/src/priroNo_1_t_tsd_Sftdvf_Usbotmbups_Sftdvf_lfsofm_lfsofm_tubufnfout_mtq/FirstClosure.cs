/*
 * Three pattern types match a list of parsed expressions against a fixed shape: exactly one
 * statement; a run of cond cases followed by a run of else statements; or a run of modifiers
 * followed by exactly an expression and two statements. Each match returns a Frame of bindings
 * when the list fits and the empty stream when it does not, and each pattern's constructor binds
 * the new pattern in the environment under its type symbol. Executing a pattern's body installs a
 * companion closure as the ResTo method. When that closure is applied with no arguments, it reads
 * the bindings back and passes a list built from them to a target looked up in the environment.
 * The segment matchers hand off to one another in sequence, and call(label, ...) lets a result
 * with several frames resume the right matcher through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {


/// <summary>
/// Closure installed as ResTo by SingleElementPattern. With no arguments it forwards the matched
/// Statement to the ElseTarget value. Otherwise it only inspects exp as a symbol or as the
/// call-operator marker.
/// </summary>
[System.Serializable]
public class FirstClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
   /// <summary>
   /// Reads the Statement variable and applies the ElseTarget value to a one-element argument list
   /// made by crossCons onto nil, passing null as exp. Both variables must be reachable from env,
   /// because apply adds only an empty frame on top of the closure's environment.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      return env.lookupVariable(ParserSymbols.ElseTarget).apply((env.lookupVariable(ParserSymbols.Statement).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
   }

   /// <summary>
   /// Selects the behaviour of apply: only 0 runs the forwarding path. getcopy carries the value
   /// over unchanged.
   /// </summary>
   public int closureid = 0;

   /// <summary>
   /// globals is accepted but not stored, which is why getcopy can pass null.
   /// </summary>
   public  FirstClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
   {
      closureid = cid;
   }
   /// <summary>
   /// With closureid 0 and an empty args list, returns the forwarded result. With non-empty args,
   /// mFA becomes the empty stream and the fallback below runs: exp equal to CallXOperator yields
   /// the empty stream, any other SymbolAtom is returned unchanged, and anything else throws
   /// OutOfTheLanguageException.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      int fsmc = closureid;
      bool t26146;
      if (fsmc == 0)
      {
      
         t26146 = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         if (!(t26146))
         {
            // mFA holds the empty frame as a Flowable. getHead recovers it as a Frame so it can be
            // adjoined as a fresh scope over the closure's environment.
            mFA = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = RunWithEmptyArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead())), globals);
         }
         else
         {
            mFA = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      // After the forwarding path, mFA still holds the empty frame, so this fallback is skipped.
      // It runs when mFA was set to the empty stream because arguments were given.
      t26146 = mFA != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!(t26146))
      {
         // The call-operator marker yields the empty stream rather than being echoed back like
         // other symbols.
         t26146 = exp == ParserSymbols.CallXOperator;
         if (!(t26146))
         {
            // Only a SymbolAtom is echoed back. Any other kind of exp is outside what this closure
            // accepts.
            t26146 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
            if (!(t26146))
            {
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      
            }
            else
            {
               result = exp;
            }
      
         }
         else
         {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      return result;
   }
   /// <summary>
   /// Rebinds the same closureid to a new environment. globals is passed as null because the
   /// constructor ignores it.
   /// </summary>
   public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
   {
      return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.FirstClosure(closureid, env, null);
   }
}
/// <summary>
/// Pattern for a list holding exactly one element of type RStatement, binding that element as
/// Statement. The pattern registers itself under RElseStatement.
/// </summary>
[System.Serializable]
public class SingleElementPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
   /// <summary>
   /// The constructor already binds the pattern under RElseStatement. This binds it a second time
   /// under functor and returns what defineVariable returns.
   /// </summary>
   public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.SingleElementPattern(env, globals));
   }

   /// <summary>
   /// Installs FirstClosure with id 0 as the ResTo method, but only while env does not report
   /// itself initialized.
   /// </summary>
   public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (!(env.IsInitialized()))
      {
         env.defineMethod(ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.FirstClosure(0, env, globals));
      }
   
   }
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame Nil_4044_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      {
         // Rejects an empty list and any list longer than one element before the element type is
         // examined. For example, (s) passes this test, while () and (s t) return the empty stream
         // at once.
         bool t26147 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         if (!(t26147))
         {
            // The single element must be of type RStatement, as judged by AMHelper in this
            // environment and globals.
            t26147 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RStatement, exp.car, env, globals);
            if (!(t26147))
            {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
            }
            else
            {
               // addBinding returns the extended frame. Assigning it back to Nil_4044_0 is what
               // keeps the Statement binding.
               Nil_4044_0 = Nil_4044_0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Statement, exp.car));
            }
      
            // On success the match result is the frame holding only the Statement binding.
            return Nil_4044_0;
         }
         else
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   }
   /// <summary>
   /// As a side effect, the pattern binds itself in e under RElseStatement, so constructing it also
   /// makes it that type symbol's value.
   /// </summary>
   public  SingleElementPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.Else)
   {
      env = e;
      globals = g;
      type = ParserSymbols.RElseStatement;
      e.defineVariable(ParserSymbols.RElseStatement, this);
   }
}
/// <summary>
/// Closure installed as ResTo by SegmentPattern. It follows the same control flow as FirstClosure
/// and differs only in what it forwards.
/// </summary>
[System.Serializable]
public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithAppendedSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      // Joins the Conds segment, the IsElse segment and nil with crossAppend, and applies the
      // CondTarget value to the result, passing null as exp.
      return env.lookupVariable(ParserSymbols.CondTarget).apply((env.lookupVariable(ParserSymbols.Conds).crossAppend(env.lookupVariable(ParserSymbols.IsElse).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
   }

   public int closureid = 0;

   public  AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
   {
      closureid = cid;
   }
   /// <summary>
   /// An empty args list with closureid 0 forwards the joined segments. A non-empty args list falls
   /// back to the symbol checks on exp, as in FirstClosure.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      int fsmc = closureid;
      bool t26115;
      if (fsmc == 0)
      {
      
         t26115 = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         if (!(t26115))
         {
            mFA = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = RunWithAppendedSegments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead())), globals);
         }
         else
         {
            mFA = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      t26115 = mFA != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!(t26115))
      {
         t26115 = exp == ParserSymbols.CallXOperator;
         if (!(t26115))
         {
            t26115 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
            if (!(t26115))
            {
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      
            }
            else
            {
               result = exp;
            }
      
         }
         else
         {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      return result;
   }
   /// <summary>
   /// Rebinds the same closureid to a new environment, passing null globals, which the constructor
   /// does not store.
   /// </summary>
   public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
   {
      return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.AppendClosure(closureid, env, null);
   }
}
/// <summary>
/// Pattern for a list made of a run of RCondCase elements, then a run of RElseStatement elements,
/// and nothing else. It binds the two runs as segments under Conds and IsElse.
/// </summary>
[System.Serializable]
public class SegmentPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
   /// <summary>
   /// The constructor binds the pattern under RStatement. This binds it a second time under functor
   /// and returns what defineVariable returns.
   /// </summary>
   public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.SegmentPattern(env, globals));
   }

   /// <summary>
   /// Installs AppendClosure with id 0 as ResTo, but only while env does not report itself
   /// initialized.
   /// </summary>
   public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (!(env.IsInitialized()))
      {
         env.defineMethod(ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.AppendClosure(0, env, globals));
      }
   
   }
   /// <summary>
   /// Starts the head segment at the first element with an empty frame. Both the segment start and
   /// the current position are the whole list.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame Nil_424_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return MatchSegmentHead(exp, exp, Nil_424_0, env, globals);
   }
   
   /// <summary>
   /// Greedily takes leading RCondCase elements into the Conds segment, then hands the rest to the
   /// tail matcher. Example: for (c1 c2 e1), c1 and c2 are taken, the segment ends at (e1), and
   /// MatchSegmentTail starts at (e1). An empty list gives an empty Conds segment and still reaches
   /// the tail.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      // iCS keeps the frame from before the Conds binding is added. Each element check receives
      // this frame, and a resumed call gets it back as arg and adds the segment binding afresh.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame iCS = cframe;
      // The segment runs from iseg to exp, so it starts out empty. iseg stays at the original
      // start even when this method is resumed further along the list.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The SegmentAtom is bound before the loop and extended in place by setEnd. As a result, the
      // binding shows the final extent by the time matching moves on.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Conds, seg));
      {
      
         {
            bool t26112 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (t26112)
            {
               do
               {
                  // A non-empty result means the element is a cond case. An empty stream ends the
                  // run at this element without failing the match.
                  if ((mFA = CheckHeadElement(exp.car, iCS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                  {
                     exp = exp.cdr;
                     // With a single frame, the loop carries on in place using that frame.
                     if (mFA.isSingletonStream())
                     {
                        iCS = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead());
                     }
                     else
                     {
                        // When there are several frames, each one is resumed through call with
                        // label 1. The state array holds the advanced exp, the original start
                        // iseg, env and globals, in the order call unpacks them.
                        return mFA.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
      
                     }
      
                  }
                  else
                  {
                     // The first element that is not a cond case ends the head run. The rest of
                     // the list, starting at that element, goes to the tail matcher with the frame
                     // that holds Conds.
                     return FinishSegmentHead(exp, cframe, env, globals);
                  }
               
                  // Moves the segment end past the element just accepted.
                  seg.setEnd(exp);
                  t26112 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               }
               while (t26112);
            }
         
         }
         // Reached when the list is used up, either because it was empty or because every element
         // was a cond case. The tail matcher then starts at nil and binds an empty IsElse segment.
         return FinishSegmentHead(exp, cframe, env, globals);
      
      }
   
   }
   
   /// <summary>
   /// Accepts an RCondCase element by returning the given frame unchanged, so it adds no bindings.
   /// Any other element gets the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      {
         bool t26105 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RCondCase, exp, env, globals);
         if (!(t26105))
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
         }
         else
         {
            return cframe;
         }
      
      }
   }
   
   /// <summary>
   /// Starts the tail segment at the first element the head run did not take, using that position
   /// as both segment start and current point.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return MatchSegmentTail(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// Mirrors MatchSegmentHead for RElseStatement elements, binding the run under IsElse, and then
   /// requires the list to be used up. Example: for (c1 e1 c2), the tail takes e1 and stops at c2,
   /// and FinishTailMatch fails because c2 remains.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame iCS = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // IsElse is bound before the loop and extended in place by setEnd, like Conds in the head
      // matcher.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsElse, seg));
      {
      
         {
            bool t26108 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (t26108)
            {
               do
               {
                  if ((mFA = CheckTailElement(exp.car, iCS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                  {
                     exp = exp.cdr;
                     if (mFA.isSingletonStream())
                     {
                        iCS = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead());
                     }
                     else
                     {
                        // When there are several frames, each is resumed through call with label
                        // 0, which re-enters this tail matcher with the same state layout.
                        return mFA.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
      
                     }
      
                  }
                  else
                  {
                     // The element that stopped the run is still in exp. FinishTailMatch therefore
                     // sees a non-empty rest and returns the empty stream.
                     return FinishTailMatch(exp, cframe, env, globals);
                  }
               
                  seg.setEnd(exp);
                  t26108 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               }
               while (t26108);
            }
         
         }
         return FinishTailMatch(exp, cframe, env, globals);
      
      }
   
   }
   
   /// <summary>
   /// Accepts an RElseStatement element by returning the given frame unchanged. Any other element
   /// gets the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      {
         bool t26109 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RElseStatement, exp, env, globals);
         if (!(t26109))
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
         }
         else
         {
            return cframe;
         }
      
      }
   }
   
   /// <summary>
   /// Succeeds only when no elements remain, returning the frame with both segment bindings. Any
   /// leftover element means the list does not fit the pattern.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTailMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
         return cframe;
      }
      else
      {
         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
   
   }
   
   /// <summary>
   /// Resumes matching for each frame of a result with several frames. Label 1 re-enters the head
   /// matcher and label 0 the tail matcher; state holds exp, iseg, env and globals, and arg
   /// supplies the frame. Any other label leaves result null.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
   { 
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
      
            case 1 :
               result = MatchSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
               break;
      
            case 0 :
               result = MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
               break;
      
      }
   
      return result;
   }
   /// <summary>
   /// Binds itself in e under RStatement, the same type symbol that TripleElementPattern uses.
   /// </summary>
   public  SegmentPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.Cond)
   {
      env = e;
      globals = g;
      type = ParserSymbols.RStatement;
      e.defineVariable(ParserSymbols.RStatement, this);
   }
}
/// <summary>
/// Closure installed as ResTo by TripleElementPattern. It follows the same control flow as
/// FirstClosure and differs only in what it forwards.
/// </summary>
[System.Serializable]
public class ListBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithConsedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      // Builds the argument list with crossCons from the Mod, Exp, StThen and StElse values, in
      // that order, ending in nil, and applies the IfTarget value to it. Mod is added with
      // crossCons like the other three values, whereas AppendClosure joins its segments with
      // crossAppend.
      return env.lookupVariable(ParserSymbols.IfTarget).apply((env.lookupVariable(ParserSymbols.Mod).crossCons(env.lookupVariable(ParserSymbols.Exp).crossCons(env.lookupVariable(ParserSymbols.StThen).crossCons(env.lookupVariable(ParserSymbols.StElse).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
   }

   public int closureid = 0;

   public  ListBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
   {
      closureid = cid;
   }
   /// <summary>
   /// An empty args list with closureid 0 forwards the four bindings. A non-empty args list falls
   /// back to the symbol checks on exp.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      int fsmc = closureid;
      bool t26091;
      if (fsmc == 0)
      {
      
         t26091 = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
         if (!(t26091))
         {
            mFA = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = RunWithConsedList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead())), globals);
         }
         else
         {
            mFA = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      t26091 = mFA != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!(t26091))
      {
         t26091 = exp == ParserSymbols.CallXOperator;
         if (!(t26091))
         {
            t26091 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
            if (!(t26091))
            {
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      
            }
            else
            {
               result = exp;
            }
      
         }
         else
         {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   
      return result;
   }
   /// <summary>
   /// Rebinds the same closureid to a new environment, passing null globals, which the constructor
   /// does not store.
   /// </summary>
   public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
   {
      return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ListBuilderClosure(closureid, env, null);
   }
}
/// <summary>
/// Pattern for a list of leading RModifier elements followed by exactly an RExpression and two
/// RStatement elements. These are bound as Mod, Exp, StThen and StElse.
/// </summary>
[System.Serializable]
public class TripleElementPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
   /// <summary>
   /// The constructor binds the pattern under RStatement. This binds it a second time under functor
   /// and returns what defineVariable returns.
   /// </summary>
   public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTripleElement(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.TripleElementPattern(env, globals));
   }

   /// <summary>
   /// Installs ListBuilderClosure with id 0 as ResTo, but only while env does not report itself
   /// initialized.
   /// </summary>
   public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (!(env.IsInitialized()))
      {
         env.defineMethod(ParserSymbols.ResTo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq.ListBuilderClosure(0, env, globals));
      }
   
   }
   /// <summary>
   /// Starts the modifier segment at the first element with an empty frame.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame Nil_3995_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return MatchTripleElements(exp, exp, Nil_3995_0, env, globals);
   }
   
   /// <summary>
   /// Greedily takes leading RModifier elements into the Mod segment, then requires exactly three
   /// elements to remain. Each check returns at most one frame, so an element taken as a modifier
   /// is never reconsidered as the expression. For example, if m1 passed both type checks and s1
   /// and s2 were not modifiers, (m1 s1 s2) would leave two elements and fail.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mFA = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame iCS = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // Mod is bound before the loop and extended in place by setEnd, so it covers every modifier
      // taken.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Mod, seg));
      {
      
         {
            bool t26082 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (t26082)
            {
               do
               {
                  // The modifier check receives iCS, the frame without the Mod binding, and
                  // returns that same frame or the empty stream.
                  if ((mFA = CheckFirstElement(exp.car, iCS, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                  {
                     exp = exp.cdr;
                     if (mFA.isSingletonStream())
                     {
                        iCS = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mFA.getHead());
                     }
                     else
                     {
                        // When there are several frames, each is resumed through call with label
                        // 0, which re-enters this method with the advanced exp and the original
                        // start iseg.
                        return mFA.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
      
                     }
      
                  }
                  else
                  {
                     // The first non-modifier ends the run. That element and the rest of the list
                     // must then form the three-element tail.
                     return BindTripleElements(exp, cframe, env, globals);
                  }
               
                  seg.setEnd(exp);
                  t26082 = exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
               }
               while (t26082);
            }
         
         }
         // Reached when every element was a modifier or the list was empty, which leaves nothing
         // for the three required elements.
         return BindTripleElements(exp, cframe, env, globals);
      
      }
   
   }
   
   /// <summary>
   /// Accepts an RModifier element by returning the given frame unchanged. Any other element gets
   /// the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      {
         bool t26085 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RModifier, exp, env, globals);
         if (!(t26085))
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
         }
         else
         {
            return cframe;
         }
      
      }
   }
   
   /// <summary>
   /// Checks the remainder against the fixed shape of expression, statement, statement, binding
   /// each part in turn. Example: (x s1 s2), with x an RExpression and s1 and s2 RStatement, binds
   /// Exp to x, StThen to s1 and StElse to s2. (x s1) fails on length before any type check.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTripleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
   {
      {
         bool t26088 = exp.Length() == 3;
         if (t26088)
         {
            // The first remaining element must be an RExpression. Otherwise the match fails
            // without checking the others.
            t26088 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals);
            if (!(t26088))
            {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
            }
            else
            {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Exp, exp.car));
            }
      
            exp = exp.cdr;
            // The second element is checked against RStatement, not RExpression, and is bound as
            // StThen.
            t26088 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RStatement, exp.car, env, globals);
            if (!(t26088))
            {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
            }
            else
            {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.StThen, exp.car));
            }
      
            exp = exp.cdr;
            // The third element must also be an RStatement and is bound as StElse.
            t26088 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RStatement, exp.car, env, globals);
            if (!(t26088))
            {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      
            }
            else
            {
               cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.StElse, exp.car));
            }
      
            exp = exp.cdr;
            // Returns the frame holding Mod together with the three new bindings.
            return cframe;
         }
         else
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      
      }
   }
   
   /// <summary>
   /// Resumes MatchTripleElements for each frame of a result with several frames. Only label 0 is
   /// handled, and state holds exp, iseg, env and globals in that order.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) 
   { 
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      if (label == 0)
      {
         result = MatchTripleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      }
   
      return result;
   }
   /// <summary>
   /// Binds itself in e under RStatement, the same type symbol that SegmentPattern uses.
   /// </summary>
   public  TripleElementPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.If)
   {
      env = e;
      globals = g;
      type = ParserSymbols.RStatement;
      e.defineVariable(ParserSymbols.RStatement, this);
   }
}
}
