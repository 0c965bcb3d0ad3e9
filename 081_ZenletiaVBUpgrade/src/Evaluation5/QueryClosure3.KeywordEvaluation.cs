/*
 * Matches s-expressions against fixed shapes for a query closure, answering each test with a
 * stream of frames: the incoming frame, possibly with new bindings, or KStream.theEmptyStream when
 * the shape does not fit. Functor tests go through WfeHelper.wfeFunctorCheckExpression, then
 * argument lists are walked by car and cdr, and leaf checks accept only a one-element list equal
 * to a given atom. Sequence matchers match the first element and pass the tail, per resulting
 * frame, through flatmap to numbered internal functions of this closure, so every alternative is
 * carried forward as part of one stream. EvaluateProgram is the entry point here: it takes the
 * head of the Properties value, tries two clause shapes in order from the empty frame, and adjoins
 * the first frame of the first success to the environment before acting on it.
 */
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;



namespace Zenletia.VBUpgrade.Evaluation5 {

	public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom

	{

		/// <summary>
		/// Binds ControlProps2 to a SegmentAtom built from exp and Compound.nil, so the whole
		/// compound is captured as one segment value. The frame returned by addBinding is itself
		/// the result stream, and there is no empty-stream branch here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}

		/// <summary>
		/// Matches a compound headed by VbPropKeyword and passes its argument list to
		/// BindThreeArgs; any other shape yields the empty stream, meaning no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable 

	EvaluateTailAfterFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// The helper's result replaces exp, and the cast below relies on it being a Compound
			// whenever it is non-null; taking its cdr drops the functor and leaves only the
			// arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)

			{

				return BindThreeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Accepts exactly three arguments whose first equals TopPropertyName and binds the other
		/// two. Example: for (TopPropertyName 10 x) the result is cframe plus ControlTopPosition=10
		/// and Flag=x; a two- or four-element list, or a different first atom, gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// a starts as "length is not 3", so the branch below runs only for three-element
			// lists.
			bool a = !(exp.Length() == 3);

			if (!a)

			{

				// a is reused here with the opposite sense: true now means the first element
				// matches.
				a = exp.car.equalp(SExpressionAtoms.TopPropertyName);

				if (!a)

				{

					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				}

				

				// Each cdr step moves to the next argument before its car is bound; this order
				// fixes which argument lands under which symbol.
				exp = exp.cdr;

				

				// The result of addBinding is reassigned to cframe so the next binding is added on
				// top of it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlTopPosition, exp.car));

				

				exp = exp.cdr;

				

				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, exp.car));

				

				exp = exp.cdr;

				

				// The frame itself is returned as the result stream: one frame holding both new
				// bindings.
				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Matches a compound headed by RubyObjectAmpersand and matches its arguments in sequence
		/// with EvaluateSequence; any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailGuarded(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)

			{

				return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches a non-empty list: the head goes through EvaluateFlatmapHead, and each frame it
		/// yields is handed by flatmap to internal function 96 of this closure together with the
		/// remaining tail, env and globals. An empty list yields the empty stream, so an empty
		/// argument list fails instead of matching trivially.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))

			{

				// flatmap runs the continuation once per frame from the head match, so the
				// outcomes for every head alternative end up in one stream.
				return EvaluateFlatmapHead(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 96, new object[] { exp.cdr, env, globals })));

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Binds the whole compound as a segment under TabpageElements by passing exp as both
		/// arguments of BindSegmentFrame2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFromExpr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return BindSegmentFrame2(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Same shape as BindSegmentArgs but binds TabpageElements; the SegmentAtom is built from
		/// exp with an empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TabpageElements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}

		/// <summary>
		/// Matches exp through InterleaveWithPromise, then feeds every resulting frame into
		/// internal function 95, which is handed exp itself along with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatmapHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;

			a = InterleaveWithPromise(exp, cframe, env, globals);

			return a.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 95, new object[] { exp, env, globals })));

		}

		/// <summary>
		/// Binds TheTabType to exp as given, with no shape check, and returns the extended frame as
		/// a one-frame stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheTabType, exp));

			return cframe;

		}

		/// <summary>
		/// Combines two sources of frames: the direct match from EvaluateOperandD, and a
		/// GenericPromise numbered 94 that carries exp and the incoming frame. interleave merges
		/// both into one stream instead of the promised branch being evaluated here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// The incoming frame is kept in a so the promised branch starts from the same bindings
			// as the direct match, not from a frame that match produced.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;

			b = EvaluateOperandD(exp, cframe, env, globals);

			return b.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 94, new object[] { exp, a, env, globals })));

		}

		/// <summary>
		/// Alias for EvaluateCheckedTail with the same inputs and result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAsOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return EvaluateCheckedTail(exp, cframe, env, globals);

		}

		

		

		/// <summary>
		/// Alias for EvaluateChecked with the same inputs and result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAsSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return EvaluateChecked(exp, cframe, env, globals);

		}

		/// <summary>
		/// Alias for EvaluateTailFunctor with the same inputs and result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAsSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return EvaluateTailFunctor(exp, cframe, env, globals);

		}

		/// <summary>
		/// Matches a compound headed by TypeDotKeyword and hands its arguments to
		/// EvaluateRestSequence, where the first argument must fit EvaluateOperandB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotKeyword)) != null)

			{

				return EvaluateRestSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches the head of a non-empty list with EvaluateOperandB and continues over the tail
		/// with internal function 91 for each frame; an empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))

			{

				return EvaluateOperandB(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 91, new object[] { exp.cdr, env, globals })));

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Accepts only a one-element list. Example: (a) passes a to EvaluateOperandWithKeyword,
		/// while (a b) and () both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// Read as: exp is non-empty and its cdr is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))

			{

				return EvaluateOperandWithKeyword(exp.car, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches a compound headed by IdAmpersand whose only argument is M4TabsName, using
		/// CheckNoArgsThenFrame for the argument test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandWithKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)

			{

				return CheckNoArgsThenFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Succeeds with the unchanged frame when exp is exactly a one-element list holding
		/// M4TabsName; no bindings are added, so a match only confirms the shape. A wrong length or
		/// a different atom gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsThenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// The negated disjunction expands to: non-empty, no second element, and the single
			// element equalp the expected atom; all three must hold.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.M4TabsName)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches an IdAmpersand compound whose single argument is M4ComCtlNamespace; this is the
		/// head matcher of EvaluateRestSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)

			{

				return CheckNoArgsThenFrameAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// A one-element list equal to M4ComCtlNamespace passes the frame through unchanged;
		/// anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsThenFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.M4ComCtlNamespace)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Matches a TypeAmpersand compound whose single argument is M4TabsName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)

			{

				return CheckNoArgsWithKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Same test as CheckNoArgsThenFrame: exactly (M4TabsName) passes cframe through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsWithKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.M4TabsName)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Uses the same functor as EvaluateCheckedTail, TypeDotKeyword, but sends the arguments to
		/// EvaluateRestSequenceB, whose head must fit EvaluateOperandC instead of EvaluateOperandB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotKeyword)) != null)

			{

				return EvaluateRestSequenceB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches the head with EvaluateOperandC and the tail with internal function 90 for each
		/// frame; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestSequenceB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))

			{

				return EvaluateOperandC(exp.car, cframe, env, globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 90, new object[] { exp.cdr, env, globals })));

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Accepts a one-element list only and passes its element to EvaluateKeywordRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingletonCar(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))

			{

				return EvaluateKeywordRest(exp.car, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Matches an IdAmpersand compound whose single argument is TabPageSuffix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeywordRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)

			{

				return CheckNoArgsKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Passes cframe through for exactly (TabPageSuffix); any other list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.TabPageSuffix)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Matches an IdAmpersand compound whose single argument is VirtualName; this is the head
		/// matcher of EvaluateRestSequenceB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdAmpersand)) != null)

			{

				return CheckNoArgsKeywordAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Passes cframe through for exactly (VirtualName); any other list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsKeywordAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.VirtualName)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Matches a TypeAmpersand compound whose single argument is TabPageSuffix; this is the
		/// direct branch that InterleaveWithPromise merges with its promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)

			{

				return CheckNoArgsKeywordOther(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Passes cframe through for exactly (TabPageSuffix); any other list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArgsKeywordOther(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.TabPageSuffix)))

			{

				return cframe;

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		

		/// <summary>
		/// Tries two clause shapes in order on the head of the Properties value. The first clause
		/// to give a non-empty stream wins, its first frame is adjoined to env, and the later
		/// clause is not tried. If neither matches, Compound.nil is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			// getHead takes only the first element of the Properties value, so only that element
			// is matched below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(MigrationSymbols.Properties).getHead();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;

			// PairFrame.nil is the empty frame, so both clause matches start with no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			

			// A result equal to theEmptyStream is the no-match signal used throughout this file.
			bool d = (b = MatchFirstClause(a, c, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (!d)

			{

				// Only the first frame of the match stream is used; the adjoined env is what
				// ApplyFirstClause receives.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());

				return ApplyFirstClause(env, globals);

			}

			

			d = (b = EvaluateSegmentAtom(a, c, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (!d)

			{

				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead());

				// Calls the function bound to GetShiftForTabControl with the two-element list
				// (LeftPropertyName, value of Properties), passing null as the second argument of
				// apply, and stores its result in LeftShift through setVariable.
				return env.setVariable(MigrationSymbols.LeftShift, env.lookupVariable(MigrationSymbols.GetShiftForTabControl).apply(SExpressionAtoms.LeftPropertyName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));

			}

			

			b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Neither clause matched, so nil is the result.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

		}

		/// <summary>
		/// Matches only when exp is a SegmentAtom and passes its segment value to
		/// EvaluateSegmentBody; any other Sexp gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)

			{

				return EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);

			}

			else

			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

		}

		/// <summary>
		/// Passes the segment list as both the expression and the segment argument of
		/// BindSegmentFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)

	{

			return BindSegmentFrame(exp, exp, cframe, env, globals);

		}

	}

}
