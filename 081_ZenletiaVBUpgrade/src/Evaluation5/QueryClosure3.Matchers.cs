/*
 * Matches property lists from a tab control for one orientation entry and computes a tab shift
 * from tab counts, using a stream-based matcher and evaluator. The Orientation2 and Orientation0
 * chains follow the same pattern. Each scans a list for an element headed by VbPropKeyword whose
 * arguments begin with TabOrientationName and a fixed integer atom. It binds S0 to the items
 * before that element and Rest to the arguments after the atom. Numbered GenericInternalFunction
 * and GenericPromise objects carry the continuations. ComputeTabShift and ApplyTopShift read and
 * write variables in the shared Environment, forcing each assignment before a later step reads it.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using  Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;


public partial class QueryClosure3:ClosureAtom
	{
		/// <summary>
		/// Walks the list from exp, trying each position as the matched element. The first position
		/// that yields a non-empty stream returns at once, interleaved with a deferred
		/// GenericPromise. That promise holds the same arguments and the frame from before S0 was
		/// bound.
		/// </summary>
		public Flowable MatchPrefixBeforeOrientation2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The incoming frame is kept so that the deferred branch starts without this call's S0
			// binding.
			Frame originalframe = cframe;
			Flowable reseval1;
			SegmentAtom valseg;
			// S0 spans from iseg up to the current exp, so it describes the items skipped before
			// the candidate element.
			valseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, valseg));
			
			while (exp != Compound.nil)
			{
				if ((reseval1 = MatchOrientation2Element(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return reseval1.interleave(new GenericPromise(this, 89, new object[] { exp, iseg, originalframe, env, globals }));
				}
				// The same SegmentAtom object that is bound to S0 gets setEnd at each step.
				// Example: for the list (a X b) where X matches, a fails, the end moves to the
				// cell holding X, and the successful stream is built while S0 ends there.
				valseg.setEnd(exp = exp.cdr);
			}
			// Reached only when exp is nil, so this call yields the empty stream; a list with no
			// matching element therefore produces no results.
			return MatchOrientation2Element(exp, cframe, env, globals);
		}
		public Flowable MatchOrientation2Element(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the head element's property, then passes each resulting frame through
			// continuation 88 together with the rest of the list after that element.
			if (exp != Compound.nil)
			{
				return MatchOrientation2Property(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 88, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTailAfterOrientation2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole remaining list is both the start and the tail here, so S1 covers
			// everything after the matched element.
			return BindTailAfterOrientation2(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailAfterOrientation2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A Frame is itself returned as the Flowable result, so a successful bind yields
			// exactly that one frame.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchOrientation2Property(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the functor check returns non-null, its result is treated as a Compound and
			// only its arguments (the cdr) are matched further; any other element gives the empty
			// stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbPropKeyword)) != null)
			{
				return MatchOrientation2Arguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the arguments to begin with TabOrientationName followed by IntegerAtom2, in
		/// that order. Example: (TabOrientationName IntegerAtom2 x y) binds Rest to the segment (x
		/// y); (TabOrientationName IntegerAtom0) fails at the second check.
		/// </summary>
		public Flowable MatchOrientation2Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Sexp)SExpressionAtoms.TabOrientationName)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			if (exp == Compound.nil || !(exp.car.equalp((Sexp)SExpressionAtoms.IntegerAtom2)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			return BindOrientation2Rest(exp, exp, cframe, env, globals);
		}
		public Flowable BindOrientation2Rest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ApplyTopShift(Environment env, Globals globals)
		{
			// TopShift receives GetShiftForTabControl applied to the two-element list
			// (TopPropertyName, Properties), and the assignment is forced before LeftShift is set.
			env.setVariable(MigrationSymbols.TopShift, env.lookupVariable(MigrationSymbols.GetShiftForTabControl).apply(((Sexp)SExpressionAtoms.TopPropertyName).crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// LeftShift is reset to IntegerAtom0, and the result of this assignment is what the
			// method returns.
			return env.setVariable(MigrationSymbols.LeftShift, SExpressionAtoms.IntegerAtom0);
		}
		public Flowable MatchOrientation0InSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom is accepted; its segmentValue list is then scanned. Any other
			// Sexp yields the empty stream.
			if (exp is SegmentAtom)
			{
				return MatchOrientation0List(((Sexp)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOrientation0List(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPrefixBeforeOrientation0(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Mirrors MatchPrefixBeforeOrientation2 but uses continuation 86 and promise 87 and
		/// requires IntegerAtom0 instead of IntegerAtom2.
		/// </summary>
		public Flowable MatchPrefixBeforeOrientation0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe = cframe;
			Flowable reseval1;
			SegmentAtom valseg;
			valseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, valseg));
			
			while (exp != Compound.nil)
			{
				if ((reseval1 = MatchOrientation0Element(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return reseval1.interleave(new GenericPromise(this, 87, new object[] { exp, iseg, originalframe, env, globals }));
				}
				valseg.setEnd(exp = exp.cdr);
			}
			return MatchOrientation0Element(exp, cframe, env, globals);
		}
		public Flowable MatchOrientation0Element(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchOrientation0Property(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 86, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchTailAfterOrientation0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailAfterOrientation0(exp, exp, cframe, env, globals);
		}
		public Flowable BindTailAfterOrientation0(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchOrientation0Property(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbPropKeyword)) != null)
			{
				return MatchOrientation0Arguments(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOrientation0Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !(exp.car.equalp((Sexp)SExpressionAtoms.TabOrientationName)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			// This check on IntegerAtom0 is the only difference from MatchOrientation2Arguments.
			if (exp == Compound.nil || !(exp.car.equalp((Sexp)SExpressionAtoms.IntegerAtom0)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
			}
			return BindOrientation0Rest(exp, exp, cframe, env, globals);
		}
		public Flowable BindOrientation0Rest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts exactly two arguments and binds them in order into a fresh frame: the first to
		/// ShiftSide and the second to Properties. Example: (TopPropertyName props) gives ShiftSide
		/// = TopPropertyName; a list of one or three items gives the empty stream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frm = frm.addBinding(new Binding(MigrationSymbols.ShiftSide, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Binding(MigrationSymbols.Properties, exp.car));
				return frm;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The four working variables are defined as IntegerAtom0 first, so that the three
		/// Bind*Result calls and the later lookups find them in env.
		/// </summary>
		public Flowable ComputeTabShift(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.ShiftValue, SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.TheTabHeightValue, SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.TheTabsValue, SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.TheTabsPerRowValue, SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
			// Runs in the order third, second, first, each forced before the next.
			BindThirdResult(env, globals).forceAllSolutions();
			BindSecondResult(env, globals).forceAllSolutions();
			BindFirstResult(env, globals).forceAllSolutions();
			// A zero TheTabsValue is raised to IntegerAtom1. The same is done for
			// TheTabsPerRowValue below, so the later Slash call never gets a zero divisor.
			// Example: when both are 0, both become IntegerAtom1 and Slash divides one by the
			// other.
			if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TheTabsValue).crossCons(((Sexp)SExpressionAtoms.IntegerAtom0).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				env.setVariable(MigrationSymbols.TheTabsValue, SExpressionAtoms.IntegerAtom1).forceAllSolutions();
			}
			if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TheTabsPerRowValue).crossCons(((Sexp)SExpressionAtoms.IntegerAtom0).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				env.setVariable(MigrationSymbols.TheTabsPerRowValue, SExpressionAtoms.IntegerAtom1).forceAllSolutions();
			}
			Flowable isTopSide = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ShiftSide).crossCons(((Sexp)SExpressionAtoms.TopPropertyName).crossCons(Compound.nil)), null, globals);
			// The ShiftSide-equals-TopPropertyName test is passed through continuation 85, and
			// only the head of the result decides the branch. On FALSE, the one further case is
			// ShiftSide equal to BorderName, which runs Execute3; any other side leaves ShiftValue
			// at its initial zero.
			if (isTopSide.flatmap(new GenericInternalFunction(this, 85, new object[] { env, globals })).getHead() == Globals.FALSE)
			{
				if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ShiftSide).crossCons(((Sexp)SExpressionAtoms.BorderName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					Execute3(env, globals).forceAllSolutions();
				}
			}
			else if (env.lookupVariable(MigrationSymbols.GreaterThan).apply(
				env.lookupVariable(MigrationSymbols.Round).apply(
					env.lookupVariable(MigrationSymbols.Plus).apply(((Sexp)SExpressionAtoms.FloatAtom049).crossCons(
						env.lookupVariable(MigrationSymbols.Slash).apply(env.lookupVariable(MigrationSymbols.TheTabsValue).crossCons(env.lookupVariable(MigrationSymbols.TheTabsPerRowValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)SExpressionAtoms.IntegerAtom1).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				// When Round(FloatAtom049 + tabs / tabsPerRow) is not greater than IntegerAtom1,
				// the shift is a single TheTabHeightValue Quotient by FloatAtom176.
				env.setVariable(MigrationSymbols.ShiftValue, env.lookupVariable(MigrationSymbols.Quotient).apply(env.lookupVariable(MigrationSymbols.TheTabHeightValue).crossCons(((Sexp)SExpressionAtoms.FloatAtom176).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			else
			{
				// Otherwise the same Quotient is multiplied by that rounded row count, which is
				// computed again here rather than reused.
				env.setVariable(MigrationSymbols.ShiftValue, env.lookupVariable(MigrationSymbols.Star).apply(
					env.lookupVariable(MigrationSymbols.Quotient).apply(env.lookupVariable(MigrationSymbols.TheTabHeightValue).crossCons(((Sexp)SExpressionAtoms.FloatAtom176).crossCons(Compound.nil)), null, globals).crossCons(
						env.lookupVariable(MigrationSymbols.Round).apply(
							env.lookupVariable(MigrationSymbols.Plus).apply(((Sexp)SExpressionAtoms.FloatAtom049).crossCons(
								env.lookupVariable(MigrationSymbols.Slash).apply(env.lookupVariable(MigrationSymbols.TheTabsValue).crossCons(env.lookupVariable(MigrationSymbols.TheTabsPerRowValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			// The returned value is whatever ShiftValue holds after the chosen branch.
			return env.lookupVariable(MigrationSymbols.ShiftValue);
		}
		/// <summary>
		/// A short-circuit OR step inside a stream. A symbolic (non-constant) condition throws.
		/// FALSE is replaced by the stream from testing ShiftSide against LeftPropertyName, passed
		/// through continuation 84. Any other value is returned unchanged as the true result.
		/// </summary>
		public Flowable OrShiftSideIsLeft(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ShiftSide).crossCons(((Sexp)SExpressionAtoms.LeftPropertyName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 84, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rejects a symbolic condition by throwing. Every non-symbolic value, FALSE included, is
		/// returned as it is.
		/// </summary>
		public Flowable CheckConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
	}
}
