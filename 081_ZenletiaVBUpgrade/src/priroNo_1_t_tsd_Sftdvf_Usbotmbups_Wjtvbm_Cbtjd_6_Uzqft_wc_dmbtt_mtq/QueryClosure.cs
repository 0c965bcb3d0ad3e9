/*
 * Implements a closure whose behaviour is picked by closureid in apply. Id 3 returns its single
 * argument. Id 2 finds a SegmentAtom element and passes the prefix, that element's contents and
 * the rest to the function bound to z175135. Id 1 drops an element that fails an AMHelper.isType
 * check. Id 0 takes no arguments and builds an eight-item list from functions looked up in the
 * environment. Ids 1 and 2 scan the argument list left to right, binding prefix, match and rest
 * into a Frame; they return the first match interleaved with a GenericPromise that resumes the
 * scan past it through call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
	[Serializable()]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch apply runs (0 to 3) and is carried over by getcopy; any other value
		/// leaves apply returning null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not used here; only the environment goes to the base ClosureAtom.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one operand: for (x) it returns a new frame binding
		/// m75176 to x, while () or (x y) give the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75176, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used by closure 3 after apply adjoins the frame from BindFirstOperand, so the lookup
		/// yields that single argument.
		/// </summary>
		public Flowable ReadBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m75176);
		}
		/// <summary>
		/// Starts closure 2's scan with an empty frame, with the prefix start and the current
		/// position both at the head of exp.
		/// </summary>
		public Flowable InterleaveAll(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return InterleaveFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Continuation for call label 2: runs on each frame FlatMapFirst produces, with exp
		/// already the tail after the matched element, and binds m74910 to that whole tail.
		/// </summary>
		public Flowable BindSegments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m74910, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Walks exp one cell at a time. seg is the prefix from iseg up to the current cell; it is
		/// bound as m75154 once and then widened in place with setEnd, so the frame always sees the
		/// current prefix. Example: for (a b S e), where S is a SegmentAtom, a and b fail and the
		/// prefix grows to (a b). At S the frames bind m74920 to S's contents and m74910 to (e).
		/// </summary>
		public Flowable InterleaveFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// fcframe keeps the frame without the m75154 binding, so the resumed scan builds its
			// own prefix segment instead of reusing seg, which setEnd keeps changing.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcframe = cframe;
			Flowable inframe = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m75154, seg));
			while (exp != Compound.nil)
			{
				if ((inframe = FlatMapFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first match at once and defers the rest: through call label 3
					// the promise restarts the scan at exp.cdr with the same iseg, so later
					// matches see a longer prefix.
					return inframe.interleave(new GenericPromise(this, 3, exp, iseg, fcframe, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream, meaning no element matched.
			return FlatMapFirst(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches only when exp.car is a SegmentAtom; each frame EvalSegment yields is passed
		/// through call label 2 to BindSegments, with the tail exp.cdr.
		/// </summary>
		public Flowable FlatMapFirst(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvalSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvalSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other kind of element counts as no match.
			if (exp is SegmentAtom)
			{
				return EvalCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvalCompound(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCompoundSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m74920 to a segment covering all of exp, which is the contents of the matched
		/// SegmentAtom.
		/// </summary>
		public Flowable BindCompoundSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m74920, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the head element only when CheckType fails, that is, when AMHelper.isType
		/// reports it is not of type m74976; a head that passes yields the empty stream. On a match
		/// the head is skipped and m74910 is bound to the tail after it, so the head belongs to
		/// neither prefix nor rest.
		/// </summary>
		public Flowable TryFirstPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (CheckType(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m74910, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Returns the frame unchanged as a success marker when exp is of type m74976, else the
		/// empty stream.
		/// </summary>
		public Flowable CheckType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.m74976, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Starts closure 1's scan with an empty frame, with the prefix start and the position both
		/// at the head of exp.
		/// </summary>
		public Flowable SeekAllPairs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return SeekPairsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as InterleaveFrom, but the prefix is bound as m74920, each position is tried
		/// with TryFirstPair, and the promise resumes through call label 0. Example: for (p q r),
		/// where p passes the type check and q does not, the first frame binds m74920 to (p) and
		/// m74910 to (r).
		/// </summary>
		public Flowable SeekPairsFrom(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fcframe = cframe;
			Flowable inframe = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m74920, seg));
			while (exp != Compound.nil)
			{
				if ((inframe = TryFirstPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return inframe.interleave(new GenericPromise(this, 0, exp, iseg, fcframe, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return TryFirstPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// Builds eight values, an index and a member for each of four groups, and passes them as
		/// one list to the function bound to m74748. Each index is m74942 applied to a one-item
		/// list of OneInteger. Each member applies z174945 to six items in a fixed order: m74748
		/// applied to nothing, a second looked-up value, a member atom from VbAttributeAtoms, a
		/// declaration or m74748 value, m74748 applied to a cached one-item list, and IndexResult.
		/// </summary>
		public Flowable BuildQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The six one-item lists are built on first use and kept in static fields of
			// VbAttributeAtoms, so later calls and other instances reuse them.
			if (VbAttributeAtoms.CompoundCache15 == null)
			{
				VbAttributeAtoms.CompoundCache15 = new Compound(VbAttributeAtoms.OneInteger, Compound.nil);
			}
			if (VbAttributeAtoms.CompoundCache14 == null)
			{
				VbAttributeAtoms.CompoundCache14 = new Compound(VbAttributeAtoms.GetDataMemberCountFullName, Compound.nil);
			}
			if (VbAttributeAtoms.CompoundCache13 == null)
			{
				VbAttributeAtoms.CompoundCache13 = new Compound(VbAttributeAtoms.GetDataMemberNameFullName, Compound.nil);
			}
			if (VbAttributeAtoms.CompoundCache12 == null)
			{
				VbAttributeAtoms.CompoundCache12 = new Compound(VbAttributeAtoms.DataSourceListenerTypeName, Compound.nil);
			}
			if (VbAttributeAtoms.CompoundCache11 == null)
			{
				VbAttributeAtoms.CompoundCache11 = new Compound(VbAttributeAtoms.AddDataSourceListenerFullName, Compound.nil);
			}
			if (VbAttributeAtoms.CompoundCache10 == null)
			{
				VbAttributeAtoms.CompoundCache10 = new Compound(VbAttributeAtoms.RemoveDataSourceListenerFullName, Compound.nil);
			}

			// result holds the function bound to m74748; it is applied last, in the return.
			Flowable result = env.lookupVariable(SymbolTable2.m74748);
			Flowable countIndex = env.lookupVariable(SymbolTable2.m74942).apply(VbAttributeAtoms.CompoundCache15, null, globals);
			Flowable countMember = env.lookupVariable(SymbolTable2.z174945).apply(
				env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolTable2.m74946).apply(Compound.nil, null, globals).crossCons(
				VbAttributeAtoms.GetDataMemberCountMember.crossCons(
				env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolTable2.m74748).apply(VbAttributeAtoms.CompoundCache14, null, globals).crossCons(
				IndexResult(env, globals).crossCons(Compound.nil)))))), null, globals);
			Flowable nameIndex = env.lookupVariable(SymbolTable2.m74942).apply(VbAttributeAtoms.CompoundCache15, null, globals);
			Flowable nameMember = env.lookupVariable(SymbolTable2.z174945).apply(
				env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolTable2.z174951).apply(Compound.nil, null, globals).crossCons(
				VbAttributeAtoms.GetDataMemberNameMember.crossCons(
				TypedDeclaration(env.lookupVariable(SymbolTable2.m74946).apply(Compound.nil, null, globals), VbAttributeAtoms.ListIndexName, env, globals).crossCons(
				env.lookupVariable(SymbolTable2.m74748).apply(VbAttributeAtoms.CompoundCache13, null, globals).crossCons(
				IndexResult(env, globals).crossCons(Compound.nil)))))), null, globals);
			Flowable addIndex = env.lookupVariable(SymbolTable2.m74942).apply(VbAttributeAtoms.CompoundCache15, null, globals);
			Flowable addMember = env.lookupVariable(SymbolTable2.z174945).apply(
				env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolTable2.z174957).apply(Compound.nil, null, globals).crossCons(
				VbAttributeAtoms.AddDataSourceListenerMember.crossCons(
				TypedDeclaration(env.lookupVariable(SymbolTable2.z174959).apply(VbAttributeAtoms.CompoundCache12, null, globals), VbAttributeAtoms.DataSourceListenerPrefix, env, globals).crossCons(
				env.lookupVariable(SymbolTable2.m74748).apply(VbAttributeAtoms.CompoundCache11, null, globals).crossCons(
				IndexResult(env, globals).crossCons(Compound.nil)))))), null, globals);
			Flowable removeIndex = env.lookupVariable(SymbolTable2.m74942).apply(VbAttributeAtoms.CompoundCache15, null, globals);
			Flowable removeMember = env.lookupVariable(SymbolTable2.z174945).apply(
				env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolTable2.z174957).apply(Compound.nil, null, globals).crossCons(
				VbAttributeAtoms.RemoveDataSourceListenerMember.crossCons(
				TypedDeclaration(env.lookupVariable(SymbolTable2.z174959).apply(VbAttributeAtoms.CompoundCache12, null, globals), VbAttributeAtoms.DataSourceListenerPrefix, env, globals).crossCons(
				env.lookupVariable(SymbolTable2.m74748).apply(VbAttributeAtoms.CompoundCache10, null, globals).crossCons(
				IndexResult(env, globals).crossCons(Compound.nil)))))), null, globals);
			return result.apply(countIndex.crossCons(countMember.crossCons(nameIndex.crossCons(nameMember.crossCons(addIndex.crossCons(addMember.crossCons(removeIndex.crossCons(removeMember.crossCons(Compound.nil)))))))), null, globals);
		}
		/// <summary>
		/// Applies m74950 to a one-item list holding a fresh m74942 index; each member gets its own
		/// call.
		/// </summary>
		private Flowable IndexResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m74950).apply(env.lookupVariable(SymbolTable2.m74942).apply(VbAttributeAtoms.CompoundCache15, null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Applies m74748 to a one-item list holding the result of z174953 applied to FALSE, the
		/// given type and the prefix, in that order.
		/// </summary>
		private Flowable TypedDeclaration(Flowable type, StringAtom prefix, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m74748).apply(env.lookupVariable(SymbolTable2.z174953).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(type.crossCons(prefix.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Reads the prefix m75154, segment contents m74920 and rest m74910 from env, joins them
		/// with crossAppend in that order, and applies z175135 to the result; env must already hold
		/// a frame from closure 2's scan.
		/// </summary>
		public Flowable ApplyCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z175135).apply(env.lookupVariable(SymbolTable2.m75154).crossAppend(env.lookupVariable(SymbolTable2.m74920).crossAppend(env.lookupVariable(SymbolTable2.m74910).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Continuation entry for GenericPromise and GenericInternalFunction. Labels 0 and 3 resume
		/// the scans for closures 1 and 2 after the last match; state holds the position, prefix
		/// start, frame without the prefix, environment and globals. Label 2 binds the rest after a
		/// SegmentAtom. Labels 1 and 4 adjoin the frame at the head of arg to the closure's own env
		/// and finish closure 1 or 2. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				case 4:
					// The adjoined environment is also stored in the static
					// InternalFunction.addjoinresult, a field shared across instances.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyCrossAppend(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					ret = InterleaveFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					ret = BindSegments((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					ret = ApplyJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					ret = SeekPairsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
			}
			return ret;
		}

		/// <summary>
		/// Like ApplyCrossAppend but without m75154: joins the prefix m74920 and the rest m74910
		/// from closure 1's frame, so the matched element is left out.
		/// </summary>
		public Flowable ApplyJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z175135).apply(env.lookupVariable(SymbolTable2.m74920).crossAppend(env.lookupVariable(SymbolTable2.m74910).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// The copy keeps closureid but takes the new environment; passing null for globals loses
		/// nothing, since the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}

		/// <summary>
		/// exp decides how results are returned and what no match means. When exp is z174747,
		/// closures 1 and 2 map every matching frame through call labels 1 and 4, giving a stream.
		/// Otherwise only the first frame is used and its single result is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable inframe = null;
			switch (closureid)
			{
				case 3:
					if ((inframe = BindFirstOperand(args, env, globals)) != KStream.theEmptyStream)
					{
						ret = ReadBoundValue(env.adjoin((Frame)inframe.getHead()), globals);
					}
					break;
				case 2:
					if ((inframe = InterleaveAll(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.z174747)
						{
							ret = ApplyCrossAppend(env.adjoin((Frame)inframe.getHead()), globals);
						}
						else
						{
							ret = inframe.flatmap(new GenericInternalFunction(this, 4, globals));
						}
					}
					break;
				case 1:
					if ((inframe = SeekAllPairs(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.z174747)
						{
							ret = ApplyJoin(env.adjoin((Frame)inframe.getHead()), globals);
						}
						else
						{
							ret = inframe.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 0:
					// Closure 0 accepts only an empty argument list; anything else counts as no
					// match.
					if (args == Compound.nil)
					{
						inframe = PairFrame.nil;
						ret = BuildQuery(env.adjoin((Frame)inframe.getHead()), globals);
					}
					else
					{
						inframe = KStream.theEmptyStream;
					}
					break;
			}
			// No match or a rejected argument list: z174747 gets the empty stream, any other
			// symbol is returned as the result, and other values raise OutOfTheLanguageException.
			if (inframe == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.z174747)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
	}
}
