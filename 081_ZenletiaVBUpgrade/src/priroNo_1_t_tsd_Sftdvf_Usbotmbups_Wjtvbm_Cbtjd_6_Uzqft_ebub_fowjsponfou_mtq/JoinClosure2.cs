/*
 * Rewrites an argument list of six or more elements by pattern matching, using one of four related
 * forms picked by closureid (3, 2, 1 and 0 select A, B, C and D). apply first calls a MatchForm
 * method. It walks the list, binds the first five elements, type-checks the sixth and keeps the
 * leftover tail, producing a frame or the empty stream. A matched frame is adjoined to the
 * closure's environment, and the matching ExpandForm builds a new list. In that list the function
 * bound to z1148471 combines the sixth element with one of the first four, and the function bound
 * to m149112 is applied to the whole list. When exp is Keywords.z1148023, the frames are instead
 * flat-mapped through GenericInternalFunction, which re-enters call with the same number as label.
 * A failed match returns the empty stream, returns the symbol passed as exp, or throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	[System.Serializable]
	public class JoinClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the form that apply and call use: 3 is A, 2 is B, 1 is C and 0 is D. The
		/// constructor sets it and getcopy passes it on, so a copy keeps the same form.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Matches form A. Each of the six steps below tests whether the remaining list is
		/// Compound.nil, binds its car and moves to the cdr. A list shorter than six elements
		/// therefore returns KStream.theEmptyStream at the first step that finds it exhausted. On
		/// success the frame built by AddRestA is returned as a Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty, and each addBinding result is reassigned, so the frame grows
			// by one binding per matched element.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Emptiness is tested by reference against the shared Compound.nil instance, so the
			// list ends only where its tail is that exact object.
			bool istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				// The first element is bound to z1148299 with no check; the cast throws if the
				// element is not a Flowable.
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				// Returning the theEmptyStream instance signals no match, and apply tests for that
				// exact instance by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// The flag is recomputed before each element because exp has already moved to the cdr.
			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				// The second, third, fourth and fifth elements go to z1148771, m148772, z1148773
				// and m149114 in that order; ExpandFormA reads them back by these keys.
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149114, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				// The sixth element is the only one checked. AMHelper.isType tests it against the
				// type named by z1148035, and a failure rejects the whole match even after all
				// five earlier bindings succeeded.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Keywords.z1148035, exp.car, env, globals))
				{
					// The checked element is bound to z1148001; ExpandFormA later combines this
					// value with the first element.
					newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					// A sixth element of the wrong type fails the match outright; no later element
					// is tried in its place.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Advancing after the check leaves exp at whatever follows the sixth element,
				// which may be Compound.nil.
				exp = exp.cdr;
			}
			else
			{
				// A list of exactly five elements also fails, because the sixth position is
				// required.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// Everything after the sixth element, zero or more items, becomes the tail binding;
			// exp is passed for both list arguments.
			return AddRestA(exp, exp, newframe, env, globals);
		}

		/// <summary>
		/// Wraps the leftover tail in a SegmentAtom bound to m148010 and returns the finished
		/// frame. For args (a b c d e t x y), the frame holds a, b, c, d, e and t plus a segment
		/// over (x y). For exactly six elements, the segment wraps Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment to cframe changes only the local parameter; the returned value is
			// what carries the new binding.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds form A's output from the bound values v1 to v5, the checked element t and the
		/// tail. The function under z1148471 is applied to the list (t v1), and its result takes
		/// v1's place. v2 to v5 follow, and the tail is added at the end with crossAppend. The
		/// whole list is then passed to the function under m149112. For the example list, that
		/// function gets (F(t a) b c d e) with the segment over (x y) appended, where F is the
		/// z1148471 function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormA(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both apply calls pass null for exp. env must be an environment adjoined with a
			// MatchFormA frame so that every key looked up here resolves.
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.z1148001).crossCons(env.lookupVariable(Keywords.z1148299).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1148771).crossCons(env.lookupVariable(Keywords.m148772).crossCons(env.lookupVariable(Keywords.z1148773).crossCons(env.lookupVariable(Keywords.m149114).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Form B matches exactly like form A, binding the same keys in the same order; only the
		/// type the sixth element must satisfy differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149114, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				// Form B checks the sixth element against the type named by z1148729.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Keywords.z1148729, exp.car, env, globals))
				{
					newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return AddRestB(exp, exp, newframe, env, globals);
		}

		/// <summary>
		/// This builds the same tail binding as AddRestA, so all four forms expose the leftover
		/// elements under m148010.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Form B keeps v1, v2 and v3 in place and puts the z1148471 result of (t v4) in the fourth
		/// slot, followed by v5 and the tail. With (a b c d e t x y) this gives (a b c F(t d) e)
		/// plus the segment over (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.z1148299).crossCons(env.lookupVariable(Keywords.z1148771).crossCons(env.lookupVariable(Keywords.m148772).crossCons(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.z1148001).crossCons(env.lookupVariable(Keywords.z1148773).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.m149114).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Form C matches like A and B; its sixth element must pass the check against m148728.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149114, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Keywords.m148728, exp.car, env, globals))
				{
					newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return AddRestC(exp, exp, newframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Form C combines t with the third element. The output is (v1 v2 F(t v3) v4 v5) followed
		/// by the tail, for example (a b F(t c) d e) for the example list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.z1148299).crossCons(env.lookupVariable(Keywords.z1148771).crossCons(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.z1148001).crossCons(env.lookupVariable(Keywords.m148772).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1148773).crossCons(env.lookupVariable(Keywords.m149114).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Form D matches like the others; its sixth element must pass the check against m148036.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149114, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			istherePossibleSequence = !object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (istherePossibleSequence)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Keywords.m148036, exp.car, env, globals))
				{
					newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148001, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return AddRestD(exp, exp, newframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Form D combines t with the second element. The output is (v1 F(t v2) v3 v4 v5) followed
		/// by the tail, for example (a F(t b) c d e).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.m149112).apply(env.lookupVariable(Keywords.z1148299).crossCons(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.z1148001).crossCons(env.lookupVariable(Keywords.z1148771).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.m148772).crossCons(env.lookupVariable(Keywords.z1148773).crossCons(env.lookupVariable(Keywords.m149114).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// This is the callback entered through the GenericInternalFunction objects that apply
		/// creates. label is the closureid passed there, state[0] holds the globals, and the head
		/// of arg is a matched frame. Each case adjoins that frame to this closure's environment
		/// and runs the matching expansion, so each frame handed in yields one expanded result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xanswer = null;
			// A label outside 0 to 3 matches no case and returns null.
			switch (label)
			{
				case 3:
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, so every call overwrites the value the
					// previous call left there.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					xanswer = ExpandFormA(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;

				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					xanswer = ExpandFormB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;

				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					xanswer = ExpandFormC(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;

				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					xanswer = ExpandFormD(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
					break;
			}
			return xanswer;
		}

		/// <summary>
		/// Only the environment goes to the base constructor; globals is not stored, which is why
		/// getcopy can pass null.
		/// </summary>
		public JoinClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Applies the closure to args. On a match, if exp is anything but Keywords.z1148023, the
		/// head of the match result is adjoined and expanded directly. With z1148023, the result is
		/// flat-mapped through call instead. If nothing matched, the code after the switch chooses
		/// the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable xanswer = null;
			// frames stays null unless a case runs; theEmptyStream marks a failed match.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			bool istherePossibleSequence;
			switch (closureid)
			{
				case 3:
					// closureid 3 runs form A. The same pattern repeats below for B (2), C (1) and
					// D (0), and each case passes its own id to GenericInternalFunction so that
					// call reaches the same form.
					frames = MatchFormA(args, env, globals);
					// MatchFormA returns the exact theEmptyStream instance on failure, so a
					// reference test tells it apart from a frame.
					istherePossibleSequence = !object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (istherePossibleSequence)
					{
						// The z1148023 marker is compared by reference, so only that exact
						// instance selects the flat-map path.
						if (!object.ReferenceEquals(exp, Keywords.z1148023))
						{
							// getHead is cast to Frame and adjoined to the closure's env, which
							// gives ExpandFormA an environment where the matched keys resolve.
							xanswer = ExpandFormA(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frames.getHead()), globals);
						}
						else
						{
							// flatmap hands each element of frames to call with label 3 and state
							// { globals }, so call rebuilds the same environment and expansion for
							// each element.
							xanswer = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;

				case 2:
					frames = MatchFormB(args, env, globals);
					istherePossibleSequence = !object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (istherePossibleSequence)
					{
						if (!object.ReferenceEquals(exp, Keywords.z1148023))
						{
							xanswer = ExpandFormB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frames.getHead()), globals);
						}
						else
						{
							xanswer = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;

				case 1:
					frames = MatchFormC(args, env, globals);
					istherePossibleSequence = !object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (istherePossibleSequence)
					{
						if (!object.ReferenceEquals(exp, Keywords.z1148023))
						{
							xanswer = ExpandFormC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frames.getHead()), globals);
						}
						else
						{
							xanswer = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;

				case 0:
					frames = MatchFormD(args, env, globals);
					istherePossibleSequence = !object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (istherePossibleSequence)
					{
						if (!object.ReferenceEquals(exp, Keywords.z1148023))
						{
							xanswer = ExpandFormD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frames.getHead()), globals);
						}
						else
						{
							xanswer = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
			}
			// The test is repeated after the switch so that all four forms share one failure path.
			istherePossibleSequence = !object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!istherePossibleSequence)
			{
				// With the z1148023 marker, a failed match yields theEmptyStream, an empty result
				// rather than an error.
				if (object.ReferenceEquals(exp, Keywords.z1148023))
				{
					xanswer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Without the marker, a symbol passed as exp is returned unchanged as the
					// result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						xanswer = exp;
					}
					else
					{
						// Any other exp turns a failed match into an error, reported with exp as
						// the exception's argument.
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
					}
				}
			}
			return xanswer;
		}
		/// <summary>
		/// Makes a new closure of the same form bound to the given environment; globals is passed
		/// as null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JoinClosure2(closureid, env, null);
		}
	}
}
