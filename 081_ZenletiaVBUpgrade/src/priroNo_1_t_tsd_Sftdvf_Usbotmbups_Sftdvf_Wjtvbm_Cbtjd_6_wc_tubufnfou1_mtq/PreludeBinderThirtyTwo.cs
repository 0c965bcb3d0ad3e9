/*
 * Matches a property-declaration form's argument list, binding its parts into a frame, then
 * rewrites the matched Modifiers value when execbody runs. match binds the first argument to
 * Modifiers. It binds a leading run of AttributeList forms to Attributes, and the remaining five
 * elements to Header, Implements, GetProperty, SetProperty and LetProperty. execbody registers
 * helper closures, resets three flags to FALSE and calls RunQuery. RunQuery rebuilds an ExprPair
 * query from Modifiers and Header and matches it through the MatchHead chain. On success it
 * replaces Modifiers with the segment minus one VbDefaultProp element. Matching is
 * continuation-based: each step returns a frame, or KStream.theEmptyStream for failure, and
 * multi-solution streams resume through call with a numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	/// <summary>
	/// Type constructor whose match method fills a frame with the named parts of a declaration;
	/// execbody then runs in an environment extended with those bindings.
	/// </summary>
	[global::System.Serializable]
	public class PreludeBinderThirtyTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Creates a matcher bound to env and globals and defines it under functor in env; the
		/// return value is whatever env.defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallMatcher(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PreludeBinderThirtyTwo(env, globals));
		}

		/// <summary>
		/// Runs after a successful match: registers closures once, resets the three query flags,
		/// then applies the Modifiers rewrite.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The closure definitions are skipped when env.IsInitialized() is true. The three flag
			// variables below are reset to FALSE on every run regardless.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.SetAsIndexer, new SwapClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.SetCustomMapModifiers, new SwapClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.GetCustomMapModifiers, new SwapClosure(2, env, globals));
				env.defineMethod(VbSyntaxSymbols.SetIsInheritClassImplQuery, new SwapClosure(3, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new RecordInitClosure(0, env, globals));
			}
			// These flags are set to FALSE here and are not changed anywhere else in this class.
			env.defineVariable(VbSyntaxSymbols.IsIndexerQuery, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(VbSyntaxSymbols.UseCustomMapModifiers, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable(VbSyntaxSymbols.IsInheritClassImplQuery, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			// forceAllSolutions drives the stream RunQuery returns to completion, so any lazily
			// deferred work runs before execbody returns.
			this.RunQuery(env, globals).forceAllSolutions();
		}

		/// <summary>
		/// Builds a query from the current Modifiers and Header values and matches it starting from
		/// an empty frame. If the match succeeds, it rewrites Modifiers using the SubstitutionOne
		/// and SubstitutionTwo bindings. If it fails, it returns Compound.nil and leaves Modifiers
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp query;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
			// Applies the ExprPair value to the two-element argument list (Modifiers, Header),
			// built by crossCons onto nil, and keeps only the head of the resulting stream as the
			// query expression.
			query = env.lookupVariable(VbSyntaxSymbols.ExprPair).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(VbSyntaxSymbols.Modifiers)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(VbSyntaxSymbols.Header)).crossCons(Compound.nil)), null, globals).getHead();
			result = null;
			frame = PairFrame.nil;
			// MatchHead yields a stream of frames; any result other than the empty stream counts
			// as a match.
			if ((object)(result = this.MatchHead(query, frame, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Only the first solution frame is used; its bindings (SubstitutionOne,
				// SubstitutionTwo, Rest) become visible through the adjoined env for the lookups
				// on the next line.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Replaces Modifiers with Segment applied to SubstitutionOne crossAppended with
				// SubstitutionTwo. Example: Modifiers [a, (VbDefaultProp), b] gives
				// SubstitutionOne [a] and SubstitutionTwo [b], so Segment is applied to [a, b].
				return env.setVariable(VbSyntaxSymbols.Modifiers, env.lookupVariable(VbSyntaxSymbols.Segment).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(VbSyntaxSymbols.SubstitutionOne)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(VbSyntaxSymbols.SubstitutionTwo)).crossAppend(Compound.nil)), null, globals));
			}
			else
			{
				// No match: Modifiers is left as it was.
				return Compound.nil;
			}
		}

		/// <summary>
		/// Accepts only an ExprPair form; its argument list goes to MatchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSyntaxSymbols.ExprPair)) != null)
			{
				return this.MatchTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be a SegmentAtom, which is split around a VbDefaultProp element.
		/// Each resulting frame is passed, through call label 7, to MatchSingleton with the
		/// remaining arguments. An empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				// Label 7 in call routes each frame from MatchSegmentAtomValue to
				// MatchSingleton(exp.cdr, frame, env, globals).
				return this.MatchSegmentAtomValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining argument: both an empty list and a list of two or more
		/// fail. That argument must be a VbSubDecl form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				return this.MatchDelimited(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a VbSubDecl form and passes its argument list to MatchFourParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimited(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSyntaxSymbols.VbSubDecl)) != null)
			{
				return this.MatchFourParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Skips the first three arguments without inspecting them; each must exist or the match
		/// fails. The fourth must be a SegmentAtom whose elements pass MatchSegmentAtom. Whatever
		/// follows the fourth is bound to Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isNil;
			isNil = (object)exp == (object)Compound.nil;
			if (!isNil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isNil = (object)exp == (object)Compound.nil;
			if (!isNil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isNil = (object)exp == (object)Compound.nil;
			if (!isNil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isNil = (object)exp == (object)Compound.nil;
			if (!isNil)
			{
				// Label 6 in call sends each frame to BindWholeSegment with the arguments after
				// the fourth; a VbSubDecl with exactly four arguments binds Rest to an empty
				// segment.
				return this.MatchSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Rest to all of exp by passing exp as both the segment and its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The new SegmentAtom spans exp through nil, that is, the whole remaining list. The
			// result is the extended frame, returned as a single solution.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Fails unless exp is a SegmentAtom; otherwise it checks the segment's element list with
		/// MatchSegmentSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is SegmentAtom)
			{
				return this.MatchSegmentBody(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the sequence scan with the list as both the cursor and its own start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list, requiring each element to pass MatchFirstItem. Single-frame results are
		/// threaded through vframe. A multi-frame result hands the rest of the walk to call label 5
		/// for each frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe;
			result = null;
			vframe = cframe;
			while (!((object)exp == (object)Compound.nil))
			{
				// The first element that fails MatchFirstItem ends the scan; MatchEndOfList then
				// fails because exp is not nil.
				if ((object)(result = this.MatchFirstItem(exp.car, vframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single-frame result continues the loop directly, avoiding a flatmap for
					// the common case.
					if (result.isSingletonStream())
					{
						vframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						// Label 5 resumes MatchSegmentSequence on the remaining elements, once per
						// frame in result.
						return result.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// Reached only with a non-nil exp, so this returns the empty stream.
					return this.MatchEndOfList(exp, cframe, env, globals);
				}
			}
			// The whole list passed, so exp is nil and the original cframe is returned.
			// MatchFirstItem adds no bindings, so nothing is lost by not returning vframe.
			return this.MatchEndOfList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Negated test: an element passes only when MatchItemFunctor fails on it. Any VbArg form
		/// whose argument list is a proper list matches there, so such an element makes this fail.
		/// For example, a segment containing one VbArg form fails the whole sequence, while a
		/// segment with no VbArg forms, or an empty segment, passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-empty stream from MatchItemFunctor means the element is a VbArg form, which is
			// rejected here.
			if (!((object)this.MatchItemFunctor(exp, cframe, env, globals) == (object)KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Succeeds only when the scan consumed every element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a VbArg form and hands its argument list to MatchItemBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSyntaxSymbols.VbArg)) != null)
			{
				return this.MatchItemBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the item scan with the argument list as both cursor and start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchItemSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the VbArg arguments. MatchItemNoop accepts every element and returns the frame
		/// unchanged, so any list that reaches nil yields cframe. Label 4 handles the multi-frame
		/// case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe;
			result = null;
			vframe = cframe;
			while (!((object)exp == (object)Compound.nil))
			{
				// MatchItemNoop never returns the empty stream, so this branch is always taken.
				if ((object)(result = this.MatchItemNoop(exp.car, vframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						vframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return this.MatchItemEnd(exp, cframe, env, globals);
				}
			}
			return this.MatchItemEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any element and returns the frame unchanged as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemNoop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds with cframe only when the item list was fully consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ExprPair's first argument must be a SegmentAtom; its element list is split by
		/// MatchSegmentBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp is SegmentAtom)
			{
				return this.MatchSegmentValueBody(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the split with the list as both cursor and start, so SubstitutionOne begins
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValueBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds each split point where an element is a bare (VbDefaultProp) form. Elements before
		/// the split are bound to SubstitutionOne and elements after it to SubstitutionTwo. The
		/// first split is returned at once; later splits are produced lazily through call label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame backupFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			SegmentAtom segment;
			backupFrame = cframe;
			result = null;
			// segment covers iseg up to, but not including, exp; it starts empty and grows as exp
			// advances.
			segment = new SegmentAtom(iseg, exp);
			// The segment is bound before the loop and extended in place with setEnd, so this same
			// binding always reflects the current prefix.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.SubstitutionOne, segment));
			while (!((object)exp == (object)Compound.nil))
			{
				// MatchRestElements succeeds only if the element at exp is a VbDefaultProp form
				// with no arguments.
				if ((object)(result = this.MatchRestElements(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					// Returns this split first, interleaved with a promise (label 3) that restarts
					// from exp.cdr with backupFrame. The retry therefore builds a fresh
					// SubstitutionOne segment and does not see this frame's bindings.
					return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, backupFrame, env, globals }));
				}
				// No split here: advance past the element and widen SubstitutionOne to include it.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchRestElements fails on nil, so a list without a
			// (VbDefaultProp) element yields the empty stream.
			return this.MatchRestElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element at exp must be a VbDefaultProp form with no arguments. The elements after it
		/// are then bound to SubstitutionTwo via label 2. Fails on an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				// Label 2 passes each frame to BindTailSegment with the elements after the split
				// element.
				return this.MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds SubstitutionTwo to all of exp, passing exp as both segment and start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTailBinding(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The segment runs from exp to nil, so it holds every element after the split element,
			// or none if the split element was last.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.SubstitutionTwo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Accepts only a VbDefaultProp form; MatchTailEnd then requires it to have no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSyntaxSymbols.VbDefaultProp)) != null)
			{
				return this.MatchTailEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with cframe only for an empty argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for matching the argument list. An empty list fails; otherwise the first
		/// element is bound to Modifiers and the rest is split into the Attributes run and five
		/// trailing parts.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame vframe;
			vframe = PairFrame.nil;
			if (!((object)exp == (object)Compound.nil))
			{
				// Modifiers is bound to the element as is; RunQuery later needs it to be a
				// SegmentAtom for its rewrite to succeed.
				vframe = vframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The remaining list serves as both cursor and segment start, so Attributes starts
			// empty.
			return this.MatchSegmentList(exp, exp, vframe, env, globals);
		}

		/// <summary>
		/// Greedily consumes leading AttributeList forms into the Attributes segment, then requires
		/// exactly five elements to remain. Element checks thread backupFrame, which carries the
		/// ExprX binding. The Attributes binding lives in cframe. In the single-frame path the
		/// frame handed to MatchFiveElements is cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame backupFrame;
			SegmentAtom segment;
			result = null;
			backupFrame = cframe;
			// segment spans iseg up to exp and is widened in place by setEnd at the bottom of the
			// loop.
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Attributes, segment));
			while (!((object)exp == (object)Compound.nil))
			{
				// Each element is checked against backupFrame, so ExprX bound by the first
				// AttributeList form constrains every later one.
				if ((object)(result = this.MatchFirstElement(exp.car, backupFrame, env, globals)) != (object)KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						// A single frame carries the updated ExprX binding into the next element's
						// check.
						backupFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						// Label 1 resumes MatchSegmentList on the remaining elements from each
						// frame in the stream.
						return result.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// The first non-AttributeList element ends the Attributes run. The scan does
					// not retry a shorter run: if the five trailing parts are themselves
					// AttributeList forms, the match fails.
					return this.MatchFiveElements(exp, cframe, env, globals);
				}
				// Runs only after a successful element, extending Attributes to include it.
				segment.setEnd(exp);
			}
			// Every element was an AttributeList form, so exp is nil and MatchFiveElements fails
			// on a length of zero.
			return this.MatchFiveElements(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each Attributes element must be an AttributeList form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchNamedFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires exactly five remaining elements and binds them in order. Example: (h, i, g, s,
		/// l) binds Header=h, Implements=i, GetProperty=g, SetProperty=s, LetProperty=l. Four or
		/// six elements fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Header, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.Implements, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.GetProperty, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.SetProperty, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.LetProperty, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an AttributeList form; its argument list goes to MatchOptionalBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSyntaxSymbols.AttributeList)) != null)
			{
				return this.MatchOptionalBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first AttributeList form binds ExprX to its arguments. Every later one must have
		/// arguments equal to that binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null ExprX value means an earlier AttributeList form already set the expected
			// arguments.
			if ((object)cframe.getValue(VbSyntaxSymbols.ExprX) != null)
			{
				return this.MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return this.MatchOptionalSegment(exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds ExprX to a segment over the argument list. MatchOptionalEnd succeeds only on nil,
		/// so the loop widens the segment to the full list before the final call succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame backupFrame;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			SegmentAtom segment;
			backupFrame = cframe;
			result = null;
			segment = new SegmentAtom(iseg, exp);
			// Bound before the loop and widened with setEnd, so the frame returned after the loop
			// holds the whole argument list.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSyntaxSymbols.ExprX, segment));
			while (!((object)exp == (object)Compound.nil))
			{
				// Inside the loop exp is never nil, so this test always fails and the loop only
				// advances.
				if ((object)(result = this.MatchOptionalEnd(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, backupFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this returns cframe with ExprX covering every argument; an empty
			// argument list gives an empty segment.
			return this.MatchOptionalEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the arguments element by element, using equalp, against the ExprX segment bound
		/// earlier. They must match in count and content. For example, if ExprX holds [x, y], then
		/// arguments [x, y] pass, while [x] or [x, y, z] fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value;
			end = null;
			start = null;
			// ExprX is only ever bound to a SegmentAtom in this class; any other value raises the
			// exception below.
			value = cframe.getBinding(VbSyntaxSymbols.ExprX).firstValue();
			if (value is SegmentAtom)
			{
				SegmentAtom segmentAtom;
				segmentAtom = (SegmentAtom)value;
				end = segmentAtom.getEnd();
				start = segmentAtom.getStart();
			}
			else
			{
				throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the bound segment from start to end, advancing through the arguments in step.
			while (!((object)start == (object)end))
			{
				if (!((object)exp == (object)Compound.nil))
				{
					// The first unequal pair fails the match.
					if (!exp.car.equalp(start.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			// After the bound segment is used up, there must be no extra arguments.
			return this.MatchBoundEnd(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with cframe only when exp is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Dispatches deferred continuations by label. For flatmap labels 1, 2, 4, 5, 6 and 7, arg
		/// is the frame produced by the previous step. For promise labels 0 and 3, arg is ignored
		/// and the saved backup frame from state is used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 7, from MatchTail: state holds the remaining ExprPair arguments, env and
				// globals.
				case 7:
					result = this.MatchSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 6, from MatchFourParts: binds Rest to the arguments after the fourth.
				case 6:
					result = this.BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 5 continues the segment-element scan; label 4 continues the VbArg argument
				// scan.
				case 5:
					result = this.MatchSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 4:
					result = this.MatchItemSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 3 is the deferred retry from MatchSegmentBinding, resuming one element
				// past the last split with the original frame.
				case 3:
					result = this.MatchSegmentBinding(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Label 2 binds SubstitutionTwo after a split element; label 1 continues the
				// Attributes scan.
				case 2:
					result = this.BindTailSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 1:
					result = this.MatchSegmentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 0 resumes MatchOptionalSegment one element further on, using the saved
				// frame.
				case 0:
					result = this.MatchOptionalSegment(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Passes VbProperty to the base TypeConstructor and keeps e and g in the inherited env and
		/// globals fields.
		/// </summary>
		public PreludeBinderThirtyTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSyntaxSymbols.VbProperty)
		{
			this.env = e;
			this.globals = g;
			// The type field is set to ModuleDeclaration, and the instance is also defined under
			// that symbol in e. Constructing one therefore also defines it under ModuleDeclaration
			// in e, in addition to whatever symbol InstallMatcher uses.
			this.type = VbSyntaxSymbols.ModuleDeclaration;
			e.defineVariable(VbSyntaxSymbols.ModuleDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
	}
}
