/*
 * Implements four rule bodies of a pattern-matching rewrite language as one closure, and apply
 * picks the body by closureid. Each body first matches its argument list into a Frame of bindings
 * and adjoins that frame to the closure environment. It then calls helper functions that it looks
 * up in the environment by symbol. Body 3 parses a redim-style form with an optional preserve
 * marker and builds a new array through GetNewArrayExpression and GenerateSpecialArray; body 2
 * returns its second argument; body 1 maps an integer format code to a named format through
 * IdKeyword; body 0 strips side effects from an expression and may queue a declaration as a
 * pre-statement. Matching is stream based: an empty stream means no match, and the numbered labels
 * handled in call chain the steps through flatmap.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using ExtractedDesignInfoFeeder;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Every step returns a Flowable: KStream.theEmptyStream means the match failed, and a Frame
	/// returned directly is a single successful solution. Continuations are GenericInternalFunction
	/// or GenericPromise objects that capture values in a state array and re-enter call with a
	/// label. The label and the order of captured values at each construction site must therefore
	/// agree with the matching case in call.
	/// </summary>
	[Serializable()]
	public class LogicFormClosure : ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of body 3. It binds OriginalArrayRef to the first argument and
		/// parses the second as a VbPlusRedimArray form. Each parse is filtered through the guard
		/// in label 7, and label 8 then requires exactly two more arguments, so a matching call has
		/// four arguments. A missing element at any point yields the empty stream. Example: for (a
		/// (redim ...) q x), a is bound, the redim form is parsed, q becomes InconsistentArrayQuery
		/// and x is only counted.
		/// </summary>
		public Flowable EvaluateArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.OriginalArrayRef, (Flowable)exp.getCar()));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				// Label 8 captures the arguments after the redim form, so the trailing-argument
				// check runs only on frames that passed the guard.
				return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 8 continuation: cframe is a frame that passed the guard, and exp is the list of
		/// arguments left after the redim form. Only the first of the two is bound, as
		/// InconsistentArrayQuery; the length check still requires the second to exist, and any
		/// other count fails.
		/// </summary>
		public Flowable BindTwoArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.InconsistentArrayQuery, (Flowable)exp.getCar()));
				return  cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard that label 7 runs on each parsed frame. It reads GenerateCsharp and passes each of
		/// its values to ResolveConditional through label 5. The guard passes when that flag is not
		/// FALSE, or else when MatchesPattern finds no match.
		/// </summary>
		public Flowable LookupAndApply (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return env.lookupVariable(SymbolAtoms.GenerateCsharp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,env,globals));
		}
		
		public Flowable EvaluateExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return ExpandFunctorExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A condition that is still symbolic raises an error instead of counting as a failed
		/// match. A FALSE flag falls through to MatchesPattern, whose result SelectBranch checks
		/// again; any other value is the guard result, so the whole acts as a short-circuit OR.
		/// </summary>
		public Flowable ResolveConditional (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( arg.symbolicP() != false)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return MatchesPattern(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,env,globals));
			}
			else
				return (Flowable)arg;
		}
		
		/// <summary>
		/// Runs the schema matcher MatchSchArgs over the Dimensions value with EnvironmentMatcher
		/// and inverts the outcome. An empty result stream gives TRUE, and any match gives FALSE.
		/// </summary>
		public Flowable MatchesPattern (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			// Dimensions holds the SegmentAtom bound by BindFunctionSegment; only the first value
			// of the lookup is used.
			Sexp expr = env.lookupVariable(SymbolAtoms.Dimensions).getHead();
			Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// MatchSchArgs and the SchMatcherInternalFunction continuation each get their own
			// EnvironmentMatcher over the same env. The code uses only whether the combined stream
			// is empty.
			if ((tmp = new MatchSchArgs().apply(new SchMatcherFuncList(new EnvironmentMatcher(env), null), expr, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Sch, new SchMatcherFuncList(new EnvironmentMatcher(env), null), expr, env))) == KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
			
		}
		
		/// <summary>
		/// Does the same check as ResolveConditional but has no fallback. FALSE stays FALSE, and
		/// the guard in label 7 then drops the frame.
		/// </summary>
		public Flowable SelectBranch (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( arg.symbolicP() != false)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
				return (Flowable)arg;
		}
		
		/// <summary>
		/// The form must start with the VbPlusRedimArray functor; when wfeFunctorCheckExpression
		/// returns null, the result is the empty stream. The operands after the functor go to
		/// ExpandBody.
		/// </summary>
		public Flowable ExpandFunctorExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VbPlusRedimArray)) != null)
			{
				return ExpandBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandBody (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return EvaluateOperands (exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Produces two alternative parses of the operand list. If the first operand is a bare
		/// VbPlusPreserve form, label 3 continues with PreserveQuery TRUE on the operands after it.
		/// That stream is interleaved with the parse that treats the whole list as unmarked, with
		/// PreserveQuery FALSE. An empty list goes straight to BindOperands, which fails because it
		/// finds no Ref element.
		/// </summary>
		public Flowable EvaluateOperands (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Flowable retr = null;
			if (Compound.nil == exp)
			{
				return BindOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			
			// A non-empty result means the first operand is the preserve marker. Its frame goes to
			// label 3, whose state keeps the full list so that the marker can be dropped with cdr.
			if ((retr = EvaluateOperand(exp.getCar(), cframe, env, globals)) != KStream.theEmptyStream)
			{
				return retr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp,env,globals)).interleave((Forzable)BindOperands(new Compound(Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return BindOperands(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			
		}
		
		public Flowable EvaluateOperand (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return ExpandTailExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Expects a list shaped (flag ref arrayForm . modifs). The flag is the TRUE or FALSE that
		/// EvaluateOperands or label 3 put in front; it becomes PreserveQuery, and the next element
		/// becomes Ref. The array form is parsed next, and label 2 binds the rest as Modifs.
		/// Example: (TRUE r (ArrayKeyword (DimensionsKeyword d1 d2) t) m) binds Ref=r,
		/// Dimensions=(d1 d2), InnerTypeOpt=(t) and Modifs=(m).
		/// </summary>
		public Flowable BindOperands (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.PreserveQuery, (Flowable)exp.getCar()));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Ref, (Flowable)exp.getCar()));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			if (exp != Compound.nil)
			{
				return ExpandOperatorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 2: binds all remaining operands as one SegmentAtom under Modifs, including an
		/// empty remainder, so this step adds no condition of its own.
		/// </summary>
		public Flowable BindSegmentArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Modifs, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The element after Ref must be an ArrayKeyword form; ExpandOperatorBody parses its body.
		/// </summary>
		public Flowable ExpandOperatorExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ArrayKeyword)) != null)
			{
				return ExpandOperatorBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element of the array form must be a DimensionsKeyword form, and label 1 then
		/// binds whatever follows it as InnerTypeOpt. An array form with an empty body fails.
		/// </summary>
		public Flowable ExpandOperatorBody (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if (exp != Compound.nil)
			{
				return ExpandFunctionExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp.cdr,env,globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 1: binds the elements after the dimensions form, possibly none, as the
		/// InnerTypeOpt segment.
		/// </summary>
		public Flowable BindOperandSegment (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return BindSegmentFrameRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrameRest (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.InnerTypeOpt, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches the DimensionsKeyword form inside the array form; everything after the functor
		/// becomes the Dimensions segment.
		/// </summary>
		public Flowable ExpandFunctionExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DimensionsKeyword)) != null)
			{
				return ExpandFunctionBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandFunctionBody (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return BindFunctionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// MatchesPattern and DefineMatchers both read Dimensions later.
		/// </summary>
		public Flowable BindFunctionSegment (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Dimensions, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Recognizes the preserve marker: a VbPlusPreserve form with no arguments, which
		/// CheckEndOfList verifies.
		/// </summary>
		public Flowable ExpandTailExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VbPlusPreserve)) != null)
			{
				return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Any argument after the VbPlusPreserve functor means the marker does not match.
		/// </summary>
		public Flowable CheckEndOfList (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if (exp == Compound.nil)
			{
				return  cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final step of body 3. It runs in an environment holding every binding from the parse. It
		/// first defines InnerType by calling GetInnerArrayType with OriginalArrayRef followed by
		/// the spliced InnerTypeOpt elements. It then defines NewArrayValue by calling
		/// GetNewArrayExpression with FALSE, InnerType and Dimensions. Each definition is forced
		/// with forceAllSolutions before a later lookup reads it.
		/// </summary>
		public Flowable DefineMatchers (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			((Sexp)env.defineVariable(SymbolAtoms.InnerType, env.lookupVariable(SymbolAtoms.GetInnerArrayType).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(env.lookupVariable(SymbolAtoms.InnerTypeOpt).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.NewArrayValue, env.lookupVariable(SymbolAtoms.GetNewArrayExpression).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// GenerateSpecialArray receives eight arguments. Unlike InnerTypeOpt above, the Modifs
			// and Dimensions segments are passed with crossCons, so each arrives as one argument
			// and is not spliced.
			return env.lookupVariable(SymbolAtoms.GenerateSpecialArray).apply(env.lookupVariable(SymbolAtoms.OriginalArrayRef).crossCons(env.lookupVariable(SymbolAtoms.InconsistentArrayQuery).crossCons(env.lookupVariable(SymbolAtoms.PreserveQuery).crossCons(env.lookupVariable(SymbolAtoms.Modifs).crossCons(env.lookupVariable(SymbolAtoms.InnerType).crossCons(env.lookupVariable(SymbolAtoms.Dimensions).crossCons(env.lookupVariable(SymbolAtoms.NewArrayValue).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil)))))))), null, globals);
		}
		
		/// <summary>
		/// Body 2 accepts exactly four arguments and binds only the first two. The third and fourth
		/// are counted but never bound.
		/// </summary>
		public Flowable BindFourArguments (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.OriginalArrayRef, (Flowable)exp.getCar()));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.ConvertedArray, (Flowable)exp.getCar()));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body 2 therefore returns its second argument.
		/// </summary>
		public Flowable LookupSecondVariable (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return env.lookupVariable(SymbolAtoms.ConvertedArray);
		}
		
		/// <summary>
		/// Body 1 accepts exactly one argument and binds it to Frmt. An empty list or any extra
		/// argument fails.
		/// </summary>
		public Flowable BindSingleArgument (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Frmt, (Flowable)exp.getCar()));
				return cframe;
			}
			
		}
		
		public Flowable EvaluateFirstPattern (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return ResolveMatchedPatterns(env, globals);
		}
		
		/// <summary>
		/// Converts Frmt through GetIntLiteralValue and compares the result, in order, with seven
		/// constants. The first equal constant picks a format-name atom, which is passed to
		/// IdKeyword in a one-element list. Example: a value equal to KnownNameAtoms.OneValue fails
		/// the OleFormatCode test, matches the next test, and yields IdKeyword applied to
		/// (TextFormatName). When nothing matches, the method returns Compound.nil instead of the
		/// empty stream, so the body still succeeds.
		/// </summary>
		public Flowable ResolveMatchedPatterns (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			// Only the first result of GetIntLiteralValue is compared.
			Sexp expr = env.lookupVariable(SymbolAtoms.GetIntLiteralValue).apply(env.lookupVariable(SymbolAtoms.Frmt).crossCons(Compound.nil), null, globals).getHead();
			Flowable tmp = null;
			// The match frames come back as the empty PairFrame.nil they were given, so adjoining
			// them adds no bindings; only the choice of branch matters.
			if ((tmp = MatchSeventhKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				// Each argument list is built on first use and kept in a static field of
				// KnownNameAtoms, and later calls reuse it.
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound08 != null ? KnownNameAtoms.ReservedCompound08 : (KnownNameAtoms.ReservedCompound08 = new Compound(KnownNameAtoms.RtfFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchSixthKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound07 != null ? KnownNameAtoms.ReservedCompound07 : (KnownNameAtoms.ReservedCompound07 = new Compound(KnownNameAtoms.TextFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchFifthKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound06 != null ? KnownNameAtoms.ReservedCompound06 : (KnownNameAtoms.ReservedCompound06 = new Compound(KnownNameAtoms.BitmapFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchFourthKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound05 != null ? KnownNameAtoms.ReservedCompound05 : (KnownNameAtoms.ReservedCompound05 = new Compound(KnownNameAtoms.DibFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchThirdKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound04 != null ? KnownNameAtoms.ReservedCompound04 : (KnownNameAtoms.ReservedCompound04 = new Compound(KnownNameAtoms.EnhancedMetafileFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchSecondKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound03 != null ? KnownNameAtoms.ReservedCompound03 : (KnownNameAtoms.ReservedCompound03 = new Compound(KnownNameAtoms.MetafilePictFormatName, Compound.nil)), null, globals);
			}
			else
			if ((tmp = MatchFirstKeyword(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return env.lookupVariable(SymbolAtoms.IdKeyword).apply(KnownNameAtoms.ReservedCompound02 != null ? KnownNameAtoms.ReservedCompound02 : (KnownNameAtoms.ReservedCompound02 = new Compound(KnownNameAtoms.PaletteFormatName, Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
			
		}
		
		/// <summary>
		/// All seven MatchXKeyword methods have this shape. Each compares with equalp against one
		/// constant and returns the unchanged frame on equality or the empty stream otherwise. This
		/// one selects PaletteFormatName and is tried last.
		/// </summary>
		public Flowable MatchFirstKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.PaletteFormatId) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects MetafilePictFormatName.
		/// </summary>
		public Flowable MatchSecondKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.MetafilePictFormatId) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects EnhancedMetafileFormatName.
		/// </summary>
		public Flowable MatchThirdKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.EnhancedMetafileFormatId) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects DibFormatName.
		/// </summary>
		public Flowable MatchFourthKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.DibFormatId) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects BitmapFormatName.
		/// </summary>
		public Flowable MatchFifthKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.TwoInteger) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects TextFormatName.
		/// </summary>
		public Flowable MatchSixthKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.OneValue) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Selects RtfFormatName and is tried first.
		/// </summary>
		public Flowable MatchSeventhKeyword (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ( expr.equalp(KnownNameAtoms.OleFormatCode) != true)
			{
				return KStream.theEmptyStream;
			}
			
			return  cframe;
		}
		
		/// <summary>
		/// Body 0 needs at least one argument. The first is bound to Expression, and the rest,
		/// possibly empty, are bound to the VarNameOpt segment.
		/// </summary>
		public Flowable BindHeadSymbol (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Expression, (Flowable)exp.getCar()));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.VarNameOpt, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable RunPipeline (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			return EvaluateProgram(env, globals);
		}
		
		/// <summary>
		/// Calls GetExpressionWithoutSecondaryEffectsWithDecl with Expression followed by the
		/// spliced VarNameOpt elements and takes the first result. An Epair result with exactly two
		/// parts goes to EvaluateCondition; any other result is bound as UnexpectedValue and
		/// handled by FinishEvaluation.
		/// </summary>
		public Flowable EvaluateProgram (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Sexp expr = env.lookupVariable(SymbolAtoms.GetExpressionWithoutSecondaryEffectsWithDecl).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(env.lookupVariable(SymbolAtoms.VarNameOpt).crossAppend(Compound.nil)), null, globals).getHead();
			Flowable tmp = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if ((tmp = MatchDefinitionHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return EvaluateCondition(env, globals);
			}
			else
			if ((tmp = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead());
				return FinishEvaluation(env, globals);
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(KnownNameAtoms.MatchCaseMarker);
			}
			
		}
		
		/// <summary>
		/// Reports the unexpected result to the console with InvalidExpressionResultMessage and
		/// forces the call so the report happens now. It then returns the original Expression, not
		/// the helper's result.
		/// </summary>
		public Flowable FinishEvaluation (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			env.lookupVariable(SymbolAtoms.ReportErrorToConsole).apply(KnownNameAtoms.InvalidExpressionResultMessage.crossCons(env.lookupVariable(SymbolAtoms.UnexpectedValue).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.Expression);
		}
		
		/// <summary>
		/// Binds any expression, so it serves as the catch-all branch after MatchDefinitionHead.
		/// </summary>
		public Flowable BindExpression (Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.UnexpectedValue, (Flowable)expr));
			return  cframe;
		}
		
		/// <summary>
		/// NullQuery tests Declaration. If its first result is anything other than FALSE, the
		/// declaration is skipped; otherwise ExecuteAssignment runs and is forced. Both paths
		/// return ResultingExpression from the Epair.
		/// </summary>
		public Flowable EvaluateCondition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			Flowable retr;
			if ( env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.Declaration).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )
			{
				retr = Globals.FALSE;
			}else
			{
				retr = Globals.TRUE;
			}
			
			(retr.getHead() == Globals.FALSE ? Globals.TRUE : ExecuteAssignment(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.ResultingExpression);
		}
		
		/// <summary>
		/// Sets InhibitSendDeclarationOutQuery to TRUE while the declaration is processed. The
		/// previous value is saved in InhibitSendDeclarationPrev, defined in the current
		/// environment. ProcessStatement's result is wrapped in a one-element list and sent as the
		/// AddPreStats message to StatementsControl through MUtils.the_sexecuting.
		/// </summary>
		public Flowable ExecuteAssignment (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			((Sexp)env.defineVariable(SymbolAtoms.InhibitSendDeclarationPrev, env.lookupVariable(SymbolAtoms.InhibitSendDeclarationOutQuery))).forceAllSolutions();
			env.setVariable(SymbolAtoms.InhibitSendDeclarationOutQuery, Globals.TRUE).forceAllSolutions();
			MUtils.the_sexecuting(SymbolAtoms.AddPreStats, env.lookupVariable(SymbolAtoms.StatementsControl)).apply(env.lookupVariable(SymbolAtoms.ProcessStatement).apply(env.lookupVariable(SymbolAtoms.Declaration).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// The restore is the last step, so both ProcessStatement and AddPreStats run with the
			// flag TRUE. The method returns what setVariable returns.
			return env.setVariable(SymbolAtoms.InhibitSendDeclarationOutQuery, env.lookupVariable(SymbolAtoms.InhibitSendDeclarationPrev));
		}
		
		/// <summary>
		/// Matches (Epair declaration resultingExpression).
		/// </summary>
		public Flowable MatchDefinitionHead (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
			{
				return BindDefinitionPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two parts: Declaration is bound to the first and ResultingExpression to
		/// the second.
		/// </summary>
		public Flowable BindDefinitionPair (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Declaration, (Flowable)exp.getCar()));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.ResultingExpression, (Flowable)exp.getCar()));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Re-entry point for continuations. label selects the step, and state holds the values
		/// captured when the continuation was built, in construction order. arg is the value
		/// flowing through the stream, usually a Frame. An unknown label returns null.
		/// </summary>
		public override Flowable call (Int32 label, object[] state, Sexp arg) 
		{
			Flowable tmp = null;
			switch (label)
			{
				case 9 : 
				{
					// Labels 9 and 0 adjoin the frame to the closure's own env and store the
					// result in the static InternalFunction.addjoinresult before using it. Their
					// state holds only globals.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return DefineMatchers(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals )state[0]);
				}
				
				case 8 : 
				{
					return BindTwoArguments((Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals )state[2]);
				}
				
				case 7 : 
				{
					// Label 7 guard: the flag stream is computed in env extended by the parsed
					// frame, and state holds env and globals.
					if ((tmp = LookupAndApply(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Globals )state[1]))
					 == KStream.theEmptyStream)
					{
						return  KStream.theEmptyStream;
					}
					
					// A single-value result keeps or drops the frame directly. A result with
					// several values goes through label 6, which yields the frame once for each
					// non-FALSE value.
					if ( tmp .isSingletonStream() == true)
					{
						if (tmp != Globals.FALSE)
						{
							return arg;
						}
						return  KStream.theEmptyStream;
					}
					else
						return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,arg));
					
				}
				
				case 6 : 
				{
					// Note that on success this returns the frame saved in state, not
					// the guard stream.
					if ((Sexp)arg != Globals.FALSE)
					{
						return  (Flowable)state[0];
					}
					else
						return KStream.theEmptyStream;
					
				}
				
				case 5 : 
				{
					return ResolveConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals )state[1]);
				}
				
				case 4 : 
				{
					return SelectBranch(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Globals )state[1]);
				}
				
				// Runs after the preserve marker matched. state[0] is the full operand list, so
				// cdr drops the marker, and TRUE is put in front as the PreserveQuery flag for
				// BindOperands.
				case 3 : 
				{
					return BindOperands(new Compound(Globals.TRUE, ((Compound )state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals )state[2]);
				}
				
				case 2 : 
				{
					// state holds the operands after the array form, then env and globals.
					return BindSegmentArguments((Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals )state[2]);
				}
				
				case 1 : 
				{
					return BindOperandSegment((Compound )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals )state[2]);
				}
				
				case 0 : 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					return RunPipeline(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals )state[0]);
				}
				
			}
			return  null;
		}
		
		/// <summary>
		/// The globals argument is not kept; env goes to the base ClosureAtom.
		/// </summary>
		public LogicFormClosure (Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Selects the body in apply: 0, 1, 2 or 3. Any other value leaves tmp null, and apply then
		/// returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// args is the argument list, and exp is compared with SymbolAtoms.Callxoperator to choose
		/// the calling mode. Under Callxoperator, bodies 3 and 0 continue over every frame their
		/// argument match yields, through labels 9 and 0. In the other mode, only the first frame
		/// is used.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) 
		{
			Flowable ret = null;
			Flowable tmp = null;
			switch (closureid)
			{
				case 3 : 
				{
					if ((tmp = EvaluateArguments(args, env, globals)) != KStream.theEmptyStream)
					{
						// Each frame from EvaluateArguments becomes a separate DefineMatchers call
						// under Callxoperator.
						if (exp == SymbolAtoms.Callxoperator)
						{
							ret = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9, globals));
						}
						else
							ret = DefineMatchers(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
						
					}
					
					break;
				}
				
				case 2 : 
				{
					if ((tmp = BindFourArguments(args, env, globals)) != KStream.theEmptyStream)
					{
						// The frame from BindFourArguments is adjoined on top of the closure
						// environment.
						ret = LookupSecondVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					
					break;
				}
				
				case 1 : 
				{
					if ((tmp = BindSingleArgument(args, env, globals)) != KStream.theEmptyStream)
					{
						ret = EvaluateFirstPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					
					break;
				}
				
				case 0 : 
				{
					if ((tmp = BindHeadSymbol(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp == SymbolAtoms.Callxoperator)
						{
							ret = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, globals));
						}
						else
							ret = RunPipeline(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
						
					}
					
					break;
				}
				
			}
			// Runs only when the argument list did not match. Under Callxoperator the failure is
			// the empty stream; otherwise a SymbolAtom exp is returned as is, and anything else
			// raises OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					return  KStream.theEmptyStream;
				}
				
				if ( exp is SymbolAtom == true)
				{
					return  (Flowable)exp;
				}
				
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			
			return  ret;
		}
		
		/// <summary>
		/// Copies the closure for another environment and keeps closureid.
		/// </summary>
		public override ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		{
			return new LogicFormClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Matcher that MatchesPattern hands to MatchSchArgs. It accepts a two-part
		/// (VbPlusToKeyword first second) form whose first part equals neither ZeroValue nor
		/// OneValue. Example: if the first part equals ZeroValue, MatchTaggedSymbol succeeds, so
		/// MatchPair returns the empty stream and rejects the form.
		/// </summary>
		[Serializable()]public class EnvironmentMatcher : SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			
			public EnvironmentMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e) 
			{
				env = e;
			}
			
			public Flowable MatchExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VbPlusToKeyword)) != null)
				{
					return MatchPair(((Compound)exp).cdr, cframe, env, globals);
				}
				else
					return KStream.theEmptyStream;
				
			}
			
			/// <summary>
			/// This is a negation: a result from MatchElement rejects the form, and only its
			/// absence returns the frame. The second part is counted but not examined.
			/// </summary>
			public Flowable MatchPair (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				if (exp.Length() == 2)
				{
					if (MatchElement(exp.car, cframe, env, globals) != KStream.theEmptyStream)
					{
						return KStream.theEmptyStream;
					}
					
					return  cframe;
				}
				else
					return KStream.theEmptyStream;
				
			}
			
			/// <summary>
			/// Tests ZeroValue at once and OneValue through a GenericPromise that re-enters call
			/// with label 0. MatchPair needs only one success, because any non-empty stream rejects
			/// the form.
			/// </summary>
			public Flowable MatchElement (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
				Flowable res = null;
				res = MatchTaggedSymbol(exp, cframe, env, globals);
				return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,frame,env,globals));
			}
			
			public Flowable MatchLeafSymbol (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				if ( exp.equalp(KnownNameAtoms.OneValue) != true)
				{
					return KStream.theEmptyStream;
				}
				
				return  cframe;
			}
			
			public Flowable MatchTaggedSymbol (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				if ( exp.equalp(KnownNameAtoms.ZeroValue) != true)
				{
					return KStream.theEmptyStream;
				}
				
				return  cframe;
			}
			
			/// <summary>
			/// Label 0 is the deferred MatchLeafSymbol test; state holds exp, frame, env and
			/// globals in that order.
			/// </summary>
			public override Flowable call (Int32 label, object[] state, Sexp arg) 
			{
				switch (label)
				{
					case 0 : 
					{
						return MatchLeafSymbol((Sexp )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals )state[3]);
					}
					
				}
				return  null;
			}
			
			/// <summary>
			/// Entry point the schema matcher calls; it delegates to MatchExpression.
			/// </summary>
			public override Flowable match (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals  globals) 
			{
				return MatchExpression(exp, cframe, env, globals);
			}
		}
	}
}
