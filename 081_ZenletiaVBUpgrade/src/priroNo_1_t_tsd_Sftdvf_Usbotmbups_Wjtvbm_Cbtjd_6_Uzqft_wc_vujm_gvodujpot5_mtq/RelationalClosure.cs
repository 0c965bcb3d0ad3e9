/*
 * Implements six matching-and-rewriting routines as one closure class, and closureid picks which
 * routine apply runs. Each routine first matches its argument list against a fixed shape, binding
 * SymbolCatalog symbols in a Frame. It then adjoins that frame to the captured environment and
 * evaluates a body built from calls to functions looked up in that environment. Matchers return
 * KStream.theEmptyStream on failure and a Frame, used as a single-solution stream, on success;
 * segment patterns supply further solutions through GenericPromise and GenericInternalFunction
 * continuations, which re-enter call with a numeric label and a saved state array. Closure 2
 * creates closure 3, which can create closure 4, so each inner routine sees the outer bindings;
 * closures 4 and 5 both read and overwrite the variable m55096.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// The attribute marks the type for runtime serialization; the only instance state declared in
	/// this class is closureid, and the captured environment is handed to the ClosureAtom base.
	/// </summary>
	[System.Serializable()]
	public class RelationalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for closure 5. It takes no arguments and delegates to ExecuteBodyCore with the
		/// environment that apply has already extended by an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return this.ExecuteBodyCore(env, globals);
		}
		
		/// <summary>
		/// Closure 5's body. It reads the list held in m55096, applies the first of two split rules
		/// whose pattern matches that list, and otherwise returns Compound.nil without touching
		/// m55096.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBodyCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the stream bound to m55096 is taken, and the whole rewrite
			// below works on that single value, so any later solutions of m55096 are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m55096).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Both matchers start from the empty frame and add bindings only to the frames they
			// return, so a failed first attempt leaves no bindings behind for the second attempt.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nested rule is tried first because its shape is a special case of the flat rule.
			// An item z155103(z149927(z149927(A, B), m49916(s)), C) also matches MatchSegmentAtom,
			// with z155123 bound to the whole inner z149927(A, B). Reversing the order would give
			// the second split item the head z149927(A, B) instead of A.
			if ((object) (result = this.MatchTopSegment(exp, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined. The alternatives interleaved behind
				// it, such as longer prefixes or later marker positions in the string, are never
				// requested here.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) result.getHead());
				return this.RewriteSecondRule(env, globals);
			}
			if ((object) (result = this.MatchSegmentAtom(exp, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) result.getHead());
				return this.RewriteSegmentRule(env, globals);
			}
			// Neither rule matched. The caller receives Compound.nil, an empty list value, rather
			// than the empty stream, and m55096 keeps its current value.
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Rebuilds the list for the flat rule. The prefix z150153 is spliced in, and the matched
		/// item is replaced by two z155103 items that keep the bound head z155123 and the trailing
		/// value z155145. The first item carries the characters before the two-character marker
		/// (z155175) and the second carries the characters after it (z155129); each is passed
		/// through the function bound to ApplyOperator. The rest m50158 is spliced last. For chars
		/// [a, M1, M2, b], with M1 = Keywords.m51186 and M2 = Keywords.z151085, the first item gets
		/// [a] and the second [b], and the marker itself is dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteSegmentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // The new list is stored back into m55096 and forced at once, so the assignment has
            // taken effect before z155113 is called.
            env.setVariable(SymbolCatalog.m55096, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z150153).crossAppend(env.lookupVariable(SymbolCatalog.z155103).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z155123).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z155175).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155145).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155103).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z155123).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z155129).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155145).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m50158).crossAppend(Compound.nil)))), null, globals)).forceAllSolutions();
			// The routine's result is whatever z155113 returns when called with no arguments; the
			// rebuilt list reaches it only through m55096.
			return env.lookupVariable(SymbolCatalog.z155113).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom. Its list value is searched for one item of the flat shape,
		/// and any other kind of value fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the segment search with both the cursor and the segment start at the head of the
		/// list, so the first prefix tried is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// One SegmentAtom object is shared by the binding and the loop, so each setEnd call
			// below is visible through the z150153 binding without rebinding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.MatchItemsTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// nextframe, not cframe, is saved, so the resumed call binds z150153 afresh
					// over the frame this search started from. The promise's state layout (list,
					// start, frame, env, globals) must match what case 24 in call reads.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			// Reached only when no split before the end matched. With exp at nil, MatchItemsTail
			// returns the empty stream, so the whole search fails.
			return this.MatchItemsTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the cursor as the z155103 item. Each frame that match produces is
		/// then carried by flatmap into label 23 (MatchRestItems), together with the elements after
		/// the item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation target for label 23. The remaining list is both the cursor and the start of
		/// the m50158 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m50158 to everything after the matched item, as a SegmentAtom ending at nil. It
		/// cannot fail, so any remainder, including an empty one, is accepted; the returned frame
		/// doubles as a single-solution stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50158, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the element is not a z155103 form;
		/// otherwise its argument list (cdr) is matched next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155103)) != null)
				return this.MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be the z149927 form checked by MatchCarFunctor. Label 22 then
		/// requires exactly one further argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchCarFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a list of exactly one element and binds it to z155145. Remaining arguments [C]
		/// bind z155145 = C, while [] or [C, D] yield the empty stream and reject the item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155145, exp.car));
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument of the z155103 item must itself be a z149927 form, whose arguments
		/// are checked by MatchPairOfItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCarFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
				return this.MatchPairOfItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first, of any shape, is bound to z155123, and the
		/// second must be an m49916 form. Binding before the second check is harmless because a
		/// failure discards the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOfItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155123, exp.car)); exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchNamedHead(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second argument must be an m49916 form, and its single argument holds the string
		/// that is searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49916)) != null)
				return this.MatchNamedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The m49916 form must have exactly one argument. Zero or two arguments reject the whole
		/// item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchStringItem(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// toCharList turns the string into a list of character atoms, so the same segment
		/// machinery can search inside the string. A non-string argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return this.MatchStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the character search with the prefix segment z155175 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchStringSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same prefix search as MatchSegmentItems, but over characters. z155175 grows
		/// from empty until MatchPrefixTwo finds the two-character marker, so the first solution
		/// splits at the leftmost marker. For [a, M1, M2, b, M1, M2, c], the first split gives
		/// z155175 = [a] and z155129 = [b, M1, M2, c]; the label 21 promise yields the split at the
		/// second marker only when it is asked for.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155175, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.MatchPrefixTwo(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Later solutions restart one character further on, keeping iseg as the start
					// and nextframe as the base frame.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			// Reached with exp at nil; MatchPrefixTwo then fails, so a string with no marker
			// rejects the item.
			return this.MatchPrefixTwo(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the next two characters to be equalp to Keywords.m51186 and then
		/// Keywords.z151085, in that order. A remaining list shorter than two characters, or any
		/// other pair, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m51186))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z151085))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Whatever follows the marker, possibly nothing, becomes z155129.
			return this.BindPrefixSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds z155129 to the tail after the marker, as a segment ending at nil. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155129, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds the list for the nested rule. Like RewriteSegmentRule, it splices z150153, two
		/// new z155103 items and m50158. Here the first item keeps the full nested head
		/// z149927(z155123, m55124) with the characters before the marker (m51072), and the second
		/// item gets the plain head z155123 with the characters after it (z155129). Both items keep
		/// z155145 as their trailing argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // m55124 appears only in the first new item, so that part of the nested head is not
            // carried into the second item.
            env.setVariable(SymbolCatalog.m55096, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z150153).crossAppend(env.lookupVariable(SymbolCatalog.z155103).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z155123).crossCons(env.lookupVariable(SymbolCatalog.m55124).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.m51072).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155145).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155103).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z155123).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z155129).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155145).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m50158).crossAppend(Compound.nil)))), null, globals)).forceAllSolutions();
			// As in the flat rule, the result comes from calling z155113 with no arguments after
			// m55096 has been updated.
			return env.lookupVariable(SymbolCatalog.z155113).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Entry of the nested-rule matcher. Like MatchSegmentAtom, it accepts only a SegmentAtom
		/// and searches that atom's list value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchTopSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the nested-item search with the prefix segment empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTopSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix search for the nested item, with the same mechanism as MatchSegmentItems: the
		/// leftmost match comes first, and longer prefixes come through label 20. Both searches
		/// bind the prefix to z150153, so whichever rule wins, its rewrite splices the same
		/// variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.MatchTopItem(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			return this.MatchTopItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Once the nested item matches, label 19 binds the remaining elements to m50158 for every
		/// frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchTopFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation target for label 19. The remainder after the nested item starts the m50158
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTopSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m50158 to the tail after the nested item. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50158, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The item must be a z155103 form. Its arguments are handed to MatchTopFunctorArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155103)) != null)
				return this.MatchTopFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a z149927 form whose own first argument is another z149927
		/// form. Label 18 then requires exactly one more argument, bound to z155145.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchTopHeadFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the single remaining argument to z155145 and rejects zero or several, exactly as
		/// BindSingleItem does for the flat rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155145, exp.car));
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Outer z149927 form. Its first argument goes to MatchSecondHead, and label 17 checks that
		/// exactly one more argument, an m49916 form, follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
				return this.MatchTopCdrArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The inner pair is matched first, so z155123 and m55124 are already bound when label 17
		/// examines the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopCdrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchSecondHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must follow the inner pair, and it must be the m49916 form that
		/// holds the string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchTopPairHead(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The m49916 form is checked the same way as in the flat rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49916)) != null)
				return this.MatchTopPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The m49916 form must have exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchTopPairItem(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A StringAtom argument is converted to a character list. Any other argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopPairItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return this.MatchStringTop(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the character search with the prefix segment m51072 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchStringTopItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Character prefix search that binds m51072 instead of z155175. Otherwise it follows the
		/// same leftmost-marker rule as MatchStringSegment, with the label 16 continuation
		/// supplying later splits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTopItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51072, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.MatchStringTopTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			return this.MatchStringTopTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Performs the same two-character test as MatchPrefixTwo: Keywords.m51186 followed by
		/// Keywords.z151085.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringTopTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.m51186))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Keywords.z151085))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The tail becomes z155129, the same variable the flat rule uses, so both rewrites
			// build their second item from it.
			return this.BindStringTop(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z155129 to the tail after the marker. It never fails.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155129, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The inner head must be a z149927 form with exactly two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149927)) != null)
				return this.BindPairTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Length() == 2 binds the two arguments to z155123 and m55124, in that order, and any
		/// other count fails. For z149927(A, B), z155123 = A and m55124 = B.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155123, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55124, exp.car)); exp = exp.cdr;
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument binder for closure 2. It needs exactly three arguments and binds them, in
		/// order, to m55046, m55110 and z155107 in a fresh frame. Two or four arguments give the
		/// empty stream, and apply then handles the failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55046, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55110, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155107, exp.car)); exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Creates closure 3 over this environment, so it can read m55046 and z155107. The closure
		/// is passed, together with the value of m55110, to the function bound to z149681, and the
		/// result of that call is closure 2's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThreeTerms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z149681).apply(new RelationalClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.m55110).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Closure 3 takes exactly one argument, which is bound to z155047; any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155047, exp.car));
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry for closure 3 after its argument has been bound; it delegates to
		/// ResolveFirstGoalBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ResolveFirstGoalBody(env, globals);
		}
		
		/// <summary>
		/// Calls m50148 with m55046 and the argument, takes the first value, and checks that it has
		/// the shape m50148(K, m55072(P, segment)), where the segment contains an m55054 item whose
		/// first argument equals K. On a match, ResolveSegmentRules runs with those bindings;
		/// otherwise the argument z155047 is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstGoalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m50148 result is matched; later solutions of that call are not
			// examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matches = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.m55046).crossCons(env.lookupVariable(SymbolCatalog.z155047).crossCons(Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) (bindings = this.MatchHeadGoal(matches, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) bindings.getHead());
				return this.ResolveSegmentRules(env, globals);
			}
			else
			{
				// Fallback path: the empty frame is adjoined, so the lookup below sees exactly the
				// bindings closure 3 started with.
				bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) bindings.getHead());
				return env.lookupVariable(SymbolCatalog.z155047);
			}
		}
		
		/// <summary>
		/// Defines m55076, z155077 and z155079 in this environment, may reassign z155079, and then
		/// defines m55082 from a large nested call. It finally returns m49932 applied to the
		/// spliced value of z155079, followed by z155077 and m55082. Each define is forced
		/// immediately, and the order matters because z155077 reads m55076, and the m55082
		/// construction reads m55076 several times.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m55076, env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m53530).crossCons(env.lookupVariable(SymbolCatalog.m55046).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z155077, env.lookupVariable(SymbolCatalog.m55072).apply(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m55078).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m55054).apply(env.lookupVariable(SymbolCatalog.m55076).crossCons(env.lookupVariable(SymbolCatalog.m51942).crossCons(env.lookupVariable(SymbolCatalog.z155051).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z155079, env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals))).forceAllSolutions();
			// The condition is a short-circuit or. tempVar is the negation of m50516 applied to
			// the prefix m55066; if that is FALSE, label 15 evaluates the negation of m50516 on
			// the rest m55056, and otherwise the first value stands. When the combined value is
			// not FALSE, z155079 is reassigned to z149699 applied to an m55072 form of z155069 and
			// the spliced m55066 and m55056, which is the segment with the matched m55054 item
			// left out.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar;
			if (env.lookupVariable(SymbolCatalog.m50516).apply(env.lookupVariable(SymbolCatalog.m55066).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				tempVar = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				tempVar = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((tempVar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z155079, env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m55072).apply(env.lookupVariable(SymbolCatalog.z155069).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m55066).crossAppend(env.lookupVariable(SymbolCatalog.m55056).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The locals from here on are evaluated eagerly, before m55082 is defined, and they
			// are nested into the final defineVariable call in the order they are declared.
			Environment binding_env = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom name = SymbolCatalog.m55082;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lshap = env.lookupVariable(SymbolCatalog.z155083);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable poss = env.lookupVariable(SymbolCatalog.z155069);
			// lcont is built from m55084 with an empty z149699 call, m51942, m55046 and two
			// further empty z149699 calls as its arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lcont = env.lookupVariable(SymbolCatalog.m55084).apply(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51942).crossCons(env.lookupVariable(SymbolCatalog.m55046).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
			// A StringAtom constant passed as the third argument. It is also the value
			// ResolveAssertResult returns when none of its literals match.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom marker = Keywords.SuccessFrame;
			// methods calls z150441 with Keywords.z155085 and again with Keywords.m53530, each
			// paired with m55046; the second call is the same one that defined m55076 above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable methods = env.lookupVariable(SymbolCatalog.m55084).apply(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51942).crossCons(env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z155085).crossCons(env.lookupVariable(SymbolCatalog.m55046).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49932).apply(env.lookupVariable(SymbolCatalog.m55086).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m53530).crossCons(env.lookupVariable(SymbolCatalog.m55046).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrap = env.lookupVariable(SymbolCatalog.m55084);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable snippets = env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lsuper = env.lookupVariable(SymbolCatalog.z155087).apply(Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lcode = env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m55088).crossCons(env.lookupVariable(SymbolCatalog.m55046).crossCons(Compound.nil)), null, globals);
			// apply_method wraps, through z149699, a z155089 call on Globals.FALSE, m51942 and
			// Keywords.m55090.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply_method = env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.z155089).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.m51942).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m55090).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_code = env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable compose = env.lookupVariable(SymbolCatalog.m49932);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable begin = env.lookupVariable(SymbolCatalog.z155091);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ann = env.lookupVariable(SymbolCatalog.m55092);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tm = env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.m55076).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seg = env.lookupVariable(SymbolCatalog.m49916);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tempVar2;
			// Keywords.z155093 caches a one-element list holding Keywords.m55090. It is created on
			// first use and stored in that static field, so later evaluations reuse the same list
			// object.
			if ((Keywords.z155093 != null))
				tempVar2 = Keywords.z155093;
			else
			{
				tempVar2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m55090, Compound.nil);
				Keywords.z155093 = tempVar2;
			}
			// nbody applies m55092 to m49916(m55076) followed by m49916 of the cached one-element
			// list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nbody = ann.apply(tm.crossCons(seg.apply(tempVar2, null, globals).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(SymbolCatalog.m49932);
			// mbody creates closure 4 over this environment, so closure 4 sees m55046, m55076,
			// z155107 and the other bindings. The closure is passed with z155107 to z149681, and
			// the result is spliced into an m49932 call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mbody = env.lookupVariable(SymbolCatalog.z155091).apply(env.lookupVariable(SymbolCatalog.m55092).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.m55076).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m55094).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49932).apply(env.lookupVariable(SymbolCatalog.z149681).apply(new RelationalClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z155107).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inits = env.lookupVariable(SymbolCatalog.z149933);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyinits = env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.m55076).crossCons(Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cinits = env.lookupVariable(SymbolCatalog.m49916);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tempVar3;
			// After the block above has run, this check finds the list cached in Keywords.z155093
			// and reuses it.
			if ((Keywords.z155093 != null))
				tempVar3 = Keywords.z155093;
			else
			{
				tempVar3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m55090, Compound.nil);
				Keywords.z155093 = tempVar3;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) binding_env.defineVariable(name, lshap.apply(poss.crossCons(lcont.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) marker).crossCons(methods.crossCons(wrap.apply(snippets.crossCons(lsuper.crossCons(lcode.crossCons(apply_method.crossCons(new_code.crossCons(compose.apply(begin.apply(nbody.crossCons(seq.apply(mbody.crossCons(inits.apply(applyinits.crossCons(cinits.apply(tempVar3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155091).apply(env.lookupVariable(SymbolCatalog.m55092).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.m55076).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m55094).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49932).apply(env.lookupVariable(SymbolCatalog.z155107).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z153537).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
			// The result splices z155079, which holds either its initial z149699() value or the
			// rebuilt segment, then adds z155077 and the value just defined as m55082.
			return env.lookupVariable(SymbolCatalog.m49932).apply(env.lookupVariable(SymbolCatalog.z155079).crossAppend(env.lookupVariable(SymbolCatalog.z155077).crossCons(env.lookupVariable(SymbolCatalog.m55082).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Closure 4 takes exactly one argument, which is bound to m51906.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51906, exp.car));
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Updates m55096 to m54228 applied to its current value and z149699(m51906). The update is
		/// forced at once, so it has taken effect before the match below and before any later
		/// closure 5 call reads m55096.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSecondGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            env.setVariable(SymbolCatalog.m55096, env.lookupVariable(SymbolCatalog.m54228).apply(env.lookupVariable(SymbolCatalog.m55096).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51906).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return this.ExecuteSecondGoalBody(env, globals);
		}
		
		/// <summary>
		/// If the argument is a z155103 form with exactly two arguments, they are bound to z155099
		/// and m55100 and passed to m55104; for example, z155103(P, Q) gives m55104(P, Q). Any
		/// other shape returns z153537 called with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSecondGoalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first value of the argument is matched, not the update made to m55096 above.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matches = env.lookupVariable(SymbolCatalog.m51906).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) (bindings = this.MatchSecondGoal(matches, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) bindings.getHead());
				return env.lookupVariable(SymbolCatalog.m55104).apply(env.lookupVariable(SymbolCatalog.z155099).crossCons(env.lookupVariable(SymbolCatalog.m55100).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) bindings.getHead());
				return env.lookupVariable(SymbolCatalog.z153537).apply(Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// The argument must be a z155103 form; BindPairGoal then checks its argument count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z155103)) != null)
				return this.BindPairGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Length() == 2 binds the two arguments in order; one or three arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155099, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55100, exp.car)); exp = exp.cdr;
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 15, the first operand of the or in ResolveSegmentRules. A
		/// symbolic value cannot be decided and raises UnknownErrorException. A non-FALSE value
		/// becomes the result of the or without evaluating the second operand, and FALSE leads to
		/// evaluating the negation of m50516 on m55056, which is passed through label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVar4;
				// Uses the same negation pattern as ResolveSegmentRules: FALSE when m50516 returns
				// anything other than FALSE, and TRUE otherwise.
				if (env.lookupVariable(SymbolCatalog.m50516).apply(env.lookupVariable(SymbolCatalog.m55056).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					tempVar4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				else
					tempVar4 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				return tempVar4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Second operand of the or. A symbolic value raises UnknownErrorException; otherwise the
		/// value itself is the result, so FALSE stays FALSE and anything else is returned as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Checks for m50148(K, m55072(P, S)), where S is a SegmentAtom. K is bound to z151677
		/// first because MatchGoalHead compares against it later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null)
				return this.BindHeadGoalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to z151677, then needs exactly one more argument, the m55072
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151677, exp.car)); exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchHeadGoalItem(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second argument must be an m55072 form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m55072)) != null)
				return this.BindHeadGoalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument of the m55072 form to z155069, then needs exactly one more
		/// argument, which must be a SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155069, exp.car)); exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchHeadGoalSegment(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom is searched; any other value rejects the goal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchHeadSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the search with the prefix segment m55066 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the segment for the first m55054 item whose first argument equals z151677,
		/// binding the skipped prefix to m55066 and, through label 12, everything after the item to
		/// m55056. With K = k and items [m55054(j, a), m55054(k, b, c, d), e], the result is m55066
		/// = [m55054(j, a)], m51942 = b, z155051 = [c, d] and m55056 = [e].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55066, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.MatchGoalItems(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Later items with the same first argument are reached only through this label
					// 13 promise, which resumes one element further on.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			return this.MatchGoalItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the cursor as the m55054 item, then lets label 12 bind the rest
		/// of the segment for every frame produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchGoalItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation target for label 12. The list after the item starts the m55056 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindGoalSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m55056 to the elements after the m55054 item. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m55056, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The element must be an m55054 form; its arguments go to MatchGoalHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m55054)) != null)
				return this.MatchGoalHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be equalp to the value bound to z151677 in the frame built so
		/// far; this back-reference is why BindHeadGoalArgs binds it before the segment search. The
		/// next argument goes to m51942, and all remaining arguments, possibly none, go to z155051.
		/// An item with no arguments, or with only the first one, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Relies on z151677 having been bound by BindHeadGoalArgs earlier on this path, since
			// its first value is read directly from the frame.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolCatalog.z151677).firstValue().equalp(exp.car))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51942, exp.car)); exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return this.BindGoalTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds z155051 to the arguments after m51942, as a segment ending at nil. It never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155051, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Closure 1 takes exactly one argument, a StringAtom, and splits its characters into three
		/// parts: a leading run (z150153), a middle segment (z155007) and a trailing run (z151699)
		/// that must reach the end. Run characters are those equalp to Keywords.z155013 or
		/// Keywords.z151085. With P = z155013 and Q = z151085, [P, Q, x, y, P] gives z150153 = [P,
		/// Q], z155007 = [x, y] and z151699 = [P] as the first solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.ResolveStringArg(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A non-string argument gives the empty stream, which apply treats as a failed argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return ResolveStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the leading run with both the cursor and the segment start at the first
		/// character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveStringSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy leading run. Unlike the search loops, it consumes characters while they pass
		/// ResolveFirstArg and never retries shorter runs; the first failing character hands the
		/// rest to ResolveRemainingArgs. When a check returns more than one frame, each frame is
		/// continued through label 10, which re-enters this method at the next character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150153, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (args = this.ResolveFirstArg(exp.car, nextframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame is carried on in the loop, so the common case stays iterative
					// instead of building a flatmap chain.
					if (args.isSingletonStream())
						nextframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) args.getHead();
					else
						return args.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
				}
				else
					return this.ResolveRemainingArgs(exp, cframe, env, globals);
				// Widens z150153 over the character just consumed.
				insideend.setEnd(exp);
			}
			// The leading run consumed the whole string. The middle and trailing parts are then
			// matched against nil, which succeeds with both empty.
			return this.ResolveRemainingArgs(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Leading-run test for one character; delegates to CheckLiteralArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.CheckLiteralArg(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts the middle segment z155007 empty at the first character that ended the leading
		/// run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ResolveArgSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Middle segment z155007, grown shortest-first. A split is accepted only if everything
		/// after it forms a trailing run that reaches the end, so the first solution stops just
		/// before the final run. Longer middles follow through label 9, ending with the whole
		/// remainder and an empty trailing run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z155007, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (result = this.ResolveArgTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Resumes the search with z155007 one character longer, starting again from
					// the frame without the z155007 binding.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, nextframe, env, globals }));
				}
				exp = exp.cdr;
				insideend.setEnd(exp);
			}
			return this.ResolveArgTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts the trailing run at the cursor left by the middle segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ResolveArgTailList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Greedy trailing run bound to z151699. ResolveArgEnd then succeeds only if the cursor
		/// reached nil, so a non-run character after the run rejects this split of the middle.
		/// Label 8 handles the multi-frame case, as label 10 does for the leading run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgTailList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom insideend = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z151699, insideend));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object) (body = this.ResolveArgItem(exp.car, nextframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (body.isSingletonStream())
						nextframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) body.getHead();
					else
						return body.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
				}
				else
					return this.ResolveArgEnd(exp, cframe, env, globals);
				insideend.setEnd(exp);
			}
			return this.ResolveArgEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Trailing-run test for one character; delegates to ResolveArgPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ResolveArgPromise(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Anchors the pattern at the end of the string: it succeeds only on an empty remainder and
		/// returns the frame holding all three bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A character passes if it equals Keywords.z155013, or, through the label 7 promise,
		/// Keywords.z151085. The two tests are interleaved, so either alternative can contribute a
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveArgPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.CheckSecondMarker(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, nextframe, env, globals }));
		}
		
		/// <summary>
		/// Each Check method below tests one literal with equalp and returns either the unchanged
		/// frame as a single solution or the empty stream; none of them adds a binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z151085))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z155013))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		/// <summary>
		/// Leading-run test with the same two literals as ResolveArgPromise; label 6 supplies the
		/// z151085 alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.CheckMarkerFourth(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, nextframe, env, globals }));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMarkerThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z151085))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMarkerFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z155013))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		/// <summary>
		/// Closure 1's result: ApplyOperator applied to the characters of the middle segment
		/// z155007, spliced as separate arguments. The leading and trailing runs are left out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEndQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z155007).crossAppend(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Closure 0 takes exactly one argument, which is bound to m51932.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51932, exp.car));
                return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Computes m49948 from the argument m51932 and classifies it. m49948 starts as the
		/// argument itself. If z152223 accepts the argument, it is replaced by z152221(argument);
		/// otherwise, unless m51058 accepts it, it is replaced by the result of the function that
		/// MUtils.the_sexecuting returns for z150103 and z149785. ResolveAssertResult then maps the
		/// first value of m49948 to one of four keyword results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAssertGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.m51932))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
				result = env.setVariable(SymbolCatalog.m49948, env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons(Compound.nil), null, globals));
            }
			else
            {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated;
				// negated is FALSE exactly when m51058 returns something other than FALSE; in that
				// case the ternary yields TRUE and m49948 keeps the argument.
				if (env.lookupVariable(SymbolCatalog.m51058).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons(Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					negated = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				else
					negated = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				result = negated.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.m49948, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m51932).crossCons(Compound.nil), null, globals));
            }
			// Forcing makes the chosen assignment happen before ResolveAssertResult reads m49948.
			result.forceAllSolutions();
			return this.ResolveAssertResult(env, globals);
		}
		
		/// <summary>
		/// Tests the first value against three groups of three literals, in this order. m52098,
		/// m54982 and z154983 give Keywords.m54952; z152139, z154989 and m54990 give
		/// Keywords.m54954; m52178, m54996 and z154997 give Keywords.m54950. Anything else gives
		/// Keywords.SuccessFrame, and the first group that matches decides the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssertResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matches = env.lookupVariable(SymbolCatalog.m49948).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only whether the stream is empty matters here; the frames carry no bindings, and
			// bindings is never read.
			if ((object) (bindings = this.ResolveAssertOuter(matches, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Keywords.m54952;
			if ((object) (bindings = this.ResolveFalseBranch(matches, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Keywords.m54954;
			if ((object) (bindings = this.ResolveTrueBranch(matches, f, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Keywords.m54950;
			bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return Keywords.SuccessFrame;
		}
		
		/// <summary>
		/// Tests literal m52178 first, then m54996 and z154997 through the chained labels 5 and 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.CheckAssertLiteral(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, nextframe, env, globals }));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z154997))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m54996))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAssertLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m52178))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		/// <summary>
		/// Tests z152139 first, then z154989 and m54990 through the chained labels 3 and 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.CheckTrueMarker(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, nextframe, env, globals }));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m54990))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z154989))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z152139))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		/// <summary>
		/// Tests m52098 first, then m54982 and z154983 through the chained labels 1 and 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssertOuter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nextframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = this.CheckOuterLiteral(exp, cframe, env, globals);
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, nextframe, env, globals }));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOuterMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.z154983))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOuterAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m54982))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOuterLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Keywords.m52098))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction. Each label
		/// resumes one matcher step using the state array saved when the continuation was created,
		/// plus arg, which is the frame from the preceding step for flatmap continuations or the
		/// condition value for labels 14 and 15. Promise labels whose state[0] is a list resume a
		/// segment search at state[0].cdr, one element past the split that already succeeded. The
		/// state layout must match the array built at the creating site.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 24: 
					// Resumes the flat item search with the next, longer prefix.
					result = this.MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 23: 
					// arg is a frame from MatchFunctorHead, and state[0] is the list after the
					// matched item.
					result = this.MatchRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 22: 
					// state[0] holds the arguments left after the z149927 head, and they must
					// reduce to exactly one.
					result = this.BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 21: 
					// Resumes the character search of the flat rule at the next marker position.
					result = this.MatchStringSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 20: 
					// Resumes the nested item search with a longer prefix.
					result = this.MatchTopSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 19: 
					// Binds the list after the nested item to m50158 in the frame the nested match
					// produced.
					result = this.MatchTopCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 18: 
					// The arguments after the outer z149927 head must reduce to one, bound to
					// z155145.
					result = this.BindTopSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 17: 
					// Checks the single m49916 argument after the inner pair, using the frame that
					// already holds z155123 and m55124.
					result = this.MatchTopPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 16: 
					// Resumes the nested rule's character search at the next marker position.
					result = this.MatchStringTopItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 15: 
					// First operand of the or in ResolveSegmentRules; state carries env and
					// globals so the second operand can be evaluated.
					result = this.ExecuteCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 14: 
					// Second operand of the or, reached only when the first was FALSE.
					result = this.EvaluateCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 13: 
					// Resumes the goal search past the m55054 item already found.
					result = this.MatchHeadSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 12: 
					// Binds the list after the m55054 item to m55056 in each frame from
					// MatchGoalItem.
					result = this.MatchGoalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 11: 
					// Label 11 comes from apply case 1 when exp is EndMarker: each solution frame
					// is adjoined to the captured env, and ApplyEndQuery runs on the result. The
					// adjoined environment passes through the static
					// InternalFunction.addjoinresult field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
					result = this.ApplyEndQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 10: 
					// Continues the leading run for one frame of a multi-frame check; state holds
					// the rest of the string and its start.
					result = this.ResolveStringSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 9: 
					// Resumes the middle segment with one more character.
					result = this.ResolveArgSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 8: 
					// Continues the trailing run for one frame of a multi-frame check.
					result = this.ResolveArgTailList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 7: 
					// z151085 alternative for a trailing-run character.
					result = this.CheckEndMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 6: 
					// z151085 alternative for a leading-run character.
					result = this.CheckMarkerThird(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5: 
					// Second literal of the m54950 group, interleaved with the third through label
					// 4, so all three literals act as alternatives.
					result = this.CheckAssertAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				
				case 4: 
					result = this.CheckAssertMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 3: 
					// Second literal of the m54954 group, chained to the third through label 2.
					result = this.CheckFalseMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				
				case 2: 
					result = this.CheckFirstMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 1: 
					// Second literal of the m54952 group, chained to the third through label 0.
					result = this.CheckOuterAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				
				case 0: 
					result = this.CheckOuterMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
			}
			return result;
		}
		
		/// <summary>
		/// Selects which routine apply runs, from 0 to 5, and is carried into copies by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The base constructor receives env, which apply later extends with the argument bindings
		/// of each call.
		/// </summary>
		public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the routine chosen by closureid. The routine's binder turns args into a frame, or
		/// into the empty stream when the argument count or shape is wrong; on success, the body
		/// runs in the captured env extended by that frame. exp is not evaluated here: it is
		/// compared with SymbolCatalog.EndMarker to choose between one result and every solution
		/// for closure 1, and to pick the failure result below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame0 = null;
			switch (closureid)
			{
				
				case 4: 
					// Closure 4: binds its single argument and runs the second goal, which also
					// updates m55096.
					frame0 = this.BindFirstValue(args, this.env, globals);
					if ((object) frame0 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ExecuteSecondGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
					}
					break;
				
				case 3: 
					// Closure 3: binds its single argument and resolves it against m50148 and the
					// goal segment.
					frame0 = this.BindSingleFirst(args, this.env, globals);
					if ((object) frame0 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ResolveFirstGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
					}
					break;
				
				case 5: 
					// Closure 5 accepts only an empty argument list; any argument makes it fail
					// through the handling below.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						frame0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = this.ExecuteBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
					}
					else
					{
						frame0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				case 2: 
					// Closure 2: binds three arguments and passes a new closure 3 to z149681.
					frame0 = this.BindThreeItems(args, this.env, globals);
					if ((object) frame0 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ApplyThreeTerms(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
					}
					break;
				
				case 1: 
					frame0 = this.ResolveSingleArg(args, this.env, globals);
					if ((object) frame0 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without EndMarker, only the first solution frame is used; with it, label
						// 11 runs ApplyEndQuery for every solution frame.
						if ((object) exp != (object) SymbolCatalog.EndMarker)
						{
							result = this.ApplyEndQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
						}
						else
							result = frame0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
					}
					break;
				
				case 0: 
					// Closure 0: binds its single argument and classifies it through
					// ExecuteAssertGoal.
					frame0 = this.BindResultArg(args, this.env, globals);
					if ((object) frame0 != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = this.ExecuteAssertGoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frame0.getHead()), globals);
					}
					break;
				
			}
			// Failure handling for a rejected argument list. When exp is EndMarker the call yields
			// no solutions, a SymbolAtom exp is returned as the result, and anything else raises
			// OutOfTheLanguageException carrying exp.
			if ((object) frame0 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolCatalog.EndMarker)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a closure with the same id bound to the given environment, so the same routine
		/// can run over different bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RelationalClosure(this.closureid, env, null);
		}
	}
}
