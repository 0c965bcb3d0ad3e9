/*
 * Two closure types dispatch on an integer case id: each call checks that its argument list holds
 * exactly one element and binds that element in a new frame. It then looks up a function variable
 * in the extended environment and applies that function to a one-element list holding a constant
 * from VbConstantMappings; the constant depends on the case. Each list is built once and cached in
 * a static VbConstantMappings field, so all instances share it. When the argument list does not
 * have exactly one element, apply returns the empty stream or the symbol passed as exp, or throws
 * for any other exp.
 */
using System;
using Zenletia.VBUpgrade.ClosureAtoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.ClosureAtoms
{
  /// <summary>
  /// Closure whose closureid picks one of four cases. Cases 3, 2, 1 and 0 pass
  /// VbVariantDataObjectType, VbVariantDecimalType, VbVariantByteType and VbVariantBooleanType
  /// respectively. The case's BuildFrame and ApplyCached methods are used as a pair by apply.
  /// </summary>
  [Serializable]
  public class StepClosure : ClosureAtom
  {
    /// <summary>
    /// Matches args against a one-element pattern: for (x) the result is a frame binding
    /// SymbolNames.z1239907 to x. For () or (x y) it returns KStream.theEmptyStream, which apply
    /// reads as "no match". BuildFrameCase0 to BuildFrameCase2 use the same logic.
    /// </summary>
    public Flowable BuildFrameCase3(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240553 = PairFrame.nil;
      // The Compound.nil test comes first so that cdr is never read on the empty list; the cdr
      // test rejects lists of two or more elements.
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240553 = _frame__240553.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240553;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Expects env to have the matched frame already adjoined. It resolves SymbolNames.m239938
    /// there and applies the resulting value to the cached one-element list.
    /// </summary>
    public Flowable ApplyCachedCase3(Environment env,Globals globals)
    {
      Flowable _temp_8_729_q_1560 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_8_729_q_1560ARG = VbConstantMappings.ReservedCompound085;
      // Lazy cache: the first call builds the list and stores it in the static field, and later
      // calls from any instance reuse that same Compound instance.
      if (_temp_8_729_q_1560ARG == null) _temp_8_729_q_1560ARG = VbConstantMappings.ReservedCompound085 = new Compound(VbConstantMappings.VbVariantDataObjectType, Compound.nil);
      // Null is passed as the callee's exp argument, and the callee's result is returned
      // unchanged.
      return _temp_8_729_q_1560.apply(_temp_8_729_q_1560ARG, null, globals);
    }
    public Flowable BuildFrameCase2(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240545 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240545 = _frame__240545.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240545;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase2(Environment env,Globals globals)
    {
      Flowable _temp_8_685_q_1556 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_8_685_q_1556ARG = VbConstantMappings.ReservedCompound086;
      // Same steps as ApplyCachedCase3, but with its own cache field and the decimal constant.
      if (_temp_8_685_q_1556ARG == null) _temp_8_685_q_1556ARG = VbConstantMappings.ReservedCompound086 = new Compound(VbConstantMappings.VbVariantDecimalType, Compound.nil);
      return _temp_8_685_q_1556.apply(_temp_8_685_q_1556ARG, null, globals);
    }
    public Flowable BuildFrameCase1(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240539 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240539 = _frame__240539.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240539;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase1(Environment env,Globals globals)
    {
      Flowable _temp_8_641_q_1552 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_8_641_q_1552ARG = VbConstantMappings.ReservedCompound087;
      // Uses the byte constant and its own cache field.
      if (_temp_8_641_q_1552ARG == null) _temp_8_641_q_1552ARG = VbConstantMappings.ReservedCompound087 = new Compound(VbConstantMappings.VbVariantByteType, Compound.nil);
      return _temp_8_641_q_1552.apply(_temp_8_641_q_1552ARG, null, globals);
    }
    public Flowable BuildFrameCase0(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240533 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240533 = _frame__240533.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240533;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase0(Environment env,Globals globals)
    {
      Flowable _temp_8_597_q_1548 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_8_597_q_1548ARG = VbConstantMappings.ReservedCompound088;
      // Uses the boolean constant and its own cache field.
      if (_temp_8_597_q_1548ARG == null) _temp_8_597_q_1548ARG = VbConstantMappings.ReservedCompound088 = new Compound(VbConstantMappings.VbVariantBooleanType, Compound.nil);
      return _temp_8_597_q_1548.apply(_temp_8_597_q_1548ARG, null, globals);
    }
    /// <summary>
    /// Selects the case that apply runs; getcopy carries it over. Only 0 to 3 do any work.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals parameter is accepted but not stored; only env reaches the base class.
    /// </summary>
    public StepClosure(int cid, Environment env,Globals globals) : base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Runs the case chosen by closureid. A match adjoins the new frame to the closure's own env
    /// and evaluates the cached call in it. A failed match falls through to the exp-based fallback
    /// below.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
    Flowable var_c532893654544bd2948a645da1f24c4e = null;
    Flowable whatsleft4588d403b57f45ecb6c63a68e44abe98 = null;
    // Case -1, and any id not listed, leaves both locals null. The fallback test then fails, so
    // apply returns null.
    switch (closureid)
    {
			case -1:
        break;
			case 3:
        whatsleft4588d403b57f45ecb6c63a68e44abe98 = BuildFrameCase3(args,env,globals);
        // Only a real frame is adjoined; the empty-stream sentinel is tested by reference.
        if (whatsleft4588d403b57f45ecb6c63a68e44abe98 != KStream.theEmptyStream) {
        // The adjoin happens before the lookup, so ApplyCachedCase3 resolves m239938 through the
        // new frame first and then through the closure's environment.
        var_c532893654544bd2948a645da1f24c4e = ApplyCachedCase3(env.adjoin((Frame)whatsleft4588d403b57f45ecb6c63a68e44abe98.getHead()),globals);
        } 
      break;
			case 2:
        whatsleft4588d403b57f45ecb6c63a68e44abe98 = BuildFrameCase2(args,env,globals);
        if (whatsleft4588d403b57f45ecb6c63a68e44abe98 != KStream.theEmptyStream) {
        var_c532893654544bd2948a645da1f24c4e = ApplyCachedCase2(env.adjoin((Frame)whatsleft4588d403b57f45ecb6c63a68e44abe98.getHead()),globals);
        } 
      break;
			case 1:
        whatsleft4588d403b57f45ecb6c63a68e44abe98 = BuildFrameCase1(args,env,globals);
        if (whatsleft4588d403b57f45ecb6c63a68e44abe98 != KStream.theEmptyStream) {
        var_c532893654544bd2948a645da1f24c4e = ApplyCachedCase1(env.adjoin((Frame)whatsleft4588d403b57f45ecb6c63a68e44abe98.getHead()),globals);
        } 
      break;
			case 0:
        whatsleft4588d403b57f45ecb6c63a68e44abe98 = BuildFrameCase0(args,env,globals);
        if (whatsleft4588d403b57f45ecb6c63a68e44abe98 != KStream.theEmptyStream) {
        var_c532893654544bd2948a645da1f24c4e = ApplyCachedCase0(env.adjoin((Frame)whatsleft4588d403b57f45ecb6c63a68e44abe98.getHead()),globals);
        } 
      break;
    } 
      // Reached only when a case ran and its pattern did not match. The sentinel is compared by
      // reference, so a null result from an unlisted id does not enter here.
      if (whatsleft4588d403b57f45ecb6c63a68e44abe98 == KStream.theEmptyStream) {
        // An exp that is this particular symbol, compared by reference, yields the empty stream.
        if (exp == SymbolNames.z1239929) {
          var_c532893654544bd2948a645da1f24c4e = KStream.theEmptyStream;
          return var_c532893654544bd2948a645da1f24c4e;
        }
        // Any other symbol is handed back unchanged as the result.
        if (exp is SymbolAtom) {
          var_c532893654544bd2948a645da1f24c4e = exp;
          return var_c532893654544bd2948a645da1f24c4e;
        }
        // Any non-symbol exp, including null, ends the call with this exception.
        throw new OutOfTheLanguageException(exp);
      }
      return var_c532893654544bd2948a645da1f24c4e;
    }
    /// <summary>
    /// Builds a fresh closure with the same case id over the given environment. Null globals is
    /// safe here because the constructor ignores that argument.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new StepClosure(closureid,env, null);
    }
  }
  /// <summary>
  /// Same dispatch and fallback as StepClosure, with other constants: cases 3, 2, 1 and 0 pass
  /// VbVariantArrayType, TriStateUseDefault, TriStateTrue and TriStateFalse. Its cache fields are
  /// separate from StepClosure's.
  /// </summary>
  [Serializable]
  public class AltStepClosure : ClosureAtom
  {
    /// <summary>
    /// Returns a frame binding z1239907 for a one-element args list and the empty-stream sentinel
    /// otherwise; cases 0 to 2 below match the same way.
    /// </summary>
    public Flowable BuildFrameCase3(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240527 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240527 = _frame__240527.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240527;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase3(Environment env,Globals globals)
    {
      Flowable _temp_13_1021_q_1596 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_13_1021_q_1596ARG = VbConstantMappings.ReservedCompound089;
      // Builds and caches the array-type list on first use.
      if (_temp_13_1021_q_1596ARG == null) _temp_13_1021_q_1596ARG = VbConstantMappings.ReservedCompound089 = new Compound(VbConstantMappings.VbVariantArrayType, Compound.nil);
      return _temp_13_1021_q_1596.apply(_temp_13_1021_q_1596ARG, null, globals);
    }
    public Flowable BuildFrameCase2(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240519 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240519 = _frame__240519.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240519;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase2(Environment env,Globals globals)
    {
      Flowable _temp_13_977_q_1592 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_13_977_q_1592ARG = VbConstantMappings.ReservedCompound090;
      // Case 2 passes the TriStateUseDefault constant.
      if (_temp_13_977_q_1592ARG == null) _temp_13_977_q_1592ARG = VbConstantMappings.ReservedCompound090 = new Compound(VbConstantMappings.TriStateUseDefault, Compound.nil);
      return _temp_13_977_q_1592.apply(_temp_13_977_q_1592ARG, null, globals);
    }
    public Flowable BuildFrameCase1(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240513 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240513 = _frame__240513.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240513;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase1(Environment env,Globals globals)
    {
      Flowable _temp_13_933_q_1588 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_13_933_q_1588ARG = VbConstantMappings.ReservedCompound091;
      // Case 1 passes the TriStateTrue constant.
      if (_temp_13_933_q_1588ARG == null) _temp_13_933_q_1588ARG = VbConstantMappings.ReservedCompound091 = new Compound(VbConstantMappings.TriStateTrue, Compound.nil);
      return _temp_13_933_q_1588.apply(_temp_13_933_q_1588ARG, null, globals);
    }
    public Flowable BuildFrameCase0(Compound exp,Environment env,Globals globals)
    {
      Frame _frame__240507 = PairFrame.nil;
      if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
        _frame__240507 = _frame__240507.addBinding(new Binding(SymbolNames.z1239907,(Flowable)(exp).car));
        return _frame__240507;
      }
      return KStream.theEmptyStream;
    }
    public Flowable ApplyCachedCase0(Environment env,Globals globals)
    {
      Flowable _temp_13_889_q_1584 = env.lookupVariable(SymbolNames.m239938);
      Compound _temp_13_889_q_1584ARG = VbConstantMappings.ReservedCompound092;
      // Case 0 passes the TriStateFalse constant.
      if (_temp_13_889_q_1584ARG == null) _temp_13_889_q_1584ARG = VbConstantMappings.ReservedCompound092 = new Compound(VbConstantMappings.TriStateFalse, Compound.nil);
      return _temp_13_889_q_1584.apply(_temp_13_889_q_1584ARG, null, globals);
    }
    public int closureid = 0;
    public AltStepClosure(int cid, Environment env,Globals globals) : base(env)
    {
      closureid = cid;
    }
    public override Flowable apply(Compound args,Flowable exp,Globals globals)
    {
    Flowable var_cb31f3b891bf46ed81a97ff73440e6ab = null;
    Flowable whatsleftc3332015165b44f3b81cd1320e1ca295 = null;
    // As in StepClosure, case -1 or an unlisted id leaves both locals null, so the fallback is
    // skipped and null is returned.
    switch (closureid)
    {
			case -1:
        break;
			case 3:
        whatsleftc3332015165b44f3b81cd1320e1ca295 = BuildFrameCase3(args,env,globals);
        if (whatsleftc3332015165b44f3b81cd1320e1ca295 != KStream.theEmptyStream) {
        var_cb31f3b891bf46ed81a97ff73440e6ab = ApplyCachedCase3(env.adjoin((Frame)whatsleftc3332015165b44f3b81cd1320e1ca295.getHead()),globals);
        } 
      break;
			case 2:
        whatsleftc3332015165b44f3b81cd1320e1ca295 = BuildFrameCase2(args,env,globals);
        if (whatsleftc3332015165b44f3b81cd1320e1ca295 != KStream.theEmptyStream) {
        var_cb31f3b891bf46ed81a97ff73440e6ab = ApplyCachedCase2(env.adjoin((Frame)whatsleftc3332015165b44f3b81cd1320e1ca295.getHead()),globals);
        } 
      break;
			case 1:
        whatsleftc3332015165b44f3b81cd1320e1ca295 = BuildFrameCase1(args,env,globals);
        if (whatsleftc3332015165b44f3b81cd1320e1ca295 != KStream.theEmptyStream) {
        var_cb31f3b891bf46ed81a97ff73440e6ab = ApplyCachedCase1(env.adjoin((Frame)whatsleftc3332015165b44f3b81cd1320e1ca295.getHead()),globals);
        } 
      break;
			case 0:
        whatsleftc3332015165b44f3b81cd1320e1ca295 = BuildFrameCase0(args,env,globals);
        if (whatsleftc3332015165b44f3b81cd1320e1ca295 != KStream.theEmptyStream) {
        var_cb31f3b891bf46ed81a97ff73440e6ab = ApplyCachedCase0(env.adjoin((Frame)whatsleftc3332015165b44f3b81cd1320e1ca295.getHead()),globals);
        } 
      break;
    } 
      // The mismatch fallback is the same as in StepClosure: the empty stream for
      // SymbolNames.z1239929, the symbol itself for any other SymbolAtom, and an exception
      // otherwise.
      if (whatsleftc3332015165b44f3b81cd1320e1ca295 == KStream.theEmptyStream) {
        if (exp == SymbolNames.z1239929) {
          var_cb31f3b891bf46ed81a97ff73440e6ab = KStream.theEmptyStream;
          return var_cb31f3b891bf46ed81a97ff73440e6ab;
        }
        if (exp is SymbolAtom) {
          var_cb31f3b891bf46ed81a97ff73440e6ab = exp;
          return var_cb31f3b891bf46ed81a97ff73440e6ab;
        }
        throw new OutOfTheLanguageException(exp);
      }
      return var_cb31f3b891bf46ed81a97ff73440e6ab;
    }
    public override ClosureAtom getcopy(Environment env)
    {
      // Copies keep closureid and take the new environment; globals is not used by the
      // constructor.
      return new AltStepClosure(closureid,env, null);
    }
  }
}
