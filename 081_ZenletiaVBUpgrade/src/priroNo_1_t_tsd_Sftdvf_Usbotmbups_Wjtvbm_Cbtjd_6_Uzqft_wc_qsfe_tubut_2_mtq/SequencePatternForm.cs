/*
 * Matches a compound expression against a fixed pattern that can fit in several ways, and produces
 * a stream of binding frames. The first element is tried against five alternative shapes, which
 * are combined with interleave and deferred promises. The second element must fit one of two
 * shapes, and every element after it is collected into one segment. Each stage either extends the
 * frame it is given or returns KStream.theEmptyStream, and flatmap passes each surviving frame on
 * to the next stage. Continuations are integer labels carried by GenericInternalFunction and
 * GenericPromise and resolved in call; execbody and the constructor register the form and three
 * methods in the environment.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq
{
	[Serializable()]
	public class SequencePatternForm: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		#region internals
		/// <summary>
		/// Label 9 continuation from match: cframe is a frame produced for the first element, and
		/// exp is the list that follows that element. A nil list gives no result, so a form with
		/// only one element never matches. Otherwise the second element goes through MatchSexpHead,
		/// and label 8 receives each resulting frame together with the list after the second
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// State is {rest of list, env, globals}, and the frame arrives later as call's
				// arg, so a separate frame is not stored here.
				return (MatchSexpHead(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 8 target: exp is everything after the second element and may be nil. Nothing here
		/// returns the empty stream, so a form with exactly two elements still matches and gets a
		/// segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Symbols.ArgsSymbol to a SegmentAtom that runs from exp to Compound.nil, which
			// is all trailing elements of the form. For trailing elements r s, the segment covers
			// r and s. The frame returned by addBinding is the result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.ArgsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// Matches the second element. MatchSexpTail yields one frame for each shape that fits, and
		/// label 7 then binds Symbols.PointSymbol to the whole element in each of those frames.
		/// That binding therefore exists only on frames where a shape succeeded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = MatchSexpTail(exp, cframe, env, globals);
			// State holds the unmodified element rather than the checked one, so PointSymbol gets
			// the element exactly as it appears in the form.
			return (res).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 7 target: adds PointSymbol bound to the second element onto the frame that the
		/// shape match produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.PointSymbol, exp));
			return cframe;
		}
		#endregion
		#region internals
		/// <summary>
		/// Two alternatives for the second element: the Symbols.ToSymbol shape is tried at once,
		/// and the Symbols.PointAmpSymbol shape is deferred in a label 6 promise. globCFrame holds
		/// the incoming frame, so the deferred alternative starts from the same bindings as the
		/// first one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame globCFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = MatchSexpSegment(exp, cframe, env, globals);
			// The frame goes into the promise state because call reads it for labels 6, 3, 2, 1
			// and 0 from state[1], not from arg.
			return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, globCFrame, env, globals }));
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 6 target, the deferred second alternative for the second element, which forwards
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpEntryBody(exp, cframe, env, globals);
		}
		#endregion
		#region internals
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpEntryBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp fails the check for
			// Symbols.PointAmpSymbol. Otherwise its result replaces exp, and the cdr of that
			// result is matched next. A failed check ends this branch with the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.PointAmpSymbol)) != null)
			{
				return MatchCompoundEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Any argument list is accepted, including nil, so a PointAmpSymbol element with no
		/// arguments binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundSegmentBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.S3Symbol to a segment over the arguments after the PointAmpSymbol head.
		/// For (PointAmpSymbol y z), the segment covers y and z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.S3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// First alternative for the second element: it must pass the Symbols.ToSymbol check, and
		/// its cdr is then matched as a list of exactly two parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.ToSymbol)) != null)
			{
				return MatchCompoundSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Requires exactly two items after the ToSymbol head. The first goes through
		/// MatchSexpSingleTail, and label 5 passes the remainder to MatchCompoundSingle, which
		/// rejects any list that is not a single element. With zero items the result is empty at
		/// once. Example: items (PointAmpSymbol a b) and (PointAmpSymbol c) give S1Symbol bound to
		/// a b and S2Symbol bound to c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame carrying S1Symbol then continues with the list after the first item.
				return (MatchSexpSingleTail(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 5 target: succeeds only for a one-element list, meaning exp is not nil and its cdr
		/// is nil. An empty list, or a list of two or more items, gives the empty stream, which
		/// keeps the ToSymbol arguments at exactly two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSexpSingle(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// The second ToSymbol item must pass the PointAmpSymbol check, and its arguments become
		/// the S2Symbol segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.PointAmpSymbol)) != null)
			{
				return MatchCompoundSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Accepts any argument list, including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundSingleBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.S2Symbol to a segment over the second item's arguments. This adds to the
		/// frame that already holds S1Symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// The first ToSymbol item must pass the PointAmpSymbol check, and its arguments go on to
		/// MatchCompoundPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.PointAmpSymbol)) != null)
			{
				return MatchCompoundPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Accepts any argument list, including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundPairBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.S1Symbol to a segment over the first item's arguments. This is the first
		/// binding the ToSymbol alternative adds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// Matches the first element of the form. MatchSexpPairTail yields one frame for each
		/// alternative shape that fits, and label 4 then binds Symbols.ObjectSymbol to the whole
		/// element in each frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = MatchSexpPairTail(exp, cframe, env, globals);
			return (res).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 4 target: records the first element unmodified under ObjectSymbol. This binding
		/// separates the DotSymbol and DotWithSymbol shapes, which both bind RestSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.ObjectSymbol, exp));
			return cframe;
		}
		#endregion
		#region internals
		/// <summary>
		/// Starts the five-way alternation for the first element. MatchSexpFinal runs now, and
		/// label 3 defers the rest. Labels 3, 2 and 1 each try one shape and defer the next, giving
		/// the order IdSymbol, MeSymbol, DotSymbol, DotWithSymbol, CallAmpSymbol. Every alternative
		/// starts from globCFrame, the frame passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame globCFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			res = MatchSexpFinal(exp, cframe, env, globals);
			// interleave combines the immediate results with the promise's results. The promise's
			// stream is produced by call, not computed here.
			return (res).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, globCFrame, env, globals }));
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 0 target, the last alternative in the chain, which delegates to the CallAmpSymbol
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpRest(exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 1 target, which delegates to the DotWithSymbol check. Its results are interleaved
		/// in call with the label 0 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpAlternative(exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 2 target, which delegates to the DotSymbol check. Its results are interleaved in
		/// call with the label 1 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpOption(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpLiteral(exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Label 3 target, which delegates to the MeSymbol check. Its results are interleaved in
		/// call with the label 2 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpOptionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpTerminal(exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Fifth shape for the first element: it must pass the Symbols.CallAmpSymbol check, and any
		/// arguments are kept as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.CallAmpSymbol)) != null)
			{
				return MatchCompoundRestBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Accepts any argument list, including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundRestBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundRestBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.S0Symbol to a segment over the CallAmpSymbol arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.S0Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// Fourth shape for the first element: it must pass the Symbols.DotWithSymbol check, and
		/// any arguments are kept as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.DotWithSymbol)) != null)
			{
				return MatchCompoundAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Accepts any argument list, including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundAlternativeBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.RestSymbol, the same key the DotSymbol shape uses. Frames from these two
		/// shapes can be told apart only through the ObjectSymbol binding that is added afterwards.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundAlternativeBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// Third shape for the first element: it must pass the Symbols.DotSymbol check, and its
		/// arguments are kept as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.DotSymbol)) != null)
			{
				return MatchCompoundLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Accepts any argument list, including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddCompoundLiteralBinding(exp, exp, cframe, env, globals);
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.RestSymbol to a segment over the DotSymbol arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCompoundLiteralBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.RestSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		#endregion
		#region internals
		/// <summary>
		/// Second shape for the first element: it must pass the Symbols.MeSymbol check and take no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.MeSymbol)) != null)
			{
				return CheckNilTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Returns the incoming frame unchanged when nothing follows the head, so this shape adds
		/// no binding of its own and only ObjectSymbol is added later. Any argument makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// First shape for the first element: it must pass the Symbols.IdSymbol check and take
		/// exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFinal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.IdSymbol)) != null)
			{
				return MatchCompoundFinal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region internals
		/// <summary>
		/// Binds Symbols.CtrlSymbol directly to the single argument, not to a segment. For
		/// (IdSymbol v), CtrlSymbol is bound to v. Zero arguments, or two or more, give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundFinal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.CtrlSymbol, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		/// <summary>
		/// Defines functor in env as a new instance. The constructor also defines
		/// PredefinedStatementSymbol in the same env, so this call leaves two names bound to the
		/// same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateAndDefine(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SequencePatternForm(env, globals));
		}
		#region functor pattern
		/// <summary>
		/// Registers methods only while env reports that it is not initialized. Each PatternClosure
		/// gets its own index (0, 1 or 2) together with env and globals.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(Symbols.GetStrSymbol, new PatternClosure(0, env, globals));
				env.defineMethod(Symbols.LprintSymbol, new PatternClosure(1, env, globals));
				env.defineMethod(Symbols.ToResSymbol, new PatternClosure(2, env, globals));
			}
		}
		#endregion
		#region match
		/// <summary>
		/// Entry point, starting from PairFrame.nil. The first element goes through MatchSexpPair,
		/// and label 9 continues each resulting frame with the rest of the list. A nil form gives
		/// the empty stream. Worked case: for elements p q r s with p = (IdSymbol x) and q =
		/// (PointAmpSymbol y z), the IdSymbol alternative and the PointAmpSymbol alternative
		/// together yield a frame holding CtrlSymbol x, ObjectSymbol p, S3Symbol over y z,
		/// PointSymbol q, and ArgsSymbol over r s.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initCFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (MatchSexpPair(exp.car, initCFrame, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		#endregion
		#region call
		/// <summary>
		/// Resolves continuation labels. For labels 9, 8, 7, 5 and 4 (flatmap steps), the frame
		/// from the previous stage arrives as arg and state is {list or element, env, globals}. For
		/// labels 6, 3, 2, 1 and 0 (promise bodies), the frame is state[1] within {element, frame,
		/// env, globals}, and arg is not read. A label outside these cases returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				case 9:
				{
					res = MatchCompoundRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 8:
				{
					res = MatchCompoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 7:
				{
					res = AddSexpBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 6:
				{
					res = MatchSexpEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 5:
				{
					res = MatchCompoundSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 4:
				{
					res = AddSexpPairBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 3:
				{
					// Label 3 passes its state unchanged to a label 2 promise, and labels 2 and 1
					// do the same for the next lower label. All alternatives for the first element
					// therefore see the frame captured in MatchSexpPairTail.
					res = (MatchSexpOptionTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] }));
					break;
				}
				case 2:
				{
					res = (MatchSexpOption((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] }));
					break;
				}
				case 1:
				{
					res = (MatchSexpGroupTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3] }));
					break;
				}
				case 0:
				{
					res = MatchSexpGroup((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
			}
			return res;
		}
		#endregion
		#region ctor
		/// <summary>
		/// Passes Symbols.LineSymbol to the base, stores e and g, and sets type to
		/// PredefinedStatementSymbol. It then defines that symbol in e as this instance, so every
		/// construction also registers the form.
		/// </summary>
		public SequencePatternForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Symbols.LineSymbol)

		{
			env = e;
			globals = g;
			type = Symbols.PredefinedStatementSymbol;
			e.defineVariable(Symbols.PredefinedStatementSymbol, this);
		}
		#endregion
	}
}
