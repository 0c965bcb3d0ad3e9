/*
 * Pattern-matches two kinds of parsed list forms and registers a result method for each.
 * SegmentConstructor.match checks the first element against PropertiesKey and requires a FormName
 * term with one argument, bound as Name, followed by any number of RPropDeclaration terms, bound
 * as a Props segment. The rest of the list must then be exactly one EventsKey expression, whose
 * REventDeclaration terms are bound as an Events segment. Steps are chained by flatmapping frame
 * streams into GenericInternalFunction continuations, which come back through call with a numeric
 * label. PairConstructor2 matches a name plus a single TableKey expression, and its ResTo method
 * is a SegmentClosure that builds a FormFormTable call from the bound values.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	#pragma warning disable

	/// <summary>
	/// Matcher for field forms; it registers itself under RFieldDeclaration when constructed, and
	/// under a caller-chosen functor through Define.
	/// </summary>
	[Serializable]
	public class SegmentConstructor : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentConstructor(env, globals));
		}

		/// <summary>
		/// Adds the ResTo method only to an environment that is not yet initialized, so repeated
		/// bodies do not redefine it.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized()) env.defineMethod(FormSymbols.ResTo, new PatternClosure(0, env, globals));
		}

		/// <summary>
		/// Starts from an empty frame; a nil expression yields the empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (Compound.nil != (exp))
			{
				Flowable e1, e2;
				e1 = MatchHeadExpression((exp).car, cframe, env, globals);
				SegmentConstructor t1 = this;
				int t2 = 3;
				object[] t3 = new object[]{(exp).cdr, env, globals};
				// Label 3 resumes in MatchFirstTerm with the cdr, once per frame produced by the
				// head match.
				return e1.flatmap(new GenericInternalFunction(t1,t2,t3));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes only when exp has exactly one element; both nil and a list of two or more
			// fail.
			if (!((Compound.nil == (exp)) || (Compound.nil != ((exp).cdr))))
			{
				return MatchGuardedBody((exp).car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The checked expression's cdr holds the event terms.
		/// </summary>
		public Flowable MatchGuardedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.EventsKey))))
			{
				return MatchBodyFrom(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBodyFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// exp is the current cursor and iseg the segment start, which are kept apart so a
		/// continuation can resume mid-list.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result7 = null;
			Frame ncframe = cframe;
			SegmentAtom s5 = new SegmentAtom(iseg, exp);
			// The SegmentAtom is bound before the loop and its end is moved afterwards, so the
			// Events binding ends up covering every accepted term. For (e1 e2) the end moves from
			// (e1 e2) to (e2) to nil.
			cframe = cframe.addBinding(new Binding(FormSymbols.Events, s5));
			while ((Compound.nil != (exp)))
			{
				// Terms are checked against ncframe, while the returned cframe is the one that
				// holds the Events binding.
				result7 = CheckTermType((exp).car, ncframe, env, globals);
				if ((KStream.theEmptyStream == result7))
				{
					// exp is non-nil inside the loop, so FinishMatch returns the empty stream and
					// one bad term fails the whole match.
					return FinishMatch(exp, cframe, env, globals);
				}
				exp = (exp).cdr;
				// A single frame continues the loop inline; otherwise the remaining work is
				// flatmapped through label 2 with the advanced cursor.
				if (result7.isSingletonStream())
				{
					ncframe = (Frame)result7.getHead();
				}
				else
				{
					Flowable u1 = result7;
					SegmentConstructor t1 = this;
					int t2 = 2;
					object[] t3 = new object[]{exp, iseg, env, globals};
					return u1.flatmap(new GenericInternalFunction(t1,t2,t3));
				}
				s5.setEnd(exp);
			}
			return FinishMatch(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame itself as a one-element stream when the term has type
		/// REventDeclaration, and the empty stream otherwise.
		/// </summary>
		public Flowable CheckTermType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(FormSymbols.REventDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the cursor has reached the end of the list.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound.nil == (exp)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.PropertiesKey))))
			{
				// The cdr holds the FormName term followed by the property terms.
				return MatchRemainingTerms(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRemainingTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound.nil != (exp)))
			{
				Flowable e1, e2;
				e1 = MatchHeadFunctor((exp).car, cframe, env, globals);
				SegmentConstructor t1 = this;
				int t2 = 1;
				object[] t3 = new object[]{(exp).cdr, env, globals};
				// Label 1 resumes in MatchSegmentFromStart with the terms after the FormName term.
				return e1.flatmap(new GenericInternalFunction(t1,t2,t3));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same segment scheme as MatchSegmentBody, but it binds Props, checks RPropDeclaration,
		/// and resumes through label 0.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result5 = null;
			Frame ncframe = cframe;
			SegmentAtom s3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(FormSymbols.Props, s3));
			while ((Compound.nil != (exp)))
			{
				result5 = CheckSegmentType((exp).car, ncframe, env, globals);
				if ((KStream.theEmptyStream == result5))
				{
					return FinishSegment(exp, cframe, env, globals);
				}
				exp = (exp).cdr;
				if (result5.isSingletonStream())
				{
					ncframe = (Frame)result5.getHead();
				}
				else
				{
					Flowable u1 = result5;
					SegmentConstructor t1 = this;
					int t2 = 0;
					object[] t3 = new object[]{exp, iseg, env, globals};
					return u1.flatmap(new GenericInternalFunction(t1,t2,t3));
				}
				s3.setEnd(exp);
			}
			return FinishSegment(exp, cframe, env, globals);
		}

		public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(FormSymbols.RPropDeclaration, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound.nil == (exp)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.FormName))))
			{
				return BindSingleTerm(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Name to the sole argument; a FormName term with zero arguments or with several
			// arguments fails.
			if (!((Compound.nil == (exp)) || (Compound.nil != ((exp).cdr))))
			{
				cframe = cframe.addBinding(new Binding(FormSymbols.Name, (exp).car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation dispatcher: the label selects the step, state holds the captured arguments
		/// in the order they were packed, and arg is the frame produced by the previous stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case (3):
					result = MatchFirstTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case (2):
					result = MatchSegmentBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case (1):
					result = MatchSegmentFromStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case (0):
					result = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Registers this instance under RFieldDeclaration in e as a side effect of construction.
		/// </summary>
		public SegmentConstructor(Environment e, Globals g) : base(FormSymbols.FormFldLabel)
		{
			env = e;
			globals = g;
			type = FormSymbols.RFieldDeclaration;
			e.defineVariable(FormSymbols.RFieldDeclaration, this);
		}
	}


	[Serializable]
	public class SegmentClosure : ClosureAtom
	{
		/// <summary>
		/// Applies the TableKey value to a list holding the Table value. It then applies the
		/// FormFormTable value to a list of the InternalName value and that result, with all values
		/// looked up in env.
		/// </summary>
		public Flowable BuildResultList(Environment env, Globals globals)
		{
			return env.lookupVariable(FormSymbols.FormFormTable).apply(env.lookupVariable(FormSymbols.InternalName).crossCons(env.lookupVariable(FormSymbols.TableKey).apply(env.lookupVariable(FormSymbols.Table).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		public int closureid = 0;

		public SegmentClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Only closureid 0 is handled; any other id returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result1 = null;
			Flowable result2;
			switch (closureid)
			{
				case 0: 
					// With no arguments, the closure evaluates BuildResultList in env extended by
					// an empty frame.
					if ((Compound.nil == (args)))
					{
						result2 = PairFrame.nil;
						result1 = BuildResultList(env.adjoin((Frame)result2.getHead()), globals);
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
					// Arguments were given: the CallxOperator expression yields no result, any
					// other symbol is returned as it is, and every other expression throws.
					if ((KStream.theEmptyStream == result2))
					{
						if ((FormSymbols.CallxOperator == (exp)))
						{
							result1 = KStream.theEmptyStream;
						}
						else
						{
							if ((exp is SymbolAtom))
							{
								result1 = exp;
							}
							else
							{
								throw new OutOfTheLanguageException(exp);
							}
						}
					}
					break;
			}
			return result1;
		}

		/// <summary>
		/// Copies keep the closure id but are bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentClosure(this.closureid, env, null);
		}
	}


	[Serializable]
	public class PairConstructor2 : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairConstructor2(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized()) env.defineMethod(FormSymbols.ResTo, new SegmentClosure(0, env, globals));
		}

		/// <summary>
		/// Expects exactly two elements: the first is bound as InternalName without any check, and
		/// the second must be a TableKey expression.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (Compound.nil != (exp))
			{
				cframe = cframe.addBinding(new Binding(FormSymbols.InternalName, (exp).car));
				exp = (exp).cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!((Compound.nil == (exp)) || (Compound.nil != ((exp).cdr))))
			{
				return MatchArgumentFunctor((exp).car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, FormSymbols.TableKey))))
			{
				return BindSingleArgument(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((Compound.nil == (exp)) || (Compound.nil != ((exp).cdr))))
			{
				// The single TableKey argument must have type RExpression before it is bound as
				// Table.
				if (AMHelper.isType(FormSymbols.RExpression, (exp).car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(FormSymbols.Table, (exp).car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Registers this instance under RDbDeclaration in e, in the same way SegmentConstructor
		/// does with its own type.
		/// </summary>
		public PairConstructor2(Environment e, Globals g) : base(FormSymbols.FormFormTable)
		{
			env = e;
			globals = g;
			type = FormSymbols.RDbDeclaration;
			e.defineVariable(FormSymbols.RDbDeclaration, this);
		}
	}

	#pragma warning restore
}
