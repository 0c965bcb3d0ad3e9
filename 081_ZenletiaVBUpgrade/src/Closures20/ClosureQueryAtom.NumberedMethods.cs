/*
 * Pattern-matching steps for query expressions, built as chains of small methods that each test
 * one piece of an s-expression list and either fail with KStream.theEmptyStream or pass a Frame of
 * bindings along. A leaf signals success by returning the Frame itself as the result, and longer
 * lists are matched by handling the car here and giving the cdr to a numbered
 * GenericInternalFunction continuation through flatmap. Three chains reread the SegmentAtom bound
 * under UpgradeSymbols.S1 and require their input to begin with the same elements, throwing when
 * that binding holds something else. m106452 creates that binding by growing a segment from empty
 * until the next element matches, then interleaves the result with a numbered GenericPromise.
 * z1106447 binds a four-element list to P1 through P4.
 */
namespace Zenletia.VBUpgrade.Closures20
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using streams = Zenletia.Kablok.Runtime.evaluator.streams;
    #endregion

    public partial class ClosureQueryAtom : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matches a non-empty list: its head goes through m106482 (an AmpArg form whose arguments
        /// start with the S1 segment and then hold one AmpSingle form), and each frame that results
        /// is handed with the rest of the list to continuation 30 via flatmap.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106467(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.m106482(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                // Reaching nil means there is no element left for m106482, and this step counts
                // that as a failed match rather than a success.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a list of exactly one element, whose single element must then pass
        /// z1106489; e.g. (x) goes on with x, while () and (x y) give the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106475(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // The double negation reads as: exp is not nil and exp.cdr is nil, i.e. the list has
            // length one.
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			|| !(exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.z1106489(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exp to pass the AmpArg functor check; a non-null result is treated as a
        /// Compound whose cdr, the argument list, is matched by m106488. A null result means the
        /// form does not fit, and the stream is empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106489(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned by this test, so the cast below works on the helper's return
			// value, not on the argument that came in.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpArg))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.m106488(pareExpression.cdr, cframe, env, globals);
			}
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards unchanged to the segment-prefix check z1106487.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106488(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return this.z1106487(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that exp starts with the same elements as the segment bound under S1, then hands
        /// whatever follows those elements to m106486. The segment is the run of list cells from
        /// start up to, but not including, end.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106487(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			compounds.Compound end = null;
			compounds.Compound start = null;
			// Only the first value of the S1 binding is read; anything other than a SegmentAtom is
			// treated as a broken matcher state and thrown, not reported as a failed match.
			var segValue = cframe.getBinding(UpgradeSymbols.S1).firstValue();
			if (segValue is atoms.SegmentAtom) {
				var sa=(atoms.SegmentAtom)segValue;
				end=sa.getEnd();
				start=sa.getStart();
			} else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks segment and input in step, comparing with equalp; e.g. a segment (1 2) against
			// (1 2 k) leaves (k), against (1 3 k) fails at the second element, and against (1)
			// fails when the input runs out. An empty segment, start equal to end, skips the loop
			// and passes exp on whole.
			while(start!=end) {
				if (exp!=compounds.Compound.nil) {
					if (!exp.car.equalp(start.car))
						return streams.KStream.theEmptyStream;
				} else
					return streams.KStream.theEmptyStream;
				start=start.cdr;
				exp=exp.cdr;
			}
			return this.m106486(exp, cframe, env, globals);
		}

        /// <summary>
        /// After the segment, the next element must be an AmpSingle form with no arguments
        /// (z1106485); the remaining tail goes to continuation 29 for each frame that succeeds. An
        /// input that ends right after the segment fails here.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106486(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.z1106485(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Leaf test for a one-element list: it returns the frame unchanged as the single
        /// successful result, so no binding is added; () and lists of two or more fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106483(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			|| !(exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same functor check as z1106489 but against AmpSingle; the arguments go to m106484, which
        /// accepts only an empty argument list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106485(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpSingle))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.m106484(pareExpression.cdr, cframe, env, globals);
			}
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a form with no arguments by returning the frame itself as a one-result stream;
        /// any argument at all makes the match fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106484(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == compounds.Compound.nil)) {
				return cframe;
			} else
				return streams.KStream.theEmptyStream;
		}
		
        /// <summary>
        /// Head test used by z1106467: the AmpArg check first, then through z1106481 and m106480
        /// the S1 prefix test, then z1106479 for what follows the segment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106482(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpArg))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.z1106481(pareExpression.cdr, cframe, env, globals);
			}
			else
				return streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Forwards unchanged to the segment-prefix check m106480.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106481(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return this.m106480(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same prefix walk as z1106487 against the S1 segment; only the next step differs, here
        /// z1106479.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106480(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			compounds.Compound end = null;
			compounds.Compound start = null;
			var segValue = cframe.getBinding(UpgradeSymbols.S1).firstValue();
			if (segValue is atoms.SegmentAtom) {
				var sa=(atoms.SegmentAtom)segValue;
				end=sa.getEnd();
				start=sa.getStart();
			} else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Each pass consumes one segment cell and one input cell; the loop stops when start
			// reaches end, so end has to lie on start's cdr chain.
			while(start!=end) {
				if (exp!=compounds.Compound.nil) {
					if (!exp.car.equalp(start.car))
						return streams.KStream.theEmptyStream;
				} else
					return streams.KStream.theEmptyStream;
				start=start.cdr;
				exp=exp.cdr;
			}
			return this.z1106479(exp, cframe, env, globals);
		}
		
        /// <summary>
        /// Takes the element after the segment through the AmpSingle test in m106478, then
        /// continues on the tail with continuation 28; an empty remainder fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106479(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.m106478(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Leaf test for a one-element list that returns the frame unchanged; empty lists and lists
        /// of two or more fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106476(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			|| !(exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// AmpSingle functor check for the element after the segment; its arguments must be empty,
        /// as z1106477 checks.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106478(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpSingle))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.z1106477(pareExpression.cdr, cframe, env, globals);
			}
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when the AmpSingle form had no arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106477(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == compounds.Compound.nil)) {
				return cframe;
			} else
				return streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Third chain of the AmpArg-then-segment kind; here the element after the segment must be
        /// an AmpInteger form (m106470), and the tail goes to continuation 27.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106474(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpArg))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.z1106473(pareExpression.cdr, cframe, env, globals);
			}
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards unchanged to the segment-prefix check m106472.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106473(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return this.m106472(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same prefix walk against the S1 segment as in z1106487 and m106480, continuing with
        /// z1106471 once the segment is used up.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106472(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			compounds.Compound end = null;
			compounds.Compound start = null;
			var segValue = cframe.getBinding(UpgradeSymbols.S1).firstValue();
			if (segValue is atoms.SegmentAtom) {
				var sa=(atoms.SegmentAtom)segValue;
				end=sa.getEnd();
				start=sa.getStart();
			} else {
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// A mismatch or a too-short input returns the empty stream at once; no partial match
			// is kept.
			while(start!=end) {
				if (exp!=compounds.Compound.nil) {
					if (!exp.car.equalp(start.car))
						return streams.KStream.theEmptyStream;
				} else
					return streams.KStream.theEmptyStream;
				start=start.cdr;
				exp=exp.cdr;
			}
			return this.z1106471(exp, cframe, env, globals);
		}

        /// <summary>
        /// The element after the segment goes through the AmpInteger test in m106470, and each
        /// resulting frame is carried with the tail to continuation 27.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106471(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.m106470(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Leaf test for a one-element list that returns the frame unchanged; any other length
        /// fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106468(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			|| !(exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the AmpInteger functor; the form's argument list is passed to z1106469.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106470(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpInteger))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.z1106469(pareExpression.cdr, cframe, env, globals);
			}
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when the AmpInteger form had no arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106469(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == compounds.Compound.nil)) {
				return cframe;
			} else
				return streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// AmpArg check whose arguments go, through z1106465, to the segment search in m106452, the
        /// step that creates the S1 binding.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106466(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpArg))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.z1106465(pareExpression.cdr, cframe, env, globals);
			}
			else
				return streams.KStream.theEmptyStream;
		}
		
        /// <summary>
        /// Starts the search with an empty segment: the segment start and the scan position are
        /// both the argument list itself.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106465(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return this.m106452(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for the first split of the list where an empty-or-longer leading segment, bound
        /// as S1, is followed by an element that m106456 accepts. Because it starts empty and grows
        /// one cell per failed try, the first result found has the shortest such segment; the other
        /// splits are left to promise 26.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106452(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// oldF keeps the frame from before S1 is bound; it, not the extended frame, is what
			// the promise receives.
			var oldF=cframe;
			streams.Flowable resp=null;
			// The segment begins empty, since start iseg and end exp are the same cell.
			var sa=new atoms.SegmentAtom(iseg, exp);
			// addBinding's result is kept as cframe, and that frame, carrying S1, is the one
			// passed to m106456.
			cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.S1, sa));
			while(exp!=compounds.Compound.nil) {
				// At the first position where m106456 gives a non-empty stream, that stream is
				// returned interleaved with promise 26, which gets the current position, the
				// segment start and oldF.
				if ((resp=this.m106456(exp, cframe, env, globals))!=streams.KStream.theEmptyStream)
					return resp.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new object[]{exp, iseg, oldF, env, globals}));
				else
                {
                    // On failure the scan moves one cell and the segment end follows it, so the
                    // segment grows by one element; e.g. for (a b c) where only c passes, the
                    // first two tries fail and the result has S1 covering (a b).
                    exp=exp.cdr;
                    sa.setEnd(exp);
                }
			}
			// Reached only with exp at nil, where m106456 returns the empty stream, so running off
			// the end of the list ends the search with no result.
			return this.m106456(exp, cframe, env, globals);
		}

        /// <summary>
        /// The element at the scan position must be an AmpInteger form with no arguments; the list
        /// after it goes to continuation 25 for each frame that succeeds.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106456(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.z1106455(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Leaf test for a one-element list that returns the frame unchanged; empty lists and lists
        /// of two or more fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106453(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			|| !(exp.cdr==global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        /// <summary>
        /// AmpInteger functor check for the element at the scan position; its argument list goes to
        /// m106454.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106455(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.AmpInteger))) != null)
			{
				var pareExpression=((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp));
				return this.m106454(pareExpression.cdr, cframe, env, globals);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        /// <summary>
        /// Succeeds with the unchanged frame only when the AmpInteger form had no arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m106454(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == compounds.Compound.nil)) {
				return cframe;
			} else
				return streams.KStream.theEmptyStream;
		}

        /// <summary>
        /// Binds the four elements of a list, in order, to P1, P2, P3 and P4 and returns the
        /// extended frame; e.g. (a b c d) gives P1 = a up to P4 = d. Any other length fails before
        /// any binding is made.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1106447(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length()==4) {
				// Each addBinding result replaces cframe so the bindings build up in one frame,
				// and exp steps by cdr after each so the next binding takes the next element.
				cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.P1, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.P2, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.P3, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.P4, exp.car));
				exp=exp.cdr;
				return cframe;
			} else
				return streams.KStream.theEmptyStream;
		}
    }
}
