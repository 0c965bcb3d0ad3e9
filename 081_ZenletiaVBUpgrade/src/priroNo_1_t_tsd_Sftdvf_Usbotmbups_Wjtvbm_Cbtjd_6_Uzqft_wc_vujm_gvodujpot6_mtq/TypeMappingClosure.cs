/*
 * Maps four source type markers (string, long, double and integer) to target type names, choosing
 * C# or VB spellings from flags looked up in the evaluation environment. The closure id binds each
 * instance to one rule: 3 string, 2 long, 1 double, 0 integer. apply first runs that rule's
 * Match…Pattern chain, which gives an empty frame when the arguments are exactly one bare marker,
 * and the empty stream otherwise. On a match, the rule's Eval…Rule runs in the environment
 * extended by that frame, either directly or, for CallXOperator, through flatmap and call. With no
 * match, the result depends on what exp is.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
    [System.Serializable]
    public class TypeMappingClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element; nil or longer lists give the empty
		/// stream. Matching starts from the empty PairFrame, so a successful match binds no
		/// variables.
		/// </summary>
		public Flowable MatchStringPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchStringFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not a functor compound headed by StringMarker;
			// otherwise it is cast to Compound so its arguments can be checked.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.StringMarker);
			if (exp != null)
			{
				return MatchStringArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchStringArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The marker must carry no arguments, so the pattern is the bare marker, and the
			// incoming frame is returned as the single match.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalStringRule(Environment env, Globals globals)
		{
			Flowable b;
			// Any head other than FALSE counts as true and picks the C# name; only FALSE selects
			// the VB name.
			if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable a = VisualBasicNameTable.CSharpStringName;
				b = a;
			}
			else
			{
				b = VisualBasicNameTable.VBStringName;
			}
			return b;
		}
		/// <summary>
		/// Same one-element check as the string pattern, but keyed on LongMarker.
		/// </summary>
		public Flowable MatchLongPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchLongFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLongFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.LongMarker);
			if (exp != null)
			{
				return MatchLongArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLongArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Long maps to the 32-bit names, C# or VB according to GenerateCSharp.
		/// </summary>
		public Flowable EvalLongRule(Environment env, Globals globals)
		{
			Flowable b;
			if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable a = VisualBasicNameTable.CSharpInt32Name;
				b = a;
			}
			else
			{
				b = VisualBasicNameTable.VBInt32Name;
			}
			return b;
		}
		/// <summary>
		/// Same shape as the string pattern chain, keyed on DoubleMarker.
		/// </summary>
		public Flowable MatchDoublePattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchDoubleFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDoubleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DoubleMarker);
			if (exp != null)
			{
				return MatchDoubleArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDoubleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalDoubleRule(Environment env, Globals globals)
		{
			Flowable b;
			if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE)
			{
				Flowable a = VisualBasicNameTable.CSharpDoubleName;
				b = a;
			}
			else
			{
				b = VisualBasicNameTable.VBDoubleName;
			}
			return b;
		}
		/// <summary>
		/// Same shape again, keyed on IntegerMarker.
		/// </summary>
		public Flowable MatchIntegerPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchIntegerFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchIntegerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IntegerMarker);
			if (exp != null)
			{
				return MatchIntegerArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchIntegerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// IncVarSize picks the width and GenerateCSharp picks the language. Both set gives
		/// CSharpInt32Name, IncVarSize alone gives VBInt32Name, GenerateCSharp alone gives
		/// CSharpInt16Name, and neither gives VBInt16Name.
		/// </summary>
		public Flowable EvalIntegerRule(Environment env, Globals globals)
		{
			Flowable f;
			// This is a short-circuit "and": when IncVarSize is FALSE the test uses FALSE and
			// never looks up GenerateCSharp.
			if (((((((env.lookupVariable(SymbolCatalog.IncVarSize).getHead() == Globals.FALSE) ? 
							Globals.FALSE
							: env.lookupVariable(SymbolCatalog.GenerateCSharp)))).getHead() != Globals.FALSE)))
			{
				f = VisualBasicNameTable.CSharpInt32Name;
			}
			else
			{
				// c is true only when IncVarSize is set and GenerateCSharp is FALSE.
				Flowable a, c;
				if (env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != Globals.FALSE)
				{
					if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Globals.FALSE)
					{
						a = Globals.FALSE;
						c = a;
					}
					else
					{
						c = Globals.TRUE;
					}
				}
				else
				{
					c = Globals.FALSE;
				}
				if ((c).getHead() != Globals.FALSE)
				{
					f = VisualBasicNameTable.VBInt32Name;
				}
				else
				{
					// d is the negation of IncVarSize, so the test below reads "not IncVarSize and
					// GenerateCSharp". For example, IncVarSize FALSE and GenerateCSharp TRUE make
					// d TRUE, which yields CSharpInt16Name.
					Flowable d;
					if (env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != Globals.FALSE)
					{
						a = Globals.FALSE;
						d = a;
					}
					else
					{
						d = Globals.TRUE;
					}
					if (((((d).getHead() == Globals.FALSE ?
									Globals.FALSE
									: env.lookupVariable(SymbolCatalog.GenerateCSharp)))).getHead() != Globals.FALSE)
					{
						f = VisualBasicNameTable.CSharpInt16Name;
					}
					else if (Globals.TRUE.getHead() != Globals.FALSE)
					{
						a = VisualBasicNameTable.VBInt16Name;
						f = a;
					}
					else
					{
						f = Globals.FALSE;
					}
				}
			}
			return f;
		}
		/// <summary>
		/// Callback target for GenericInternalFunction. The label equals the closure id passed in
		/// apply, state[0] holds the Globals, and arg's head is one match frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable a = null;
			switch (label)
			{
				case 3: 
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before the rule reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = EvalStringRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = EvalLongRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = EvalDoubleRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = EvalIntegerRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return a;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; the constructor sets it once and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public TypeMappingClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable a = null;
			Flowable b = null;
			bool condition;
			// An id outside 0–3 leaves a and b null. Because null is not the empty stream, apply
			// then returns null.
			switch (closureid)
			{
				case 3: 
					b = MatchStringPattern(args, env, globals);
					// Any result other than the empty stream counts as a match whose head is the
					// binding frame.
					condition = b != KStream.theEmptyStream;
					if (condition)
					{
						// For an ordinary call the rule runs once on the first frame, and its name
						// is returned directly.
						condition = exp != SymbolCatalog.CallXOperator;
						if (condition)
						{
							a = EvalStringRule(((Environment) env.adjoin((Frame) b.getHead())), globals);
						}
						else
						{
							// Under CallXOperator the result stays a stream: flatmap calls call(3,
							// {globals}, frame) for each match frame.
							a = b.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{globals}));
						}
					}
					break;
				case 2: 
					b = MatchLongPattern(args, env, globals);
					condition = b != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != SymbolCatalog.CallXOperator;
						if (condition)
						{
							a = EvalLongRule(((Environment) env.adjoin((Frame) b.getHead())), globals);
						}
						else
						{
							a = b.flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
				case 1: 
					b = MatchDoublePattern(args, env, globals);
					condition = b != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != SymbolCatalog.CallXOperator;
						if (condition)
						{
							a = EvalDoubleRule(((Environment) env.adjoin((Frame) b.getHead())), globals);
						}
						else
						{
							a = b.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					break;
				case 0: 
					b = MatchIntegerPattern(args, env, globals);
					condition = b != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != SymbolCatalog.CallXOperator;
						if (condition)
						{
							a = EvalIntegerRule(((Environment) env.adjoin((Frame) b.getHead())), globals);
						}
						else
						{
							a = b.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[]{globals}));
						}
					}
					break;
			}
			// Fallback when the pattern failed: a CallXOperator call gets the empty stream, a
			// symbol exp is returned unchanged, and any other exp is rejected.
			condition = b == KStream.theEmptyStream;
			if (condition)
			{
				condition = exp == SymbolCatalog.CallXOperator;
				if (condition)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					condition = exp is SymbolAtom;
					if (condition)
					{
						a = exp;
					}
					else
					{
						// Reached only when the type marker did not match and exp is neither
						// CallXOperator nor a symbol.
						throw  new OutOfTheLanguageException(exp);
					}
				}
			}
			return a;
		}
		/// <summary>
		/// A copy rebinds the same rule to a new environment; globals is passed as null because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TypeMappingClosure(this.closureid, env, null);
		}
	}
}
