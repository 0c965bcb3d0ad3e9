/*
 * Four pairs of methods follow the same pattern, each pair tied to one interop name held in
 * OfficeSymbolTable: range, worksheet, workbook and application. Each Match method accepts an
 * expression only when it is a one-element list, and then returns a frame binding Symbols.X to
 * that element. Otherwise it returns the empty stream. Each Environment method calls the Extend,
 * EPair and Constructor functions found in the given environment to build and return an extended
 * environment value. Argument lists that never change are built on the first call and kept in
 * static OfficeSymbolTable caches, which every instance shares.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {

    public partial class ExpressionClosure : ClosureAtom {
     /// <summary>
     /// Returns either a Frame or a stream, so callers must tell a match (bindings) from a
     /// non-match (the empty stream) by the returned value.
     /// </summary>
     public Flowable MatchRangePattern(Compound exp, Environment env, Globals globals){
      Frame bindings;
      bindings = PairFrame.nil;
      
      // True only when exp is non-nil and its cdr is nil, i.e. exactly one element: (a) binds X to
      // a, while nil or (a b) fall through.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
          bindings = bindings.addBinding(new Binding(Symbols.X,((Flowable)(exp.car))));
          return bindings;
      }
      
      // The empty stream stands for "no match" here; no bindings are produced.
      return KStream.theEmptyStream;
      }
      //---------------------------------------------------------------
      public Flowable RangeEnvironment(Environment env, Globals globals){
          // All three functions are looked up on every call, so env must already define Extend,
          // EPair and Constructor or the calls below have nothing to apply.
          Flowable extend = env.lookupVariable(Symbols.Extend);
          Flowable intrinsicPair = env.lookupVariable(Symbols.EPair);
          Compound intrinsicArgs;
          // Lazily builds the list (ActiveXToIntrinsicName InteropExcelRangeName) once and reuses
          // it through CompoundCache32 on later calls.
          if (OfficeSymbolTable.CompoundCache32 != null) intrinsicArgs = OfficeSymbolTable.CompoundCache32; else {
              intrinsicArgs = new Compound(OfficeSymbolTable.ActiveXToIntrinsicName, new Compound(OfficeSymbolTable.InteropExcelRangeName, (Compound)Compound.nil));
              OfficeSymbolTable.CompoundCache32 = intrinsicArgs;
          }
          // EPair receives the cached list and null as its second argument; its result becomes the
          // first element passed to Extend.
          Flowable intrinsicEntry = intrinsicPair.apply(intrinsicArgs, (Flowable)null, globals);
          Flowable typeMapPair = env.lookupVariable(Symbols.EPair);
          StringAtom typeMapsName = OfficeSymbolTable.TypeMapsName;
          Flowable constructor = env.lookupVariable(Symbols.Constructor);
          Compound constructorArgs;
          // CompoundCache31 holds the one-element list (InteropExcelRangeName) used as the
          // Constructor's argument.
          if (OfficeSymbolTable.CompoundCache31 != null) constructorArgs = OfficeSymbolTable.CompoundCache31; else {
              constructorArgs = new Compound(OfficeSymbolTable.InteropExcelRangeName, (Compound)Compound.nil);
              OfficeSymbolTable.CompoundCache31 = constructorArgs;
          }
          // Evaluates Constructor on the range name, forms the list (TypeMapsName, constructed
          // value) and passes it to EPair, giving the type-map entry.
          Flowable typeMapEntry = typeMapPair.apply(((Sexp)typeMapsName).crossCons(constructor.apply(constructorArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
          // Extend receives a two-element list, intrinsic entry first and type-map entry second;
          // its result is this method's result.
          return extend.apply(intrinsicEntry.crossCons(typeMapEntry.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      }
      //---------------------------------------------------------------
      public Flowable MatchWorksheetPattern(Compound exp, Environment env, Globals globals){
      Frame bindings;
      bindings = PairFrame.nil;
      
      // Same one-element test as the range matcher: (w) binds X to w, anything longer or empty
      // yields the empty stream.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
          bindings = bindings.addBinding(new Binding(Symbols.X,((Flowable)(exp.car))));
          return bindings;
      }
      
      return KStream.theEmptyStream;
      }
      //---------------------------------------------------------------
      public Flowable WorksheetEnvironment(Environment env, Globals globals){
          Flowable extend = env.lookupVariable(Symbols.Extend);
          Flowable intrinsicPair = env.lookupVariable(Symbols.EPair);
          Compound intrinsicArgs;
          // Uses CompoundCache34 for the worksheet intrinsic pair, so it never collides with the
          // range caches 31 and 32.
          if (OfficeSymbolTable.CompoundCache34 != null) intrinsicArgs = OfficeSymbolTable.CompoundCache34; else {
              intrinsicArgs = new Compound(OfficeSymbolTable.ActiveXToIntrinsicName, new Compound(OfficeSymbolTable.InteropExcelWorksheetName, (Compound)Compound.nil));
              OfficeSymbolTable.CompoundCache34 = intrinsicArgs;
          }
          Flowable intrinsicEntry = intrinsicPair.apply(intrinsicArgs, (Flowable)null, globals);
          Flowable typeMapPair = env.lookupVariable(Symbols.EPair);
          StringAtom typeMapsName = OfficeSymbolTable.TypeMapsName;
          Flowable constructor = env.lookupVariable(Symbols.Constructor);
          Compound constructorArgs;
          // CompoundCache33 keeps the constructor argument (InteropExcelWorksheetName), built on
          // first use.
          if (OfficeSymbolTable.CompoundCache33 != null) constructorArgs = OfficeSymbolTable.CompoundCache33; else {
              constructorArgs = new Compound(OfficeSymbolTable.InteropExcelWorksheetName, (Compound)Compound.nil);
              OfficeSymbolTable.CompoundCache33 = constructorArgs;
          }
          // The constructor result sits between TypeMapsName and nil, so EPair sees exactly two
          // arguments.
          Flowable typeMapEntry = typeMapPair.apply(((Sexp)typeMapsName).crossCons(constructor.apply(constructorArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
          // The order intrinsic entry then type-map entry matches the other Environment methods.
          return extend.apply(intrinsicEntry.crossCons(typeMapEntry.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      }
      //---------------------------------------------------------------
      public Flowable MatchWorkbookPattern(Compound exp, Environment env, Globals globals){
      Frame bindings;
      bindings = PairFrame.nil;
      
      // Accepts only a single-element list, binding X to its car.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
          bindings = bindings.addBinding(new Binding(Symbols.X,((Flowable)(exp.car))));
          return bindings;
      }
      
      return KStream.theEmptyStream;
      }
      //---------------------------------------------------------------
      public Flowable WorkbookEnvironment(Environment env, Globals globals){
          Flowable extend = env.lookupVariable(Symbols.Extend);
          Flowable intrinsicPair = env.lookupVariable(Symbols.EPair);
          Compound intrinsicArgs;
          // CompoundCache36 holds (ActiveXToIntrinsicName InteropExcelWorkbookName) after the
          // first call.
          if (OfficeSymbolTable.CompoundCache36 != null) intrinsicArgs = OfficeSymbolTable.CompoundCache36; else {
              intrinsicArgs = new Compound(OfficeSymbolTable.ActiveXToIntrinsicName, new Compound(OfficeSymbolTable.InteropExcelWorkbookName, (Compound)Compound.nil));
              OfficeSymbolTable.CompoundCache36 = intrinsicArgs;
          }
          Flowable intrinsicEntry = intrinsicPair.apply(intrinsicArgs, (Flowable)null, globals);
          Flowable typeMapPair = env.lookupVariable(Symbols.EPair);
          StringAtom typeMapsName = OfficeSymbolTable.TypeMapsName;
          Flowable constructor = env.lookupVariable(Symbols.Constructor);
          Compound constructorArgs;
          // CompoundCache35 holds the workbook constructor argument list.
          if (OfficeSymbolTable.CompoundCache35 != null) constructorArgs = OfficeSymbolTable.CompoundCache35; else {
              constructorArgs = new Compound(OfficeSymbolTable.InteropExcelWorkbookName, (Compound)Compound.nil);
              OfficeSymbolTable.CompoundCache35 = constructorArgs;
          }
          // Builds the workbook type-map entry from TypeMapsName and the constructed workbook
          // value.
          Flowable typeMapEntry = typeMapPair.apply(((Sexp)typeMapsName).crossCons(constructor.apply(constructorArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
          // Returns Extend applied to the workbook intrinsic and type-map entries.
          return extend.apply(intrinsicEntry.crossCons(typeMapEntry.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      }
      //---------------------------------------------------------------
      public Flowable MatchApplicationPattern(Compound exp, Environment env, Globals globals){
      Frame bindings;
      bindings = PairFrame.nil;
      
      // One-element test again; nil or a list with a second element returns the empty stream
      // below.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
          bindings = bindings.addBinding(new Binding(Symbols.X,((Flowable)(exp.car))));
          return bindings;
      }
      
      return KStream.theEmptyStream;
      }
      //---------------------------------------------------------------
      public Flowable ApplicationEnvironment(Environment env, Globals globals){
          Flowable extend = env.lookupVariable(Symbols.Extend);
          Flowable intrinsicPair = env.lookupVariable(Symbols.EPair);
          Compound intrinsicArgs;
          // CompoundCache38 is the application intrinsic-pair argument, created once and then
          // reused.
          if (OfficeSymbolTable.CompoundCache38 != null) intrinsicArgs = OfficeSymbolTable.CompoundCache38; else {
              intrinsicArgs = new Compound(OfficeSymbolTable.ActiveXToIntrinsicName, new Compound(OfficeSymbolTable.InteropExcelApplicationName, (Compound)Compound.nil));
              OfficeSymbolTable.CompoundCache38 = intrinsicArgs;
          }
          Flowable intrinsicEntry = intrinsicPair.apply(intrinsicArgs, (Flowable)null, globals);
          Flowable typeMapPair = env.lookupVariable(Symbols.EPair);
          StringAtom typeMapsName = OfficeSymbolTable.TypeMapsName;
          Flowable constructor = env.lookupVariable(Symbols.Constructor);
          Compound constructorArgs;
          // CompoundCache37 caches (InteropExcelApplicationName) for the Constructor call.
          if (OfficeSymbolTable.CompoundCache37 != null) constructorArgs = OfficeSymbolTable.CompoundCache37; else {
              constructorArgs = new Compound(OfficeSymbolTable.InteropExcelApplicationName, (Compound)Compound.nil);
              OfficeSymbolTable.CompoundCache37 = constructorArgs;
          }
          // Calls the Constructor for the application name, then pairs the result with
          // TypeMapsName through EPair.
          Flowable typeMapEntry = typeMapPair.apply(((Sexp)typeMapsName).crossCons(constructor.apply(constructorArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
          // Final Extend call combining both application entries, in the same order as the other
          // three methods.
          return extend.apply(intrinsicEntry.crossCons(typeMapEntry.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      }
      //---------------------------------------------------------------
   }
}
