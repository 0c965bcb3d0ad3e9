/*
 * Implements four closures, selected by closureid, that each bind their arguments into a new
 * frame, adjoin it to the captured environment and run a body. Each body is built from
 * applications of variables looked up in that environment. Closure 3 pulls description, help id
 * and procedure id values out of the Attributes segment by scanning it for attribute triples.
 * Closure 2 fills RenamedName when it is null, closure 1 computes a renamed name and may record it
 * in LocalRenames, and closure 0 assigns Implements. Pattern scans and condition chains produce
 * lazy streams whose continuations come back into the class through call, with an integer label
 * and a captured state array. A returned frame means a match, and KStream.theEmptyStream means no
 * match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour depends only on closureid. The same instance is also
	/// the target of the GenericPromise and GenericInternalFunction continuations created below,
	/// which come back through call with a label.
	/// </summary>
	[System.Serializable]
	public class ProcedureClosure : ClosureAtom
	{
		/// <summary>
		/// Argument binding for closure 3. It accepts only a one-element list and binds
		/// SubDeclaration to that element. An empty list or one with two or more elements yields
		/// the empty stream, which apply treats as an arity mismatch.
		/// </summary>
		public Flowable WrapSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ( (Compound.nil != exp) && (Compound.nil == exp.cdr) )
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SubDeclaration, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 3. It defines DescSub, HelpIdSub and ProcedureId from the three
		/// attribute searches, forcing each definition before the next statement, and then builds
		/// the result. Attributes must already be bound in env, because all three searches read it.
		/// The result is SeqKey applied to a list whose first part depends on DescSub and whose
		/// last element is SubDeclaration.
		/// </summary>
		public Flowable RunDefinitions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.DescSub, MatchPairTail(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.HelpIdSub, MatchSecondSegment(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.ProcedureId, MatchFirstSegment(env, globals))).forceAllSolutions();
			// The first conditional turns IsNull into its negation, and the second picks its
			// branch on that value. For a null DescSub the first part is Segment() with no
			// arguments. Otherwise it is Segment applied to RemKey of DescSub, so RemKey is only
			// ever applied to a non-null description.
			return env.lookupVariable(MigrationSymbols.SeqKey).apply(((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.DescSub).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.RemKey).apply(env.lookupVariable(MigrationSymbols.DescSub).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(env.lookupVariable(MigrationSymbols.SubDeclaration).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Scans Attributes for an AmpVbAttribute item whose middle element equals
		/// UserMemIdAttributeName and returns the ProcId bound by the first such item. It returns
		/// Compound.nil when Attributes is not a SegmentAtom or when no item matches. Only the head
		/// of the lazy result stream is taken, so later matches stay unevaluated.
		/// </summary>
		public Flowable MatchFirstSegment(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.Attributes).getHead();
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchSegment(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				// Reassigning the local env makes the bindings of the first match visible to the
				// lookup on the next line.
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.ProcId);
			}
			return Compound.nil;
		}
		/// <summary>
		/// Only a SegmentAtom value is searched; any other value yields the empty stream, which the
		/// caller turns into Compound.nil.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom )
			{
				return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with the current position and the segment start both at the head of the
		/// list, so S1 begins empty.
		/// </summary>
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one position at a time until an item matches, with S1 bound to the items
		/// before that position. Example: for (A B M C) where only M matches, A and B fail, S1's
		/// end moves first to B and then to M, and the result binds S1=(A B) and S2=(C). On success
		/// it interleaves those frames with a label-11 promise that restarts the scan one position
		/// later from iframe. An empty list, or one with no matching item, ends in
		/// MatchItemsFrom(nil), the empty stream.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame as it was before S1 was bound, so the resumed scan can bind
			// its own S1 and not stack a second one.
			Frame iframe = cframe;
			Flowable purrslt = null;
			// The S1 binding holds this same seg object, so each setEnd call below widens what S1
			// covers in cframe. A resumed scan builds a new SegmentAtom, so frames that were
			// already returned keep their own S1.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, seg));
			while( !( (Compound.nil) == (exp) ) )
			{
				purrslt = MatchItemsFrom(exp, cframe, env, globals);
				if (KStream.theEmptyStream != purrslt)
				{
					return purrslt.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, iframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return MatchItemsFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the item at the current position. Through label 10, every frame it yields is
		/// then passed, together with the remaining list, to MatchSingleItem, which binds S2 to
		/// that remainder.
		/// </summary>
		public Flowable MatchItemsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (Compound.nil) != (exp) )
			{
				Flowable l_res = MatchFunctorItem(exp.car, cframe, env, globals);
				return l_res.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSingleItem(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a segment from exp to the end of the list. Any remainder succeeds, including
		/// nil, so nothing is required after the matched item.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, seg));
		}
		/// <summary>
		/// An item qualifies only when WfeHelper.wfeFunctorCheckExpression finds it headed by
		/// AmpVbAttribute. The cdr of the returned compound, which is its argument list, goes to
		/// MatchTriple.
		/// </summary>
		public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)))
			{
				return MatchTriple(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three arguments. It binds IdSub to the first, fails unless the second
		/// is equalp to VbUpgradeAtoms.UserMemIdAttributeName, and binds ProcId to the third. An
		/// attribute with two or four arguments fails without any bindings.
		/// </summary>
		public Flowable MatchTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Boolean _localbreakflag1;
			if (3 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IdSub, exp.car));
				exp = exp.cdr;
				_localbreakflag1 = !exp.car.equalp(VbUpgradeAtoms.UserMemIdAttributeName);
				if (_localbreakflag1)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ProcId, exp.car));
				exp = exp.cdr;
				// The frame itself is the single solution; callers take it back with getHead and
				// adjoin it.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same search as MatchFirstSegment, except that the middle element must be
		/// HelpIdAttributeName and the value returned is HelpId, or Compound.nil. Its continuations
		/// use labels 9 and 8.
		/// </summary>
		public Flowable MatchSecondSegment(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.Attributes).getHead();
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchSegmentAtom(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.HelpId);
			}
			return Compound.nil;
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom )
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentListItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position-by-position scan that works like MatchSegmentItems, with S1 tracking the prefix
		/// in the same way, but it resumes through label 9 and matches with MatchListFrom.
		/// </summary>
		public Flowable MatchSegmentListItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable purrslt = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, seg));
			while( !( (Compound.nil) == (exp) ) )
			{
				purrslt = MatchListFrom(exp, cframe, env, globals);
				if (KStream.theEmptyStream != purrslt)
				{
					return purrslt.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, iframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return MatchListFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current item with MatchListFunctor and sends each resulting frame through
		/// label 8 to bind S2 to the remaining list.
		/// </summary>
		public Flowable MatchListFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (Compound.nil) != (exp) )
			{
				Flowable l_res = MatchListFunctor(exp.car, cframe, env, globals);
				return l_res.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListItemsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindListItem(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to everything from exp to the end of the list; an empty remainder also
		/// succeeds.
		/// </summary>
		public Flowable BindListItem(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, seg));
		}
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)))
			{
				return MatchListTriple(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly three arguments: IdSub is bound to the first, the second must be equalp to
		/// HelpIdAttributeName, and HelpId is bound to the third.
		/// </summary>
		public Flowable MatchListTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Boolean _localbreakflag1;
			if (3 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IdSub, exp.car));
				exp = exp.cdr;
				_localbreakflag1 = !exp.car.equalp(VbUpgradeAtoms.HelpIdAttributeName);
				if (_localbreakflag1)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.HelpId, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Third search of Attributes, this time for an attribute whose middle element is
		/// VbDescriptionAttributeName. It returns the bound Description from the first match, or
		/// Compound.nil. Its continuations use labels 7 and 6.
		/// </summary>
		public Flowable MatchPairTail(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.Attributes).getHead();
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchPairSegment(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.Description);
			}
			return Compound.nil;
		}
		public Flowable MatchPairSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is SegmentAtom )
			{
				return MatchPairList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPairItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position-by-position scan that works like MatchSegmentItems, with the same S1 handling,
		/// resuming through label 7.
		/// </summary>
		public Flowable MatchPairItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable purrslt = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, seg));
			while( !( (Compound.nil) == (exp) ) )
			{
				purrslt = MatchPairFrom(exp, cframe, env, globals);
				if (KStream.theEmptyStream != purrslt)
				{
					return purrslt.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, iframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			return MatchPairFrom(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current item with MatchPairFunctor and passes each frame through label 6 to
		/// BindPairItem along with the rest of the list.
		/// </summary>
		public Flowable MatchPairFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (Compound.nil) != (exp) )
			{
				Flowable l_res = MatchPairFunctor(exp.car, cframe, env, globals);
				return l_res.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPairItemSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to the items after the matched attribute, which may be none.
		/// </summary>
		public Flowable BindPairItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, seg));
		}
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)))
			{
				return MatchPairTriple(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly three arguments: IdSub is bound to the first, the second must be equalp to
		/// VbDescriptionAttributeName, and Description is bound to the third.
		/// </summary>
		public Flowable MatchPairTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Boolean _localbreakflag1;
			if (3 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IdSub, exp.car));
				exp = exp.cdr;
				_localbreakflag1 = !exp.car.equalp(VbUpgradeAtoms.VbDescriptionAttributeName);
				if (_localbreakflag1)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Description, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 2. GetRenamedName is called and stored only while RenamedName is null,
		/// so later calls reuse the stored value, and a non-null RenamedName is returned as it is.
		/// The TRUE branch just gives the conditional a value to force.
		/// </summary>
		public Flowable ApplyAssertion(Environment env, Globals globals)
		{
			(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.RenamedName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.RenamedName, env.lookupVariable(MigrationSymbols.GetRenamedName).apply(Compound.nil, null, globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.RenamedName);
		}
		/// <summary>
		/// Body of closure 1, four forced steps in order. RenName is set first, from the
		/// RenamingTable's GetRenamedName applied to CurrentModuleName, DotSeparator and Name
		/// joined by StringAppend, then Name, then the table's Functions. RunAlternateRule can
		/// return RenName, which is why RenName must come first. When Renames is empty,
		/// InterfacesManager's GetRenamedNameForInterface supplies RenResult instead of
		/// RunAlternateRule. RenamedSuffix is appended if RenResult is among CurrentClassEvents.
		/// Last, when RenResult differs from Name and Type is not the AmpVoid segment, the pair
		/// (Name, RenResult) is consed onto LocalRenames.
		/// </summary>
		public Flowable RunMainRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.RenName, MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTable)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(VbUpgradeAtoms.DotSeparator.crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.RenResult, env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? RunAlternateRule(env, globals) : MUtils.the_sexecuting(MigrationSymbols.GetRenamedNameForInterface, env.lookupVariable(MigrationSymbols.InterfacesManager)).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(MUtils.the_sexecuting(MigrationSymbols.Functions, env.lookupVariable(MigrationSymbols.RenamingTable)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			(env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.RenResult).crossCons(env.lookupVariable(MigrationSymbols.CurrentClassEvents).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.RenResult, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.RenResult).crossCons(VbUpgradeAtoms.RenamedSuffix.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			(((env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.RenResult).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE ? (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpVoid).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE) : Globals.FALSE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.LocalRenames, env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(env.lookupVariable(MigrationSymbols.RenResult).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.LocalRenames).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// RenResult is read after the suffix step, so callers receive the suffixed name
			// whenever that step applied.
			return env.lookupVariable(MigrationSymbols.RenResult);
		}
		/// <summary>
		/// Tests the first element of Renames against two AmpRenamesTo patterns, the narrower one
		/// first. Exactly (NewName TRUE) returns RenName. Any other non-empty argument list binds
		/// NewName and leaves the choice to the condition chain. MatchAltHead would also accept
		/// (NewName TRUE), so swapping the two tests would send that case down the chain.
		/// </summary>
		public Flowable RunAlternateRule(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Renames).crossCons(Compound.nil), null, globals).getHead();
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchAltHeadRule(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.RenName);
			}
			purrslt_5 = MatchAltHead(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				// When IsMigratingUsercontrol is FALSE the chain is skipped and NewName is
				// returned. Otherwise RunDeepRule continues through label 5 into ReduceIfTrue, and
				// a non-FALSE final value selects RenName over NewName.
				return (env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() != Globals.FALSE ? RunDeepRule(env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals })) : (Flowable)Globals.FALSE).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.NewName) : env.lookupVariable(MigrationSymbols.RenName);
			}
			// Reached when the first element of Renames is not an AmpRenamesTo form with at least
			// one argument.
			throw new OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseKeyword);
		}
		/// <summary>
		/// First condition of the chain. For a five-argument AmpPmeSignature from GetSubSignature,
		/// the result is true only if three checks pass. Vb7NameConflict must hold for PmeName, and
		/// GetConflictResolutionScheme, applied to the signature and to the access level from
		/// Modifiers, must equal OverridesUpperKeyword. IsOverridableProp must also accept
		/// VbUserControlPrefix joined to PmeName. Without that form, only the comparison of the
		/// scheme with OverridesUpperKeyword is returned.
		/// </summary>
		public Flowable RunDeepRule(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).getHead();
			Flowable right_7 = null;
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchDeepHead(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.OverridesUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)) : (Flowable)Globals.FALSE;
			}
			right_7 = PairFrame.nil;
			env = env.adjoin((Frame)(object)right_7.getHead());
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.OverridesUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts a signature headed by AmpPmeSignature and hands its argument list to
		/// BindDeepFrame.
		/// </summary>
		public Flowable MatchDeepHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPmeSignature)))
			{
				return BindDeepFrame(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly five arguments, bound in order to PmeClass, AccessType, PmeName,
		/// ReturnType and ArgTypes; any other count fails. BindTestFrame and BindCondFrame follow
		/// the same rule.
		/// </summary>
		public Flowable BindDeepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (5 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 5, run after RunDeepRule, acts as an OR. A non-FALSE value is returned unchanged.
		/// Otherwise ReduceBranch runs and its value goes through label 4 to ReduceTestArg. A value
		/// that symbolicP reports as symbolic raises UnknownErrorException, since a branch can only
		/// be chosen on a constant.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : ReduceBranch(env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
		}
		/// <summary>
		/// Second condition, which mirrors RunDeepRule but uses ShadowsUpperKeyword and
		/// IsShadowableProp. On a matched signature its value continues through label 3 into
		/// ReduceCondition. When the signature does not match, the scheme comparison is returned
		/// without that continuation.
		/// </summary>
		public Flowable ReduceBranch(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).getHead();
			Flowable right_7 = null;
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchCondHead(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				// The state array is built after env has been reassigned, so ReduceCondition can
				// still look up PmeName from this match.
				return (env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.ShadowsUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)) : (Flowable)Globals.FALSE).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
			}
			right_7 = PairFrame.nil;
			env = env.adjoin((Frame)(object)right_7.getHead());
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.ShadowsUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Label 3. A non-FALSE value passes through. Otherwise the result is
		/// Vb7NameConflict(PmeName) AND NOT(ReduceTestBranch continued by ReduceSymbol) AND NOT
		/// IsOverridableProp AND IsShadowableProp, each on VbUserControlPrefix joined to PmeName,
		/// sent through label 2 to ReduceGuardArg. Each AND is a nested conditional that stops at
		/// the first FALSE. Example: with IsShadowableProp true and a scheme other than
		/// RenamesKeyword, ReduceTestBranch and ReduceSymbol both give FALSE. The negation is then
		/// TRUE, so the outcome rests on IsOverridableProp being FALSE.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : (env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? ((ReduceTestBranch(env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE ? ((env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)) : (Flowable)Globals.FALSE) : (Flowable)Globals.FALSE).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
		}
		/// <summary>
		/// Yields the negation of IsShadowableProp for VbUserControlPrefix joined to PmeName when
		/// the signature has the five-argument form, and FALSE otherwise.
		/// </summary>
		public Flowable ReduceTestBranch(Environment env, Globals globals)
		{
			Flowable purrslt_5 = null;
			Sexp left_6 = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).getHead();
			Frame cframe = PairFrame.nil;
			purrslt_5 = MatchTestHead(left_6, cframe, env, globals);
			if (KStream.theEmptyStream != purrslt_5)
			{
				env = env.adjoin((Frame)(object)purrslt_5.getHead());
				return env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (Flowable)Globals.FALSE : Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchTestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPmeSignature)))
			{
				return BindTestFrame(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTestFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (5 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 1. A non-FALSE value passes through. Otherwise it tests whether
		/// GetConflictResolutionScheme, called here with only the signature and no access level,
		/// equals RenamesKeyword, and passes that result to label 0.
		/// </summary>
		public Flowable ReduceSymbol(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.RenamesKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
		}
		/// <summary>
		/// Label 0 ends the ReduceSymbol chain. It only rejects symbolic values and returns the
		/// value as it is, FALSE included.
		/// </summary>
		public Flowable ReduceAssertedArg(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : Globals.FALSE;
		}
		/// <summary>
		/// Label 2 ends the ReduceCondition chain. It rejects symbolic values and otherwise returns
		/// the value unchanged.
		/// </summary>
		public Flowable ReduceGuardArg(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : Globals.FALSE;
		}
		public Flowable MatchCondHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPmeSignature)))
			{
				return BindCondFrame(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindCondFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (5 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 4 ends the ReduceBranch chain. It rejects symbolic values and otherwise returns
		/// the value unchanged.
		/// </summary>
		public Flowable ReduceTestArg(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			return arg != Globals.FALSE ? arg : Globals.FALSE;
		}
		/// <summary>
		/// Looser AmpRenamesTo pattern, tried only after MatchAltHeadRule has failed.
		/// </summary>
		public Flowable MatchAltHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpRenamesTo)))
			{
				return BindAltFrame(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least one argument. NewName is bound to the first, and BindAltSegment binds
		/// VbctrlFlag to the rest as a segment, which may be empty. Example: (N X Y) gives
		/// NewName=N and VbctrlFlag=(X Y). An empty argument list fails.
		/// </summary>
		public Flowable BindAltFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (Compound.nil) != (exp) )
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NewName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindAltSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindAltSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.VbctrlFlag, seg));
		}
		public Flowable MatchAltHeadRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp functor = null;
			if (null != (functor = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpRenamesTo)))
			{
				return MatchAltTail(((Compound)functor).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments, the second equalp to Globals.TRUE, binds NewName to the first. (N
		/// TRUE) matches here, while (N FALSE) and (N) fall through to MatchAltHead.
		/// </summary>
		public Flowable MatchAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Boolean _localbreakflag1;
			if (2 == exp.Length())
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.NewName, exp.car));
				exp = exp.cdr;
				_localbreakflag1 = !exp.car.equalp(Globals.TRUE);
				if (_localbreakflag1)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Argument binding for closure 0. Exactly one argument is bound to Imps; any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindFirstArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ( (Compound.nil != exp) && (Compound.nil == exp.cdr) )
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Imps, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Copies Imps into Implements and returns whatever setVariable returns.
		/// </summary>
		public Flowable SetFirstArg(Environment env, Globals globals)
		{
			return env.setVariable(MigrationSymbols.Implements, env.lookupVariable(MigrationSymbols.Imps));
		}
		/*This is the CALL method of the ProcedureClosure.*/
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			// Labels 11, 9 and 7 resume a scan one position later, with state [position, segment
			// start, frame without S1, env, globals]. Labels 10, 8 and 6 get a matched frame as
			// arg, with state [remaining list, env, globals]. Labels 5 to 0 get a condition value
			// as arg, with state [env, globals]. An unknown label returns null.
			switch (label)
			{
				case 11: result = MatchSegmentItems((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 10: result = MatchSingleItem((Compound)(((Compound)state[0])), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9: result = MatchSegmentListItems((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8: result = MatchListItemsTail((Compound)(((Compound)state[0])), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7: result = MatchPairItems((Compound)(((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 6: result = BindPairItem((Compound)(((Compound)state[0])), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5: result = ReduceIfTrue((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4: result = ReduceTestArg((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3: result = ReduceCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2: result = ReduceGuardArg((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1: result = ReduceSymbol((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0: result = ReduceAssertedArg((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the body apply runs: 3, 2, 1 or 0. Any other value leaves both cframe and result
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class, and apply adjoins argument frames to it.
		/// </summary>
		public ProcedureClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			// Each case checks arity by trying to build the argument frame. Ids 3 and 0 need
			// exactly one argument and ids 2 and 1 need none. A mismatch sets cframe to the empty
			// stream and the body does not run.
			switch (closureid)
			{
				case 3: cframe = WrapSingleArgument(args, env, globals);
					if ((KStream.theEmptyStream != cframe))
					{
						// The body runs in the captured environment extended with the argument
						// frame.
						result = RunDefinitions(env.adjoin((Frame)(object)cframe.getHead()), globals);
					}
					break;
				case 2: if ((Compound.nil) == (args))
					{
						cframe = PairFrame.nil;
						result = ApplyAssertion(env.adjoin((Frame)(object)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
					}
					break;
				case 1: if ((Compound.nil) == (args))
					{
						cframe = PairFrame.nil;
						result = RunMainRule(env.adjoin((Frame)(object)cframe.getHead()), globals);
					}
					else
					{
						cframe = KStream.theEmptyStream;
					}
					break;
				case 0: cframe = BindFirstArg(args, env, globals);
					if ((KStream.theEmptyStream != cframe))
					{
						result = SetFirstArg(env.adjoin((Frame)(object)cframe.getHead()), globals);
					}
					break;
			}
			// Arity mismatch. If exp is Callxoperator the call yields no solutions, and if exp is
			// a SymbolAtom that symbol is returned as the result. Any other exp raises
			// OutOfTheLanguageException carrying exp.
			if ((KStream.theEmptyStream == cframe))
			{
				if ((MigrationSymbols.Callxoperator == exp))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Builds a closure with the same closureid bound to the given environment, so the same
		/// body runs against env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProcedureClosure(this.closureid, env, null);
		}
	}
}
