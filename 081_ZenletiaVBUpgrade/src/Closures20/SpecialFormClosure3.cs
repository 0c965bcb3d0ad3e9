/*
 * Implements four pattern-matching special forms, chosen by closureid. Each form matches its
 * argument list against a fixed shape, collects bindings in a frame, and then runs a body in the
 * closure's environment extended with that frame. Matching is split into chains of small methods.
 * Each method returns either a frame or the empty stream, and a multi-step pattern continues
 * through flatmap with GenericInternalFunction labels that call() routes back into this class. The
 * continuations carry object arrays holding the unmatched rest of the list, the environment and
 * the globals. When nothing matches, apply chooses between the empty stream, the unchanged
 * expression, or an exception. Three bodies build constant argument lists once and keep them in
 * VbNameTable slots.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Each instance is one of the four forms, fixed by closureid. The environment handed to the
	/// base constructor is the env that bodies and continuations adjoin match frames to.
	/// </summary>
	[System.SerializableAttribute()]
	public class SpecialFormClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Form selector read by apply's switch: 0, 1, 2 or 3. getcopy passes it on unchanged.
		/// </summary>
		public int closureid = (int)0;
		/// <summary>
		/// The globals parameter is not stored; only env reaches the base class.
		/// </summary>
		public SpecialFormClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args, then the body. When exp is
		/// UpgradeSymbols.Callxoperator, every matching frame goes through the body via flatmap.
		/// Otherwise only the first frame, taken with getHead, is used.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// oElseClause holds the stream of matching frames and is tested again after the
			// switch. mkMatches1155 holds the body's result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mkMatches1155 = null, oElseClause = null;
			object[] auxEB1 = null;
			switch (closureid)
			{
				case 3 :
					// Case 3 accepts a bare AmpChar form, a bare AmpString form, and then a
					// one-character string equal to VbNameTable.CharQuote.
					oElseClause = ApplyHeadThenTail(args, env, globals);
					// The empty stream means no frame matched. The body is skipped here, and the
					// check after the switch decides the result.
					if (oElseClause != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// In this branch alternative matches after the first are ignored, because
						// only the head frame is adjoined.
						if (exp != UpgradeSymbols.Callxoperator)
						{
							mkMatches1155 = BindResultAndCheck(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)oElseClause.getHead()), globals);
							break;
						}
						else
						{
							// The continuation only needs globals. It adjoins each frame to this
							// closure's env itself, under call label 11.
							auxEB1 = new object[]{globals};
							mkMatches1155 = oElseClause.flatmap(new GenericInternalFunction(this, 11, auxEB1));
							break;
						}
					}
					break;
				
				case 2 :
					// Case 2 has the same shape as case 3, but its string may be any single
					// character, which is bound to C.
					oElseClause = ApplyHeadThenTailSecond(args, env, globals);
					if (oElseClause != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							// Same head-frame rule as case 3, with RunPairwiseCross as the body.
							mkMatches1155 = RunPairwiseCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)oElseClause.getHead()), globals);
							break;
						}
						else
						{
							auxEB1 = new object[]{globals};
							// Label 8 runs RunPairwiseCross once per matching frame.
							mkMatches1155 = oElseClause.flatmap(new GenericInternalFunction(this, 8, auxEB1));
							break;
						}
					}
					break;
				
				case 1 :
					// Case 1 is deterministic and needs exactly three arguments, the last a bare
					// AmpEmpty form.
					oElseClause = BindTwoArguments(args, env, globals);
					if (oElseClause != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							mkMatches1155 = RunUnaryCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)oElseClause.getHead()), globals);
							break;
						}
						else
						{
							auxEB1 = new object[]{globals};
							// Label 5 runs RunUnaryCross once per matching frame.
							mkMatches1155 = oElseClause.flatmap(new GenericInternalFunction(this, 5, auxEB1));
							break;
						}
					}
					break;
				
				case 0 :
					// Case 0 needs three arguments and passes two IsRefTo guards before its body
					// defines ValueReference.
					oElseClause = ApplyFirstTail(args, env, globals);
					if (oElseClause != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != UpgradeSymbols.Callxoperator)
						{
							mkMatches1155 = DefineSexecutingVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)oElseClause.getHead()), globals);
							break;
						}
						else
						{
							auxEB1 = new object[]{globals};
							// Label 4 runs DefineSexecutingVariable once per matching frame.
							mkMatches1155 = oElseClause.flatmap(new GenericInternalFunction(this, 4, auxEB1));
							break;
						}
					}
					break;
				
			}
			// This is the fallback when no frame matched. For Callxoperator the caller gets the
			// empty stream, a symbol expression comes back unchanged, and any other expression
			// raises OutOfTheLanguageException. For example, case 2 given a two-character string
			// produces no frame, so exp alone decides the outcome.
			if (oElseClause == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.Callxoperator)
					return theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return mkMatches1155;
		}
		/// <summary>
		/// Rebinds the same form to another environment, keeping closureid. Passing null globals
		/// matters little here, because the constructor never reads that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure3(closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built in this class;
		/// state holds whatever the creating method packed. Labels 11, 8, 5 and 4 receive a stream
		/// whose head is a frame and run a body. Labels 10, 9, 7, 6, 3 and 2 receive a frame and
		/// keep matching the stored rest of the list. Labels 1 and 0 receive one predicate value.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult = null;
			switch (label)
			{
				case 11 :
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult field and is read on the next line, so these
					// two statements must stay together. env here is the closure's own field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					callResult = BindResultAndCheck(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 10 :
					// state is {rest of args, env, globals}, packed by ApplyHeadThenTail. arg is
					// the frame that the head step produced.
					callResult = ApplyHeadThenTailInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 9 :
					// Packed by ApplyHeadThenTailInFrame; checks that exactly one quote-character
					// string remains.
					callResult = ExpandSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 8 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// Same pattern as label 11, with the case 2 body.
					callResult = RunPairwiseCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 7 :
					// Packed by ApplyHeadThenTailSecond; the second element must be a bare
					// AmpString form.
					callResult = ApplyHeadThenTailInFrameSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 6 :
					// Packed by ApplyHeadThenTailInFrameSecond; binds C from the last string
					// argument.
					callResult = ExpandSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 5 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// Same pattern as label 11, with the case 1 body.
					callResult = RunUnaryCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 4 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// Same pattern as label 11, with the case 0 body.
					callResult = DefineSexecutingVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 3 :
					// Packed by ApplyFirstTail once the Type guard has passed; matches the second
					// argument.
					callResult = ApplySecondTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 2 :
					// Packed by ApplySecondTail; binds Expr from the last argument.
					callResult = BindSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 1 :
					// state[0] is the candidate frame from ResolveMatchResult. Any predicate value
					// other than FALSE keeps that frame once, and FALSE drops it.
					if (arg != Globals.FALSE)
						callResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case 0 :
					// Same rule for ResolveMatchResultFalse. Here state[0] is the frame binding
					// Type.
					if (arg != Globals.FALSE)
						callResult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
			}
			return callResult;
		}

		/// <summary>
		/// First step of case 3. The head must be an AmpChar form with no arguments, and it is
		/// matched into an empty PairFrame. Label 10 then takes the rest of the list. An empty
		/// argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadThenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv1 = new object[]{exp.cdr, env, globals};
				return ExpandHead(exp.car, matchresult, env, globals).flatmap(new GenericInternalFunction(this, 10, auxEnv1));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// The second element must be an AmpString form with no arguments. The incoming frame
		/// passes through unchanged, and label 9 checks what remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadThenTailInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv2 = new object[]{exp.cdr, env, globals};
				return ExpandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, auxEnv2));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Exactly one element may remain. For a remainder (x y) the cdr is not nil, so the match
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ExpandStringAtom(exp.car, cframe, env, globals);
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Only string atoms match. The string is turned into a list of characters for the final
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Matches only a one-character string whose character equals VbNameTable.CharQuote.
		/// Nothing is bound, because the case 3 body works with fixed characters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbNameTable.CharQuote))
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the element is not an AmpString form.
			// Otherwise its result is used as a compound whose cdr holds the form's arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)
			{
				return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// The form must carry no arguments, so only a bare AmpString form passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Same check as ExpandFunctor, but for an AmpChar form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpChar)) != null)
			{
				return ReturnFrameIfEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Rejects an AmpChar form that carries any arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Body of case 3. It applies the String value to the two-character list CharBackslash,
		/// CharQuote, wraps that result in a one-element list, and applies KeywordCharConstant to
		/// it. The match frame is empty, so both names must resolve in outer frames of env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultAndCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oConstant = env.lookupVariable(UpgradeSymbols.KeywordCharConstant);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oString = env.lookupVariable(UpgradeSymbols.String);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound oChars;
			// The list is built on first use and kept in VbNameTable.CompoundSlot34, so later
			// calls reuse the same object.
			if (VbNameTable.CompoundSlot34 != null)
				oChars = VbNameTable.CompoundSlot34;
			else
			{
				oChars = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.CharBackslash, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.CharQuote, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbNameTable.CompoundSlot34 = oChars;
			}
			// crossCons onto Compound.nil turns the String result into a one-argument list for
			// KeywordCharConstant.
			return oConstant.apply(oString.apply(oChars, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// First step of case 2. It requires the same bare AmpChar head as case 3, then label 7
		/// continues with the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadThenTailSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv1 = new object[]{exp.cdr, env, globals};
				return ExpandFunctorTail(exp.car, matchresult, env, globals).flatmap(new GenericInternalFunction(this, 7, auxEnv1));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// The second element must be an AmpString form; label 6 then requires a single string
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadThenTailInFrameSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv2 = new object[]{exp.cdr, env, globals};
				return ExpandFunctorOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, auxEnv2));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Exactly one element may remain after the AmpString form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ExpandStringOperand(exp.car, cframe, env, globals);
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Non-string atoms and compounds fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return AddSingleItemBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Binds C to the only character of a one-character string. A two-character string yields a
		/// list whose cdr is not nil, so no frame results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleItemBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.C, exp.car));
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Same as ExpandFunctor; used in the case 2 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpString)) != null)
			{
				return ReturnFrameIfNilOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Only an AmpString form with no arguments passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Same as ExpandHead; used in the case 2 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpChar)) != null)
			{
				return ReturnFrameIfNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Only an AmpChar form with no arguments passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Body of case 2. It matches case 3's body, except that the character list is just the
		/// bound C. For C = a, String receives (a) and KeywordCharConstant receives the one-element
		/// list holding that result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairwiseCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.KeywordCharConstant).apply(env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.C).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for case 1. It needs no continuations because each step yields at most one
		/// frame. It binds Type to the first argument and SourceType to the second, and the third
		/// and last argument must be a bare AmpEmpty form. For (t s (AmpEmpty)) the result is the
		/// frame {Type: t, SourceType: s}. Two arguments, or four, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool auxif1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!auxif1)
			{
				// Bindings go onto matchresult in order, so the frame holds Type before
				// SourceType.
				matchresult = matchresult.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
				return theEmptyStream;
			auxif1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!auxif1)
			{
				matchresult = matchresult.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp.car));
				exp = exp.cdr;
			}
			else
				return theEmptyStream;
			// Fails if the third element is missing or if more elements follow it.
			auxif1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!auxif1)
			{
				return ExpandFunctorArgument(exp.car, matchresult, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// The third argument must be an AmpEmpty form; wfeFunctorCheckExpression returns null
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpEmpty)) != null)
			{
				return ReturnFrameIfNilArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// The AmpEmpty form must have no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Body of case 1. It applies GetDefaultValue to a one-element list holding the bound Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunUnaryCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for case 0. It binds Type to the first argument and keeps the frame only when
		/// the ResolveMatchResultFalse guard holds. Label 3 then matches the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv1 = new object[]{exp.cdr, env, globals};
				// The guard runs before the rest of the list is examined, so it can only see Type.
				return ResolveMatchResultFalse(AddFirstBinding(exp.car, matchresult, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, auxEnv1));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Binds SourceType to the second argument and filters the frame through
		/// ResolveMatchResult, whose predicate reads SourceType. Label 2 then takes the third
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				object[] auxEnv2 = new object[]{exp.cdr, env, globals};
				return ResolveMatchResult(AddHeadBinding(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, auxEnv2));
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Last step of case 0. Exactly one argument may remain, and it is bound to Expr, so case 0
		/// accepts only three-element argument lists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
				return cframe;
			}
			else
				return theEmptyStream;
		}
		/// <summary>
		/// Filters a candidate frame using the predicate from LookupMatchPredicate. An empty
		/// predicate stream drops the frame. A singleton keeps the frame unless it is FALSE itself.
		/// A longer stream is mapped through label 1, which yields the frame once for each
		/// non-FALSE element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
			bool auxif1 = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!auxif1)
				return theEmptyStream;
			else
			{
				joinresult = null;
				// The frame must be adjoined so that SourceType, bound only in the frame, is
				// visible to the predicate.
				joinresult = LookupMatchPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				auxif1 = joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!auxif1)
					joinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					auxif1 = joinresult.isSingletonStream();
					if (!auxif1)
					{
						// For example, a predicate stream of TRUE, FALSE, TRUE gives a stream
						// holding the frame twice.
						joinresult = joinresult.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
					}
					else
					{
						auxif1 = joinresult != Globals.FALSE;
						if (!auxif1)
							joinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
							joinresult = matchresult;
					}
				}
				return joinresult;
			}
		}
		/// <summary>
		/// Applies IsRefTo to the two-element list made of the bound SourceType followed by
		/// VbNameTable.ExcelRangeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.IsRefTo).apply(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(VbNameTable.ExcelRangeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Adding the binding cannot fail, so any second argument is accepted until the guard runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SourceType, exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as ResolveMatchResult, but with TestNotFalse as the predicate and label 0
		/// for streams with more than one value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResultFalse(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
			bool auxif1 = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!auxif1)
				return theEmptyStream;
			else
			{
				joinresult = null;
				// The frame is adjoined so that TestNotFalse can look up Type.
				joinresult = TestNotFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				auxif1 = joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!auxif1)
					joinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					auxif1 = joinresult.isSingletonStream();
					if (!auxif1)
					{
						joinresult = joinresult.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
					}
					else
					{
						auxif1 = joinresult != Globals.FALSE;
						if (!auxif1)
							joinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
							joinresult = matchresult;
					}
				}
				return joinresult;
			}
		}
		/// <summary>
		/// Inverts IsRefTo applied to (Type, ExcelRangeName), reading only the head of its result.
		/// Any head other than FALSE becomes FALSE, so the case 0 guard passes only when IsRefTo
		/// reports FALSE for Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNotFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(UpgradeSymbols.IsRefTo).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(VbNameTable.ExcelRangeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
				return Globals.TRUE;
		}
		/// <summary>
		/// Binds Type to the first argument. This cannot fail, so the empty-list check in
		/// ApplyFirstTail is the only early exit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp));
			return cframe;
		}
		/// <summary>
		/// Body of case 0. It computes a value for Expr and pairs it with KeywordId applied to
		/// (ValueName) through KeywordDot. It then defines the result as ValueReference through
		/// env. The definition must come before the final lookups of ValueReference, which read it
		/// back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSexecutingVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment oEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom oName = UpgradeSymbols.ValueReference;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oValue = env.lookupVariable(UpgradeSymbols.KeywordDot);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oReturn;
			// Gets the type of Expr from MUtils.the_sexecuting with GetType over SymbolTableStar,
			// then asks IsRefTo whether that type refers to ExcelRangeName. If it does, ToRes of
			// Expr is used as is.
			if (env.lookupVariable(UpgradeSymbols.IsRefTo).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(VbNameTable.ExcelRangeName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
				oReturn = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			else
			{
				// Otherwise ToRes of Expr and KeywordConstructor applied to
				// (ExcelInteropRangeName) are passed together to KeywordCast.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable oCast = env.lookupVariable(UpgradeSymbols.KeywordCast);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable oResult = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable oConstructor = env.lookupVariable(UpgradeSymbols.KeywordConstructor);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound oTypeArgs;
				// The one-element list (ExcelInteropRangeName) is built once and kept in
				// CompoundSlot36.
				if (VbNameTable.CompoundSlot36 != null)
					oTypeArgs = VbNameTable.CompoundSlot36;
				else
				{
					oTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.ExcelInteropRangeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameTable.CompoundSlot36 = oTypeArgs;
				}
				oReturn = oCast.apply(oResult.crossCons(oConstructor.apply(oTypeArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oId = env.lookupVariable(UpgradeSymbols.KeywordId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound oIdArgs;
			// Likewise, the list (ValueName) is cached in CompoundSlot35 after its first use.
			if (VbNameTable.CompoundSlot35 != null)
				oIdArgs = VbNameTable.CompoundSlot35;
			else
			{
				oIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameTable.ValueName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbNameTable.CompoundSlot35 = oIdArgs;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable oFrees = oId.apply(oIdArgs, null, globals);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)oEnv.defineVariable(oName, oValue.apply(oReturn.crossCons(oFrees.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Reads Type after the definition. When Type fails the VbTypeToObject check, the
			// result is ForceType applied to Type and AmpPretranslatedExp of the new
			// ValueReference. Otherwise ValueReference is returned directly.
			if (CheckSuccess(env, globals).getHead() == Globals.FALSE)
				return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.AmpPretranslatedExp).apply(env.lookupVariable(UpgradeSymbols.ValueReference).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return env.lookupVariable(UpgradeSymbols.ValueReference);
		}
		/// <summary>
		/// Returns TRUE when the head value of Type passes MatchType and FALSE otherwise. Its
		/// caller reads only the head of this result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSuccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// 'atom' the top value on the symbol stack
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Type).getHead();
			// this is the match result
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// empty frame 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame matchframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((matchresult = MatchType(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			//	nothing to do since body is empty
			matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe unchanged when AMHelper.isType accepts expr for VbTypeToObject, and the
		/// empty stream otherwise. No bindings are added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbTypeToObject, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	}
}
