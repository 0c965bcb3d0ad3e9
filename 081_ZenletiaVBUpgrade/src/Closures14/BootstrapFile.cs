/*
 * Builds a table of 49 entries and hands it to a registration function taken from the environment.
 * First the prelude is evaluated and forced. Each entry is then made by applying the MappingEntry
 * binding to a two-item list: a string-atom key from UpgradeMarker, and a value. For 46 keys the
 * value is the UpgradeWarning binding applied to a one-item compound, built on the first call and
 * kept in an UpgradeMarker slot; for the other three it is a new closure object. The entries go
 * between the MappingTableName value at the head and the EvaluateChain result at the tail, and
 * RegisterMappingTable is applied to that list and forced.
 */
namespace Zenletia.VBUpgrade.Closures14 {
    using System;

    [Serializable]
    public partial class BootstrapFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Steps run in a fixed order: prelude, the two table lookups, the 49 entry builds in
        /// source order, EvaluateChain, and last the registration. Each MappingEntry and
        /// UpgradeWarning apply runs eagerly inside its own block. So whatever an earlier apply did
        /// to env or globals is already in place when a later block does its lookups. Nothing here
        /// is wrapped in a try. An exception from any lookup or apply leaves the earlier applies
        /// done and skips both the registration and the return.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The prelude result is forced and then dropped, so only its effects count. It runs
            // before any lookupVariable call, so anything it binds in env is visible to every
            // lookup below. That includes RegisterMappingTable, MappingTableName, MappingEntry and
            // UpgradeWarning.
            EvaluatePrelude(env, globals).forceAllSolutions();
            // The registration function is read once, before any entry is built, and held until
            // the final statement. A later rebinding of RegisterMappingTable in env, if any of the
            // applies below made one, would not change which value does the registering.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable registerTable = env.lookupVariable(WellKnownSymbols.RegisterMappingTable);
            // This value becomes element 0 of the registered list, ahead of all 49 entries;
            // elements are counted from 0 below. It is never applied in this method, only placed
            // at the head when the list is finished.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tableName = env.lookupVariable(WellKnownSymbols.MappingTableName);

            // MappingEntry is looked up again in every block instead of once for the method. Each
            // block therefore uses whatever env binds at that moment; UpgradeWarning is handled
            // the same way two lines down.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryCalendarGregorian = env.lookupVariable(WellKnownSymbols.MappingEntry);
            // The key keeps its StringAtom type until the list is built. There it is cast to Sexp
            // so it can be the receiver of crossCons, and it becomes the first of the two items
            // MappingEntry receives.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyCalendarGregorian = UpgradeMarker.VbaCalendarGregorian;
            // This function is applied once to the pattern below and not kept; its result becomes
            // the second item of the list given to MappingEntry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningCalendarGregorian = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            // Declared with no value, so both branches of the following if must assign it before
            // the final statement reads it; C# definite assignment enforces this.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternCalendarGregorian;
            // The cast to object makes this a reference comparison with null, bypassing any ==
            // operator Compound might define. On the first call to initialize the slot is null and
            // the else branch builds the pattern. On every later call the stored instance is
            // reused, so UpgradeWarning always receives the identical object for this key.
            if (((object)UpgradeMarker.PendingCompound359) != null)
                patternCalendarGregorian = UpgradeMarker.PendingCompound359;
            else {
                // Builds a one-item compound: UpgradeMarker.CalendarGregorian as head and
                // Compound.nil as tail, with nil cast to Compound for the tail argument.
                patternCalendarGregorian = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CalendarGregorian, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                // This store is what lets later calls reuse the first call's pattern. Slot numbers
                // count down from PendingCompound359 as the blocks go on, and each key has a slot
                // of its own.
                UpgradeMarker.PendingCompound359 = patternCalendarGregorian;
            }
            // C# evaluation order fixes the calls in this statement. UpgradeWarning is applied to
            // the pattern first, its result is consed onto Compound.nil, the key is consed in
            // front, and only then is MappingEntry applied. MappingEntry thus sees the two-item
            // list (key, warning result), with null as its second apply argument and globals as
            // its third. The result is element 1 of the registered list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingCalendarGregorian = entryCalendarGregorian.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyCalendarGregorian).crossCons(warningCalendarGregorian.apply(patternCalendarGregorian, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Second block, giving element 2. Its key comes from VbaCalendarHijri, its pattern
            // head from CalendarHijri, and its cache from PendingCompound358. Blocks run top to
            // bottom, so MappingEntry has already been applied once, for the Gregorian key, before
            // this lookup happens.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryCalendarHijri = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyCalendarHijri = UpgradeMarker.VbaCalendarHijri;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningCalendarHijri = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternCalendarHijri;
            // PendingCompound358 belongs to this block alone. The first call fills it, and every
            // later call finds it non-null and skips the build in the else branch.
            if (((object)UpgradeMarker.PendingCompound358) != null)
                patternCalendarHijri = UpgradeMarker.PendingCompound358;
            else {
                patternCalendarHijri = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CalendarHijri, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound358 = patternCalendarHijri;
            }
            // MappingEntry is applied here, before the DatabaseCompare block starts, so entries
            // come into being in source order: the Gregorian key first, this one second.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingCalendarHijri = entryCalendarHijri.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyCalendarHijri).crossCons(warningCalendarHijri.apply(patternCalendarHijri, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Third block, giving element 3. The entry function is fetched before the key and the
            // warning function, but nothing is applied until the block's last statement.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDatabaseCompare = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDatabaseCompare = UpgradeMarker.VbaCompareMethodDatabaseCompare;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDatabaseCompare = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDatabaseCompare;
            // Each block needs a slot of its own. If this block shared a slot with an earlier one,
            // it would find that block's compound already stored on every call, including the
            // first. It would then pass the wrong head marker to UpgradeWarning.
            if (((object)UpgradeMarker.PendingCompound357) != null)
                patternDatabaseCompare = UpgradeMarker.PendingCompound357;
            else {
                patternDatabaseCompare = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DatabaseCompare, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound357 = patternDatabaseCompare;
            }
            // The key and the pattern head come from different UpgradeMarker members,
            // VbaCompareMethodDatabaseCompare and DatabaseCompare. The block never compares or
            // links them: the key goes first in the list and the warning result second.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDatabaseCompare = entryDatabaseCompare.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDatabaseCompare).crossCons(warningDatabaseCompare.apply(patternDatabaseCompare, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Fourth block, giving element 4. Slot numbers fall by one per block from the first
            // block's 359, so the fourth block gets 359 minus 3, which is PendingCompound356.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDefaultButton4 = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDefaultButton4 = UpgradeMarker.VbaMsgBoxDefaultButton4;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDefaultButton4 = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDefaultButton4;
            if (((object)UpgradeMarker.PendingCompound356) != null)
                patternDefaultButton4 = UpgradeMarker.PendingCompound356;
            else {
                // The pattern holds exactly one item, the DefaultButton4 marker, followed by nil.
                // UpgradeWarning therefore receives a one-item compound as its first apply
                // argument.
                patternDefaultButton4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DefaultButton4, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound356 = patternDefaultButton4;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDefaultButton4 = entryDefaultButton4.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDefaultButton4).crossCons(warningDefaultButton4.apply(patternDefaultButton4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Fifth block, giving element 5. From here on every key comes from a Vbrun-prefixed
            // member instead of a Vba-prefixed one, and the code treats both kinds the same way.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAppStartAutomation = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAppStartAutomation = UpgradeMarker.VbrunAppStartAutomation;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAppStartAutomation = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAppStartAutomation;
            // On the first call PendingCompound355 is null, so a compound headed by
            // AppStartAutomation is built and stored. On a second call the check finds the stored
            // object, and that same instance reaches UpgradeWarning again.
            if (((object)UpgradeMarker.PendingCompound355) != null)
                patternAppStartAutomation = UpgradeMarker.PendingCompound355;
            else {
                patternAppStartAutomation = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AppStartAutomation, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound355 = patternAppStartAutomation;
            }
            // The warning result is not forced here. It stays a Flowable inside the argument list,
            // and none of the 49 entry results is forced on its own in this method either; the
            // only forcing is of the prelude and of the registration.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAppStartAutomation = entryAppStartAutomation.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAppStartAutomation).crossCons(warningAppStartAutomation.apply(patternAppStartAutomation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Sixth block, giving element 6 and using PendingCompound354. Its mapping variable is
            // read once more, in the chain statements near the end, where the entries are consed
            // in reverse order.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAppStartStandalone = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAppStartStandalone = UpgradeMarker.VbrunAppStartStandalone;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAppStartStandalone = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAppStartStandalone;
            if (((object)UpgradeMarker.PendingCompound354) != null)
                patternAppStartStandalone = UpgradeMarker.PendingCompound354;
            else {
                patternAppStartStandalone = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AppStartStandalone, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound354 = patternAppStartStandalone;
            }
            // If the chain statement that conses this variable were dropped, this apply would
            // still run with its effects, but the entry would be missing from the registered list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAppStartStandalone = entryAppStartStandalone.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAppStartStandalone).crossCons(warningAppStartStandalone.apply(patternAppStartStandalone, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Seventh block, giving element 7 and using PendingCompound353. It opens a run of five
            // keys with the VbrunAsyncRead prefix, which fill elements 7 to 11 in the order they
            // appear here.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncReadForceUpdate = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncReadForceUpdate = UpgradeMarker.VbrunAsyncReadForceUpdate;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncReadForceUpdate = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncReadForceUpdate;
            if (((object)UpgradeMarker.PendingCompound353) != null)
                patternAsyncReadForceUpdate = UpgradeMarker.PendingCompound353;
            else {
                patternAsyncReadForceUpdate = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncReadForceUpdate, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound353 = patternAsyncReadForceUpdate;
            }
            // The calls in this statement go in this order: UpgradeWarning.apply on the
            // PendingCompound353 pattern, then crossCons of that result onto nil, then crossCons
            // of the key in front, then MappingEntry.apply on the two-item list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncReadForceUpdate = entryAsyncReadForceUpdate.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncReadForceUpdate).crossCons(warningAsyncReadForceUpdate.apply(patternAsyncReadForceUpdate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Eighth block, giving element 8; its slot is 359 minus 7, which is
            // PendingCompound352.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncReadGetFromCacheIfNetFail = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncReadGetFromCacheIfNetFail = UpgradeMarker.VbrunAsyncReadGetFromCacheIfNetFail;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncReadGetFromCacheIfNetFail = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncReadGetFromCacheIfNetFail;
            if (((object)UpgradeMarker.PendingCompound352) != null)
                patternAsyncReadGetFromCacheIfNetFail = UpgradeMarker.PendingCompound352;
            else {
                // Only this else branch reads UpgradeMarker.AsyncReadGetFromCacheIfNetFail. Once
                // the first call has stored the pattern, this block stops reading that member, so
                // a later change to it does not reach the cached compound.
                patternAsyncReadGetFromCacheIfNetFail = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncReadGetFromCacheIfNetFail, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound352 = patternAsyncReadGetFromCacheIfNetFail;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncReadGetFromCacheIfNetFail = entryAsyncReadGetFromCacheIfNetFail.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncReadGetFromCacheIfNetFail).crossCons(warningAsyncReadGetFromCacheIfNetFail.apply(patternAsyncReadGetFromCacheIfNetFail, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Ninth block, giving element 9, with slot 359 minus 8, which is PendingCompound351.
            // Its head marker is AsyncReadOfflineOperation and its key is
            // VbrunAsyncReadOfflineOperation.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncReadOfflineOperation = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncReadOfflineOperation = UpgradeMarker.VbrunAsyncReadOfflineOperation;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncReadOfflineOperation = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncReadOfflineOperation;
            if (((object)UpgradeMarker.PendingCompound351) != null)
                patternAsyncReadOfflineOperation = UpgradeMarker.PendingCompound351;
            else {
                patternAsyncReadOfflineOperation = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncReadOfflineOperation, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound351 = patternAsyncReadOfflineOperation;
            }
            // Like every entry before it, this one is produced before EvaluateChain is called.
            // EvaluateChain runs only after all 49 entries exist, so its effects cannot reach
            // these applies within the same call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncReadOfflineOperation = entryAsyncReadOfflineOperation.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncReadOfflineOperation).crossCons(warningAsyncReadOfflineOperation.apply(patternAsyncReadOfflineOperation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Tenth block, giving element 10 and using PendingCompound350. Its key and head marker
            // are read fresh on each call, but after the first call the head marker matters only
            // if the slot was null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncReadResynchronize = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncReadResynchronize = UpgradeMarker.VbrunAsyncReadResynchronize;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncReadResynchronize = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncReadResynchronize;
            if (((object)UpgradeMarker.PendingCompound350) != null)
                patternAsyncReadResynchronize = UpgradeMarker.PendingCompound350;
            else {
                patternAsyncReadResynchronize = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncReadResynchronize, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound350 = patternAsyncReadResynchronize;
            }
            // The middle apply argument is null everywhere in this method: in the 49 MappingEntry
            // applies, the 46 UpgradeWarning applies and the final registration. Only the first
            // and third arguments differ between calls.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncReadResynchronize = entryAsyncReadResynchronize.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncReadResynchronize).crossCons(warningAsyncReadResynchronize.apply(patternAsyncReadResynchronize, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Eleventh block, giving element 11, the last of the VbrunAsyncRead keys, using
            // PendingCompound349.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncReadSynchronousDownload = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncReadSynchronousDownload = UpgradeMarker.VbrunAsyncReadSynchronousDownload;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncReadSynchronousDownload = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncReadSynchronousDownload;
            if (((object)UpgradeMarker.PendingCompound349) != null)
                patternAsyncReadSynchronousDownload = UpgradeMarker.PendingCompound349;
            else {
                // A new compound is built here only when PendingCompound349 is null. Setting that
                // slot back to null elsewhere would make the next call to initialize build and
                // store a fresh one.
                patternAsyncReadSynchronousDownload = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncReadSynchronousDownload, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound349 = patternAsyncReadSynchronousDownload;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncReadSynchronousDownload = entryAsyncReadSynchronousDownload.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncReadSynchronousDownload).crossCons(warningAsyncReadSynchronousDownload.apply(patternAsyncReadSynchronousDownload, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twelfth block, giving element 12 and using PendingCompound348. It opens thirteen
            // blocks with VbrunAsyncStatus keys, which fill elements 12 to 24.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusBeginDownloadData = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusBeginDownloadData = UpgradeMarker.VbrunAsyncStatusBeginDownloadData;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusBeginDownloadData = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusBeginDownloadData;
            if (((object)UpgradeMarker.PendingCompound348) != null)
                patternAsyncStatusBeginDownloadData = UpgradeMarker.PendingCompound348;
            else {
                patternAsyncStatusBeginDownloadData = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusBeginDownloadData, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound348 = patternAsyncStatusBeginDownloadData;
            }
            // The key cast to Sexp is the receiver of the outer crossCons, so the key ends up
            // before the warning result; switching receiver and argument would put them in the
            // other order.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusBeginDownloadData = entryAsyncStatusBeginDownloadData.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusBeginDownloadData).crossCons(warningAsyncStatusBeginDownloadData.apply(patternAsyncStatusBeginDownloadData, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirteenth block, giving element 13; its slot is 359 minus 12, which is
            // PendingCompound347.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusBeginSyncOperation = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusBeginSyncOperation = UpgradeMarker.VbrunAsyncStatusBeginSyncOperation;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusBeginSyncOperation = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusBeginSyncOperation;
            if (((object)UpgradeMarker.PendingCompound347) != null)
                patternAsyncStatusBeginSyncOperation = UpgradeMarker.PendingCompound347;
            else {
                patternAsyncStatusBeginSyncOperation = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusBeginSyncOperation, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound347 = patternAsyncStatusBeginSyncOperation;
            }
            // The two-item list built here ends in Compound.nil, cast to Flowable for crossCons,
            // so MappingEntry gets exactly two items and no more.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusBeginSyncOperation = entryAsyncStatusBeginSyncOperation.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusBeginSyncOperation).crossCons(warningAsyncStatusBeginSyncOperation.apply(patternAsyncStatusBeginSyncOperation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Fourteenth block, giving element 14 and using PendingCompound346; its head marker is
            // AsyncStatusCacheFileNameAvailable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusCacheFileNameAvailable = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusCacheFileNameAvailable = UpgradeMarker.VbrunAsyncStatusCacheFileNameAvailable;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusCacheFileNameAvailable = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusCacheFileNameAvailable;
            if (((object)UpgradeMarker.PendingCompound346) != null)
                patternAsyncStatusCacheFileNameAvailable = UpgradeMarker.PendingCompound346;
            else {
                // Creating the compound and storing it are two separate steps; the store comes
                // right after the build, so no later step in the block sees an empty slot once the
                // else branch has run.
                patternAsyncStatusCacheFileNameAvailable = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusCacheFileNameAvailable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound346 = patternAsyncStatusCacheFileNameAvailable;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusCacheFileNameAvailable = entryAsyncStatusCacheFileNameAvailable.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusCacheFileNameAvailable).crossCons(warningAsyncStatusCacheFileNameAvailable.apply(patternAsyncStatusCacheFileNameAvailable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Fifteenth block, giving element 15 and using PendingCompound345. As with every
            // block, the three lookups here are independent of one another and read env only.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusConnecting = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusConnecting = UpgradeMarker.VbrunAsyncStatusConnecting;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusConnecting = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusConnecting;
            if (((object)UpgradeMarker.PendingCompound345) != null)
                patternAsyncStatusConnecting = UpgradeMarker.PendingCompound345;
            else {
                patternAsyncStatusConnecting = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusConnecting, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound345 = patternAsyncStatusConnecting;
            }
            // This entry's value is the UpgradeWarning result for the AsyncStatusConnecting
            // pattern, computed once per call to initialize even though the pattern itself is
            // built only once.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusConnecting = entryAsyncStatusConnecting.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusConnecting).crossCons(warningAsyncStatusConnecting.apply(patternAsyncStatusConnecting, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Sixteenth block, giving element 16; its slot is 359 minus 15, which is
            // PendingCompound344.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusDownloadingData = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusDownloadingData = UpgradeMarker.VbrunAsyncStatusDownloadingData;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusDownloadingData = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusDownloadingData;
            if (((object)UpgradeMarker.PendingCompound344) != null)
                patternAsyncStatusDownloadingData = UpgradeMarker.PendingCompound344;
            else {
                patternAsyncStatusDownloadingData = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusDownloadingData, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound344 = patternAsyncStatusDownloadingData;
            }
            // MappingEntry returns a Flowable, and that result, not the key or the warning result,
            // is what the chain later carries as element 16.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusDownloadingData = entryAsyncStatusDownloadingData.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusDownloadingData).crossCons(warningAsyncStatusDownloadingData.apply(patternAsyncStatusDownloadingData, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Seventeenth block, giving element 17 and using PendingCompound343 with head marker
            // AsyncStatusEndDownloadData.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusEndDownloadData = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusEndDownloadData = UpgradeMarker.VbrunAsyncStatusEndDownloadData;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusEndDownloadData = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusEndDownloadData;
            if (((object)UpgradeMarker.PendingCompound343) != null)
                patternAsyncStatusEndDownloadData = UpgradeMarker.PendingCompound343;
            else {
                patternAsyncStatusEndDownloadData = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusEndDownloadData, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound343 = patternAsyncStatusEndDownloadData;
            }
            // Each call to initialize makes a fresh argument list for MappingEntry. Only the inner
            // pattern is shared across calls, through PendingCompound343.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusEndDownloadData = entryAsyncStatusEndDownloadData.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusEndDownloadData).crossCons(warningAsyncStatusEndDownloadData.apply(patternAsyncStatusEndDownloadData, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Eighteenth block, giving element 18; its slot is 359 minus 17, which is
            // PendingCompound342.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusEndSyncOperation = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusEndSyncOperation = UpgradeMarker.VbrunAsyncStatusEndSyncOperation;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusEndSyncOperation = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusEndSyncOperation;
            if (((object)UpgradeMarker.PendingCompound342) != null)
                patternAsyncStatusEndSyncOperation = UpgradeMarker.PendingCompound342;
            else {
                patternAsyncStatusEndSyncOperation = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusEndSyncOperation, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound342 = patternAsyncStatusEndSyncOperation;
            }
            // This apply comes after the seventeen entries above it and before the thirty-one
            // below it, which matches its place in the registered list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusEndSyncOperation = entryAsyncStatusEndSyncOperation.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusEndSyncOperation).crossCons(warningAsyncStatusEndSyncOperation.apply(patternAsyncStatusEndSyncOperation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Nineteenth block, giving element 19 and using PendingCompound341; its key is
            // VbrunAsyncStatusError and its head marker is AsyncStatusError.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusError = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusError = UpgradeMarker.VbrunAsyncStatusError;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusError = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusError;
            if (((object)UpgradeMarker.PendingCompound341) != null)
                patternAsyncStatusError = UpgradeMarker.PendingCompound341;
            else {
                patternAsyncStatusError = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusError, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound341 = patternAsyncStatusError;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusError = entryAsyncStatusError.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusError).crossCons(warningAsyncStatusError.apply(patternAsyncStatusError, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twentieth block, giving element 20; its slot is 359 minus 19, which is
            // PendingCompound340.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusFindingResource = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusFindingResource = UpgradeMarker.VbrunAsyncStatusFindingResource;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusFindingResource = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusFindingResource;
            if (((object)UpgradeMarker.PendingCompound340) != null)
                patternAsyncStatusFindingResource = UpgradeMarker.PendingCompound340;
            else {
                patternAsyncStatusFindingResource = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusFindingResource, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound340 = patternAsyncStatusFindingResource;
            }
            // As in the other warning blocks, the value passed with the key is the result of an
            // apply, not the pattern itself; MappingEntry never sees the cached compound directly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusFindingResource = entryAsyncStatusFindingResource.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusFindingResource).crossCons(warningAsyncStatusFindingResource.apply(patternAsyncStatusFindingResource, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-first block, giving element 21 and using PendingCompound339 with head marker
            // AsyncStatusMimeTypeAvailable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusMimeTypeAvailable = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusMimeTypeAvailable = UpgradeMarker.VbrunAsyncStatusMimeTypeAvailable;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusMimeTypeAvailable = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusMimeTypeAvailable;
            if (((object)UpgradeMarker.PendingCompound339) != null)
                patternAsyncStatusMimeTypeAvailable = UpgradeMarker.PendingCompound339;
            else {
                patternAsyncStatusMimeTypeAvailable = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusMimeTypeAvailable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound339 = patternAsyncStatusMimeTypeAvailable;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusMimeTypeAvailable = entryAsyncStatusMimeTypeAvailable.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusMimeTypeAvailable).crossCons(warningAsyncStatusMimeTypeAvailable.apply(patternAsyncStatusMimeTypeAvailable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-second block, giving element 22; its slot is 359 minus 21, which is
            // PendingCompound338.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusRedirecting = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusRedirecting = UpgradeMarker.VbrunAsyncStatusRedirecting;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusRedirecting = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusRedirecting;
            if (((object)UpgradeMarker.PendingCompound338) != null)
                patternAsyncStatusRedirecting = UpgradeMarker.PendingCompound338;
            else {
                patternAsyncStatusRedirecting = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusRedirecting, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound338 = patternAsyncStatusRedirecting;
            }
            // The entry is bound to a local and used only once, by its chain statement; it is not
            // stored in any field, so it lives only in the list passed to the registration.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusRedirecting = entryAsyncStatusRedirecting.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusRedirecting).crossCons(warningAsyncStatusRedirecting.apply(patternAsyncStatusRedirecting, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-third block, giving element 23 and using PendingCompound337; its key is
            // VbrunAsyncStatusSendingRequest.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusSendingRequest = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusSendingRequest = UpgradeMarker.VbrunAsyncStatusSendingRequest;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusSendingRequest = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusSendingRequest;
            if (((object)UpgradeMarker.PendingCompound337) != null)
                patternAsyncStatusSendingRequest = UpgradeMarker.PendingCompound337;
            else {
                patternAsyncStatusSendingRequest = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusSendingRequest, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound337 = patternAsyncStatusSendingRequest;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusSendingRequest = entryAsyncStatusSendingRequest.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusSendingRequest).crossCons(warningAsyncStatusSendingRequest.apply(patternAsyncStatusSendingRequest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-fourth block, giving element 24 and using PendingCompound336. It is the last
            // of the thirteen VbrunAsyncStatus keys.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncStatusUsingCachedCopy = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncStatusUsingCachedCopy = UpgradeMarker.VbrunAsyncStatusUsingCachedCopy;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncStatusUsingCachedCopy = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncStatusUsingCachedCopy;
            if (((object)UpgradeMarker.PendingCompound336) != null)
                patternAsyncStatusUsingCachedCopy = UpgradeMarker.PendingCompound336;
            else {
                patternAsyncStatusUsingCachedCopy = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncStatusUsingCachedCopy, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound336 = patternAsyncStatusUsingCachedCopy;
            }
            // This result is consed into the chain between the SendingRequest entry before it and
            // the ByteArray entry after it, at element 24.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncStatusUsingCachedCopy = entryAsyncStatusUsingCachedCopy.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncStatusUsingCachedCopy).crossCons(warningAsyncStatusUsingCachedCopy.apply(patternAsyncStatusUsingCachedCopy, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-fifth block, giving element 25 and using PendingCompound335. It opens three
            // VbrunAsyncType keys, which fill elements 25 to 27.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncTypeByteArray = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncTypeByteArray = UpgradeMarker.VbrunAsyncTypeByteArray;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncTypeByteArray = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncTypeByteArray;
            if (((object)UpgradeMarker.PendingCompound335) != null)
                patternAsyncTypeByteArray = UpgradeMarker.PendingCompound335;
            else {
                patternAsyncTypeByteArray = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncTypeByteArray, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound335 = patternAsyncTypeByteArray;
            }
            // This is the same statement shape as in the other warning blocks, so only the cached
            // pattern and the key decide what MappingEntry gets for element 25.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncTypeByteArray = entryAsyncTypeByteArray.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncTypeByteArray).crossCons(warningAsyncTypeByteArray.apply(patternAsyncTypeByteArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-sixth block, giving element 26; its slot is 359 minus 25, which is
            // PendingCompound334.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncTypeFile = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncTypeFile = UpgradeMarker.VbrunAsyncTypeFile;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncTypeFile = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncTypeFile;
            if (((object)UpgradeMarker.PendingCompound334) != null)
                patternAsyncTypeFile = UpgradeMarker.PendingCompound334;
            else {
                patternAsyncTypeFile = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncTypeFile, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound334 = patternAsyncTypeFile;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncTypeFile = entryAsyncTypeFile.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncTypeFile).crossCons(warningAsyncTypeFile.apply(patternAsyncTypeFile, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-seventh block, giving element 27 and using PendingCompound333 with head
            // marker AsyncTypePicture.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryAsyncTypePicture = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyAsyncTypePicture = UpgradeMarker.VbrunAsyncTypePicture;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningAsyncTypePicture = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternAsyncTypePicture;
            if (((object)UpgradeMarker.PendingCompound333) != null)
                patternAsyncTypePicture = UpgradeMarker.PendingCompound333;
            else {
                patternAsyncTypePicture = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.AsyncTypePicture, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound333 = patternAsyncTypePicture;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingAsyncTypePicture = entryAsyncTypePicture.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyAsyncTypePicture).crossCons(warningAsyncTypePicture.apply(patternAsyncTypePicture, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-eighth block, giving element 28 and using PendingCompound332. It opens five
            // keys from VbrunBorderStyle members, which fill elements 28 to 32; the pattern heads
            // come from the shorter Border members.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryBorderDash = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyBorderDash = UpgradeMarker.VbrunBorderStyleDash;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningBorderDash = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternBorderDash;
            if (((object)UpgradeMarker.PendingCompound332) != null)
                patternBorderDash = UpgradeMarker.PendingCompound332;
            else {
                patternBorderDash = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.BorderDash, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound332 = patternBorderDash;
            }
            // With 27 entries already applied in this call, this is the 28th MappingEntry apply.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingBorderDash = entryBorderDash.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyBorderDash).crossCons(warningBorderDash.apply(patternBorderDash, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Twenty-ninth block, giving element 29; its slot is 359 minus 28, which is
            // PendingCompound331.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryBorderDashDot = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyBorderDashDot = UpgradeMarker.VbrunBorderStyleDashDot;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningBorderDashDot = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternBorderDashDot;
            if (((object)UpgradeMarker.PendingCompound331) != null)
                patternBorderDashDot = UpgradeMarker.PendingCompound331;
            else {
                patternBorderDashDot = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.BorderDashDot, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound331 = patternBorderDashDot;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingBorderDashDot = entryBorderDashDot.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyBorderDashDot).crossCons(warningBorderDashDot.apply(patternBorderDashDot, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirtieth block, giving element 30 and using PendingCompound330 with head marker
            // BorderDashDotDot.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryBorderDashDotDot = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyBorderDashDotDot = UpgradeMarker.VbrunBorderStyleDashDotDot;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningBorderDashDotDot = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternBorderDashDotDot;
            if (((object)UpgradeMarker.PendingCompound330) != null)
                patternBorderDashDotDot = UpgradeMarker.PendingCompound330;
            else {
                patternBorderDashDotDot = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.BorderDashDotDot, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound330 = patternBorderDashDotDot;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingBorderDashDotDot = entryBorderDashDotDot.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyBorderDashDotDot).crossCons(warningBorderDashDotDot.apply(patternBorderDashDotDot, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirty-first block, giving element 31; its slot is 359 minus 30, which is
            // PendingCompound329.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryBorderDot = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyBorderDot = UpgradeMarker.VbrunBorderStyleDot;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningBorderDot = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternBorderDot;
            if (((object)UpgradeMarker.PendingCompound329) != null)
                patternBorderDot = UpgradeMarker.PendingCompound329;
            else {
                patternBorderDot = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.BorderDot, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound329 = patternBorderDot;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingBorderDot = entryBorderDot.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyBorderDot).crossCons(warningBorderDot.apply(patternBorderDot, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirty-second block, giving element 32 and using PendingCompound328. It is the last
            // of the five border keys.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryBorderInsideSolid = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyBorderInsideSolid = UpgradeMarker.VbrunBorderStyleInsideSolid;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningBorderInsideSolid = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternBorderInsideSolid;
            if (((object)UpgradeMarker.PendingCompound328) != null)
                patternBorderInsideSolid = UpgradeMarker.PendingCompound328;
            else {
                patternBorderInsideSolid = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.BorderInsideSolid, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound328 = patternBorderInsideSolid;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingBorderInsideSolid = entryBorderInsideSolid.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyBorderInsideSolid).crossCons(warningBorderInsideSolid.apply(patternBorderInsideSolid, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirty-third block, giving element 33 and using PendingCompound327. Its key comes
            // from VbrunDataBofBof and its pattern head from the member named Bof.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataBof = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataBof = UpgradeMarker.VbrunDataBofBof;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataBof = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataBof;
            if (((object)UpgradeMarker.PendingCompound327) != null)
                patternDataBof = UpgradeMarker.PendingCompound327;
            else {
                patternDataBof = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.Bof, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound327 = patternDataBof;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataBof = entryDataBof.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataBof).crossCons(warningDataBof.apply(patternDataBof, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirty-fourth block, giving element 34, with slot 359 minus 33, which is
            // PendingCompound326. Its head marker is MoveFirst, a different member from the
            // DataActionMoveFirst used by the last block.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataBofMoveFirst = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataBofMoveFirst = UpgradeMarker.VbrunDataBofMoveFirst;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataBofMoveFirst = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataBofMoveFirst;
            if (((object)UpgradeMarker.PendingCompound326) != null)
                patternDataBofMoveFirst = UpgradeMarker.PendingCompound326;
            else {
                patternDataBofMoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.MoveFirst, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound326 = patternDataBofMoveFirst;
            }
            // This is the last warning entry before the three closure entries. Each of those is
            // built in a single statement and has no cache slot.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataBofMoveFirst = entryDataBofMoveFirst.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataBofMoveFirst).crossCons(warningDataBofMoveFirst.apply(patternDataBofMoveFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 35. Here the second item is a new MapSegmentClosure made from 3, env and
            // globals instead of an UpgradeWarning result. Nothing is cached, so each call to
            // initialize makes a fresh closure object. MappingEntry is looked up and applied in
            // the same expression, and the key still comes first.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataEofAddNew = env.lookupVariable(WellKnownSymbols.MappingEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.VbrunDataEofAddNew).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new MapSegmentClosure(3, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Element 36. The second item is a new SpecialFormClosure made from 0, env and
            // globals, again built anew on every call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataEofEof = env.lookupVariable(WellKnownSymbols.MappingEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.VbrunDataEofEof).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SpecialFormClosure(0, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Element 37, with a SpecialFormClosure made from 1. The three closures are only
            // constructed here; whether they ever run depends on MappingEntry and the
            // registration.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataEofMoveLast = env.lookupVariable(WellKnownSymbols.MappingEntry).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMarker.VbrunDataEofMoveLast).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SpecialFormClosure(1, env, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Thirty-eighth entry, giving element 38 and using PendingCompound324. From here the
            // slots run down one per block to PendingCompound313 for the last entry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryRecordsetTypeDynaset = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyRecordsetTypeDynaset = UpgradeMarker.VbrunRecordsetTypeDynaset;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningRecordsetTypeDynaset = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternRecordsetTypeDynaset;
            if (((object)UpgradeMarker.PendingCompound324) != null)
                patternRecordsetTypeDynaset = UpgradeMarker.PendingCompound324;
            else {
                patternRecordsetTypeDynaset = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.RecordsetTypeDynaset, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound324 = patternRecordsetTypeDynaset;
            }
            // Warning blocks resume here with the same statement shape, so a key added later would
            // go at the point in the chain that matches where its block sits.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingRecordsetTypeDynaset = entryRecordsetTypeDynaset.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyRecordsetTypeDynaset).crossCons(warningRecordsetTypeDynaset.apply(patternRecordsetTypeDynaset, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 39, using PendingCompound323 with head marker RecordsetTypeSnapShot and key
            // VbrunRecordsetTypeSnapShot.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryRecordsetTypeSnapShot = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyRecordsetTypeSnapShot = UpgradeMarker.VbrunRecordsetTypeSnapShot;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningRecordsetTypeSnapShot = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternRecordsetTypeSnapShot;
            if (((object)UpgradeMarker.PendingCompound323) != null)
                patternRecordsetTypeSnapShot = UpgradeMarker.PendingCompound323;
            else {
                patternRecordsetTypeSnapShot = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.RecordsetTypeSnapShot, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound323 = patternRecordsetTypeSnapShot;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingRecordsetTypeSnapShot = entryRecordsetTypeSnapShot.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyRecordsetTypeSnapShot).crossCons(warningRecordsetTypeSnapShot.apply(patternRecordsetTypeSnapShot, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 40, using PendingCompound322; it is the last of three keys with the
            // VbrunRecordsetType prefix, which fill elements 38 to 40.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryRecordsetTypeTable = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyRecordsetTypeTable = UpgradeMarker.VbrunRecordsetTypeTable;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningRecordsetTypeTable = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternRecordsetTypeTable;
            if (((object)UpgradeMarker.PendingCompound322) != null)
                patternRecordsetTypeTable = UpgradeMarker.PendingCompound322;
            else {
                patternRecordsetTypeTable = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.RecordsetTypeTable, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound322 = patternRecordsetTypeTable;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingRecordsetTypeTable = entryRecordsetTypeTable.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyRecordsetTypeTable).crossCons(warningRecordsetTypeTable.apply(patternRecordsetTypeTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 41, using PendingCompound321. It opens two VbrunDataErr keys, at elements 41
            // and 42.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataErrContinue = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataErrContinue = UpgradeMarker.VbrunDataErrContinue;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataErrContinue = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataErrContinue;
            if (((object)UpgradeMarker.PendingCompound321) != null)
                patternDataErrContinue = UpgradeMarker.PendingCompound321;
            else {
                patternDataErrContinue = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataErrContinue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound321 = patternDataErrContinue;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataErrContinue = entryDataErrContinue.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataErrContinue).crossCons(warningDataErrContinue.apply(patternDataErrContinue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 42, using PendingCompound320 with head marker DataErrDisplay.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataErrDisplay = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataErrDisplay = UpgradeMarker.VbrunDataErrDisplay;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataErrDisplay = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataErrDisplay;
            if (((object)UpgradeMarker.PendingCompound320) != null)
                patternDataErrDisplay = UpgradeMarker.PendingCompound320;
            else {
                patternDataErrDisplay = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataErrDisplay, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound320 = patternDataErrDisplay;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataErrDisplay = entryDataErrDisplay.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataErrDisplay).crossCons(warningDataErrDisplay.apply(patternDataErrDisplay, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 43, using PendingCompound319. Its key, VbrunDataActionAddNew, is a different
            // member from VbrunDataEofAddNew, the key of the closure entry at element 35. It opens
            // seven VbrunDataAction keys, which fill elements 43 to 49.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionAddNew = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionAddNew = UpgradeMarker.VbrunDataActionAddNew;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionAddNew = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionAddNew;
            if (((object)UpgradeMarker.PendingCompound319) != null)
                patternDataActionAddNew = UpgradeMarker.PendingCompound319;
            else {
                patternDataActionAddNew = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionAddNew, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound319 = patternDataActionAddNew;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionAddNew = entryDataActionAddNew.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionAddNew).crossCons(warningDataActionAddNew.apply(patternDataActionAddNew, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 44, using PendingCompound318 with head marker DataActionBookmark.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionBookmark = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionBookmark = UpgradeMarker.VbrunDataActionBookmark;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionBookmark = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionBookmark;
            if (((object)UpgradeMarker.PendingCompound318) != null)
                patternDataActionBookmark = UpgradeMarker.PendingCompound318;
            else {
                patternDataActionBookmark = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionBookmark, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound318 = patternDataActionBookmark;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionBookmark = entryDataActionBookmark.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionBookmark).crossCons(warningDataActionBookmark.apply(patternDataActionBookmark, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 45, using PendingCompound317; its slot is 324 minus 7, counting from the
            // first slot after the closure entries.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionCancel = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionCancel = UpgradeMarker.VbrunDataActionCancel;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionCancel = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionCancel;
            if (((object)UpgradeMarker.PendingCompound317) != null)
                patternDataActionCancel = UpgradeMarker.PendingCompound317;
            else {
                patternDataActionCancel = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionCancel, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound317 = patternDataActionCancel;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionCancel = entryDataActionCancel.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionCancel).crossCons(warningDataActionCancel.apply(patternDataActionCancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 46, using PendingCompound316 with head marker DataActionClose.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionClose = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionClose = UpgradeMarker.VbrunDataActionClose;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionClose = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionClose;
            if (((object)UpgradeMarker.PendingCompound316) != null)
                patternDataActionClose = UpgradeMarker.PendingCompound316;
            else {
                patternDataActionClose = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionClose, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound316 = patternDataActionClose;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionClose = entryDataActionClose.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionClose).crossCons(warningDataActionClose.apply(patternDataActionClose, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 47, using PendingCompound315 and the key VbrunDataActionDelete.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionDelete = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionDelete = UpgradeMarker.VbrunDataActionDelete;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionDelete = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionDelete;
            if (((object)UpgradeMarker.PendingCompound315) != null)
                patternDataActionDelete = UpgradeMarker.PendingCompound315;
            else {
                patternDataActionDelete = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionDelete, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound315 = patternDataActionDelete;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionDelete = entryDataActionDelete.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionDelete).crossCons(warningDataActionDelete.apply(patternDataActionDelete, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Element 48, using PendingCompound314. Its result is consed second in the chain,
            // right after the last entry.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionFind = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionFind = UpgradeMarker.VbrunDataActionFind;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionFind = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionFind;
            if (((object)UpgradeMarker.PendingCompound314) != null)
                patternDataActionFind = UpgradeMarker.PendingCompound314;
            else {
                patternDataActionFind = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionFind, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound314 = patternDataActionFind;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionFind = entryDataActionFind.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionFind).crossCons(warningDataActionFind.apply(patternDataActionFind, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // Last block, giving element 49 and using PendingCompound313; its result is the
            // receiver that starts the chain.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable entryDataActionMoveFirst = env.lookupVariable(WellKnownSymbols.MappingEntry);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom keyDataActionMoveFirst = UpgradeMarker.VbrunDataActionMoveFirst;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable warningDataActionMoveFirst = env.lookupVariable(WellKnownSymbols.UpgradeWarning);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternDataActionMoveFirst;
            if (((object)UpgradeMarker.PendingCompound313) != null)
                patternDataActionMoveFirst = UpgradeMarker.PendingCompound313;
            else {
                patternDataActionMoveFirst = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.DataActionMoveFirst, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeMarker.PendingCompound313 = patternDataActionMoveFirst;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingDataActionMoveFirst = entryDataActionMoveFirst.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)keyDataActionMoveFirst).crossCons(warningDataActionMoveFirst.apply(patternDataActionMoveFirst, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            // The list is built back to front. The receiver is the last entry, and EvaluateChain
            // runs only now, after all 49 entries have been applied. Its result becomes the tail
            // after element 49. Each following statement conses one more entry in front, so
            // consing in reverse source order leaves the list in source order.
            var chain = mappingDataActionMoveFirst.crossCons(EvaluateChain(env, globals));
            // Traced: after this statement the list reads Find, MoveFirst, then the EvaluateChain
            // result. Each next statement pushes one more entry onto the front.
            chain = mappingDataActionFind.crossCons(chain);
            chain = mappingDataActionDelete.crossCons(chain);
            chain = mappingDataActionClose.crossCons(chain);
            chain = mappingDataActionCancel.crossCons(chain);
            chain = mappingDataActionBookmark.crossCons(chain);
            chain = mappingDataActionAddNew.crossCons(chain);
            // After this statement the list starts at ErrDisplay, element 42, and holds eight
            // entries before the tail.
            chain = mappingDataErrDisplay.crossCons(chain);
            chain = mappingDataErrContinue.crossCons(chain);
            chain = mappingRecordsetTypeTable.crossCons(chain);
            chain = mappingRecordsetTypeSnapShot.crossCons(chain);
            chain = mappingRecordsetTypeDynaset.crossCons(chain);
            // The three closure entries go in here in reverse, MoveLast, then Eof, then AddNew, so
            // they end up as elements 37, 36 and 35.
            chain = mappingDataEofMoveLast.crossCons(chain);
            chain = mappingDataEofEof.crossCons(chain);
            chain = mappingDataEofAddNew.crossCons(chain);
            chain = mappingDataBofMoveFirst.crossCons(chain);
            // DataBof goes in after DataBofMoveFirst, so it sits in front of it, as element 33
            // ahead of 34.
            chain = mappingDataBof.crossCons(chain);
            chain = mappingBorderInsideSolid.crossCons(chain);
            chain = mappingBorderDot.crossCons(chain);
            chain = mappingBorderDashDotDot.crossCons(chain);
            chain = mappingBorderDashDot.crossCons(chain);
            // Once BorderDash is in front, the five border entries are at elements 28 to 32, in
            // the same order as their blocks.
            chain = mappingBorderDash.crossCons(chain);
            chain = mappingAsyncTypePicture.crossCons(chain);
            chain = mappingAsyncTypeFile.crossCons(chain);
            // ByteArray is pushed last of the three VbrunAsyncType entries, so it leads them at
            // element 25.
            chain = mappingAsyncTypeByteArray.crossCons(chain);
            chain = mappingAsyncStatusUsingCachedCopy.crossCons(chain);
            chain = mappingAsyncStatusSendingRequest.crossCons(chain);
            chain = mappingAsyncStatusRedirecting.crossCons(chain);
            chain = mappingAsyncStatusMimeTypeAvailable.crossCons(chain);
            chain = mappingAsyncStatusFindingResource.crossCons(chain);
            chain = mappingAsyncStatusError.crossCons(chain);
            chain = mappingAsyncStatusEndSyncOperation.crossCons(chain);
            chain = mappingAsyncStatusEndDownloadData.crossCons(chain);
            chain = mappingAsyncStatusDownloadingData.crossCons(chain);
            chain = mappingAsyncStatusConnecting.crossCons(chain);
            chain = mappingAsyncStatusCacheFileNameAvailable.crossCons(chain);
            chain = mappingAsyncStatusBeginSyncOperation.crossCons(chain);
            // After this statement all thirteen VbrunAsyncStatus entries sit at elements 12 to 24,
            // with BeginDownloadData first.
            chain = mappingAsyncStatusBeginDownloadData.crossCons(chain);
            chain = mappingAsyncReadSynchronousDownload.crossCons(chain);
            chain = mappingAsyncReadResynchronize.crossCons(chain);
            chain = mappingAsyncReadOfflineOperation.crossCons(chain);
            chain = mappingAsyncReadGetFromCacheIfNetFail.crossCons(chain);
            // ForceUpdate, pushed last of the five VbrunAsyncRead entries, leads them at element
            // 7.
            chain = mappingAsyncReadForceUpdate.crossCons(chain);
            chain = mappingAppStartStandalone.crossCons(chain);
            chain = mappingAppStartAutomation.crossCons(chain);
            chain = mappingDefaultButton4.crossCons(chain);
            chain = mappingDatabaseCompare.crossCons(chain);
            chain = mappingCalendarHijri.crossCons(chain);
            // This is the last entry consed. The Gregorian entry becomes element 1 because the
            // table name is put in front next.
            chain = mappingCalendarGregorian.crossCons(chain);
            // The table name is consed last, so it is the head. The list given to the registration
            // is then the name, the 49 entries in source order, and the EvaluateChain result after
            // them.
            chain = tableName.crossCons(chain);
            // The registration is applied to the full list and forced, and its result is dropped.
            // Any effects of the entries, including the three closures, happen only through this
            // call and the applies made earlier.
            registerTable.apply(chain, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // This is the method's only return statement, so every call that gets here returns 1.
            return 1;
        }
    }
}
