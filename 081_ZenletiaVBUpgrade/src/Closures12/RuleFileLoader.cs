/*
 * Builds a lookup table that maps VB and VBA function names to Kablok handlers inside an
 * interpreter environment. initialize first runs DefineDatabase, which adds a few variable
 * bindings to the environment and then calls the Segment procedure. initialize then builds 31
 * key/handler entries and appends the 9 entries returned by BuildCheckGoals. It passes all of
 * them, led by the MapsTable value, to the IncludeValuesInTable procedure in one call. Most
 * handlers are closure objects that capture the same env and globals, while five are values
 * computed at load time. VbFunctionMap's static CompoundSlot fields are filled the first time they
 * are needed and then shared by every later load.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures12 {
    /// <summary>
    /// The class declares no fields of its own. All the state it reads or changes lives in env,
    /// globals and VbFunctionMap's static fields, so a serialized instance carries none of the
    /// table it registers.
    /// </summary>
    [Serializable()]
    public class RuleFileLoader:FileBase {
        /// <summary>
        /// Returns 1 on every path that finishes. Any exception from a lookup, an apply or a
        /// constructor propagates to the caller, and the IncludeValuesInTable call at the end is
        /// then skipped. Entries already built are simply dropped, because nothing reaches the
        /// table until that single call.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // DefineDatabase runs first, so its DeffIdentation and EvalDepthFirst bindings are in
            // env before any handler closure captures env. IncludeValuesInTable and MapsTable are
            // looked up once here and reused at the end. Each entry follows one pattern, shown
            // here for QBColor: key.crossCons(handler.crossCons(nil)) forms the two-element list
            // (VbaQbColorFunc, StreamClosure2 #3). That list is applied to the procedure bound to
            // ListStar, with null as the second argument and the shared globals.
            DefineDatabase(env, globals).forceAllSolutions();Flowable includeValuesInTable = env.lookupVariable(SymbolCatalog.IncludeValuesInTable);Flowable mapsTable = env.lookupVariable(SymbolCatalog.MapsTable);Flowable qbColorEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaQbColorFunc).crossCons(((Sexp)new StreamClosure2(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // RuleClosure2 indices 0 to 3 go, in order, to Rate, Replace, Reset and Right. The
            // index is the only constructor argument that differs between these four handlers; env
            // and globals are the same objects for all of them.
            Flowable rateEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRateFunc).crossCons(((Sexp)new RuleClosure2(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable replaceEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaReplaceFunc).crossCons(((Sexp)new RuleClosure2(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable resetEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaResetFunc).crossCons(((Sexp)new RuleClosure2(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable rightEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRightFunc).crossCons(((Sexp)new RuleClosure2(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // CellSelector indices 0 to 3 serve RightB, RmDir, Round and RTrim. RightB is keyed by
            // the VbaRightBFuncAlt field, so a lookup under any other RightB symbol will not hit
            // this entry.
            Flowable rightBEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRightBFuncAlt).crossCons(((Sexp)new CellSelector(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // This handler is not a closure. LogFunNotSupported is called right now with the
            // one-element list (RightBDollarName), and whatever it returns becomes the table
            // value. The list is created only while CompoundSlot092 is null; every later load
            // reuses that stored Compound object instead of allocating a new one.
            Flowable rightBDollarEntry = env.lookupVariable(SymbolCatalog.ListStar).apply((((Sexp)VbFunctionMap.VbaRightBDollarFunc).crossCons(env.lookupVariable(SymbolCatalog.LogFunNotSupported).apply((((VbFunctionMap.CompoundSlot092 != null) ? VbFunctionMap.CompoundSlot092 : (VbFunctionMap.CompoundSlot092 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)VbFunctionMap.RightBDollarName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
            Flowable rmDirEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRmDirFunc).crossCons(((Sexp)new CellSelector(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable roundEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRoundFunc).crossCons(((Sexp)new CellSelector(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable rTrimEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRTrimFunc).crossCons(((Sexp)new CellSelector(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // SearchClosure indices 0 to 3 handle RTrim$, SavePicture, SaveSetting and Second.
            // SavePicture is keyed by GlobalSavePictureName rather than a Vba-prefixed field,
            // unlike its neighbours.
            Flowable rTrimDollarEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaRTrimDollarFunc).crossCons(((Sexp)new SearchClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable savePictureEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.GlobalSavePictureName).crossCons(((Sexp)new SearchClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable saveSettingEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSaveSettingFunc).crossCons(((Sexp)new SearchClosure(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable secondEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSecondFunc).crossCons(((Sexp)new SearchClosure(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // RuleClosure is a different class from RuleClosure2 above. Index 0 here for DateValue
            // is therefore unrelated to index 0 for Rate; indices 0 to 3 cover DateValue, Seek,
            // SendKeys and Shell.
            Flowable dateValueEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaDateValueFunc).crossCons(((Sexp)new RuleClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable seekEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSeekFunc).crossCons(((Sexp)new RuleClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable sendKeysEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSendKeysFunc).crossCons(((Sexp)new RuleClosure(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable shellEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaShellFunc).crossCons(((Sexp)new RuleClosure(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // StreamClosure indices 0 to 3 go to Space$, Str, Str$ and String. MacID, which is
            // built on the next line, sits between Space$ and Str in the final list order.
            Flowable spaceDollarEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSpaceDollarFunc).crossCons(((Sexp)new StreamClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // This follows the same load-time pattern as RightB$. LogFunNotSupported receives the
            // list (MacIdName), which is cached in CompoundSlot049 after the first load, and its
            // return value is stored as the MacID handler.
            Flowable macIdEntry = env.lookupVariable(SymbolCatalog.ListStar).apply((((Sexp)VbFunctionMap.VbaMacIdFunc).crossCons(env.lookupVariable(SymbolCatalog.LogFunNotSupported).apply((((VbFunctionMap.CompoundSlot049 != null) ? VbFunctionMap.CompoundSlot049 : (VbFunctionMap.CompoundSlot049 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)VbFunctionMap.MacIdName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
            Flowable strEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaStrFunc).crossCons(((Sexp)new StreamClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable strDollarEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaStrDollarFunc).crossCons(((Sexp)new StreamClosure(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable stringEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaStringFunc).crossCons(((Sexp)new StreamClosure(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // QueryClosure indices 0, 1 and 2 go to Stop, FSSwitch and Switch, while Syd gets
            // index 6, not 3. The Stop and FSSwitch keys come from Name fields rather than Vba
            // function fields.
            Flowable stopEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.StopName).crossCons(((Sexp)new QueryClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable fsSwitchEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.FSSwitchName).crossCons(((Sexp)new QueryClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable switchEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSwitchFunc).crossCons(((Sexp)new QueryClosure(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable sydEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaSydFunc).crossCons(((Sexp)new QueryClosure(6, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // IterationClosure indices 0 to 3 cover Time, Time$, Timer and the GlobalTimerName
            // key. This gives Timer two keys with separate handler instances, one under
            // VbaTimerFunc and one under GlobalTimerName.
            Flowable timeEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaTimeFunc).crossCons(((Sexp)new IterationClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable timeDollarEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaTimeDollarFunc).crossCons(((Sexp)new IterationClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable timerEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaTimerFunc).crossCons(((Sexp)new IterationClosure(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable globalTimerEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.GlobalTimerName).crossCons(((Sexp)new IterationClosure(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // TimeDollarName and VbaTimeDollarFunc are separate keys with separate PortSelector
            // and IterationClosure handlers, so Time$ can resolve through either symbol.
            // Built after the 49 entries above but placed after them as the list tail. Building it
            // earlier or later does not change table order, only the order in which the static
            // slots are first filled.
            Flowable checkGoals = BuildCheckGoals(env, globals);
            // a.crossCons(b) puts a in front of list b. The argument list is therefore the
            // MapsTable value, then the 31 entries in the order they were written, then the nine
            // entries of checkGoals. Those nine are spliced in rather than nested, because
            // checkGoals is already a nil-terminated chain, which gives 41 arguments in all. To
            // add an entry, insert one more crossCons link at the place in the chain where it
            // should appear. The result of this single call is passed through forceAllSolutions.
            includeValuesInTable.apply(mapsTable.crossCons(qbColorEntry.crossCons(rateEntry.crossCons(replaceEntry.crossCons(resetEntry.crossCons(rightEntry.crossCons(rightBEntry.crossCons(rightBDollarEntry.crossCons(rmDirEntry.crossCons(roundEntry.crossCons(rTrimEntry.crossCons(rTrimDollarEntry.crossCons(savePictureEntry.crossCons(saveSettingEntry.crossCons(secondEntry.crossCons(dateValueEntry.crossCons(seekEntry.crossCons(sendKeysEntry.crossCons(shellEntry.crossCons(spaceDollarEntry.crossCons(macIdEntry.crossCons(strEntry.crossCons(strDollarEntry.crossCons(stringEntry.crossCons(stopEntry.crossCons(fsSwitchEntry.crossCons(switchEntry.crossCons(sydEntry.crossCons(timeEntry.crossCons(timeDollarEntry.crossCons(timerEntry.crossCons(globalTimerEntry.crossCons(checkGoals)))))))))))))))))))))))))))))))), (Flowable)null, globals).forceAllSolutions();
            // The constant 1 does not reflect how many entries were registered or what
            // IncludeValuesInTable returned.
            return 1;
        }
        /// <summary>
        /// Builds nine more entries without registering them and returns them as a nil-terminated
        /// chain in the same key/handler form. A caller must splice the chain into an
        /// IncludeValuesInTable argument list, as initialize does; calling this method on its own
        /// changes only the static slots it fills.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCheckGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // VarPtr, StrPtr and ObjPtr each get the value returned by calling
            // MappingNativeFunctionPtr now with a one-element name list. The three lists are
            // cached in CompoundSlot013, 012 and 011 respectively, so the slot numbers run
            // downward while the entries run forward.
            Flowable varPtrEntry = env.lookupVariable(SymbolCatalog.ListStar).apply((((Sexp)VbFunctionMap.VbaVarPtrFunc).crossCons(env.lookupVariable(SymbolCatalog.MappingNativeFunctionPtr).apply((((VbFunctionMap.CompoundSlot013 != null) ? VbFunctionMap.CompoundSlot013 : (VbFunctionMap.CompoundSlot013 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)VbFunctionMap.VarPtrName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
            Flowable strPtrEntry = env.lookupVariable(SymbolCatalog.ListStar).apply((((Sexp)VbFunctionMap.VbaStrPtrFunc).crossCons(env.lookupVariable(SymbolCatalog.MappingNativeFunctionPtr).apply((((VbFunctionMap.CompoundSlot012 != null) ? VbFunctionMap.CompoundSlot012 : (VbFunctionMap.CompoundSlot012 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)VbFunctionMap.StrPtrName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
            Flowable objPtrEntry = env.lookupVariable(SymbolCatalog.ListStar).apply((((Sexp)VbFunctionMap.VbaObjPtrFunc).crossCons(env.lookupVariable(SymbolCatalog.MappingNativeFunctionPtr).apply((((VbFunctionMap.CompoundSlot011 != null) ? VbFunctionMap.CompoundSlot011 : (VbFunctionMap.CompoundSlot011 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp)VbFunctionMap.ObjPtrName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Flowable)null, globals);
            // BankSelector indices 0 to 3 go to VarType, the VbaWeekdayNameFunc key, the
            // VbaWeekdayName key and Width. WeekdayName therefore appears under two keys with
            // different handler indices, 1 and 2, which can give different behaviour depending on
            // the symbol used.
            Flowable varTypeEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaInfoVarTypeFunc).crossCons(((Sexp)new BankSelector(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable weekdayNameFuncEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaWeekdayNameFunc).crossCons(((Sexp)new BankSelector(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable weekdayNameEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaWeekdayName).crossCons(((Sexp)new BankSelector(2, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable widthEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.VbaWidthName).crossCons(((Sexp)new BankSelector(3, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // ExpansionClosure indices 0 and 1 handle the AdodbGetRowsName and
            // OracleDynasetItemName keys. These are the only entries keyed by member names rather
            // than VBA function fields.
            Flowable getRowsEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.AdodbGetRowsName).crossCons(((Sexp)new ExpansionClosure(0, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            Flowable dynasetItemEntry = env.lookupVariable(SymbolCatalog.ListStar).apply(((Sexp)VbFunctionMap.OracleDynasetItemName).crossCons(((Sexp)new ExpansionClosure(1, env, globals)).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
            // The entries are linked in declaration order and closed with nil, so the last element
            // is the Dynaset item entry. Returning nil here would leave initialize's list ending
            // at the GlobalTimer entry.
            return varPtrEntry.crossCons(strPtrEntry.crossCons(objPtrEntry.crossCons(varTypeEntry.crossCons(weekdayNameFuncEntry.crossCons(weekdayNameEntry.crossCons(widthEntry.crossCons(getRowsEntry.crossCons(dynasetItemEntry.crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))));
        }public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineDatabase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.DeffIdentation, (Flowable)VbFunctionMap.EmptyString)).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new StreamClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new StreamClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // DefineDatabase binds DeffIdentation to VbFunctionMap.EmptyString. It then defines
            // EvalDepthFirst twice in a row, first with StreamClosure2 #0 and then with
            // StreamClosure2 #1; whichever binding defineVariable keeps for a repeated name is
            // what later lookups see. Each defineVariable result is cast to Sexp before forcing,
            // so a non-Sexp result raises InvalidCastException. This return value comes from
            // applying the Segment procedure to the empty list, and initialize calls
            // forceAllSolutions on it before building any entry.
            return env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable)null, globals);
        }
    }
}
