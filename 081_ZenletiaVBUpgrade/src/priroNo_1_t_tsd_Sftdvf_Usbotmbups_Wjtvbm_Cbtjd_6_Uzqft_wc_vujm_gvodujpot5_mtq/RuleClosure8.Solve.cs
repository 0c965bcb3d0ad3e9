/*
 * Builds a report value in an interpreted environment and binds it to a variable, setting one
 * variable to TRUE while the report is built. Solve saves the value of m54364 under z154363 and
 * sets m54364 to TRUE. It then tests a condition, builds a header and a list of rows, passes them
 * to Report, defines m49674 as the result, restores m54364 and returns the result. The rows come
 * from five keys paired by index with five cached suffix lists, once as labelled entries and once
 * as one grouped entry, plus a status entry. The helpers look up functions in env and apply them
 * to lists built with crossCons, so their results depend on what env binds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public partial class RuleClosure8 : ClosureAtom
    {
        public Flowable Solve(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.z154363, env.lookupVariable(SymbolCatalog.m54364))).forceAllSolutions();
            // The line above saves the old value in z154363 before this overwrite, and the step
            // near the end copies it back. Both must stay in this order, or the old value is lost.
            env.setVariable(SymbolCatalog.m54364, (Flowable)Globals.TRUE).forceAllSolutions();
            Flowable report;
            // The branch depends on the function bound to m50516, applied to a one-element list
            // that holds the value of z150097. IsTrue counts any result as true unless its head is
            // the FALSE object itself.
            if (IsTrue(env.lookupVariable(SymbolCatalog.m50516).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Nil), null, globals)))
            {
                Flowable header = Header(env, globals);
                // Each suffix is built once and cached in a static Keywords field, and later runs
                // reuse it. The array needs exactly five items, because Entries and Group index it
                // in step with the five keys.
                Compound[] suffixes =
                {
                    Keywords.z154395 ?? (Keywords.z154395 = Single(Keywords.m54394)),
                    Keywords.z154397 ?? (Keywords.z154397 = Single(Keywords.m54396)),
                    Keywords.z154399 ?? (Keywords.z154399 = Single(Keywords.m54398)),
                    Keywords.z154401 ?? (Keywords.z154401 = Single(Keywords.m54400)),
                    Keywords.z154403 ?? (Keywords.z154403 = Single(Keywords.m54402))
                };
                Flowable[] entries = Entries(env, globals, suffixes);
                // This branch adds one more row for key z153765. Its description joins Describe's
                // output with a value built from another cached list, so it differs from the plain
                // entry for the same key.
                Flowable detail = env.lookupVariable(SymbolCatalog.m54368).apply(Describe(env, globals, Keywords.z153765).crossCons(env.lookupVariable(SymbolCatalog.z154369).apply(Keywords.z154405 ?? (Keywords.z154405 = Single(Keywords.m54404)), null, globals).crossCons(Nil)), null, globals);
                Flowable extra = Entry(env, globals, Keywords.z153765, Item(env, globals, detail, Keywords.z154407 ?? (Keywords.z154407 = Single(Keywords.m54406))));
                Flowable group = Group(env, globals, suffixes);
                Flowable status = Status(env, globals);
                // In this branch the row list has eight elements in this order: the five entries,
                // extra, group, status. The next value passed to the new closure is 2.
                Flowable rows = env.lookupVariable(SymbolCatalog.z149699).apply(entries[0].crossCons(entries[1].crossCons(entries[2].crossCons(entries[3].crossCons(entries[4].crossCons(extra.crossCons(group.crossCons(status.crossCons(Nil)))))))), null, globals);
                report = Report(env, globals, header, rows, 2);
            }
            else
            {
                Flowable header = Header(env, globals);
                Compound[] suffixes =
                {
                    Keywords.z154375 ?? (Keywords.z154375 = Single(Keywords.m54374)),
                    Keywords.z154377 ?? (Keywords.z154377 = Single(Keywords.m54376)),
                    Keywords.z154379 ?? (Keywords.z154379 = Single(Keywords.m54378)),
                    Keywords.z154381 ?? (Keywords.z154381 = Single(Keywords.m54380)),
                    Keywords.z154383 ?? (Keywords.z154383 = Single(Keywords.m54382))
                };
                Flowable[] entries = Entries(env, globals, suffixes);
                Flowable group = Group(env, globals, suffixes);
                Flowable status = Status(env, globals);
                // In this branch there is no extra row, so the list has seven elements and Report
                // gets 1 for the new closure.
                Flowable rows = env.lookupVariable(SymbolCatalog.z149699).apply(entries[0].crossCons(entries[1].crossCons(entries[2].crossCons(entries[3].crossCons(entries[4].crossCons(group.crossCons(status.crossCons(Nil))))))), null, globals);
                report = Report(env, globals, header, rows, 1);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.m49674, report)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54364, env.lookupVariable(SymbolCatalog.z154363)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.m49674);
        }

        private static Flowable Nil
        {
            // This is the empty list that ends every list built by crossCons in this class.
            get { return (Flowable)Compound.nil; }
        }

        private static Compound Single(Sexp head)
        {
            // This makes a one-element list: the given head followed by the empty list.
            return new Compound(head, (Compound)Compound.nil);
        }

        private static bool IsTrue(Flowable result)
        {
            // This compares references, so only the exact Globals.FALSE instance counts as false.
            // Any other head counts as true, including an empty list.
            return !object.ReferenceEquals(result.getHead(), Globals.FALSE);
        }

        private static Sexp[] Keys()
        {
            // The order here sets the order of the entries and of the grouped items, and index i
            // is paired with suffixes[i].
            return new Sexp[] { Keywords.m53682, Keywords.m53688, Keywords.z149941, Keywords.z153829, Keywords.z153765 };
        }

        private static Flowable Header(Environment env, Globals globals)
        {
            Sexp kind = Keywords.z151017;
            // The header is z150441 applied to three values: the value of m50574, the constant
            // kind, and the value of m54366.
            return env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50574).crossCons(kind.crossCons(env.lookupVariable(SymbolCatalog.m54366).crossCons(Nil))), null, globals);
        }

        private static Flowable Prefix(Environment env, Globals globals)
        {
            // Prefix is evaluated again on each call, so each Describe applies z154369 once more.
            return env.lookupVariable(SymbolCatalog.z154369).apply(Keywords.z154371 ?? (Keywords.z154371 = Single(Keywords.m54370)), null, globals);
        }

        private static Flowable Describe(Environment env, Globals globals, Sexp key)
        {
            Flowable prefix = Prefix(env, globals);
            // The name is built from m54366 and the key. It is wrapped by z154369, then joined
            // with the prefix through m54368.
            Flowable name = env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(key.crossCons(Nil)), null, globals);
            Flowable quoted = env.lookupVariable(SymbolCatalog.z154369).apply(name.crossCons(Nil), null, globals);
            return env.lookupVariable(SymbolCatalog.m54368).apply(prefix.crossCons(quoted.crossCons(Nil)), null, globals);
        }

        private static Flowable Item(Environment env, Globals globals, Flowable description, Compound suffix)
        {
            // The suffix goes through z154373, and the result is wrapped as the single argument to
            // m54372. That call is then joined with the description by z154367.
            Flowable call = env.lookupVariable(SymbolCatalog.m54372).apply(env.lookupVariable(SymbolCatalog.z154373).apply(suffix, null, globals).crossCons(Nil), null, globals);
            return env.lookupVariable(SymbolCatalog.z154367).apply(description.crossCons(call.crossCons(Nil)), null, globals);
        }

        private static Flowable Entry(Environment env, Globals globals, Sexp label, Flowable item)
        {
            return env.lookupVariable(SymbolCatalog.m50148).apply(label.crossCons(item.crossCons(Nil)), null, globals);
        }

        private static Flowable[] Entries(Environment env, Globals globals, Compound[] suffixes)
        {
            Sexp[] keys = Keys();
            Flowable[] entries = new Flowable[keys.Length];
            for (int index = 0; index < keys.Length; index++)
            {
                // For example, index 2 pairs key z149941 with suffixes[2], and the pair is
                // labelled with z149941 through Entry.
                entries[index] = Entry(env, globals, keys[index], Item(env, globals, Describe(env, globals, keys[index]), suffixes[index]));
            }
            return entries;
        }

        private static Flowable Group(Environment env, Globals globals, Compound[] suffixes)
        {
            Sexp[] keys = Keys();
            Flowable[] items = new Flowable[keys.Length];
            for (int index = 0; index < keys.Length; index++)
            {
                // These are the same items as in Entries but without labels. They are rebuilt
                // rather than reused, so the env functions run a second time for each key.
                items[index] = Item(env, globals, Describe(env, globals, keys[index]), suffixes[index]);
            }
            Flowable grouped = env.lookupVariable(SymbolCatalog.m54384).apply(items[0].crossCons(items[1].crossCons(items[2].crossCons(items[3].crossCons(items[4].crossCons(Nil))))), null, globals);
            return Entry(env, globals, Keywords.z154313, grouped);
        }

        private static Flowable Status(Environment env, Globals globals)
        {
            // When the check gives a false result, the status row becomes Globals.TRUE instead of
            // an entry. The row list keeps the same length either way.
            if (!IsTrue(MUtils.the_sexecuting(SymbolCatalog.z149903, env.lookupVariable(SymbolCatalog.m49904)).apply(env.lookupVariable(SymbolCatalog.z154389).crossCons(Nil), null, globals)))
            {
                return Globals.TRUE;
            }
            Flowable prefix = Prefix(env, globals);
            Flowable name = env.lookupVariable(SymbolCatalog.z154369).apply(env.lookupVariable(SymbolCatalog.m54366).crossCons(Nil), null, globals);
            Flowable description = env.lookupVariable(SymbolCatalog.m54368).apply(prefix.crossCons(name.crossCons(Nil)), null, globals);
            Flowable first = env.lookupVariable(SymbolCatalog.z149749).apply(Keywords.z154387 ?? (Keywords.z154387 = Single(Keywords.m53960)), null, globals);
            Flowable second = env.lookupVariable(SymbolCatalog.z149749).apply(Keywords.m54388 ?? (Keywords.m54388 = Single(Keywords.z153963)), null, globals);
            // Two values built from cached one-element lists are combined by m49966, then passed
            // through m49928 and m54386 in turn. The result is wrapped in the same two calls Item
            // uses.
            Flowable value = env.lookupVariable(SymbolCatalog.m49966).apply(first.crossCons(second.crossCons(Nil)), null, globals);
            value = env.lookupVariable(SymbolCatalog.m49928).apply(value.crossCons(Nil), null, globals);
            value = env.lookupVariable(SymbolCatalog.m54386).apply(value.crossCons(Nil), null, globals);
            Flowable call = env.lookupVariable(SymbolCatalog.m54372).apply(value.crossCons(Nil), null, globals);
            Flowable item = env.lookupVariable(SymbolCatalog.z154367).apply(description.crossCons(call.crossCons(Nil)), null, globals);
            return Entry(env, globals, Keywords.z154385, item);
        }

        private static Flowable Report(Environment env, Globals globals, Flowable header, Flowable rows, int next)
        {
            Sexp category = Keywords.m54302;
            Sexp kind = Keywords.m54312;
            Sexp tag = Keywords.m54390;
            // The last argument is a fresh closure that captures this env and globals together
            // with the next value from Solve.
            return env.lookupVariable(SymbolCatalog.z154365).apply(category.crossCons(kind.crossCons(header.crossCons(rows.crossCons(tag.crossCons(new RuleClosure8(next, env, globals).crossCons(Nil)))))), null, globals);
        }
    }
}
