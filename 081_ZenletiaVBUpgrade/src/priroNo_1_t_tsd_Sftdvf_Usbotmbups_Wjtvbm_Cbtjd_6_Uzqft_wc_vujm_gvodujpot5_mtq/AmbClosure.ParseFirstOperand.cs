/*
 * Matches s-expression forms against fixed shapes and records their parts as variable bindings in
 * frames, for an evaluator built on lazy streams. Each method returns a Flowable: a Frame, passed
 * through or extended, means success, and KStream.theEmptyStream means no match, which callers
 * test by reference. Functor checks strip the head symbol and pass the argument list on, and list
 * walkers bind one element after another to catalog variables. Combining steps use flatmap and
 * interleave with promise or internal-function objects that carry this object, a number and the
 * arguments. No fields are used here, and the query and cross-cons steps read their inputs from
 * the environment, so those variables must be bound first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
        using System;
		using Object=System.Object;

public partial class AmbClosure :
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom,
 Zenletia.Kablok.Runtime.utils.DelayedCallInterface
{

		/// <summary>
		/// Succeeds only for a form headed by FunctorSymbol. A non-null result from
		/// wfeFunctorCheckExpression counts as a match, and the assignment reuses exp for that
		/// result. The cast to Compound relies on a matched result being a list, and only its
		/// argument list (cdr) is checked further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateFirstOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				// No match is reported as the shared empty stream, never as null, so callers can
				// compare against it by reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Accepts an argument list of exactly one element that is equalp to FirstOperandKeyword
		/// and returns the incoming frame with no new bindings. Example: for (F k), with F the
		/// functor symbol and k the keyword, the cdr is (k). That list is non-nil, its tail is nil
		/// and its car matches, so cframe comes back; (k k) or () give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// After the outer negation, the frame is returned only when the list is non-nil, its
			// tail is nil and its car matches. The nil test comes first so that short-circuiting
			// keeps exp.cdr and exp.car from being read on the empty list.
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.FirstOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Same functor check as ParseFirstOperand. The six Parse/Validate pairs differ only in the
		/// keyword they compare, so a change to the shape rule has to be made in all six.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateSecondOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// The keyword must be the only element: (x k) fails because its car is x and it has two
		/// elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.SecondOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Functor check for the third-operand keyword form. As in the other pairs, a form with a
		/// different head gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateThirdOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Succeeds for a one-element list holding ThirdOperandKeyword and returns cframe
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.ThirdOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Functor check for the fourth-operand keyword form, passing the argument list to
		/// ValidateFourthOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateFourthOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Succeeds only for a one-element list holding FourthOperandKeyword. Example: () fails the
		/// nil test, and (k extra) fails the tail test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.FourthOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Functor check for the fifth-operand keyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateFifthOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Succeeds only for a one-element list equalp to FifthOperandKeyword, adding no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.FifthOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Functor check for the sixth-operand keyword form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSixthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return ValidateSixthOperand((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Succeeds only for a one-element list equalp to SixthOperandKeyword and returns cframe as
		/// the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSixthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(Keywords.SixthOperandKeyword)))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Answers whether the stored query has any match. It takes the head of the value bound to
		/// QueryVariable, runs it from an empty PairFrame and maps a result that is not the empty
		/// stream to Globals.TRUE, else to Globals.FALSE. Only emptiness is tested, and the matches
		/// themselves are not returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStreamQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// QueryVariable must already be bound in env, because getHead is called on whatever
			// the lookup returns.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = (env.lookupVariable(SymbolCatalog.QueryVariable).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test is by reference, so FALSE is reported only when the result is the
			// theEmptyStream object itself.
			if (!(((matches = InterleaveWithDeferredTail(head, emptyFrame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
	
		/// <summary>
		/// Computes the bindings of EvaluateBindingForm for exp at once. It then interleaves them
		/// with a GenericPromise built from this object, the number 13 and the same four arguments,
		/// so the second part is handed over as an object rather than computed here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithDeferredTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe1 is the same reference as cframe, and it is the frame placed in the promise's
			// argument array.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			bindings = EvaluateBindingForm(exp, cframe, env, globals);
			// The argument array order is exp, cframe1, env, globals. interleave is called on the
			// eager result, which may be a frame or the empty stream.
			return bindings.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new Object[] {exp,cframe1,env,globals}));
		}
	
		/// <summary>
		/// Passes all four arguments unchanged to EvaluateStreamBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStreamForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateStreamBody(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Works like EvaluateBindingForm, but the head must match StreamFunctorSymbol instead of
		/// FunctorSymbol, and any other form yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStreamBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.StreamFunctorSymbol)) != null)
			{
				return EvaluateStreamSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Passes the argument list twice, once as the list to wrap and once as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStreamSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Returns cframe extended with SegmentVariable bound to a SegmentAtom that runs from exp
		/// to nil, which is the whole argument list. Example: (S a b), with S the stream functor,
		/// binds SegmentVariable to the segment (a b). No test is made here, so the functor check
		/// is the only place this form can fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The car elements are not inspected, so an empty argument list still produces a
			// binding to an empty segment.
			return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentVariable, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// The same segment binding as the stream form, but keyed on FunctorSymbol. A form (F a b)
		/// yields a frame with SegmentVariable bound to the segment (a b), and this is the eager
		/// part used by InterleaveWithDeferredTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunctorSymbol)) != null)
			{
				return EvaluateBindingSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Passes the argument list twice, once as the list to wrap and once as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddBindingSegment(exp, exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Binds the same SegmentVariable as AddSegmentBinding, so the forms keyed on FunctorSymbol
		/// and on StreamFunctorSymbol give bindings of the same shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentVariable, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Builds a new frame from an empty PairFrame, without any caller frame, from a list of
		/// exactly four elements. It binds the elements in order to FirstFieldVariable through
		/// FourthFieldVariable. Example: (w x y z) gives First=w, Second=x, Third=y and Fourth=z,
		/// while a list of three or five elements yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourFieldFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Checking the length first is what lets the three cdr steps below reach four cars
			// without hitting nil.
			if ((exp.Length() == 4))
			{
				// Each element is cast to Flowable, so list elements must be Flowable values. The
				// frame returned by addBinding is kept and extended by the next step.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstFieldVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondFieldVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ThirdFieldVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FourthFieldVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Reads seven variables from env and makes two apply calls. First InnerFunctionVariable is
		/// applied to the one-element list built from InnerArgumentVariable and nil. Its result
		/// then sits in a chain where ConsHead is crossCons-ed onto FirstField, onto that result,
		/// onto FirstField again, then SecondField, FourthField and ThirdField, ending at nil.
		/// ApplyFunctionVariable is applied to the whole chain, so FirstField appears twice and
		/// FourthField comes before ThirdField.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCrossConsPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// C# evaluates arguments before making a call, so every lookup and the inner apply
			// finish before the outer apply runs. Both apply calls pass null as their second
			// argument and globals as their third.
			return env.lookupVariable(SymbolCatalog.ApplyFunctionVariable).apply(env.lookupVariable(SymbolCatalog.ConsHeadVariable).crossCons(env.lookupVariable(SymbolCatalog.FirstFieldVariable).crossCons(env.lookupVariable(SymbolCatalog.InnerFunctionVariable).apply(env.lookupVariable(SymbolCatalog.InnerArgumentVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstFieldVariable).crossCons(env.lookupVariable(SymbolCatalog.SecondFieldVariable).crossCons(env.lookupVariable(SymbolCatalog.FourthFieldVariable).crossCons(env.lookupVariable(SymbolCatalog.ThirdFieldVariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
		}
	
		/// <summary>
		/// Starts from an empty frame, binds the first three list elements to FirstOperandVariable,
		/// SecondOperandVariable and ThirdOperandVariable, then passes the rest on. Example: (a b c
		/// d e) binds a, b and c and passes (d e) to EvaluateRemainingOperands. (a b) fails at the
		/// third nil test and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each of the three steps tests for nil before reading car, and exp moves one cdr
			// forward after each binding.
			bool isNil = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(isNil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstOperandVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isNil = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(isNil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondOperandVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isNil = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if (!(isNil))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ThirdOperandVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Reached only after three elements were bound, and exp may now be nil.
			return EvaluateRemainingOperands(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Fills HeadOperandVariable from the first remaining element or with Globals.FALSE. If no
		/// elements are left, or EvaluateHeadOperand gives nothing for the first one, only the
		/// fallback applies: BindOperandTail on (FALSE . exp). That binds HeadOperandVariable to
		/// FALSE and passes exp on unchanged. Otherwise the head's results are flatmapped through
		/// an internal function carrying this object, the number 11, exp, env and globals, and that
		/// stream is interleaved with the same fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operandStream = null;
			bool hasMore = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp);
			if (!(hasMore))
			{
				// Example: after (a b c), exp is nil, so (FALSE) is passed. BindOperandTail binds
				// HeadOperandVariable to FALSE, then EvaluateOperandTail gets nil and
				// BindFinalOperand binds FinalOperandVariable to FALSE through (FALSE), returning
				// that frame.
				return BindOperandTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				operandStream = EvaluateHeadOperand(exp.car, cframe, env, globals);
				// hasMore is reused here with the opposite sense: it is true when the head operand
				// gave the empty stream.
				hasMore = (operandStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (!(hasMore))
				{
					// The fallback is computed eagerly as the argument to interleave, so results
					// that use the head element and the result where FALSE stands in for it come
					// from one call. The cast to Forzable is applied to whatever BindOperandTail
					// returns.
					return operandStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[] {exp,env,globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindOperandTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindOperandTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
	
		/// <summary>
		/// Passes the element straight to MatchHeadOperand, and the caller tests that result
		/// against the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadOperand(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Binds HeadOperandVariable to the first element in the incoming frame and continues with
		/// the rest in EvaluateOperandTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A nil list has no head to bind, so the empty stream reports no match.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.HeadOperandVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return EvaluateOperandTail(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// The next stage after EvaluateRemainingOperands. It tries EvaluateOperandValue on the
		/// next element and flatmaps any results through an internal function carrying this object,
		/// the number 10, exp, env and globals. It interleaves that stream with the
		/// BindFinalOperand fallback on (FALSE . exp).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operandStream = null;
			bool hasMore = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp);
			if (!(hasMore))
			{
				return BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				operandStream = EvaluateOperandValue(exp.car, cframe, env, globals);
				// As above, hasMore here is true when the element gave the empty stream.
				hasMore = (operandStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if (!(hasMore))
				{
					return operandStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[] {exp,env,globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					// Example: with exp = (d) and no result for d, (FALSE d) has two elements, so
					// BindFinalOperand returns the empty stream. The FALSE fallback binds
					// something only when exp is nil.
					return BindFinalOperand(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
	
		/// <summary>
		/// Passes the element unchanged to EvaluateSegmentOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentOperand(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Accepts exactly one element and binds it to FinalOperandVariable in the incoming frame,
		/// while nil or a list of two or more elements gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FinalOperandVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Only a SegmentAtom has anything to evaluate, and its segmentValue list goes on to
		/// EvaluateSegmentValue. Any other expression yields the empty stream, which
		/// EvaluateOperandTail treats as no result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
			{
				return EvaluateSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Passes the segment list twice to BindSegmentOperand, in the same way the other segment
		/// helpers here pass their list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentOperand(exp, exp, cframe, env, globals);
		}
}
}
