/*
 * Defines two serializable closure types whose instances accept exactly one argument. They pass a
 * list built from the value of UndeclaredConstantLog and two MigrationConstants values to the
 * function bound to EwiLog, then return the function bound to IdKeyword applied to a one-element
 * list of a constant. Each instance carries a closureid from 0 to 3 that picks one of four
 * bind/expand method pairs, and the pairs differ only in the MigrationConstants values they use.
 * apply first runs the chosen BindArguments method to build a frame binding XSymbol to the sole
 * argument, then adjoins that frame to the captured environment and calls the matching Expand
 * method. When the argument list does not have exactly one element, apply falls back on its exp
 * argument instead: an empty stream for CallXOperatorSymbol, exp itself for any other SymbolAtom,
 * and an exception otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
  {
    /// <summary>
    /// Closure over the environment given to the constructor; closureid 3, 2, 1 and 0 select the
    /// One A, B, C and D methods respectively.
    /// </summary>
    [Serializable()]
    public class ArgumentSlot : ClosureAtom
      {
        /// <summary>
        /// Returns a frame binding XSymbol to the first element of exp when exp holds exactly one
        /// element, and KStream.theEmptyStream otherwise; apply checks for that empty stream to
        /// choose its fallback path. The env and globals parameters are not read.
        /// </summary>
        public Flowable BindArgumentsOneA(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            // Reading the nested condition: an empty exp gives !true, which is false; a non-empty
            // exp gives true only when its cdr is nil. So (a) binds, while () and (a b) both fail.
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                // The frame starts from PairFrame.nil, so XSymbol is the only binding it carries
                // into the expansion.
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Performs a side-effecting call first and then returns an application result. env here is
        /// the extended environment built in apply, so lookups see XSymbol bound, though this body
        /// does not read it.
        /// </summary>
        public Flowable ExpandOneA(Environment env, Globals globals)
          {
            // crossCons builds the list (value of UndeclaredConstantLog, m244692, z1244567), and
            // the EwiLog function is applied to it. forceAllSolutions forces every solution of
            // that call now so its effects happen before the return value is computed; the result
            // itself is discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244692).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
    Compound cmp_0;
    // The one-element argument list (m244692) is built on the first call and stored in
    // MigrationConstants.z1244693, so later calls from any instance reuse the same Compound.
    if(MigrationConstants.z1244693 == null) cmp_0 = MigrationConstants.z1244693 = new Compound((Sexp)MigrationConstants.m244692,(Compound)Compound.nil ); else cmp_0 = MigrationConstants.z1244693;
            // IdKeyword's function receives the same constant m244692 that went into the log call,
            // with a null exp argument.
            return result.apply(cmp_0 ,null,globals );
          }

        /// <summary>
        /// Same one-element arity check and XSymbol binding as BindArgumentsOneA; apply uses it for
        /// closureid 2.
        /// </summary>
        public Flowable BindArgumentsOneB(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandOneA, with m244684 as the constant and z1244685 as the cache for its
        /// one-element list.
        /// </summary>
        public Flowable ExpandOneB(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244684).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_1;
    if(MigrationConstants.z1244685 == null) cmp_1 = MigrationConstants.z1244685 = new Compound((Sexp)MigrationConstants.m244684,(Compound)Compound.nil ); else cmp_1 = MigrationConstants.z1244685;
            return result.apply(cmp_1 ,null,globals );
          }

        /// <summary>
        /// Same arity check and binding as the other BindArguments methods; used for closureid 1.
        /// </summary>
        public Flowable BindArgumentsOneC(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandOneA, with m244678 as the constant and z1244679 as the cache for its
        /// one-element list.
        /// </summary>
        public Flowable ExpandOneC(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244678).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_2;
    if(MigrationConstants.z1244679 == null) cmp_2 = MigrationConstants.z1244679 = new Compound((Sexp)MigrationConstants.m244678,(Compound)Compound.nil ); else cmp_2 = MigrationConstants.z1244679;
            return result.apply(cmp_2 ,null,globals );
          }

        /// <summary>
        /// Same arity check and binding; used for closureid 0.
        /// </summary>
        public Flowable BindArgumentsOneD(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandOneA, with m244672 as the constant and z1244673 as the cache for its
        /// one-element list.
        /// </summary>
        public Flowable ExpandOneD(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244672).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_3;
    if(MigrationConstants.z1244673 == null) cmp_3 = MigrationConstants.z1244673 = new Compound((Sexp)MigrationConstants.m244672,(Compound)Compound.nil ); else cmp_3 = MigrationConstants.z1244673;
            return result.apply(cmp_3 ,null,globals );
          }
        /// <summary>
        /// Selects the bind/expand pair in apply; values outside 0 to 3 match no case.
        /// </summary>
        public int closureid ;
        /// <summary>
        /// The globals parameter is accepted but not stored; only env goes to the base class, and
        /// apply later reads it as env.
        /// </summary>
        public ArgumentSlot(int cid, Environment env, Globals globals): base( env)
          {
            closureid = cid; 
          }
        /// <summary>
        /// Dispatches on closureid to one bind/expand pair. exp is consulted only when binding
        /// fails, that is, when args is not a one-element list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,
            Globals globals)
          {
            Flowable retv;
            retv = null;
            Flowable newEnv;
            newEnv = null;

            // Example: closureid 2 with args (v) binds XSymbol to v and returns ExpandOneB's
            // result. An unmatched closureid leaves newEnv and retv null, and because null is not
            // the empty stream, apply then returns null.
            switch (closureid)
              {
            case 3:
              newEnv = BindArgumentsOneA(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  // The frame is taken as the head of the value BindArguments returned and
                  // adjoined to the captured env, so the expansion runs in env extended by
                  // XSymbol.
                  retv = ExpandOneA(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 2:
              newEnv = BindArgumentsOneB(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandOneB(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 1:
              newEnv = BindArgumentsOneC(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandOneC(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 0:
              newEnv = BindArgumentsOneD(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandOneD(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;

              }
            
            // Reached only when the bind step rejected args for not holding exactly one element.
            if (newEnv == KStream.theEmptyStream)
              {
                // For CallXOperatorSymbol the failure is reported as an empty stream, which yields
                // no results rather than a value.
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                  {
                    retv = KStream.theEmptyStream;
                  }
                else
                  {
                    // Any other symbol is returned unchanged as the result.
                    if (exp is SymbolAtom)
                      {
                        retv = exp;
                      }
                    else
                      {
                        // Any non-symbol exp, null included, raises OutOfTheLanguageException
                        // carrying exp.
                        throw (new OutOfTheLanguageException(exp));
                      }
                  }
              }
            return retv;
          }

        /// <summary>
        /// Makes a new instance with the same closureid over the given environment; passing null
        /// globals has no effect because the constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
          {
            return new ArgumentSlot(closureid, env, (Globals)null);
          }
      }
  

            /// <summary>
            /// Same structure as ArgumentSlot, with closureid 3, 2, 1 and 0 selecting the Two A, B,
            /// C and D methods, which use a different set of MigrationConstants values.
            /// </summary>
            [Serializable()]
    public class ArgumentCursor : ClosureAtom
      {
        /// <summary>
        /// Accepts only a one-element exp and binds XSymbol to its element; any other exp,
        /// including nil, yields the empty stream that apply treats as failure.
        /// </summary>
        public Flowable BindArgumentsTwoA(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Applies EwiLog's function to (value of UndeclaredConstantLog, m244666, z1244567) and
        /// forces all its solutions, then applies IdKeyword's function to (m244666), a list cached
        /// in z1244667 after first use.
        /// </summary>
        public Flowable ExpandTwoA(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244666).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_4;
    if(MigrationConstants.z1244667 == null) cmp_4 = MigrationConstants.z1244667 = new Compound((Sexp)MigrationConstants.m244666,(Compound)Compound.nil ); else cmp_4 = MigrationConstants.z1244667;
            return result.apply(cmp_4 ,null,globals );
          }

        /// <summary>
        /// Same arity check and binding; used for closureid 2.
        /// </summary>
        public Flowable BindArgumentsTwoB(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandTwoA, with m244658 as the constant and z1244659 as the list cache.
        /// </summary>
        public Flowable ExpandTwoB(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244658).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_5;
    if(MigrationConstants.z1244659 == null) cmp_5 = MigrationConstants.z1244659 = new Compound((Sexp)MigrationConstants.m244658,(Compound)Compound.nil ); else cmp_5 = MigrationConstants.z1244659;
            return result.apply(cmp_5 ,null,globals );
          }

        /// <summary>
        /// Same arity check and binding; used for closureid 1.
        /// </summary>
        public Flowable BindArgumentsTwoC(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandTwoA, with m244652 as the constant and z1244653 as the list cache.
        /// </summary>
        public Flowable ExpandTwoC(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244652).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_6;
    if(MigrationConstants.z1244653 == null) cmp_6 = MigrationConstants.z1244653 = new Compound((Sexp)MigrationConstants.m244652,(Compound)Compound.nil ); else cmp_6 = MigrationConstants.z1244653;
            return result.apply(cmp_6 ,null,globals );
          }

        /// <summary>
        /// Same arity check and binding; used for closureid 0.
        /// </summary>
        public Flowable BindArgumentsTwoD(Compound exp, Environment env, Globals globals)
          {
            Frame result;
            result = PairFrame.nil;
            if (!((object) exp == (object) Compound.nil?true: !((object) exp.cdr == (object) Compound.nil)))
              {
                result = result.addBinding((Binding)new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));
                return result;
              }
            else
              {
                return KStream.theEmptyStream;
              }
          }

        /// <summary>
        /// Same steps as ExpandTwoA, with m244646 as the constant and z1244647 as the list cache.
        /// </summary>
        public Flowable ExpandTwoD(Environment env, Globals globals)
          {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable( SymbolCatalog.UndeclaredConstantLog).crossCons((Flowable)( ((Sexp)MigrationConstants.m244646).crossCons(((Sexp)MigrationConstants.z1244567 ).crossCons(((Flowable)Compound.nil))))), null, globals)
                .forceAllSolutions( );
            Flowable result;
            result = env.lookupVariable( SymbolCatalog.IdKeyword);
      Compound cmp_7;
    if(MigrationConstants.z1244647 == null) cmp_7 = MigrationConstants.z1244647 = new Compound((Sexp)MigrationConstants.m244646,(Compound)Compound.nil ); else cmp_7 = MigrationConstants.z1244647;
            return result.apply(cmp_7 ,null,globals );
          }
        /// <summary>
        /// Selects the bind/expand pair in apply; values outside 0 to 3 match no case and make
        /// apply return null.
        /// </summary>
        public int closureid ;
        /// <summary>
        /// As in ArgumentSlot, globals is ignored and only env is kept through the base class.
        /// </summary>
        public ArgumentCursor(int cid, Environment env, Globals globals): base( env)
          {
            closureid = cid; 
          }
        public override Flowable apply(Compound args, Flowable exp,
            Globals globals)
          {
            Flowable retv;
            retv = null;
            Flowable newEnv;
            newEnv = null;

            // Each case binds first and expands only if binding produced a frame, so the log call
            // in an Expand method never runs for a rejected argument list.
            switch (closureid)
              {
            case 3:
              newEnv = BindArgumentsTwoA(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandTwoA(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 2:
              newEnv = BindArgumentsTwoB(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandTwoB(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 1:
              newEnv = BindArgumentsTwoC(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandTwoC(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;
            case 0:
              newEnv = BindArgumentsTwoD(args, env, globals);
              if (!(newEnv == KStream.theEmptyStream))
                {
                  retv = ExpandTwoD(env.adjoin((Frame)newEnv.getHead()), globals);
                }
              break;

              }
            
            // Fallback for rejected argument lists, identical to ArgumentSlot: an empty stream for
            // CallXOperatorSymbol, exp for other symbols, otherwise an exception.
            if (newEnv == KStream.theEmptyStream)
              {
                if (exp == SymbolCatalog.CallXOperatorSymbol)
                  {
                    retv = KStream.theEmptyStream;
                  }
                else
                  {
                    if (exp is SymbolAtom)
                      {
                        retv = exp;
                      }
                    else
                      {
                        throw (new OutOfTheLanguageException(exp));
                      }
                  }
              }
            return retv;
          }

        /// <summary>
        /// Copies keep the closureid and take the new environment, so a copy dispatches to the same
        /// Two method pair.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
          {
            return new ArgumentCursor(closureid, env, (Globals)null);
          }
      }
  }
