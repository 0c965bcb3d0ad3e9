/*
 * Implements four special forms, chosen by closureid, that match an argument list against a fixed
 * shape, bind its parts by name in a frame, and then compute a result in the closure's environment
 * extended by that frame. Multi-step matches are chained with flatmap over Flowable values. Each
 * continuation is a GenericInternalFunction that carries a numeric label and a state array, and
 * call routes that label back to the step method. A failed match yields KStream.theEmptyStream,
 * and apply then picks a fallback result based on the expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Evaluation2
{
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses which form apply runs (0 to 3); getcopy carries it over to a copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// For forms 3 and 2, an exp of CallXOperator makes the result a flatmap over every matched
		/// frame; otherwise only the head frame is evaluated. Forms 1 and 0 always use the head
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
			bool check;
			switch (closureid)
			{
				// Form 3 expects an &type.-headed expression followed by exactly three arguments,
				// e.g. ((&type. ...) name id cond).
				case 3: 
					tmp = EvaluateBindingList(args, env, globals);
					check = tmp == KStream.theEmptyStream;
					if (!check)
					{
						check = exp == SymbolCatalog.CallXOperator;
						if (!check)
						{
							result = BuildCallResult(env.adjoin((Frame) tmp.getHead()), globals);
						}
						else
						{
							// Label 6 is handled in call, which adjoins each frame to env and runs
							// BuildCallResult on it.
							result = tmp.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				
				// Form 2 expects an &fun-type expression whose first element is a user type,
				// followed by exactly three arguments.
				case 2: 
					tmp = EvaluateTripleForm(args, env, globals);
					check = tmp == KStream.theEmptyStream;
					if (!check)
					{
						check = exp == SymbolCatalog.CallXOperator;
						if (!check)
						{
							result = BuildTripleResult(env.adjoin((Frame) tmp.getHead()), globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				
				// Form 1 succeeds on any four arguments and then always returns the empty list.
				case 1: 
					tmp = BindQuadruple(args, env, globals);
					check = tmp == KStream.theEmptyStream;
					if (!check)
					{
						result = ReturnEmptyList(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				
				// Form 0 binds two arguments and returns the boolean result of
				// EvaluateConditional.
				case 0: 
					tmp = BindPair(args, env, globals);
					check = tmp == KStream.theEmptyStream;
					if (!check)
					{
						result = EvaluateConditional(env.adjoin((Frame) tmp.getHead()), globals);
					}
					break;
				
			}
			// Runs after the switch, so it applies to every form whose match came back as the
			// empty stream.
			check = !(tmp == KStream.theEmptyStream);
			if (!check)
			{
				// When the match fails under CallXOperator, the empty stream is returned so the
				// caller sees no solutions.
				check = !(exp == SymbolCatalog.CallXOperator);
				if (!check)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// When the match fails otherwise, a symbol is returned unchanged, and any
					// other expression is rejected with OutOfTheLanguageException.
					check = !(exp is SymbolAtom);
					if (!check)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Starts from an empty frame. It returns the empty stream for an empty argument list;
		/// otherwise it matches the head and then binds the tail through label 5.
		/// </summary>
		public Flowable EvaluateBindingList(Compound exp, Environment env, Globals globals)
		{
			
			Frame frame = PairFrame.nil;
			
			if (exp != Compound.nil)
			{
				var matched = EvaluateSingleBinding((Sexp) exp.car, frame, env, globals);
				// The state array holds the remaining arguments, so AddTripleBindings sees only
				// the three items after the head.
				return matched.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AddTripleBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CheckFormSpecialCond, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable tmp = null;
			var matched = MatchFunctorAndBind(exp, cframe, env, globals);
			tmp = matched;
			// Label 4 then binds TypeSymbol to the whole original expression, not only its tail.
			return tmp.flatmap(new GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		
		public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp));
			return cframe;
		}
		
		public Flowable MatchFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by the AmpTypeDot
			// functor, so a null result means no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpTypeDot)) != null)
			{
				return BindSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment holding everything after the functor, whatever its length.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// First applies ReduceTypeDots to the bound TypeSymbol. It then passes that result with
		/// CompleteName, IdName and CheckFormSpecialCond, as a four-element list, to
		/// GetTypeInfoForNameResolution.
		/// </summary>
		public Flowable BuildCallResult(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.GetTypeInfoForNameResolution).apply(env.lookupVariable(SymbolCatalog.ReduceTypeDots)
				.apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(
				   env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(
				      env.lookupVariable(SymbolCatalog.CheckFormSpecialCond).crossCons(
				         Compound.nil
				      )
				   ))),
				null, globals);
		}
		
		/// <summary>
		/// Has the same structure as EvaluateBindingList, but uses the &amp;fun-type match and
		/// label 2 for the three trailing arguments.
		/// </summary>
		public Flowable EvaluateTripleForm(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
		
			if (exp != Compound.nil)
			{
				var matched = MatchTripleFunctor((Sexp) exp.car, frame, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks for the same three items and binds the same three names as AddTripleBindings; it
		/// is reached through label 2.
		/// </summary>
		public Flowable BindTriplePattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CheckFormSpecialCond, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTripleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AmpFunType)) != null)
			{
				return MatchTypedHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The list after the functor must be non-empty and its first element must satisfy
		/// AMHelper.isType for VbUserType; otherwise the result is the empty stream.
		/// </summary>
		public Flowable MatchTypedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			bool check;
			check = exp == Compound.nil;
			if (!check)
			{
				check = AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals);
				if (!check)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Whatever follows the type, including nothing, is bound as the Rest segment.
			return AddTailSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Unlike BuildCallResult, the TypeSymbol is passed to GetTypeInfoForNameResolution without
		/// ReduceTypeDots.
		/// </summary>
		public Flowable BuildTripleResult(Environment env, Globals globals)
		{
			
			return env.lookupVariable(SymbolCatalog.GetTypeInfoForNameResolution).apply(env.lookupVariable(SymbolCatalog.TypeSymbol)
				.crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
				   env.lookupVariable(SymbolCatalog.IdName).crossCons(
				      env.lookupVariable(SymbolCatalog.CheckFormSpecialCond).crossCons(
				         Compound.nil
				      )
				   )
				)),
				null, globals);
		}
		
		public Flowable BindQuadruple(Compound exp, Environment env, Globals globals)
		{
			
			Frame frame = PairFrame.nil;
			
			if (exp.Length() == 4)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.OtherType, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CheckFormSpecialCond, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnEmptyList(Environment env, Globals globals)
		{
			
			return Compound.nil;
		}
		
		/// <summary>
		/// Needs exactly two items, bound to CompleteName and IdName.
		/// </summary>
		public Flowable BindPair(Compound exp, Environment env, Globals globals)
		{
			
			Frame frame = PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Computes a conjunction: the CompleteName type extends the VB form, and either design
		/// mode is off or TranslatingPropsFromForm holds, and MigratingEvent is off, and FormPmeP
		/// accepts IdName. If any part fails the result is FALSE.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			Flowable tmp_if_0;
			// TypeExtendsP is resolved through the GlobalSymbolTable binding and called with
			// (CompleteName VbFormAtom); anything other than FALSE counts as true.
			if ((object) MUtils.the_sexecuting(SymbolCatalog.TypeExtendsP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(((Sexp) WellKnownAtoms.VbFormAtom).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE)
			{
				Flowable tmp_if_1;
				Flowable tmp_if_2;
				// Negates IsDesignMode. For example, with IsDesignMode FALSE this gives TRUE,
				// which labels 1 and 0 pass through unchanged.
				if ((object) env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != (object) Globals.FALSE)
				{
					tmp_if_2 = Globals.FALSE;
				}
				else tmp_if_2 = Globals.TRUE;
				// Label 1 is an or: with design mode on, the value becomes
				// TranslatingPropsFromForm, so with that flag FALSE the whole test here is FALSE.
				if ((object) tmp_if_2.flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals})).getHead() != (object) Globals.FALSE)
				{
					Flowable tmp_if_3;
					Flowable tmp_if_4;
					// MigratingEvent being set makes this branch FALSE without calling FormPmeP.
					if ((object) env.lookupVariable(SymbolCatalog.MigratingEvent).getHead() != (object) Globals.FALSE)
					{
						tmp_if_4 = Globals.FALSE;
					}
					else tmp_if_4 = Globals.TRUE;
					if ((object) tmp_if_4.getHead() == (object) Globals.FALSE)
					{
						tmp_if_3 = Globals.FALSE;
					}
					else tmp_if_3 = env.lookupVariable(SymbolCatalog.FormPmeP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals);
					tmp_if_1 = tmp_if_3;
				}
				else tmp_if_1 = Globals.FALSE;
				tmp_if_0 = tmp_if_1;
			}
			else tmp_if_0 = Globals.FALSE;
			
			return tmp_if_0;
		}
		
		/// <summary>
		/// A non-FALSE argument is returned as is. FALSE means design mode was on, so the condition
		/// falls back to TranslatingPropsFromForm and is then reduced through label 0.
		/// </summary>
		public Flowable CheckConditionalConstant(Sexp arg, Environment env, Globals globals)
		{
			
			bool check;
			// Only constant, non-symbolic values are accepted here; a symbolic value throws.
			check = !arg.symbolicP();
			if (!check)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			check = !(arg == Globals.FALSE);
			if (!check)
			{
				Flowable condition = ((object) env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == (object) Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.TranslatingPropsFromForm));
				return condition.flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Applies the same constant check, then maps FALSE to FALSE and returns any other value
		/// unchanged.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			
			bool check;
			check = !arg.symbolicP();
			if (!check)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			check = !(arg == Globals.FALSE);
			if (!check)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher: each label matches a GenericInternalFunction created above, and
		/// state holds that creation's object array in the same order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 6:
					// The adjoined environment is stored in the shared static
					// InternalFunction.addjoinresult before use. The closure's own env is
					// adjoined, not one taken from the state array.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildCallResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 5:
					result = AddTripleBindings((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4:
					result = AddSingleBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildTripleResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2:
					result = BindTriplePattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1:
					result = CheckConditionalConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 0:
					result = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Returns a closure with the same closureid bound to the given environment; globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
}
