/*
 * Implements a family of pattern-matching closures over type expressions, chosen by an integer id.
 * Each apply call matches its single argument against one shape, producing a Frame of bindings,
 * then runs an action in the closure environment extended with that frame. Id 3 passes AmpFunType
 * forms to PreProcessType, id 2 passes AmpTypeDot forms to ReduceTypeDots, id 1 registers or
 * defers AmpType forms, and id 0 accepts any single argument and yields nil. Under CallXOperator,
 * matches are processed through flatmap, which re-enters call with a numeric label.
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
	public class TypeSymbolClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply and is carried over by getcopy. Only ids 0 to 3 are
		/// handled; any other id leaves cflow null, so apply returns null without reaching the
		/// fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base closure.
		/// </summary>
		public  TypeSymbolClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			:base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matchers return a frame or KStream.theEmptyStream, compared by reference. Without
		/// CallXOperator only the head of the match flow is used and the action runs once; with it,
		/// every match is flatmapped into call, whose label picks the action. Case 0 ignores exp
		/// and yields nil on any match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable cflow = null, result = null;
			switch (closureid)
			{
				case 3:
					cflow = MatchAmpFunTypeArgs(args, env, globals);
					if (!(cflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = ApplyPreProcessType(env.adjoin((Frame) cflow.getHead()), globals);
						}
						else
						{
							result = cflow.flatmap(new GenericInternalFunction(this, 4,  globals));
						}
					}
					break;
				case 2:
					cflow = MatchAmpTypeDotArgs(args, env, globals);
					if (!(cflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = ApplyReduceTypeDots(env.adjoin((Frame) cflow.getHead()), globals);
						}
						else
						{
							result = cflow.flatmap(new GenericInternalFunction(this, 3,  globals));
						}
					}
					break;
				case 1:
					cflow = MatchAmpTypeArgs(args, env, globals);
					if (!(cflow == KStream.theEmptyStream))
					{
						if (!(exp == SymbolCatalog.CallXOperator))
						{
							result = ProcessAmpType(env.adjoin((Frame) cflow.getHead()), globals);
						}
						else
						{
							result = cflow.flatmap(new GenericInternalFunction(this, 1,  globals));
						}
					}
					break;
				case 0:
					cflow = MatchAnotherTypeArgs(args, env, globals);
					if (!(cflow == KStream.theEmptyStream))
					{
						result = IgnoreAnotherType(env.adjoin((Frame) cflow.getHead()), globals);
					}
					break;
			}
			// Fallback when nothing matched: under CallXOperator the empty stream reports failure,
			// a bare symbol evaluates to itself, and anything else raises
			// OutOfTheLanguageException.
			if (cflow == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
			}
			return result;
		}
	
		/// <summary>
		/// State layouts differ by label: labels 1, 3 and 4 get only globals in state[0] and take
		/// the frame from the head of arg, while labels 0 and 2 get the matched expression,
		/// environment and globals and use arg itself as the frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4:
					// addjoinresult is written through the InternalFunction type name, so it is
					// shared by every caller; it is read back on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyPreProcessType(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ApplyReduceTypeDots(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					result = BindTypeDotSymbol((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ProcessAmpType(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					result = BindAmpTypeSymbol((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	
		/// <summary>
		/// Rebinds the same behaviour to another environment; null globals are fine because the
		/// constructor never reads them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TypeSymbolClosure(closureid,env,null);
		}
		 /// <summary>
		 /// Accepts exactly one argument; zero or several give the empty stream, as in the other
		 /// Args matchers.
		 /// </summary>
		 public Flowable MatchAmpFunTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpFunType((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchAmpFunType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound headed by the functor, so its cdr is the
			// body.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.AmpFunType)) != null)
			{
				return MatchAmpFunTypeBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// For (AmpFunType t a b), binds TypeSymbol to t and R to the segment (a b); an empty body
		 /// fails.
		 /// </summary>
		 public Flowable MatchAmpFunTypeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			//ScanSegment starts
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		 /// <summary>
		 /// Always succeeds: the remaining list, possibly empty, becomes one SegmentAtom bound to
		 /// R.
		 /// </summary>
		 public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		 /// <summary>
		 /// Applies the PreProcessType value to the one-element list (TypeSymbol), built by
		 /// crossCons onto Compound.nil, with null as exp.
		 /// </summary>
		 public Flowable ApplyPreProcessType(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PreProcessType).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);
		}
		 public Flowable MatchAmpTypeDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpTypeDotWhole((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// Two stages: the inner match binds S, then label 2 of call binds TypeSymbol to the whole
		 /// form, so ReduceTypeDots receives the complete AmpTypeDot expression rather than its
		 /// body.
		 /// </summary>
		 public Flowable MatchAmpTypeDotWhole(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cflow = null;
			cflow = MatchAmpTypeDot(exp, cframe, env, globals);
			return cflow.flatmap(new GenericInternalFunction(this, 2,  exp,  env,  globals));
		}
		 public Flowable BindTypeDotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp));
			return cframe;
		}
		 public Flowable MatchAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.AmpTypeDot)) != null)
			{
				return MatchAmpTypeDotBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// An empty body is allowed here: (AmpTypeDot) binds S to an empty segment.
		 /// </summary>
		 public Flowable MatchAmpTypeDotBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//ScanSegment starts
			return BindSSegment(exp, exp, cframe, env, globals);
		}
		 public Flowable BindSSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		 public Flowable ApplyReduceTypeDots(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ReduceTypeDots).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Compound.nil), null, globals);
		}
		 public Flowable MatchAmpTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAmpTypeWhole((Sexp) exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// As with dotted types, label 0 of call binds TypeSymbol to the whole (AmpType name) form
		 /// after TypeName is bound.
		 /// </summary>
		 public Flowable MatchAmpTypeWhole(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cflow = null;
			cflow = MatchAmpType(exp, cframe, env, globals);
			return cflow.flatmap(new GenericInternalFunction(this, 0,  exp,  env,  globals));
		}
		 public Flowable BindAmpTypeSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp));
			return cframe;
		}
		 public Flowable MatchAmpType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolCatalog.AmpType)) != null)
			{
				return MatchAmpTypeBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// Exactly one element must follow the functor: (AmpType Foo) binds TypeName to Foo, while
		 /// (AmpType) or (AmpType Foo Bar) fail.
		 /// </summary>
		 public Flowable MatchAmpTypeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 public Flowable ProcessAmpType(Environment env, Globals globals)
		{
			// Registration happens only while AllSkeletonsLoaded is FALSE; any other value yields
			// nil.
			if ((env.lookupVariable(SymbolCatalog.AllSkeletonsLoaded).getHead()) == Globals.FALSE)
			{
				return RegisterAmpType(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		 public Flowable RegisterAmpType(Environment env, Globals globals)
		{
			// Applies the Get operation of ModuleTmpTable to (TypeName TRUE) and keeps the head;
			// the found value decides between registering now and deferring.
			Sexp lookup = MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.ModuleTmpTable)).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead();
			Flowable cflow = null;
			Frame cframe = PairFrame.nil;
			// Only a SegmentAtom counts as found; its contents become Elements.
			if ((cflow = MatchElementsSegment(lookup, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cflow.getHead());
				Flowable setInfo = MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.TypeSymbol));
				Flowable bag = env.lookupVariable(SymbolCatalog.Bag);
				Flowable moduleName = env.lookupVariable(SymbolCatalog.CurrentModuleName);
				Flowable elements = env.lookupVariable(SymbolCatalog.Elements);
				Flowable notLoading;
				// Any non-FALSE LoadingUserSkeletons makes notLoading FALSE; otherwise it is TRUE.
				if ((env.lookupVariable(SymbolCatalog.LoadingUserSkeletons)).getHead() != Globals.FALSE)
				{
					Flowable falseValue = Globals.FALSE;
					notLoading = falseValue;
				}
				else
				{
					notLoading = Globals.TRUE;
				}
				// Builds bag(moduleName, elements, notLoading) and passes it as the single
				// argument to SetInfo of TypeSymbol.
				return setInfo.apply(bag.apply(moduleName.crossCons(elements.crossCons(notLoading.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// Adjoining the head of PairFrame.nil adds no bindings; the type is then pushed
				// onto LocalTypesToBeProcessed via ConsSegment, and setVariable's result is
				// returned.
				cflow = PairFrame.nil;
				env = env.adjoin((Frame) cflow.getHead());
				return env.setVariable(SymbolCatalog.LocalTypesToBeProcessed, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.LocalTypesToBeProcessed).crossCons(Compound.nil)), null, globals));
			}
		}
		 public Flowable MatchElementsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom matches; its whole segmentValue list is bound as Elements.
			if (exp is SegmentAtom)
			{
				return MatchElementsBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 public Flowable MatchElementsBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			//ScanSegment starts
			return BindElementsSegment(exp, exp, cframe, env, globals);
		}
		 public Flowable BindElementsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Elements, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		 /// <summary>
		 /// Matches any single argument, binding it to AnotherType; used only by id 0.
		 /// </summary>
		 public Flowable MatchAnotherTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AnotherType, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 /// <summary>
		 /// Returns nil without consulting the environment.
		 /// </summary>
		 public Flowable IgnoreAnotherType(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	}
}
