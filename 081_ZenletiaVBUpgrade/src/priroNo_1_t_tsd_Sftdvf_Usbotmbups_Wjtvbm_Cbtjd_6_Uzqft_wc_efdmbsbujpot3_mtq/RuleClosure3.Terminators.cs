/*
 * Matches a list against a pattern of leading item forms, then one terminator form with one
 * argument, then exactly one trailing element, and produces streams of binding frames.
 * MatchLeadingSegment consumes elements while each one matches as an m82350 form, and binds
 * z182363 to a segment over the consumed prefix. The first item binds m82346 to a segment over its
 * arguments, and later items in the same chain must repeat exactly that sequence. Once an item
 * fails, MatchSegmentRemainder requires a z182415 form with one argument, bound to z183065,
 * followed by one element, bound to m82608. A failure returns KStream.theEmptyStream, a single
 * success returns the Frame itself, and several successes are continued by flatmap or interleave
 * through call labels.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
	public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		public int closureid = 0;
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Scans exp left to right and tries each element as an item form, threading the frame in
		/// res so that one item's bindings reach the next item. iseg marks where the segment
		/// starts, and it stays fixed when the scan resumes through label 2 after exp has already
		/// advanced. Example: for (I1 I2 T E), I1 and I2 are consumed and T fails as an item, so (T
		/// E) goes to MatchSegmentRemainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// res starts as the frame from before the segment binding below, so item matching sees
			// neither z182363 nor the SegmentAtom.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// cframe now carries z182363 bound to the segment, and it is the frame handed to the
			// remainder match. Frames produced by item matching stay in res and are not merged
			// into it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182363, s));
			while (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A non-empty result means exp.car matched as an item form; an empty one ends the
				// leading segment at this element.
				if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = MatchSegmentItem(exp.car, res, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// With exactly one outcome the loop continues on that frame directly instead
					// of building a continuation.
					if (result.isSingletonStream())
					{
						res = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
					}
					else
					{
						// Several outcomes: each frame resumes through call label 2 with the
						// advanced exp and the unchanged iseg, so that branch starts a fresh
						// SegmentAtom running from iseg to exp.
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first non-item element ends the leading segment, and the rest of the
					// list, starting with that element, must match the terminator and the trailing
					// element.
					return MatchSegmentRemainder(exp, cframe, env, globals);
				}
				// Moves the segment end past the item just consumed; the end is exclusive, so the
				// segment covers iseg up to but not including exp.
				s.setEnd(exp);
			}
			// Reached only when every element was an item. exp is nil here, so
			// MatchSegmentRemainder returns the empty stream, and a list with no terminator never
			// matches.
			return MatchSegmentRemainder(exp, cframe, env, globals);
		}
		/// <summary>
		/// The single point where an element is tested as an item; it forwards to MatchItemFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchItemFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches exp.car as the terminator form. Then, for each frame that produces, label 1
		/// checks the rest of the list (exp.cdr) with BindTrailingElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchTerminatorFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				// Nothing is left to serve as the terminator, so there is no match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element follows the terminator. For (E), m82608 is bound
		/// to E and the extended frame is the single result; nil or (E F) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82608, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A null return from wfeFunctorCheckExpression means exp is not accepted as a z182415
		/// form. Otherwise the cdr of the returned compound, its argument list, goes to
		/// BindTerminatorArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminatorFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182415)) == null))
			{
				return BindTerminatorArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The terminator must have exactly one argument, which is bound to z183065. No arguments,
		/// or two or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerminatorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183065, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same functor test as MatchTerminatorFunctor, but against m82350; the argument list of an
		/// accepted form goes to MatchItemArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82350)) == null))
			{
				return MatchItemArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first item form in a chain finds m82346 unbound and binds it to its own arguments.
		/// Any later item form sees that binding in the frame and must repeat the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(cframe.getValue(SymbolCatalog.m82346) == null))
			{
				return CompareBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return BindArgumentSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds m82346 to a SegmentAtom over exp. MatchEmptyRest succeeds only on nil, and the
		/// loop runs only while exp is not nil, so each pass just advances exp and the segment end
		/// by one cell. The final MatchEmptyRest then returns cframe, with the segment spanning
		/// every argument. Example: for arguments (a b), the loop ends with the segment end at nil
		/// and the segment covering a and b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame from before the binding, passed as state[2] to label 0, which resumes this
			// scan one cell further along.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82346, s));
			while (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (result = MatchEmptyRest(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// interleave merges this result with the scan resumed lazily through label 0.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{exp, iseg, res, env, globals}));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}
			return MatchEmptyRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments element by element with equalp against the segment already bound
		/// to m82346, walking from its start up to the end cell, which is not itself compared. The
		/// arguments must be exactly as long as the segment. A bound (a b) against (a b) returns
		/// the frame unchanged, against (a) fails when exp reaches nil, and against (a b c) fails
		/// in MatchEndOfList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompareBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound stmnt = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = cframe.getBinding(SymbolCatalog.m82346).firstValue();
			if ((val is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) val;
				end = seg.getEnd();
				stmnt = seg.getStart();
			}
			else
			{
				// An m82346 binding that is not a SegmentAtom throws instead of producing an empty
				// stream.
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// A reference comparison: the walk stops at the exact cell stored as the segment end.
			while (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) stmnt == end))
			{
				if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if (!(exp.car.equalp(stmnt.car)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				stmnt = stmnt.cdr;
				exp = exp.cdr;
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame as the only result when the comparison consumed every argument;
		/// leftover arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same test as MatchEndOfList: the frame when exp is nil, otherwise no result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Labels passed with this closure to GenericInternalFunction and GenericPromise select a
		/// case here. For most labels, arg is the frame produced by the previous step, and state
		/// carries the remaining list and context. Labels 0, 3, 7, 9, 14 and 17 instead take their
		/// frame from state[2] and advance the list one cell with state[0].cdr. A label with no
		/// case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Labels 25, 24 and 21 adjoin the head frame of arg to the closure's env. They
				// store the new environment in the static InternalFunction.addjoinresult and pass
				// it, with state[0] as globals, to the next step.
				case 25:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyOperator(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 24:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = MatchFailure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 23:
					result = ProcessForms((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Acts as a filter: a test value other than Globals.FALSE lets the saved value in
				// state[0] through, and FALSE gives no result.
				case 22:
					if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 21:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = MatchSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 20:
					result = m83256((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Labels 19 and 18 call m83254 with identical arguments.
				case 19:
					result = m83254((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 18:
					result = m83254((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 17:
					result = MatchSegmentRepeated(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 16:
					result = MatchSegmentFlatten((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 15:
					result = MatchThreeElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 14:
					result = MatchSegmentRepeatedAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Runs Negate on state[0] extended with the frame arg. No outcome drops the frame.
				// One outcome keeps the frame unless that outcome is Globals.FALSE. Several
				// outcomes are checked one by one through label 12.
				case 13:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
					if (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (res = Negate(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1])) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (res.isSingletonStream())
					{
						if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) res == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						{
							// The frame itself is the result, not the value Negate produced.
							return arg;
						}
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// Each Negate outcome reaches label 12 with the frame saved in state, and
						// each outcome that is not FALSE yields that frame.
						return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[]{arg}));
					}
					break;
				// Same filter as label 22; here state[0] is the frame saved in case 13.
				case 12:
					if (!((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 11:
					result = EvaluateConjunctionSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 10:
					result = BindSingleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 9:
					result = MatchSegmentVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 8:
					result = MatchSegmentElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 7:
					result = MatchInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 6:
					result = z183117((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 5:
					result = m83108((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 4:
					result = z183115((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					result = z183095(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Resumes MatchLeadingSegment on each frame from an item match with several
				// outcomes, using the advanced list and the original segment start.
				case 2:
					result = MatchLeadingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				// Checks the list after the terminator against each frame the terminator produced.
				case 1:
					result = BindTrailingElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Resumes BindArgumentSegment one cell further along, from the frame saved before
				// the segment binding, as scheduled by the interleave in that method.
				case 0:
					result = BindArgumentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			}
			return result;
		}
	}
}
