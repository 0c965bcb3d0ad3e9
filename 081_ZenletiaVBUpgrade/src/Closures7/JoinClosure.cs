/*
 * Implements three pattern-matching rules in one closure, and the number passed at construction
 * picks which one `apply` runs. Each rule matches the argument list against a fixed shape,
 * starting from an empty frame. On success it binds ParamSymbol to one operand and computes a
 * result in the closure's environment extended with that frame. Rules 2 and 1 take two arguments,
 * an IdOpSymbol form holding a fixed atom and a ParamOpSymbol form holding a typed operand, and
 * pass the operand to whatever RemovePixelsToTwipsExpressionSymbol names; rule 0 takes one
 * CallOpSymbol form and returns the operand itself. Each matching step returns either the frame
 * built so far or theEmptyStream, and the two-argument rules continue from the head match through
 * `call` with numeric labels. When nothing matches, `apply` falls back on `exp`.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures7
{
	/// <summary>
	/// The closure keeps no state besides closureid and the environment handed to the base
	/// ClosureAtom, which `apply`, `call` and the matchers all read as `env`.
	/// </summary>
	[System.Serializable]
	public class JoinClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Starts rule 2 from an empty frame: the first argument must pass ExpandFunctorHead, and
		/// each frame it yields is flatmapped through `call` label 3 together with the remaining
		/// arguments, so the second argument is matched against that frame. An empty argument list
		/// yields theEmptyStream without calling the head matcher.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty, so every binding in a successful match comes from the later
			// steps of this rule.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 3 in `call` casts state[0], state[1] and state[2] as the rest of the list,
				// the environment and globals, so this array order must match that case.
				return ExpandFunctorHead(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining argument, so rule 2 as a whole accepts exactly two. After
		/// the head, a rest of (B) has a nil cdr and B goes on to BindFunctorCdr, while () or (B C)
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return BindFunctorCdr(exp.car, cframe, env, globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts the argument only when wfeFunctorCheckExpression recognises it as a
		/// ParamOpSymbol form. The non-null result is treated as a compound whose cdr, the operands
		/// after the functor, goes to BindTypedOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp360 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol);
				// A null result means the form did not match, and control falls through to
				// theEmptyStream.
				if (_exp360 != null)
				{
					return BindTypedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp360).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one operand, and AMHelper.isType must report it in env as a
		/// PixelsToTwipsYExpressionSymbol. Only then is ParamSymbol bound to it and the extended
		/// frame returned as the single result; a wrong length or a wrong type yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The flag is reused: first it is true for a list that is not exactly one element
			// long, then, below, true for an operand of the wrong type.
			bool _checkboolean2237 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!_checkboolean2237)
			{
				_checkboolean2237 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsYExpressionSymbol, exp.car, env, globals);
				if (!_checkboolean2237)
				{
					// The frame returned by addBinding is kept in cframe, and that is what the
					// method hands back.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First step of rule 2: the argument must be an IdOpSymbol form, and its operands go to
		/// MatchKeywordFrame with the still-empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp361 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol);
				if (_exp361 != null)
				{
					return MatchKeywordFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp361).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when the operands are exactly one element equal by equalp to
		/// TwipsToPixelsYAtom. It then returns cframe with no new binding, so the keyword only
		/// selects the rule. A list holding just that atom passes; (), that atom followed by
		/// another, or a different single atom yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsYAtom)))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Computes the result of rule 2 from an env that already contains the matched frame. It
		/// reads the value of ParamSymbol and the function bound to
		/// RemovePixelsToTwipsExpressionSymbol. It builds the argument list by crossCons of the
		/// value onto Compound.nil, then applies the function to that list with a null `exp`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupToNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same chain as ExpandFirstFrames, but for rule 1, and the second argument is handled
		/// through `call` label 1. Only the keyword atom and the required operand type differ from
		/// rule 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Label 1 in `call` reads this array in the same order as label 3: the rest of the
				// list, the environment, then globals.
				return ExpandSecondFunctorHead(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument after the head, so rule 1 also accepts exactly two; any
		/// other remaining length yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExpandSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The second argument of rule 1 must be a ParamOpSymbol form; its operands go to
		/// BindSecondTypedOperand, otherwise theEmptyStream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp362 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol);
				if (_exp362 != null)
				{
					return BindSecondTypedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp362).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Like BindTypedOperand, but the single operand must have type
		/// PixelsToTwipsXExpressionSymbol before ParamSymbol is bound to it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _checkboolean2238 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!_checkboolean2238)
			{
				_checkboolean2238 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsXExpressionSymbol, exp.car, env, globals);
				if (!_checkboolean2238)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First step of rule 1: the argument must be an IdOpSymbol form, whose operands are
		/// checked by MatchSecondKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp363 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdOpSymbol);
				if (_exp363 != null)
				{
					return MatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp363).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on exactly one element equal by equalp to TwipsToPixelsXAtom, returning
		/// cframe unchanged; anything else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(RuleStrings.TwipsToPixelsXAtom)))
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Has the same body as ApplyLookupToNil, so rules 1 and 2 both pass the bound operand to
		/// RemovePixelsToTwipsExpressionSymbol. Editing one of the two does not change the other.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 0 accepts exactly one argument and matches it from an empty frame. There is no
		/// flatmap step, so the result is whatever ExpandThirdFunctorHead returns; () or a longer
		/// list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return ExpandThirdFunctorHead(exp.car, frame, env, globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The single argument of rule 0 must be a CallOpSymbol form; its operands go to
		/// BindThirdTypedOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp364 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallOpSymbol);
				if (_exp364 != null)
				{
					return BindThirdTypedOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp364).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks the operands of the CallOpSymbol form. The first must have type
		/// PixelsToTwipsRefSymbol and is checked but never bound, and exactly one more must follow,
		/// which goes to ExpandThirdOperand. For (R P) with R of that type, exp becomes (P) and P
		/// is matched; (R), (R P Q) or a wrongly typed R yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool _checkboolean2239 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!_checkboolean2239)
			{
				// Here the flag holds the isType result directly, true meaning a match, which is
				// the reverse of the negated flags in the other typed-operand helpers.
				_checkboolean2239 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsRefSymbol, exp.car, env, globals);
				if (!_checkboolean2239)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Advancing exp past the checked operand makes the length test below apply only to
				// what follows it.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// What remains must be exactly one element.
			_checkboolean2239 = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!_checkboolean2239)
			{
				return ExpandThirdOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The last operand must itself be a ParamOpSymbol form; its operands go to BindThirdValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _exp365 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol);
				if (_exp365 != null)
				{
					return BindThirdValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)_exp365).cdr, cframe, env, globals);
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds ParamSymbol to a single operand with no type check, unlike rules 1 and 2. An empty
		/// list or one with more than one operand yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParamSymbol, exp.car));
				return (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
			}
			else
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The result of rule 0 is the value of ParamSymbol itself, read from an env that already
		/// includes the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ParamSymbol);
		}
		
		/// <summary>
		/// Dispatch target for the GenericInternalFunction objects built in this class. The label
		/// selects the step and `state` holds the values captured when the function was built.
		/// Labels 3 and 1 take `arg` itself as a frame from a head match and go on to bind the
		/// remaining argument. Labels 4, 2 and 0 take the head of `arg` as a frame, extend the
		/// closure's own env with it and compute the result of rule 2, 1 or 0.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// A label outside 0 to 4 matches no case, and rv is returned as null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			switch (label)
			{
				case 4: 
					// The extended environment is written to the static
					// InternalFunction.addjoinresult and read back at once. Because that field is
					// shared, its value is only meaningful right after this write.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rv = ApplyLookupToNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 3: 
					// The captured state supplies the remaining arguments and environment, and
					// `arg` is the frame already holding the head match.
					rv = BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 2: 
					// Same pattern as label 4, for rule 1.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rv = ApplySecondLookup(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
				case 1: 
					rv = BindSingleSecond((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				
				case 0: 
					// Same pattern, for rule 0, whose result is the bound value itself.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rv = LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				
			}
			return rv;
		}
		/// <summary>
		/// Selects the rule `apply` runs: 2 and 1 are the two-argument keyword rules and 0 is the
		/// CallOpSymbol rule; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base ClosureAtom; the globals argument is not stored.
		/// </summary>
		public JoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid against args. On a match, if `exp` is
		/// CallXOperatorSymbol, it returns a flatmapped stream that computes the result for every
		/// matching frame through call labels 4, 2 or 0. Any other `exp` gets the result computed
		/// from the head frame of the match only. When the match fails, the code after the switch
		/// decides from `exp`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchingRule = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
			bool shouldProcess = false;
			switch (this.closureid)
			{
				case 2: 
					matchingRule = ExpandFirstFrames(args, env, globals);
					// Failure is detected by identity with theEmptyStream, which is the object
					// every matcher in this class returns when a shape test fails.
					shouldProcess = !((object)matchingRule == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (shouldProcess)
					{
						shouldProcess = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
						if (!shouldProcess)
						{
							// Returning here skips the fallback below; the result for each frame
							// is computed through call label 4.
							return matchingRule.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] {globals}));
						}
						else
						{
							// Only getHead of the match is used, so any further matching frames
							// are dropped on this path.
							rv = ApplyLookupToNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchingRule.getHead()), globals);
						}
					}
					break;
				
				case 1: 
					matchingRule = ExpandSecondFrames(args, env, globals);
					shouldProcess = !((object)matchingRule == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (shouldProcess)
					{
						shouldProcess = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
						if (!shouldProcess)
						{
							// Returning here skips the fallback below; the result for each frame
							// is computed through call label 2.
							return matchingRule.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] {globals}));
						}
						else
						{
							rv = ApplySecondLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchingRule.getHead()), globals);
						}
					}
					break;
				
				case 0: 
					// Rule 0 has no flatmap step, so matchingRule is the frame or theEmptyStream
					// straight from the matchers.
					matchingRule = ExpandThirdFrames(args, env, globals);
					shouldProcess = !((object)matchingRule == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if (shouldProcess)
					{
						shouldProcess = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
						if (!shouldProcess)
						{
							// Returning here skips the fallback below; the result for each frame
							// is computed through call label 0.
							return matchingRule.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {globals}));
						}
						else
						{
							rv = LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchingRule.getHead()), globals);
						}
					}
					break;
				
			}
			// This point is reached after a match with a non-CallX `exp`, when rv already holds
			// the result, or after a failed match. For a closureid outside 0 to 2, matchingRule
			// stays null, which is not theEmptyStream, so null is returned.
			shouldProcess = !((object)matchingRule == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!shouldProcess)
			{
				// With no match, CallXOperatorSymbol gets an empty stream. A symbol `exp` is
				// returned unchanged, and any other `exp` raises OutOfTheLanguageException
				// carrying it.
				shouldProcess = !((object)exp == (object)RuleSymbols.CallXOperatorSymbol);
				if (!shouldProcess)
				{
					rv = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					shouldProcess = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!shouldProcess)
					{
						rv = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rv;
		}
		
		/// <summary>
		/// Binds the same rule to another environment; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new JoinClosure(this.closureid, env, (Zenletia.Kablok.Runtime.evaluator.Globals)null);
		}
	}
}
