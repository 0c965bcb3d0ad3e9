using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Evaluation4
{
	public partial class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Supporting methods

		#region Function interface
		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114581(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list gives the empty stream, so an empty pattern list matches nothing
			// rather than matching once.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The head element must be a segment atom; its matches feed, through internal
				// function 43, into matching the rest of the list in each resulting frame.
				return m114580(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,43, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114533(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches only a list of exactly one element; empty lists and lists with two or more
			// elements give the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The single element is recorded under Dbase, extending the frame passed in, and
				// that frame is returned as the one solution.
				cframe =
				cframe.addBinding(new Binding(GeneratorSymbols.DbaseSymbol, exp.car));

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.Sexp'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114580(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Anything other than a segment atom fails, so the element must already be a spliced
			// segment before its parts are matched.
			if (exp is SegmentAtom)
			{
				// The segment's own list is matched from its start, which is why the segment value
				// is passed as both the list and the initial segment start.
				return z1114579(((SegmentAtom)(object) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114579(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts the segment search with an empty leading segment: the same list is both the
			// remaining input and the segment's start.
			return m114534(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114534(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ocframe keeps the frame from before the segment binding below, so the deferred retry
			// at the next split point starts from the caller's frame and does not inherit this
			// attempt's S4 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The segment atom spans from iseg up to the current exp; the loop moves its end
			// forward with setEnd, so one object stands for a growing prefix of the list rather
			// than a new atom per split.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom l__temp1__contin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// S4 is bound to the live segment object, not to a snapshot, so any later reader of S4
			// sees the end as it was when that frame was used, and the loop's setEnd calls change
			// what the binding covers.
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S4Symbol, l__temp1__contin));

			// Each pass tries the rest of the list starting at exp; the first split that yields
			// anything returns at once, and the remaining splits are tried lazily through the
			// promise.
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A match found at this split is returned interleaved with a promise that resumes
				// the search one element further on, so later segment lengths are still produced
				// without being computed up front.
				if (!((stream = m114570(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// Promise index 42 must resume this same loop with the saved ocframe and iseg;
					// if the index or the argument order in the array changes, the deferred branch
					// resumes the wrong method or the wrong frame.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,42, new object[] {exp, iseg, ocframe, env, globals}));
				}
				// When nothing matched, the segment grows by one element: for a list (a b c) the
				// prefix goes from empty to (a), then (a b), then (a b c).
				exp = exp.cdr;
				l__temp1__contin.setEnd(exp);
			}
			// After the loop exp is nil, so this last try has the segment take the whole list;
			// m114570 returns the empty stream on nil, which means an all-consuming segment never
			// matches here.
			return m114570(exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114570(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Empty input means no property declaration is left to match, so this branch fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The head must be a property declaration with a DataField entry; each frame it
				// yields goes, through internal function 41, on to matching the tail.
				return m114538(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,41, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114535(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts a second segment search over the same list, this time bound under S5.
			return z1114539(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114539(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in the S4 search, the untouched frame is saved so the deferred retry does not
			// carry this attempt's S5 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom l__temp2__contin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S5Symbol, l__temp2__contin));

			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// At each split, tries to match a DataSource declaration at the head of the
				// remaining list.
				if (!((stream = z1114561(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// Promise 40 resumes this loop at the next split with the saved frame; its
					// arguments must stay in this order.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,40, new object[] {exp, iseg, ocframe, env, globals}));
				}
				exp = exp.cdr;
				l__temp2__contin.setEnd(exp);
			}
			// The final try is on nil and always fails, because z1114561 rejects an empty list.
			return z1114561(exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114561(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On an empty list there is nothing to match, so this fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The head must be a DataSource declaration, and internal function 39 carries on
				// with the tail for each frame it yields.
				return m114544(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,39, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114540(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A third segment search, bound under S6, looks for the ListField declaration.
			return z1114545(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114545(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saves the frame from before the S6 binding so the deferred retries start clean.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom l__temp3__contin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S6Symbol, l__temp3__contin));

			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each split tries to match a ListField declaration at the head of the remaining
				// list.
				if (!((stream = m114552(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// Promise 38 resumes at the next split; this index and the argument array have
					// to match the dispatcher.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,38, new object[] {exp, iseg, ocframe, env, globals}));
				}
				exp = exp.cdr;
				l__temp3__contin.setEnd(exp);
			}
			// Same end case as the other searches: on nil m114552 fails, so no match takes the
			// whole list.
			return m114552(exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114552(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On an empty list there is nothing to match, so this fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The head must be a ListField declaration; internal function 37 matches the tail
				// in each resulting frame.
				return m114550(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,37, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114546(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts a search with an empty leading segment; z1114551 binds S7 at once and does
			// not iterate.
			return z1114551(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114551(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S7 to the whole remaining list as one segment (from exp to nil), which always
			// succeeds, so it serves as a trailing catch-all.
			return
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S7Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.Sexp'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114550(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only expressions whose functor is VbProp pass; on success exp becomes the checked
			// expression and only its arguments, the cdr, are matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol)) != null)
			{
				return z1114549(((Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114549(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument must equal ListFieldName; on an empty list or any other name this
			// declaration is rejected.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(BindingAtoms.ListFieldName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A value has to follow the name; a bare ListFieldName with nothing after it fails
			// instead of binding a missing value.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The value after ListFieldName is stored under Table, and whatever follows is
				// left for the Tbl segment.
				cframe =
				cframe.addBinding(new Binding(GeneratorSymbols.TableSymbol, exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Everything after the value is passed as both the list and the segment start, so Tbl
			// takes the whole remainder, possibly empty.
			return z1114547(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114547(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The trailing arguments are bound under Tbl as one segment running to the end of the
			// list; this step never fails.
			return
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TblSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.Sexp'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114544(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only VbProp expressions pass, and only their arguments are examined after that.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol)) != null)
			{
				return z1114543(((Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114543(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument has to be DataSourceName, otherwise the match fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(BindingAtoms.DataSourceName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// A DataSource name with no value after it gives no match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The value after DataSourceName is bound to DataSource, and the rest is handed
				// on.
				cframe =
				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DataSourceSymbol, exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows the value, possibly nothing, is collected under Rest.
			return z1114541(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114541(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Rest to the remaining arguments up to the end of the list; this always
			// succeeds.
			return
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.Sexp'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114538(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same VbProp check as the other property matchers; anything else fails.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol)) != null)
			{
				return z1114537(((Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114537(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument has to be DataFieldName.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(BindingAtoms.DataFieldName)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// DataFieldName with no value after it fails the match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The value after DataFieldName is bound to Field.
				cframe =
				cframe.addBinding(new Binding(GeneratorSymbols.FieldSymbol, exp.car));

				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The arguments after the field value are gathered into Fld.
			return m114536(exp, exp, cframe, env, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="iseg"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114536(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Fld to the remaining arguments as one segment up to the end; it cannot fail.
			return
			cframe =
			cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.FldSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114529(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs the IterSegment call over Dbase and Fld in full, for its
			// effects, before the next lookup; the stream it yields is thrown away, and the result
			// comes only from the line that follows.
			env.lookupVariable(GeneratorSymbols.IterSegmentSymbol).apply(new RuleClosure2(3, env, globals).crossCons(env.lookupVariable(GeneratorSymbols.DbaseSymbol).crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The result is the stream from GetDataBindingsInfo1 called on the list of
			// RestObjects.
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Compound.nil), null, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114532(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds a new frame from empty, so only Db and Field are bound in what this returns.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a pair matches: the first element is bound to Db and the second to Field; a
			// list of any other length gives no solution.
			if (exp.Length() == 2)
			{
				frame =
				frame.addBinding(new Binding(GeneratorSymbols.DbSymbol, exp.car));

				exp = exp.cdr;

				frame =
				frame.addBinding(new Binding(GeneratorSymbols.FieldSymbol, exp.car));

				exp = exp.cdr;

				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114530(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes Type, Name, Db and Field, in that order, to AddDataBindingsInfo; the called
			// function takes its arguments by position, so this order has to be kept.
			return env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DbSymbol).crossCons(env.lookupVariable(GeneratorSymbols.FieldSymbol).crossCons(Compound.nil)))), null, globals);
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.Sexp'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114528(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only EPair expressions pass, and only their arguments are matched further.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.EPairSymbol)) != null)
			{
				return z1114527(((Compound)(object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1114527(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails here.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Each match of the first argument is handed on, through internal function 36, to
				// matching the rest of the arguments.
				return z1114523(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,36, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <param name="exp"> a value of type 'Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound'</param>
		/// <param name="cframe"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Frame'</param>
		/// <param name="env"> a value of type 'Zenletia.Kablok.Runtime.evaluator.environments.Environment'</param>
		/// <param name="globals"> a value of type 'Zenletia.Kablok.Runtime.evaluator.Globals'</param>
		/// <returns> a value of type 'Zenletia.Kablok.Runtime.evaluator.streams.Flowable'</returns>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m114506(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a one-element list passes; that element is matched by m114526 and the frame
			// passed in is extended.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return m114526(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		#endregion
		#endregion
	}
}
