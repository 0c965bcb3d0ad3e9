/*
 * Defines a one-argument closure that, when applied, builds a type-map description by calling the
 * environment's extend function. apply first runs BindArgsFrame to bind the single argument to x
 * in a fresh frame. It then adjoins that frame to the closure's captured environment and resolves
 * extend, epair, the type keyword and the constructor keyword through it. Three argument lists
 * live in MapTables.Literals; the first call builds them and every later call reuses them.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
   [Serializable()]
   public class COMSVCSLib_ISharedProperty : ClosureAtom
   {
     public COMSVCSLib_ISharedProperty(Environment env) : base(env)
     {
     }

     /// <summary>
     /// Rejects any argument list that is not exactly one element long, throwing before anything is
     /// looked up.
     /// </summary>
     public override Flowable apply(Compound args,Flowable exp,Globals globals)
     {
         Environment env = null;
         Flowable lam = BindArgsFrame(args,env,globals);
         if (lam == KStream.theEmptyStream)
         {
            throw new System.Exception("Map out the language");
         }

         // The frame from BindArgsFrame is the head of the returned Flowable; adjoining it to the
         // captured env gives the environment that every lookup below goes through.
         env = this.env.adjoin((Frame) lam.getHead());
         // Each ?? reads a cached list from MapTables.Literals and, while it is still null, builds
         // and stores it, so the same Compound objects are shared by all calls and must not be
         // mutated.
         Compound propertyArgs = MapTables.Literals.PropertyArgs ??
                  (MapTables.Literals.PropertyArgs = new Compound((Sexp) MapTables.Literals.ActiveXToIntrinsicKey,
                        new Compound((Sexp) MapTables.Literals.SharedPropertyTypeName, (Compound) Compound.nil)));
         Compound intrinsicArgs = MapTables.Literals.IntrinsicArgs ??
                  (MapTables.Literals.IntrinsicArgs = new Compound((Sexp) MapTables.Literals.VbControlExtenderIntrinsicName, (Compound) Compound.nil));
         Compound sharedPropertyArgs = MapTables.Literals.SharedPropertyArgs ??
                  (MapTables.Literals.SharedPropertyArgs = new Compound((Sexp) MapTables.Literals.SharedPropertyTypeName, (Compound) Compound.nil));
           // extend gets one argument: three epair results joined by crossCons and closed with
           // Compound.nil. They pair ActiveXToIntrinsicKey with the shared-property type name,
           // InheritanceKey with the type of the intrinsic name, and TypeMapsKey with the
           // constructor call's result.
           return  env.lookupVariable(MapTables.Symbols.ExtendSymbol).
                  apply(env.lookupVariable(MapTables.Symbols.EPairSymbol).
                        apply(propertyArgs,null,globals).
                        crossCons(
                              env.lookupVariable(MapTables.Symbols.EPairSymbol).
                              apply(
                                    ((Sexp) MapTables.Literals.InheritanceKey).
                                    crossCons(
                                          env.lookupVariable(MapTables.Symbols.TypeKeyword).
                                          apply(intrinsicArgs,null,globals).
                                          crossCons((Flowable)Compound.nil)
                                    ),
                                    null,globals
                              ).
                              crossCons(
                                    env.lookupVariable(MapTables.Symbols.EPairSymbol).
                                    apply(
                                          ((Sexp) MapTables.Literals.TypeMapsKey).
                                          crossCons(
                                                env.lookupVariable(MapTables.Symbols.ConstructorKeyword).
                                                apply(sharedPropertyArgs,null,globals).
                                                crossCons((Flowable)Compound.nil)
                                          ),
                                          null,globals
                                    ).
                                    crossCons((Flowable)Compound.nil)
                              )
                        ),
                  null,globals);
      }


      public Flowable BindArgsFrame(Compound exp,Environment env,Globals globals)
      {     Frame f = PairFrame.nil; 
      // Accepts only a one-element list: for (a) it binds x to a and returns the frame; for () or
      // (a b) it falls through to the empty stream, which apply treats as an error.
      if ((exp != Compound.nil ) && (exp.cdr == Compound.nil ))
      {
        f = f.addBinding(new Binding(MapTables.Symbols.XSymbol,(Flowable) exp.car));
        return f;
      }
      return (Flowable) KStream.theEmptyStream;
      }
   }
}
