/*
 * Registers a table of keyed entries in a Kablok evaluation environment. initialize first runs
 * BuildRules, which forces the empty form, defines a constant and applies the start operator, and
 * then forces every solution of that result. It then looks up operators in env by keyword and
 * creates sixteen entries. Each entry applies the entry operator to a key and a value, where the
 * value is a query or rule closure or the result of applying a lookup or reference operator.
 * Finally it applies the table operator to the head followed by all entries in a fixed order.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	/// <summary>
	///		Loads the mapping table rules into the evaluation environment.
	/// </summary>
	[System.Serializable]
	public class PuzzleSolver : FileBase
	{
		/// <summary>
		/// BuildRules forces the empty form this many times before defining the constant, then
		/// once, then TrailingEmptyForms more times, for 53 forcings in total.
		/// </summary>
		private const int LeadingEmptyForms = 46;
		private const int TrailingEmptyForms = 6;

		public PuzzleSolver()
		{
		}

		/// <summary>
		/// Terminates every argument list built here and is the empty argument list for
		/// zero-argument calls; each read casts Compound.nil again.
		/// </summary>
		private static Compound Nil
		{
			get { return (Compound)Compound.nil; }
		}

		public int initialize(Environment env, Globals globals)
		{
			// The result of BuildRules is fully forced before any operator below is looked up, so
			// everything it evaluates has run first.
			BuildRules(env, globals).forceAllSolutions();
			Flowable table = env.lookupVariable(Keywords.TableOperator);
			Flowable head = env.lookupVariable(Keywords.TableHead);

			// QueryClosure takes indices 0 to 3 and RuleClosure takes 0 to 1, passed in entry
			// order, and each closure captures env and globals.
			Flowable entry02 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey02, new QueryClosure(0, env, globals), globals);
			Flowable entry03 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey03, new QueryClosure(1, env, globals), globals);
			// Each computed entry passes its own CachedConstants field by ref so that
			// DefineComputedEntry can store the argument list it builds back into that field.
			Flowable entry04 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey04, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments04, CachedConstants.Argument04, globals);
			Flowable entry05 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey05, new QueryClosure(2, env, globals), globals);
			Flowable entry06 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey06, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments06, CachedConstants.Argument06, globals);
			Flowable entry07 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey07, new QueryClosure(3, env, globals), globals);
			Flowable entry08 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey08, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments08, CachedConstants.Argument08, globals);
			Flowable entry09 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey09, env.lookupVariable(Keywords.ReferenceOperator), ref CachedConstants.CachedArguments09, CachedConstants.Argument09, globals);
			Flowable entry10 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey10, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments10, CachedConstants.Argument10, globals);
			Flowable entry13 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey13, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments13, CachedConstants.Argument13, globals);
			Flowable entry14 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey14, env.lookupVariable(Keywords.ReferenceOperator), ref CachedConstants.CachedArguments14, CachedConstants.Argument14, globals);
			Flowable entry15 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey15, env.lookupVariable(Keywords.ReferenceOperator), ref CachedConstants.CachedArguments15, CachedConstants.Argument15, globals);
			Flowable entry18 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey18, new RuleClosure(0, env, globals), globals);

			Flowable entryOperator19 = env.lookupVariable(Keywords.EntryOperator);
			Flowable referenceOperator = env.lookupVariable(Keywords.ReferenceOperator);
			// The current value operator is applied with no arguments at this exact point, after
			// entry18 is created and before entry20, and its result becomes the second argument to
			// the reference operator.
			Flowable currentValue = Invoke(env.lookupVariable(Keywords.CurrentValueOperator), Nil, globals);
			Flowable reference19 = Invoke(referenceOperator, CachedConstants.Argument19.crossCons(currentValue.crossCons(Nil)), globals);
			Flowable entry19 = DefineEntry(entryOperator19, CachedConstants.EntryKey19, reference19, globals);

			Flowable entry20 = DefineComputedEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey20, env.lookupVariable(Keywords.LookupOperator), ref CachedConstants.CachedArguments20, CachedConstants.Argument20, globals);
			Flowable entry21 = DefineEntry(env.lookupVariable(Keywords.EntryOperator), CachedConstants.EntryKey21, new RuleClosure(1, env, globals), globals);

			Flowable[] entries =
			{
				entry02, entry03, entry04, entry05, entry06, entry07,
				entry08, entry09, entry10, entry13, entry14,
				entry15, entry18, entry19, entry20, entry21
			};

			Compound entryList = Nil;
			// Consing from the last element backwards keeps array order: with 16 entries, entry21
			// is prepended to Nil first and entry02 last, which gives the list entry02 … entry21.
			for (int index = entries.Length - 1; index >= 0; index--)
			{
				entryList = entries[index].crossCons(entryList);
			}

			// The head is placed in front of the entries, and the table call is forced so that its
			// evaluation completes before initialize returns.
			Invoke(table, head.crossCons(entryList), globals).forceAllSolutions();
			return 1;
		}

		public Flowable BuildRules(Environment env, Globals globals)
		{
			ForceEmptyForms(LeadingEmptyForms);
			((Sexp)env.defineVariable(Keywords.ConstantName, CachedConstants.ConstantValue)).forceAllSolutions();
			ForceEmptyForms(1);
			ForceEmptyForms(TrailingEmptyForms);
			// Returned unforced; initialize forces it.
			return Invoke(env.lookupVariable(Keywords.StartOperator), Nil, globals);
		}

		private static void ForceEmptyForms(int count)
		{
			for (int index = 0; index < count; index++)
			{
				Nil.forceAllSolutions();
			}
		}

		private static Flowable Invoke(Flowable function, Compound arguments, Globals globals)
		{
			// Every call in this class passes null as the second apply argument.
			return function.apply(arguments, null, globals);
		}

		private static Flowable DefineEntry(Flowable entryOperator, Sexp key, Flowable value, Globals globals)
		{
			// Builds the argument list key, value, ending in Nil.
			return Invoke(entryOperator, key.crossCons(value.crossCons(Nil)), globals);
		}

		private static Flowable DefineComputedEntry(Flowable entryOperator, Sexp key, Flowable argumentOperator, ref Compound cachedArguments, Sexp argument, Globals globals)
		{
			// Only the first call for a given field allocates; later calls reuse the same
			// one-element list, so the argument passed in is then ignored.
			if (object.ReferenceEquals(cachedArguments, null))
			{
				cachedArguments = new Compound(argument, Nil);
			}

			Flowable value = Invoke(argumentOperator, cachedArguments, globals);
			return DefineEntry(entryOperator, key, value, globals);
		}
	}
}
