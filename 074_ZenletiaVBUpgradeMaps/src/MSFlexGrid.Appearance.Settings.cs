/*
 * Runs a one-argument closure: the argument is bound in a new frame over the captured environment,
 * and three mapping results are passed to a combiner function found in that frame. BindArgument
 * builds the frame, and apply extends env with it. The argument lists given to the mappers are
 * built once and kept in public static Compound fields of appearance.xxxxx, so every instance
 * shares them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using appearance = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_BqqfbsbodfTfuujoht_drarovel;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
  [Serializable()]
  public class MSFlexGridLib_AppearanceSettings :  ClosureAtom
  {
    public MSFlexGridLib_AppearanceSettings(Environment env) : base(env){}

    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Environment scope = null;
      Flowable bindings = BindArgument(args, scope, globals);

      // Any argument count other than one yields theEmptyStream. That value is matched here by
      // reference, and the call then fails with an exception.
      if ((object)bindings == (object)KStream.theEmptyStream)
      {
        throw new Exception("Map out the language");
      }

      scope = env.adjoin((Frame)bindings.getHead()); // the frame

      Flowable combiner = scope.lookupVariable(appearance.xxxx.z139);
      Flowable borderStyleMapper = scope.lookupVariable(appearance.xxxx.m40);
      Compound borderStyleTarget;
      // The first call builds the two-element list (z141 m42) and stores it in z143. Later calls
      // from any instance reuse that same Compound. The extender and type targets below are cached
      // the same way.
      if ((object)appearance.xxxxx.z143 != null)
      {
        borderStyleTarget = appearance.xxxxx.z143;
      }
      else
      {
        borderStyleTarget = new Compound((Sexp)appearance.xxxxx.z141, new Compound((Sexp)appearance.xxxxx.m42, Compound.nil));
        appearance.xxxxx.z143 = borderStyleTarget;
      }
      Flowable borderStyleMapping = borderStyleMapper.apply(borderStyleTarget, (Flowable)null, globals);

      Flowable inheritanceMapper = scope.lookupVariable(appearance.xxxx.m40);
      StringAtom inheritanceKind = appearance.xxxxx.m44;
      Flowable extenderMapper = scope.lookupVariable(appearance.xxxx.z145);
      Compound extenderTarget;
      if ((object)appearance.xxxxx.z147 != null)
      {
        extenderTarget = appearance.xxxxx.z147;
      }
      else
      {
        extenderTarget = new Compound((Sexp)appearance.xxxxx.m46, Compound.nil);
        appearance.xxxxx.z147 = extenderTarget;
      }
      // The extender mapper runs first. Its result follows inheritanceKind in the list, ending in
      // Compound.nil, that the inheritance mapper receives.
      Flowable inheritanceMapping = inheritanceMapper.apply(((Sexp)inheritanceKind).crossCons(extenderMapper.apply(extenderTarget, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

      Flowable typeMapsMapper = scope.lookupVariable(appearance.xxxx.m40);
      StringAtom typeMapsKind = appearance.xxxxx.m48;
      Flowable typeMapper = scope.lookupVariable(appearance.xxxx.z149);
      Compound typeTarget;
      if ((object)appearance.xxxxx.m50 != null)
      {
        typeTarget = appearance.xxxxx.m50;
      }
      else
      {
        typeTarget = new Compound((Sexp)appearance.xxxxx.m42, Compound.nil);
        appearance.xxxxx.m50 = typeTarget;
      }

      // Left-to-right evaluation applies typeMapper before typeMapsMapper. The combiner then gets
      // the border-style, inheritance and type-maps results in that order.
      return combiner.apply(borderStyleMapping.crossCons(inheritanceMapping.crossCons(typeMapsMapper.apply(((Sexp)typeMapsKind).crossCons(typeMapper.apply(typeTarget, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
    }

    public Flowable BindArgument(Compound exp,Environment env,Globals globals)
    {
      Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // This is true only for a non-nil exp whose cdr is nil. For example, (a) binds m12 to a,
      // while () and (a b) both return the empty stream.
      if( !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)(exp.cdr) != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      {
        f = f.addBinding(new Binding(appearance.xxxx.m12,(Flowable)exp.car));
        return f;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

  }

}
