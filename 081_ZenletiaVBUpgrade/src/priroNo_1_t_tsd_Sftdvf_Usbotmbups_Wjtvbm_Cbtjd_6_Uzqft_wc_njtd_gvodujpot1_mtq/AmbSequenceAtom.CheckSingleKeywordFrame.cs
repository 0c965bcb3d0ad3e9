/*
 * Tests s-expression trees against fixed shapes and yields a stream of frames: the incoming frame
 * when the shape matches, and KStream.theEmptyStream when it does not. Each dispatch method runs
 * WfeHelper.wfeFunctorCheckExpression with DotSymbol or IdSymbol and passes the cdr of a non-null
 * result to the next step. The final check steps require that remainder to be exactly one element
 * that equalp a VbConstantMappings value. The ChainRestOfForms methods test the first argument,
 * then flatmap the remaining arguments, env and globals into a GenericInternalFunction keyed by an
 * integer code, with this object as the DelayedCallInterface. InterleaveWithPromise merges one
 * such match with a GenericPromise built from the same inputs. No method here changes cframe, env
 * or globals, and none adds a binding.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class AmbSequenceAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a list of exactly one element that equalp VbHidden. It applies
		/// the same test as CheckSingleKeywordFrameD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The ternary sits inside the negation. For nil it gives true, and the outer ! sends
			// nil to the empty branch. Otherwise it is true when a second element exists or the
			// first differs. Traced: (VbHidden) reaches cframe; (VbHidden x) fails on its cdr; ()
			// fails at once.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbHidden)))
			{
				// Returning cframe as the Flowable passes the caller's frame on unchanged. A match
				// adds no bindings.
				return cframe;
			}
			else
			{
				// Failure is an empty stream, never null, so results can be flatmapped or
				// interleaved without a null check.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the DotSymbol test on exp. On a match, the list after the head of the checked
		/// result goes to ChainRestOfForms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstFormA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces the parameter with the checker's result. The cast below
			// therefore works on what wfeFunctorCheckExpression returned, and null means no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.DotSymbol)) != null)
			{
				// A non-null result must be a Compound, or this cast throws InvalidCastException.
				return ChainRestOfForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with DispatchFormWithRestC, an IdSymbol test with remainder
		/// exactly (Vba). The remaining arguments go to a delayed call keyed by code 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRestOfForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list yields no frames, so a DotSymbol form with no arguments
			// cannot match through this method.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// c is either empty or the single frame cframe, depending on whether the first
				// argument matched.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = DispatchFormWithRestC(exp.car, cframe, env, globals);
				AmbSequenceAtom d = this;
				// Across this file the chains pass codes 12, 8, 7 and 6, and the promise passes
				// 11. Each travels with this object as the DelayedCallInterface, so changing the
				// number changes which delayed call receives the tail.
				int e = 12;
				// The array holds the tail exp.cdr, env and globals but not cframe. Under flatmap,
				// the frames the function receives come from c.
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				// Flatmapping an empty c gives an empty result, so the tail only matters for
				// frames that the first-argument match produced.
				return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list. It hands that element to DispatchFormWithRestB, an
		/// IdSymbol test followed by an exact (VbFileAttribute) remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleFormA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unlike the CheckSingleKeywordFrame tests, this condition checks length only: nil and
			// any list with a non-nil cdr are rejected. The element's content is judged by the
			// next method. Traced: (x) continues with x; () and (x y) yield nothing.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// exp.car is passed alone; the list wrapper is dropped before the IdSymbol test.
				return DispatchFormWithRestB(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbFileAttribute). Reached from
		/// DispatchSingleFormA.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in every dispatch method here, the parameter is overwritten with the checker's
			// result. Only the cdr of a non-null result is looked at afterwards.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbFileAttribute), with the same one-element rule as the
		/// other check methods. CheckSingleKeywordFrameF and CheckSingleKeywordFrameH apply the
		/// same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbFileAttribute)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (Vba). ChainRestOfForms uses it for
		/// the first argument of a DotSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (Vba). A longer list such as (Vba x) fails even though
		/// its first element matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.Vba)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbHidden).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbHidden), matching CheckSingleKeywordFrame condition
		/// for condition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbHidden)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Merges two sources of frames. The first is an immediate DispatchFormWithRestN match, an
		/// IdSymbol test with remainder (VbReadOnly). The second is a GenericPromise carrying code
		/// 11 and the same exp, frame, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// a keeps the incoming frame so it can be stored for the promise.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			// DispatchFormWithRestN reassigns only its own copy of exp, so exp here is still the
			// original expression when it is stored in c[0].
			b = DispatchFormWithRestN(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
			AmbSequenceAtom e = this;
			int f = 11;
			// Unlike the flatmap chains, the array includes the frame, because the promise
			// receives no frame from a stream.
			object[] c = new object[4];
			c[0] = exp;
			c[1] = a;
			c[2] = env;
			c[3] = globals;
			// interleave receives a promise object rather than a stream, so when the second
			// computation runs is left to interleave and the promise.
			return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) e, f, c));
		}
		/// <summary>
		/// Tests the whole expression rather than a list shape. It yields cframe when exp equalp
		/// OneValue. exp must be non-null, because equalp is called on it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormEqualsKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.OneValue))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Forwards directly to DispatchFormWithRestF with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToExpandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DispatchFormWithRestF(exp, cframe, env, globals);
		}
		/// <summary>
		/// Forwards directly to DispatchFormWithRestI with the same arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToSelectForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return DispatchFormWithRestI(exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the DotSymbol test and passes the arguments of the checked result to
		/// ChainRestOfFormsB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.DotSymbol)) != null)
			{
				return ChainRestOfFormsB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with DispatchFormWithRestH, an IdSymbol test with remainder
		/// (VbFileAttribute). The tail, env and globals go to the delayed call keyed by code 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRestOfFormsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list yields no frames, as in ChainRestOfForms.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = DispatchFormWithRestH(exp.car, cframe, env, globals);
				AmbSequenceAtom d = this;
				int e = 8;
				// cframe is left out of the array, since flatmap supplies the frames from c.
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list. Its element goes to DispatchFormWithRestG, an IdSymbol
		/// test with remainder (VbReadOnly).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleFormB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return DispatchFormWithRestG(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbReadOnly). Reached from
		/// DispatchSingleFormB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbReadOnly). CheckSingleKeywordFrameG and
		/// CheckSingleKeywordFrameJ apply the same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbReadOnly)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbFileAttribute). Used by
		/// ChainRestOfFormsB on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbFileAttribute); nil and longer lists give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbFileAttribute)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the DotSymbol test and passes the arguments to ChainRestOfFormsC. This is the entry
		/// for ForwardToSelectForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.DotSymbol)) != null)
			{
				return ChainRestOfFormsC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests the first argument with DispatchFormWithRestK and hands the tail to code 7.
		/// Because K is itself a DotSymbol test, this chain nests one level deeper than the others.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRestOfFormsC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// K leads to ChainRestOfFormsD and then to DispatchFormWithRestM. So c is
				// non-empty only when the first argument passes the DotSymbol test and its own
				// first argument passes the IdSymbol test with remainder (Vba). The tails at the
				// two levels go to codes 7 and 6.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = DispatchFormWithRestK(exp.car, cframe, env, globals);
				AmbSequenceAtom d = this;
				int e = 7;
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list. Its element goes to DispatchFormWithRestJ, an IdSymbol
		/// test with remainder (VbReadOnly).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleFormC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return DispatchFormWithRestJ(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbReadOnly). Reached from
		/// DispatchSingleFormC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbReadOnly); any second element fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbReadOnly)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the DotSymbol test and passes the arguments to ChainRestOfFormsD. It is the inner
		/// level of the ChainRestOfFormsC nesting.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestK(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.DotSymbol)) != null)
			{
				return ChainRestOfFormsD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with DispatchFormWithRestM, an IdSymbol test with remainder
		/// (Vba). The tail goes to code 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRestOfFormsD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list yields no frames here too, so at least one argument is required at the
			// inner level.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = DispatchFormWithRestM(exp.car, cframe, env, globals);
				AmbSequenceAtom d = this;
				int e = 6;
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list. Its element goes to DispatchFormWithRestL, an IdSymbol
		/// test with remainder (VbFileAttribute).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleFormD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return DispatchFormWithRestL(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbFileAttribute). Reached from
		/// DispatchSingleFormD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestL(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbFileAttribute), the same as CheckSingleKeywordFrameB
		/// and CheckSingleKeywordFrameF.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbFileAttribute)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (Vba). It is the innermost test of the
		/// ChainRestOfFormsC nesting.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestM(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (Vba), the same as CheckSingleKeywordFrameC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.Vba)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the IdSymbol test and requires the remainder (VbReadOnly). It is the immediate half
		/// of InterleaveWithPromise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormWithRestN(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) RuleSymbols.IdSymbol)) != null)
			{
				return CheckSingleKeywordFrameJ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes cframe only for exactly (VbReadOnly). Traced: (VbReadOnly) gives cframe, while
		/// (), (VbReadOnly y) and any other single element give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrameJ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbConstantMappings.VbReadOnly)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
