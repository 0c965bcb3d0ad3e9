/*
 * Tests a parsed expression against fixed message-box style names and yields a stream of frames
 * for a logic-style evaluator. Each DispatchTo method asks WfeHelper.wfeFunctorCheckExpression
 * whether the expression has the AmpId functor. If so, it hands the argument list to its MatchTag
 * partner, which succeeds only when that list holds exactly one element equal to one
 * VbNameMappings name. The DispatchTo and MatchTag methods add no bindings: success returns the
 * caller's frame unchanged and failure returns KStream.theEmptyStream. The InterleaveDeferred
 * methods run one branch now and interleave it with a GenericPromise over the same arguments, and
 * the ForwardTo methods are plain delegations into these chains.
 */
using System;

using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list whose element is equalp to
		/// VbMsgBoxRtlReadingName. For example, (X) with X equal to that name returns cframe, while
		/// () or (X Y) fall through to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test must come first: && short-circuits, so exp.cdr and exp.car are never
			// read on the empty list. The cdr test rejects lists with extra elements even when the
			// first one matches.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbMsgBoxRtlReadingName))
			{
				// The input frame itself is the one-element success stream. Matching a constant
				// binds no variables, so there is nothing to extend.
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The expression must pass the AmpId functor check before its arguments are looked at.
		/// Otherwise the result is the empty stream and MatchTagBravo is never called.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToBravo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The parameter exp is overwritten with the check's result, and a null result means
			// the functor did not match. Past this point exp holds the checked value, not the
			// caller's original.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// cdr skips the head element and passes only the argument list, which
				// MatchTagBravo expects to hold exactly one element. The cast throws
				// InvalidCastException if the checked value is not a Compound.
				return MatchTagBravo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same shape as the other MatchTag methods, keyed on VbMsgBoxRightName. An argument list
		/// of (VbMsgBoxRightName) yields cframe, and a list whose only element is
		/// VbMsgBoxRtlReadingName yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagBravo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// All three conditions must hold: the list is non-empty, has no second element, and
			// its single element is equalp to the name.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbMsgBoxRightName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Gate for the Charlie tag: a non-AmpId expression returns the empty stream at once. An
		/// AmpId expression returns whatever MatchTagCharlie makes of its arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToCharlie(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The argument list, not the whole expression, is what MatchTagCharlie compares,
				// so the head element never takes part in the name test.
				return MatchTagCharlie(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbMsgBoxSetForegroundName. It yields cframe only for a list with that single
		/// element, and the empty stream for any other list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagCharlie(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbMsgBoxSetForegroundName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Computes the Golf branch immediately and combines it through interleave with a second
		/// stream wrapped in a GenericPromise, so that second branch is not computed here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDeferredOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frNumber refers to the same frame that DispatchToGolf receives, so the deferred
			// branch starts from the same frame as the eager one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frNumber = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			
			// Only the Golf branch runs eagerly. For an AmpId expression with the single argument
			// VbDefaultButton1Name it yields cframe, and otherwise the empty stream.
			ret = DispatchToGolf(exp, cframe, env, globals);
			
			// The promise captures this closure, the integer 68 and the arguments in the order
			// exp, frame, env, globals. ret is non-null here unless cframe was null, because
			// DispatchToGolf returns either cframe or the empty stream.
			return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 68, new object[]{exp, frNumber, env, globals}));
		}
		
		/// <summary>
		/// Pure delegation, so the result is exactly the Delta match: cframe for an AmpId
		/// expression whose single argument equals VbDefaultButton4Name, and otherwise the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToDelta(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToEcho, which accepts only an AmpId expression with the
		/// single argument VbDefaultButton3Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToEcho(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToEcho(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToFoxtrot, which accepts only an AmpId expression with
		/// the single argument VbDefaultButton2Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToFoxtrot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToFoxtrot(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Applies the AmpId check, then MatchTagDelta. For example, an AmpId expression whose
		/// arguments are (VbDefaultButton4Name) gives cframe, and the same arguments under another
		/// functor give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The cast relies on the checked value being a Compound. cdr hands over only the
				// arguments.
				return MatchTagDelta(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbDefaultButton4Name. A two-element list whose first element matches still
		/// fails, because its cdr is not nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagDelta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbDefaultButton4Name))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The AmpId gate for the Echo tag. Failure of the functor check returns the empty stream
		/// without looking at the arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToEcho(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// Passes the arguments after the head element to MatchTagEcho.
				return MatchTagEcho(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbDefaultButton3Name. An argument of VbDefaultButton4Name is rejected here even
		/// though it passes MatchTagDelta.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagEcho(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbDefaultButton3Name))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The AmpId gate for the Foxtrot tag, which works the same way as the other DispatchTo
		/// methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToFoxtrot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// Only the argument list reaches MatchTagFoxtrot.
				return MatchTagFoxtrot(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbDefaultButton2Name. The single element must be equalp to it, and list length
		/// other than one always fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagFoxtrot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbDefaultButton2Name))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The eager branch of InterleaveDeferredOne. It passes AmpId expressions to MatchTagGolf
		/// and returns the empty stream for anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToGolf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The cast and cdr follow the same rule as the other DispatchTo methods: the head
				// element is dropped before matching.
				return MatchTagGolf(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbDefaultButton1Name. Because InterleaveDeferredOne calls this chain directly,
		/// its result is always part of that method's output.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagGolf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbDefaultButton1Name))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same structure as InterleaveDeferredOne, but the eager branch is the Kilo match and the
		/// promise carries the integer 65.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDeferredTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept alongside cframe so that the promise and the eager call share one frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frNumber = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			
			// For an AmpId expression with the single argument VbCriticalName this yields cframe,
			// and otherwise the empty stream.
			ret = DispatchToKilo(exp, cframe, env, globals);
			
			// The promise receives the same four arguments in the order exp, frame, env, globals.
			// The eager Kilo result comes from ret and the deferred result from the promise.
			return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 65, new object[]{exp, frNumber, env, globals}));
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToHotel. Its result is cframe only for an AmpId
		/// expression whose single argument equals VbInformationName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToHotel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToHotel(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToIndia, which is keyed on VbExclamationName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToIndia(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToIndia(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToJuliet, which is keyed on VbQuestionName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToJuliet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToJuliet(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// The AmpId gate for the Hotel tag. A non-matching functor yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToHotel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// Passes only the arguments after the head element to MatchTagHotel.
				return MatchTagHotel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbInformationName. For example, (VbInformationName) yields cframe and
		/// (VbQuestionName) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagHotel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbInformationName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The AmpId gate for the India tag, with the same check-then-match order as the other
		/// DispatchTo methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToIndia(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The cast assumes the checked value is a Compound before its cdr is read.
				return MatchTagIndia(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbExclamationName. An empty argument list fails at the nil test before any
		/// element is compared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagIndia(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbExclamationName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The AmpId gate for the Juliet tag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToJuliet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// Only the argument list is compared by MatchTagJuliet.
				return MatchTagJuliet(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbQuestionName. A list with a second element fails at the cdr test even if its
		/// first element matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagJuliet(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbQuestionName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The eager branch of InterleaveDeferredTwo. Non-AmpId expressions give the empty stream
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToKilo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The head element is dropped before the arguments reach MatchTagKilo.
				return MatchTagKilo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbCriticalName. It returns cframe for (VbCriticalName) and the empty stream for
		/// any other list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagKilo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbCriticalName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Same structure as the other InterleaveDeferred methods. Here the eager stream comes from
		/// EvaluateFourthForm and the promise carries the integer 62.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveDeferredThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Refers to the same frame that EvaluateFourthForm receives, so both streams start
			// from one frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frNumber = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			
			// Evaluated now, and its result must be a non-null Flowable because interleave is
			// called on it next.
			ret = EvaluateFourthForm(exp, cframe, env, globals);
			
			// The promise captures this closure and the arguments in the order exp, frame, env,
			// globals, and interleave merges its stream with ret.
			return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 62, new object[]{exp, frNumber, env, globals}));
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToLima. Its result is cframe only for an AmpId expression
		/// whose single argument equals VbRetryCancelName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToLima(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToLima(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Delegates unchanged to DispatchToMike, which is keyed on VbYesNoName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToMike(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return DispatchToMike(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Passes all four arguments straight to EvaluateFirstForm and returns its stream as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToPapa(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return EvaluateFirstForm(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Passes all four arguments straight to EvaluateSecondForm and returns its stream as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToQuebec(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return EvaluateSecondForm(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Passes all four arguments straight to EvaluateThirdForm and returns its stream as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardToRomeo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return EvaluateThirdForm(exp, cframe, env, globals);
			
		}
		
		/// <summary>
		/// The AmpId gate for the Lima tag. Failure returns the empty stream without calling
		/// MatchTagLima.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToLima(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// Only the arguments after the head element are matched.
				return MatchTagLima(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbRetryCancelName. For example, (VbRetryCancelName) gives cframe, and
		/// (VbYesNoName) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagLima(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbRetryCancelName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The AmpId gate for the Mike tag, using the same check-then-match order as the other
		/// DispatchTo methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchToMike(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				// The cast assumes a Compound, and cdr passes the argument list to MatchTagMike.
				return MatchTagMike(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Keyed on VbYesNoName. A list is accepted only if it is non-empty, has no second element,
		/// and its element is equalp to that name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagMike(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameMappings.VbYesNoName))
			{
				return cframe;
				
			}
			
			//EMPTY STREAM
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
	}
}
