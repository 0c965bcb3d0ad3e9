/*
 * Turns string, hex-number, Iif and HexValue expressions into converted Lisp forms, with closureid
 * picking which of four functions apply runs. Each function first pattern-matches its argument
 * list into a Frame of bindings, then runs its translation body in the closure environment
 * adjoined with that frame. A caller passing Callxoperator gets a lazy stream covering every
 * matching frame, built with flatmap and promises that come back through call with a numeric
 * label. Other callers get only the head frame's result. Failed matches give an empty stream, the
 * caller's symbol, or an OutOfTheLanguageException.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	
	/// <summary>
	/// Holds no state beyond closureid and the environment inherited from ClosureAtom, so getcopy
	/// can rebind the same function to another environment.
	/// </summary>
	[Serializable]
	public class MiscFunctionsClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument; an empty list or two or more arguments yield the empty
		/// stream and bind nothing.
		/// </summary>
		public Flowable MatchSuffixedStringArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			{
				if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					return this.MatchSuffixedString(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// Only a StringAtom can match; it is turned into a character list so the segment matcher
		/// can walk it element by element.
		/// </summary>
		public Flowable MatchSuffixedString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (exp is StringAtom)
				{
					return this.MatchSuffixedChars(((StringAtom) exp).toCharList(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		/// <summary>
		/// The list is passed as both start and cursor, so the segment bound to S1 starts out
		/// empty.
		/// </summary>
		public Flowable MatchSuffixedChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the split point where the rest of the list is exactly one character equal
		/// to CharS, with S1 holding everything before it. For example, with chars (a b c) where c
		/// equals CharS, the cursor moves to (b c), then to (c); the segment end follows it each
		/// time, and the third check succeeds.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable result = null;
			// The same segatom object is bound into the frame and then has its end moved by setEnd
			// inside the loop, so the bound segment keeps up with the cursor without a new
			// binding.
			SegmentAtom segatom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.S1, segatom));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchSuffixChar(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// A match is interleaved with a promise labelled 2, which resumes the search
					// from the next position using the original frame, so further split points
					// would also reach the stream.
					return result.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, frame, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segatom.setEnd(exp);
				}
			}
			// Reached when the cursor is nil, where MatchSuffixChar always fails, so this returns
			// the empty stream.
			return this.MatchSuffixChar(exp, cframe, env, globals);
		}
		
		public Flowable MatchSuffixChar(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a one-element list, meaning the candidate character must be the last one in
			// the string.
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil) && (exp.car.equalp(ConversionConstants.CharS))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ConvertSuffixedString(Environment env, Globals globals)
		{
			// Expands the S1 segment into a list with crossAppend, rebuilds a string from it with
			// StringSym, and hands that string to HexadecimalToColorformat.
			return ((Flowable) env.lookupVariable(LispSymbols.HexadecimalToColorformat)).apply(((Flowable) env.lookupVariable(LispSymbols.StringSym)).apply(((Flowable) env.lookupVariable(LispSymbols.S1)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchPadHexArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			{
				if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(LispSymbols.Hexnumber, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Sets Offset to EightValue minus the string length of Hexnumber. Only when Offset is
		/// greater than ZeroValue is Hexnumber left-padded with Offset copies of Digit0Char; for
		/// example, a length three below EightValue gets three copies prepended. Longer strings are
		/// kept as they are. The forceAllSolutions calls force each lazy step before the next
		/// lookup reads the variable.
		/// </summary>
		public Flowable PadHexNumber(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(LispSymbols.Offset, ((Flowable) env.lookupVariable(LispSymbols.Minus)).apply(ConversionConstants.EightValue.crossCons(((Flowable) env.lookupVariable(LispSymbols.StringLength)).apply(((Flowable) env.lookupVariable(LispSymbols.Hexnumber)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			(((Flowable) env.lookupVariable(LispSymbols.GreaterThan)).apply(((Flowable) env.lookupVariable(LispSymbols.Offset)).crossCons(ConversionConstants.ZeroValue.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : env.setVariable(LispSymbols.Hexnumber, ((Flowable) env.lookupVariable(LispSymbols.StringAppend)).apply(((Flowable) env.lookupVariable(LispSymbols.MakeString)).apply(((Flowable) env.lookupVariable(LispSymbols.Offset)).crossCons(ConversionConstants.Digit0Char.crossCons(Compound.nil)), null, globals).crossCons(((Flowable) env.lookupVariable(LispSymbols.Hexnumber)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Wraps the padded number between HexPrefixText and AmpersandText; it must run after
			// the padding so the prefix ends up in front of the zeros.
			env.setVariable(LispSymbols.Hexnumber, ((Flowable) env.lookupVariable(LispSymbols.StringAppend)).apply(ConversionConstants.HexPrefixText.crossCons(((Flowable) env.lookupVariable(LispSymbols.Hexnumber)).crossCons(ConversionConstants.AmpersandText.crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Hexnumber);
		}
		
		/// <summary>
		/// Unlike MatchPadHexArgs, the single argument is not bound directly; it must itself be an
		/// Iif form.
		/// </summary>
		public Flowable MatchIifArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			{
				if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					return this.MatchIif(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable MatchIif(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// A non-null result means the expression's functor is IifAtom; the cast to
				// Compound relies on that.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IifAtom)) != null)
				{
					return this.MatchIifOperands(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable MatchIifOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly three operands are needed, bound in order as Condition, Exp1 and Exp2; any
			// other count fails the match.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Condition, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Exp1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Exp2, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable TranslateIif(Environment env, Globals globals)
		{
			// Rebuilds the Iif call with Condition untouched and each branch passed through
			// FromOleColor and then PretranslatedExpAtom, and then applies ResArrow to the whole
			// call.
			return ((Flowable) env.lookupVariable(LispSymbols.ResArrow)).apply(((Flowable) env.lookupVariable(LispSymbols.IifAtom)).apply(((Flowable) env.lookupVariable(LispSymbols.Condition)).crossCons(((Flowable) env.lookupVariable(LispSymbols.PretranslatedExpAtom)).apply(((Flowable) env.lookupVariable(LispSymbols.FromOleColor)).apply(((Flowable) env.lookupVariable(LispSymbols.Exp1)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Flowable) env.lookupVariable(LispSymbols.PretranslatedExpAtom)).apply(((Flowable) env.lookupVariable(LispSymbols.FromOleColor)).apply(((Flowable) env.lookupVariable(LispSymbols.Exp2)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchHexValueArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			{
				if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
				{
					return this.MatchHexValue(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable MatchHexValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// Same functor check as MatchIif, with HexValueAtom; its single operand is later
				// bound as Color.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.HexValueAtom)) != null)
				{
					return this.MatchHexValueOperand(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		
		public Flowable MatchHexValueOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Color, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable TranslateHexValue(Environment env, Globals globals)
		{
			// The branch depends on IsDesignMode. When it is FALSE, Color goes through
			// HexadecimalToColorformat. Otherwise HashXPrefixText is prepended and the text is
			// parsed with ReadFromString. Both results are then passed to FromOleColor.
			return env.lookupVariable(LispSymbols.IsDesignMode).getHead() == Globals.FALSE ? ((Flowable) env.lookupVariable(LispSymbols.FromOleColor)).apply(((Flowable) env.lookupVariable(LispSymbols.HexadecimalToColorformat)).apply(((Flowable) env.lookupVariable(LispSymbols.Color)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals) : ((Flowable) env.lookupVariable(LispSymbols.FromOleColor)).apply(((Flowable) env.lookupVariable(LispSymbols.ReadFromString)).apply(((Flowable) env.lookupVariable(LispSymbols.StringAppend)).apply(ConversionConstants.HashXPrefixText.crossCons(((Flowable) env.lookupVariable(LispSymbols.Color)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Selects the function in apply: 3 suffixed string, 2 hex padding, 1 Iif, 0 HexValue.
		/// </summary>
		public int closureid = 0;
		public MiscFunctionsClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry for the flatmap callbacks and promises made in apply and
		/// MatchSegment. Labels 3, 1 and 0 adjoin one matched frame and run that translation, with
		/// Globals in state[0]. Label 2 is the MatchSegment promise, with state ordered exp, iseg,
		/// frame, env, globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnvalue = null;
			switch (label)
			{
				case 3: 
					// addjoinresult is a static field on InternalFunction, used here only to carry
					// the adjoined environment into the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnvalue = ConvertSuffixedString(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					// Takes cdr of the stored position so the resumed search starts one element
					// past the split point that already matched.
					returnvalue = MatchSegment((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnvalue = TranslateIif(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnvalue = TranslateHexValue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return returnvalue;
		}
		
		/// <summary>
		/// exp is the calling expression. Callxoperator asks for a stream of all solutions;
		/// anything else asks for a single direct result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnvalue = null;
			Flowable preresult = null;
			switch (this.closureid)
			{
				case 3: 
					if ((preresult = this.MatchSuffixedStringArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.Callxoperator)
						{
							returnvalue = this.ConvertSuffixedString(env.adjoin((Frame) preresult.getHead()), globals);
						}
						else
						{
							returnvalue = preresult.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
				// Has no Callxoperator branch, so even stream callers get just the result of the
				// first matching frame.
				case 2: 
					if ((preresult = this.MatchPadHexArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						returnvalue = this.PadHexNumber(env.adjoin((Frame) preresult.getHead()), globals);
					}
					break;
				
				case 1: 
					if ((preresult = this.MatchIifArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.Callxoperator)
						{
							returnvalue = this.TranslateIif(env.adjoin((Frame) preresult.getHead()), globals);
						}
						else
						{
							returnvalue = preresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				
				case 0: 
					if ((preresult = this.MatchHexValueArgs(args, env, globals)) != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.Callxoperator)
						{
							returnvalue = this.TranslateHexValue(env.adjoin((Frame) preresult.getHead()), globals);
						}
						else
						{
							returnvalue = preresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
				
			}
			// Only a failed match reaches this. Stream callers get the empty stream, a symbol
			// caller gets its own symbol back unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if (preresult == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.Callxoperator)
				{
					returnvalue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnvalue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return returnvalue;
		}
		
		/// <summary>
		/// Passes null for globals, which the constructor does not store, so only closureid and the
		/// new environment carry over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MiscFunctionsClosure(this.closureid, env, null);
		}
	}
}
