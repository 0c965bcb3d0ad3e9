/*
 * Implements a Kablok closure atom whose apply runs one of four bodies, chosen by closureid. Each
 * body first binds the argument list to named variables in a fresh frame, then runs in the
 * captured environment extended with that frame. The bodies define and read shared environment
 * variables (Col, KeyTypeCont, ElementTypeCont, InnerType and others) in a fixed order, and match
 * the values they look up against fixed shapes through wfeFunctorCheckExpression. Each matcher
 * returns a frame of bindings or KStream.theEmptyStream. When a sub-match yields a stream, the
 * rest of the match resumes through flatmap with a labelled GenericInternalFunction, and call maps
 * that label back to the method that continues.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector
{
	/// <summary>
	/// Closure whose behaviour depends on closureid, which selects one of four bodies in apply. The
	/// environment given to the constructor goes to the ClosureAtom base and is read back as env
	/// when apply extends it with argument bindings.
	/// </summary>
	[System.Serializable]
	public class DispatchClosure:ClosureAtom
	{
		/// <summary>
		/// Argument binder for body 3, which accepts exactly one argument. The condition is true
		/// only when exp is non-nil and its cdr is nil. So (x) binds Args to x, while () and (x y)
		/// return the empty stream.
		/// </summary>
		public                 Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if
			((((((object)exp) == ((object)Compound.nil))? true: ((((object)exp.cdr) != ((object)Compound.nil))))? false: true))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Args, ((Flowable)((exp).car))));
				return frame;
			}
			else
			{
				// apply reads the empty stream as an arity mismatch and falls back on its exp
				// argument instead of running a body.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body 3 returns the value bound to Args unchanged, so closure 3 applied to (x) yields x.
		/// </summary>
		public                 Flowable LookupSingleArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Args);
		}
		/// <summary>
		/// Argument binder for body 2, which accepts exactly two arguments. For (a b) it binds Full
		/// to a and then Col to b. Any other length, () included, returns the empty stream, so
		/// apply falls back on exp.
		/// </summary>
		public                 Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if
			((((exp).Length() == (2)))!=false)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Full, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				frame = frame.addBinding(new Binding(SymbolCatalog.Col, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body 2 derives a key type for Col through three definitions whose order is fixed,
		/// because each one reads the one before. KeyTypeId is Eval applied to AmpId's result on
		/// (KeyTypeAttribute), together with TyperEnv. KeyTypeCont is the (VbTable BoundTo)
		/// executing form on Col, applied to KeyTypeId. KeyType is what ResolveClosureMatch derives
		/// from KeyTypeCont. Each define is forced with forceAllSolutions before the next statement
		/// runs, and the value of KeyType is returned.
		/// </summary>
		public                 Flowable InitializeClosureEnvironment(Environment env, Globals globals)
		{
			Environment environment = env;
			SymbolAtom symbolAtom = SymbolCatalog.KeyTypeId;
			Flowable flowable1 = env.lookupVariable(SymbolCatalog.Eval);
			Flowable flowable2 = env.lookupVariable(SymbolCatalog.AmpId);
			// The one-element list (KeyTypeAttribute) is built on the first call and kept in the
			// static ComAtomTable.CompoundCache10. Later calls, from any DispatchClosure instance,
			// reuse that same list.
			Compound compound;
			if
			(((object)ComAtomTable.CompoundCache10) != (null)) compound = ComAtomTable.CompoundCache10;
				else
			{
				compound = new Compound(((Sexp)ComAtomTable.KeyTypeAttribute), ((Compound)Compound.nil));
				ComAtomTable.CompoundCache10 = compound;
			}

			((Sexp)((environment).defineVariable(symbolAtom, flowable1.apply(flowable2.apply(compound, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.KeyTypeCont, MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.VbTable), new Compound(((Sexp)SymbolCatalog.BoundTo), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.Col)).apply(env.lookupVariable(SymbolCatalog.KeyTypeId).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.KeyType, ResolveClosureMatch(env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.KeyType);
		}
		/// <summary>
		/// Chooses the key type from the head of KeyTypeCont. If that head does not match the
		/// KeywordRest shape, the result is one AmpVariant call with no arguments. If it matches,
		/// InnerCollectionTypeIsSame is asked about (KeyTypeCont Col KeyTypeAttribute). A FALSE
		/// answer gives GetAstType applied to Full and the Dynamic part of KeyTypeCont. Any other
		/// answer gives AmpTypeCollection built from two separate AmpVariant results.
		/// </summary>
		public                 Flowable ResolveClosureMatch(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.KeyTypeCont).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			// The match result is compared by reference with KStream.theEmptyStream; anything else
			// is treated as a successful frame.
			if
			((((object)(flowable = CheckFunctorExpression(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				// The test is == FALSE, so the GetAstType branch is taken only when
				// InnerCollectionTypeIsSame answers FALSE, and every other answer builds the
				// collection type.
				return ((Sexp)env.lookupVariable(SymbolCatalog.InnerCollectionTypeIsSame)).apply(env.lookupVariable(SymbolCatalog.KeyTypeCont).crossCons(env.lookupVariable(SymbolCatalog.Col).crossCons(((Sexp)ComAtomTable.KeyTypeAttribute).crossCons(((Flowable)Compound.nil)))), null, globals).getHead() == (((object)Globals.FALSE))? ((Sexp)env.lookupVariable(SymbolCatalog.GetAstType)).apply(env.lookupVariable(SymbolCatalog.Full).crossCons(MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.KeyTypeCont)).crossCons(((Flowable)Compound.nil))), null, globals): ((Sexp)env.lookupVariable(SymbolCatalog.AmpTypeCollection)).apply(((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals).crossCons(((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
			}
			else
			{
				flowable = PairFrame.nil;
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				return ((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Matcher for the head of KeyTypeCont. wfeFunctorCheckExpression checks it against the
		/// KeywordRest functor, and a null result maps to the empty stream. On success, the
		/// elements after the functor are handed on to be bound.
		/// </summary>
		public                 Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordRest))) != (null))!=false)
			{
				return BindSegmentFrame(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole remaining list, so once the functor check passes this stage cannot fail.
		/// </summary>
		public                 Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S is bound to a SegmentAtom over every element after the functor, an empty tail
		/// included.
		/// </summary>
		public                 Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Argument binder for body 1, with the same effect as BindTwoArguments: (a b) binds Full
		/// to a and Col to b, and any other length gives the empty stream.
		/// </summary>
		public                 Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if
			((((exp).Length() == (2)))!=false)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Full, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				frame = frame.addBinding(new Binding(SymbolCatalog.Col, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body 1 is the element-type counterpart of body 2. It uses ElementTypeAttribute,
		/// ElementTypeId, ElementTypeCont and ElementType in place of the key-type names, in the
		/// same order, and lets ResolveSecondaryMatch decide the value that is stored and returned.
		/// </summary>
		public                 Flowable InitializeSecondaryEnvironment(Environment env, Globals globals)
		{
			Environment environment = env;
			SymbolAtom symbolAtom = SymbolCatalog.ElementTypeId;
			Flowable flowable1 = env.lookupVariable(SymbolCatalog.Eval);
			Flowable flowable2 = env.lookupVariable(SymbolCatalog.AmpId);
			// This list is cached in its own static slot, CompoundCache11, separate from the
			// key-type list in CompoundCache10.
			Compound compound;
			if
			(((object)ComAtomTable.CompoundCache11) != (null)) compound = ComAtomTable.CompoundCache11;
				else
			{
				compound = new Compound(((Sexp)ComAtomTable.ElementTypeAttribute), ((Compound)Compound.nil));
				ComAtomTable.CompoundCache11 = compound;
			}

			((Sexp)((environment).defineVariable(symbolAtom, flowable1.apply(flowable2.apply(compound, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.ElementTypeCont, MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.VbTable), new Compound(((Sexp)SymbolCatalog.BoundTo), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.Col)).apply(env.lookupVariable(SymbolCatalog.ElementTypeId).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.ElementType, ResolveSecondaryMatch(env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ElementType);
		}
		/// <summary>
		/// Chooses the element type from the head of ElementTypeCont. Without the KeywordRest
		/// shape, the result is one AmpVariant call. With it, InnerCollectionTypeIsSame is asked
		/// about (ElementTypeCont Col ElementTypeAttribute), and a non-FALSE answer gives
		/// AmpTypeCollection of two AmpVariant results. Otherwise, further checks on
		/// ElementTypeCont's Dynamic parts choose between GetAstType and a plain AmpVariant.
		/// </summary>
		public                 Flowable ResolveSecondaryMatch(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.ElementTypeCont).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckFunctorOperand(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				Flowable result;
				if
				((((object)((Sexp)env.lookupVariable(SymbolCatalog.InnerCollectionTypeIsSame)).apply(env.lookupVariable(SymbolCatalog.ElementTypeCont).crossCons(env.lookupVariable(SymbolCatalog.Col).crossCons(((Sexp)ComAtomTable.ElementTypeAttribute).crossCons(((Flowable)Compound.nil)))), null, globals).getHead()) != (((object)Globals.FALSE)))!=false)
				{
					result = ((Sexp)env.lookupVariable(SymbolCatalog.AmpTypeCollection)).apply(((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals).crossCons(((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals);
				}
				else
				{
					// matched starts as FALSE and becomes TRUE only when four checks all pass. The
					// Dynamic part must match the KeywordBang shape, its Val part must match the
					// KeywordPlus shape, GivenArgs must not be an empty segment, and EqualTypes
					// must answer FALSE on it.
					Flowable matched = ((Flowable)Globals.FALSE);
					if
					((((object)CheckExecutingSexpression(env, globals).getHead()) != (((object)Globals.FALSE)) && ((object)EvaluateCheckedCondition(env, globals).getHead()) != (((object)Globals.FALSE)))!=false)
					{
						// IsEmptySegment is applied to the (Dynamic Val GivenArgs) part of
						// ElementTypeCont. Its answer is inverted, so notEmpty is TRUE exactly
						// when IsEmptySegment answers FALSE.
						Flowable notEmpty = (((object)((Sexp)env.lookupVariable(SymbolCatalog.IsEmptySegment)).apply(MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.Dynamic), new Compound(((Sexp)SymbolCatalog.Val), new Compound(((Sexp)SymbolCatalog.GivenArgs), ((Compound)Compound.nil)))), env.lookupVariable(SymbolCatalog.ElementTypeCont)).crossCons(((Flowable)Compound.nil)), null, globals).getHead()) != (((object)Globals.FALSE)))? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE);
						if
						((((object)notEmpty.getHead()) != (((object)Globals.FALSE)))!=false)
						{
							// Also inverted: matched becomes TRUE when EqualTypes answers FALSE
							// for the same GivenArgs value, and stays FALSE for any other answer.
							matched = (((object)((Sexp)env.lookupVariable(SymbolCatalog.EqualTypes)).apply(MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.Dynamic), new Compound(((Sexp)SymbolCatalog.Val), new Compound(((Sexp)SymbolCatalog.GivenArgs), ((Compound)Compound.nil)))), env.lookupVariable(SymbolCatalog.ElementTypeCont)).crossCons(((Flowable)Compound.nil)), null, globals).getHead()) != (((object)Globals.FALSE)))? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE);
						}
					}
					// If every check passes and EqualTypes answers FALSE, matched is TRUE and the
					// result is AmpVariant(). If any check fails, matched stays FALSE and the
					// result is GetAstType(Full, Dynamic part of ElementTypeCont).
					result = ((object)matched.getHead()) == (((object)Globals.FALSE))? ((Sexp)env.lookupVariable(SymbolCatalog.GetAstType)).apply(env.lookupVariable(SymbolCatalog.Full).crossCons(MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.ElementTypeCont)).crossCons(((Flowable)Compound.nil))), null, globals): ((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals);
				}
				return result;
			}
			else
			{
				flowable = PairFrame.nil;
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				return ((Sexp)env.lookupVariable(SymbolCatalog.AmpVariant)).apply(((Compound)Compound.nil), null, globals);
			}
		}
		/// <summary>
		/// Answers TRUE or FALSE as a Globals value: whether the Dynamic part of ElementTypeCont
		/// matches the KeywordBang shape. The frame from the match is dropped, since only success
		/// matters.
		/// </summary>
		public                 Flowable CheckExecutingSexpression(Environment env, Globals globals)
		{
			Sexp sexp = MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.ElementTypeCont)).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckFunctorCdr(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				return Globals.TRUE;
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks the KeywordBang functor. On success the elements after it are walked by
		/// ExecuteClauseSequence; on failure the empty stream is returned.
		/// </summary>
		public                 Flowable CheckFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordBang))) != (null))!=false)
			{
				return CheckCdrSegment(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable CheckCdrSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExecuteClauseSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one element at a time, passing the current frame through
		/// PassThroughFrame. A singleton result becomes the frame for the next element. Any other
		/// non-empty stream stops the loop, and the walk resumes once per solution through flatmap
		/// with label 15, which call routes back here with the saved rest of the list. An element
		/// that yields the empty stream ends the walk in ReturnFrameIfNil, which fails because exp
		/// is still non-nil there.
		/// </summary>
		public                 Flowable ExecuteClauseSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			Frame frame = cframe;
			while
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				if
				((((object)(flowable = PassThroughFrame(exp.car, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
				{
					// exp is advanced before the stream check, so a walk resumed through label 15
					// starts at the next element instead of repeating this one.
					exp = ((Compound)((exp).cdr));
					if
					((flowable.isSingletonStream())!=false)
					{
						frame = ((Frame)((Sexp)flowable.getHead()));}
					else
					{
						Flowable me = flowable;
						DispatchClosure nauk = this;
						int label = 15;
						// These locals must keep this order (rest of list, iseg, env, globals),
						// because call case 15 reads them by index and receives the frame as arg.
						object[] localvars = new object[4];
						localvars[0] = exp;
						localvars[1] = iseg;
						localvars[2] = env;
						localvars[3] = globals;
						return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
				}
				else
				{
					return ReturnFrameIfNil(exp, cframe, env, globals);
				}
			}
			// Reached only after the loop ends with exp nil, so ReturnFrameIfNil returns cframe as
			// the successful match.
			return ReturnFrameIfNil(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any element and returns the incoming frame, so each element after the functor
		/// matches without adding bindings.
		/// </summary>
		public                 Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Final step of a list walk. It succeeds with cframe only when the whole list has been
		/// consumed (exp is nil); otherwise it gives the empty stream.
		/// </summary>
		public                 Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) == ((object)Compound.nil))!=false)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Answers TRUE or FALSE as a Globals value: whether the (Dynamic Val) part of
		/// ElementTypeCont matches the KeywordPlus shape. The frame is dropped here too.
		/// </summary>
		public                 Flowable EvaluateCheckedCondition(Environment env, Globals globals)
		{
			Sexp sexp = MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.Dynamic), new Compound(((Sexp)SymbolCatalog.Val), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.ElementTypeCont)).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckFunctorSexp(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				return Globals.TRUE;
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks the KeywordPlus functor and hands the remaining elements to
		/// ExecuteOperandSequence.
		/// </summary>
		public                 Flowable CheckFunctorSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordPlus))) != (null))!=false)
			{
				return StartOperandSequence(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable StartOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExecuteOperandSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same walk as ExecuteClauseSequence, but it uses PassThroughOperand for each element and
		/// resumes through label 14. Call case 14 expects the saved locals in the same order: rest
		/// of list, iseg, env, globals.
		/// </summary>
		public                 Flowable ExecuteOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			Frame frame = cframe;
			while
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				if
				((((object)(flowable = PassThroughOperand((exp.car), frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
				{
					// Advanced before any suspension, for the same reason as in
					// ExecuteClauseSequence.
					exp = ((Compound)((exp).cdr));
					if
					((flowable.isSingletonStream())!=false)
					{
						frame = ((Frame)((Sexp)flowable.getHead()));}
					else
					{
						Flowable me = flowable;
						DispatchClosure nauk = this;
						int label = 14;
						object[] localvars = new object[4];
						localvars[0] = exp;
						localvars[1] = iseg;
						localvars[2] = env;
						localvars[3] = globals;
						return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
				}
				else
				{
					return ReturnOperandFrame(exp, cframe, env, globals);
				}
			}
			return ReturnOperandFrame(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts every operand unchanged; the frame passes straight through.
		/// </summary>
		public                 Flowable PassThroughOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds with cframe only once the operand list is exhausted, and fails otherwise.
		/// </summary>
		public                 Flowable ReturnOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) == ((object)Compound.nil))!=false)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same KeywordRest check as CheckFunctorExpression, here to the head of
		/// ElementTypeCont, and ends by binding S in BindOperandSegment.
		/// </summary>
		public                 Flowable CheckFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordRest))) != (null))!=false)
			{
				return CheckCdrOperand(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable CheckCdrOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S covers every element after the functor, so this stage cannot fail.
		/// </summary>
		public                 Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.S, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Argument binder for body 0, which accepts exactly three arguments. For (d c k) it binds
		/// DynInnerType to d, Col to c and InnerTypeKind to k. Any other length gives the empty
		/// stream.
		/// </summary>
		public                 Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if
			((((exp).Length() == (3)))!=false)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.DynInnerType, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				frame = frame.addBinding(new Binding(SymbolCatalog.Col, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				frame = frame.addBinding(new Binding(SymbolCatalog.InnerTypeKind, ((Flowable)((exp).car))));
				exp = ((Compound)((exp).cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body 0 defines DynInnerTypeDeref as the (Dynamic Deref) executing form on DynInnerType,
		/// applied to no arguments. It forces that definition, then lets ResolveBindingResult
		/// compute the answer from the new variable.
		/// </summary>
		public                 Flowable EvaluateBindingBody(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolCatalog.DynInnerTypeDeref, MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.Dynamic), new Compound(((Sexp)SymbolCatalog.Deref), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.DynInnerType)).apply(((Compound)Compound.nil), null, globals)))).forceAllSolutions();
			return ResolveBindingResult(env, globals);
		}
		/// <summary>
		/// Tries two shapes on DynInnerTypeDeref in turn. The first is a KeywordInstance form whose
		/// first operand is a KeywordClass form, whose own first operand is exactly (AmpType
		/// VbaCollectionTypeName); EvaluateConditionBranch then decides. The second is a
		/// KeywordArray form whose first element has that instance shape. It binds
		/// NewDynInnerTypeDeref to that element and asks InnerCollectionTypeIsSame about
		/// (NewDynInnerTypeDeref Col InnerTypeKind). If neither shape matches, the answer is FALSE.
		/// </summary>
		public                 Flowable ResolveBindingResult(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.DynInnerTypeDeref).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckLeadingExpression(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				// The order matters: a value that matches the instance shape never reaches the
				// array test.
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				return EvaluateConditionBranch(env, globals);
			}
			else
			if
			((((object)(flowable = CheckFirstFunctor(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				return ((Sexp)env.lookupVariable(SymbolCatalog.InnerCollectionTypeIsSame)).apply(env.lookupVariable(SymbolCatalog.NewDynInnerTypeDeref).crossCons(env.lookupVariable(SymbolCatalog.Col).crossCons(env.lookupVariable(SymbolCatalog.InnerTypeKind).crossCons(((Flowable)Compound.nil)))), null, globals);
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks the KeywordArray functor. Only the first element after it is examined further;
		/// the rest is bound as Rest3.
		/// </summary>
		public                 Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordArray))) != (null))!=false)
			{
				return EvaluateOperandList(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty list fails. Otherwise the first element is matched by EvaluateOperandHead, and
		/// for each frame it yields, label 13 binds Rest3 to the remaining elements through
		/// BindOperandList.
		/// </summary>
		public                 Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = EvaluateOperandHead(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 13;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandListFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindOperandListFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest3 holds everything after the array's first element. For example, for
			// (KeywordArray x y z) it covers (y z).
			return cframe.addBinding(new Binding(SymbolCatalog.Rest3, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Matches the instance shape on exp, and for each resulting frame label 12 binds
		/// NewDynInnerTypeDeref to exp. The saved exp is the parameter as passed in, not the value
		/// reassigned inside CheckOperandTerm, so the binding holds the whole element.
		/// </summary>
		public                 Flowable EvaluateOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = CheckOperandTerm(exp, cframe, env, globals);
			Flowable me = flowable;
			DispatchClosure nauk = this;
			int label = 12;
			object[] localvars = new object[3];
			localvars[0] = exp;
			localvars[1] = env;
			localvars[2] = globals;
			return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));
		}
		/// <summary>
		/// Adds the binding on top of the frame from the instance-shape match, so the Rest1 and
		/// Rest2 bindings made there are kept.
		/// </summary>
		public                 Flowable BindOperandTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewDynInnerTypeDeref, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Checks the KeywordInstance functor on the array's first element and hands its operands
		/// to EvaluateOperandRest.
		/// </summary>
		public                 Flowable CheckOperandTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance))) != (null))!=false)
			{
				return EvaluateOperandRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The operand list must be non-empty. Its first operand must pass CheckEvaluatedOperand,
		/// and label 11 then binds Rest2 to the remaining operands.
		/// </summary>
		public                 Flowable EvaluateOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckEvaluatedOperand(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 11;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindEvaluatedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEvaluatedFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindEvaluatedFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest2 here holds the instance operands after the class form.
			return cframe.addBinding(new Binding(SymbolCatalog.Rest2, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the KeywordClass functor; the class form's operands are matched by
		/// EvaluateEvaluatedRest.
		/// </summary>
		public                 Flowable CheckEvaluatedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass))) != (null))!=false)
			{
				return EvaluateEvaluatedRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first class operand must pass CheckSequenceOperand, and label 10 then binds Rest1 to
		/// the rest of the class operands.
		/// </summary>
		public                 Flowable EvaluateEvaluatedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckSequenceOperand(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 10;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindSequenceSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSequenceFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest1, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the AmpType functor; the arguments after AmpType go to CheckEmptySequence.
		/// </summary>
		public                 Flowable CheckSequenceOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType))) != (null))!=false)
			{
				return CheckEmptySequence(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with cframe only for a list of exactly one element that is equalp to
		/// VbaCollectionTypeName. Nil, a list of two or more elements, or a single other element
		/// gives the empty stream. So (AmpType VbaCollectionTypeName) matches, and (AmpType
		/// VbaCollectionTypeName x) does not.
		/// </summary>
		public                 Flowable CheckEmptySequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((((object)exp) == ((object)Compound.nil))? true: ((((object)exp.cdr) != ((object)Compound.nil))? true: ((exp.car.equalp(((Sexp)ComAtomTable.VbaCollectionTypeName)))? false: true)))!=false))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Runs when DynInnerTypeDeref had the instance shape. It defines InnerType as Eval of
		/// AmpId on InnerTypeKind, together with TyperEnv. It then overwrites InnerType with the
		/// (VbTable BoundTo) executing form on DynInnerTypeDeref, applied to that value; the second
		/// step reads the first, so the order is fixed. If the new InnerType does not match the
		/// KeywordRest shape, the answer is FALSE; otherwise ExecuteConditionalBranch decides.
		/// </summary>
		public                 Flowable EvaluateConditionBranch(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolCatalog.InnerType, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.InnerTypeKind).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			// setVariable replaces the value defined just above instead of defining a second
			// InnerType binding.
			env.setVariable(SymbolCatalog.InnerType, MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.VbTable), new Compound(((Sexp)SymbolCatalog.BoundTo), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.DynInnerTypeDeref)).apply(env.lookupVariable(SymbolCatalog.InnerType).crossCons(((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			// CheckConditionTrue runs first, and ExecuteConditionalBranch is evaluated only when
			// that check is not FALSE.
			return CheckConditionTrue(env, globals).getHead() == (((object)Globals.FALSE))? ((Flowable)Globals.FALSE): ExecuteConditionalBranch(env, globals);
		}
		/// <summary>
		/// Answers TRUE or FALSE as a Globals value: whether InnerType currently matches the
		/// KeywordRest shape. The S binding from the match is dropped.
		/// </summary>
		public                 Flowable CheckConditionTrue(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.InnerType).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckConditionExpression(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				return Globals.TRUE;
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Checks the KeywordRest functor on InnerType; the elements after it are bound as Rest.
		/// </summary>
		public                 Flowable CheckConditionExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordRest))) != (null))!=false)
			{
				return BindConditionSegment(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindConditionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConditionFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindConditionFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest covers the whole tail, so this stage cannot fail.
			return cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Updates InnerType twice before testing it. First it becomes its (Dynamic Deref) result.
		/// Then, through ApplyConditionRewrite, it becomes the first element of an array form if it
		/// has one. If the result has the instance, class and (AmpType VbaCollectionTypeName)
		/// shape, IsEqual is applied to (InnerType Col), and each answer goes to
		/// ReduceConstantCondition through label 7. Otherwise the answer is FALSE.
		/// </summary>
		public                 Flowable ExecuteConditionalBranch(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.InnerType, MUtils.theexecuting(new Compound(((Sexp)SymbolCatalog.Dynamic), new Compound(((Sexp)SymbolCatalog.Deref), ((Compound)Compound.nil))), env.lookupVariable(SymbolCatalog.InnerType)).apply(((Compound)Compound.nil), null, globals)).forceAllSolutions();
			// Forced at once, so InnerType is already rewritten when CheckBranchCondition and
			// IsEqual read it.
			ApplyConditionRewrite(env, globals).forceAllSolutions();
			Flowable me;
			if
			((((object)CheckBranchCondition(env, globals).getHead()) != (((object)Globals.FALSE)))!=false)
			{
				Flowable flowable = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.InnerType).crossCons(env.lookupVariable(SymbolCatalog.Col).crossCons(((Flowable)Compound.nil))), null, globals);
				DispatchClosure nauk = this;
				int label = 7;
				// Label 7 takes env then globals, and receives the IsEqual answer as arg rather
				// than a frame.
				object[] localvars = new object[2];
				localvars[0] = env;
				localvars[1] = globals;
				me = flowable.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
				else
			me = ((Flowable)Globals.FALSE);
			return me;
		}
		/// <summary>
		/// Answers TRUE or FALSE as a Globals value: whether InnerType has the KeywordInstance,
		/// KeywordClass and (AmpType VbaCollectionTypeName) shape checked by the CheckBranch
		/// matchers.
		/// </summary>
		public                 Flowable CheckBranchCondition(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.InnerType).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckBranchExpression(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				return Globals.TRUE;
			}
			else
			{
				flowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// First level of the branch shape: the KeywordInstance functor, whose operands go to
		/// EvaluateBranchRest.
		/// </summary>
		public                 Flowable CheckBranchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance))) != (null))!=false)
			{
				return EvaluateBranchRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand goes through CheckBranchOperand, and label 9 binds Rest2 to the
		/// operands after it; an empty operand list fails.
		/// </summary>
		public                 Flowable EvaluateBranchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckBranchOperand(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 9;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindBranchFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBranchSegment(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest2, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Second level of the branch shape: the KeywordClass functor.
		/// </summary>
		public                 Flowable CheckBranchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass))) != (null))!=false)
			{
				return EvaluateBranchOperands(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first class operand must pass CheckBranchOperandExpression, and label 8 binds Rest1
		/// to the remaining class operands.
		/// </summary>
		public                 Flowable EvaluateBranchOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckBranchOperandExpression(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 8;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindBranchOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBranchOperandFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindBranchOperandFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest1, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Third level of the branch shape: the AmpType functor, whose arguments must be exactly
		/// (VbaCollectionTypeName).
		/// </summary>
		public                 Flowable CheckBranchOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType))) != (null))!=false)
			{
				return CheckBranchEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same one-element test as CheckEmptySequence: only a single element equalp to
		/// VbaCollectionTypeName succeeds.
		/// </summary>
		public                 Flowable CheckBranchEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((((object)exp) == ((object)Compound.nil))? true: ((((object)exp.cdr) != ((object)Compound.nil))? true: ((exp.car.equalp(((Sexp)ComAtomTable.VbaCollectionTypeName)))? false: true)))!=false))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Continuation for label 7; it combines IsEqual and InnerCollectionTypeIsSame as an or. A
		/// symbolic arg throws UnknownErrorException, because the condition must reduce to a
		/// constant. A non-FALSE arg is returned as the answer. A FALSE arg calls
		/// InnerCollectionTypeIsSame on (InnerType Col InnerTypeKind), whose answers go to
		/// ReduceConstantValue through label 6. For example, IsEqual answering FALSE and
		/// InnerCollectionTypeIsSame answering TRUE yields TRUE.
		/// </summary>
		public                 Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			bool b = !arg.symbolicP();
			if
			((b)==false) throw new UnknownErrorException("Condition not reducible to constant");
			b = !
			((((object)arg) == ((object)Globals.FALSE)));
			if
			((b)==false)
			{
				Flowable flowable = ((Sexp)env.lookupVariable(SymbolCatalog.InnerCollectionTypeIsSame)).apply(env.lookupVariable(SymbolCatalog.InnerType).crossCons(env.lookupVariable(SymbolCatalog.Col).crossCons(env.lookupVariable(SymbolCatalog.InnerTypeKind).crossCons(((Flowable)Compound.nil)))), null, globals);
				DispatchClosure nauk = this;
				int label = 6;
				object[] localvars = new object[2];
				localvars[0] = env;
				localvars[1] = globals;
				return flowable.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			return arg;
		}
		/// <summary>
		/// Continuation for label 6. It throws on a symbolic value and otherwise returns the value,
		/// FALSE included, so the second operand of the or becomes the result.
		/// </summary>
		public                 Flowable ReduceConstantValue(Sexp arg, Environment env, Globals globals)
		{
			bool b = !arg.symbolicP();
			if
			((b)==false) throw new UnknownErrorException("Condition not reducible to constant");
			b = !
			((((object)arg) == ((object)Globals.FALSE)));
			if
			((b)==false)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// If InnerType is a KeywordArray form whose first element has the instance shape,
		/// InnerType is set, through the adjoined environment, to that element (bound as
		/// NewDynInnerTypeDeref2). Otherwise InnerType is left unchanged and Compound.nil is
		/// returned. The caller only forces the result.
		/// </summary>
		public                 Flowable ApplyConditionRewrite(Environment env, Globals globals)
		{
			Sexp sexp = env.lookupVariable(SymbolCatalog.InnerType).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if
			((((object)(flowable = CheckRewriteExpression(sexp, frame, env, globals))) != ((object)KStream.theEmptyStream))!=false)
			{
				env = env.adjoin(((Frame)((Sexp)flowable.getHead())));
				return env.setVariable(SymbolCatalog.InnerType, env.lookupVariable(SymbolCatalog.NewDynInnerTypeDeref2));
			}
			else
			{
				flowable = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Checks the KeywordArray functor. The first element is matched by EvaluateRewriteOperand,
		/// and the rest is bound as Rest3 through label 5.
		/// </summary>
		public                 Flowable CheckRewriteExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordArray))) != (null))!=false)
			{
				return EvaluateRewriteRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable EvaluateRewriteRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = EvaluateRewriteOperand(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 5;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindRewriteFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRewriteSegment(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindRewriteSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest3, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Matches the instance shape and, through label 4, binds NewDynInnerTypeDeref2 to the
		/// whole element as passed in. This mirrors EvaluateOperandHead but uses its own variable.
		/// </summary>
		public                 Flowable EvaluateRewriteOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = CheckRewriteOperand(exp, cframe, env, globals);
			Flowable me = flowable;
			DispatchClosure nauk = this;
			int label = 4;
			object[] localvars = new object[3];
			localvars[0] = exp;
			localvars[1] = env;
			localvars[2] = globals;
			return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));
		}
		public                 Flowable BindRewriteValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewDynInnerTypeDeref2, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Checks the KeywordInstance functor on the array's first element.
		/// </summary>
		public                 Flowable CheckRewriteOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance))) != (null))!=false)
			{
				return EvaluateRewriteOperands(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first instance operand must pass CheckRewriteOperandExpression, and label 3 then
		/// binds Rest2 to the operands after it.
		/// </summary>
		public                 Flowable EvaluateRewriteOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckRewriteOperandExpression(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 3;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindRewriteOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRewriteOperandFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindRewriteOperandFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest2, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the KeywordClass functor inside the instance form.
		/// </summary>
		public                 Flowable CheckRewriteOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass))) != (null))!=false)
			{
				return EvaluateRewriteOperandRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first class operand must pass CheckRewriteSequence, and label 2 binds Rest1 to the
		/// rest.
		/// </summary>
		public                 Flowable EvaluateRewriteOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckRewriteSequence(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 2;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindRewriteSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRewriteSequenceFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindRewriteSequenceFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest1, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the AmpType functor, whose arguments must be exactly (VbaCollectionTypeName).
		/// </summary>
		public                 Flowable CheckRewriteSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType))) != (null))!=false)
			{
				return CheckRewriteSequenceEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same one-element VbaCollectionTypeName test as CheckEmptySequence.
		/// </summary>
		public                 Flowable CheckRewriteSequenceEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((((object)exp) == ((object)Compound.nil))? true: ((((object)exp.cdr) != ((object)Compound.nil))? true: ((exp.car.equalp(((Sexp)ComAtomTable.VbaCollectionTypeName)))? false: true)))!=false))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Instance-shape matcher used by ResolveBindingResult on DynInnerTypeDeref. Labels 1 and 0
		/// bind Rest2 and Rest1, as in the other chains.
		/// </summary>
		public                 Flowable CheckLeadingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance))) != (null))!=false)
			{
				return EvaluateLeadingRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand goes to CheckLeadingOperand,
		/// and label 1 binds Rest2 to the rest.
		/// </summary>
		public                 Flowable EvaluateLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckLeadingOperand(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 1;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindLeadingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindLeadingFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest2, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the KeywordClass functor inside the instance form.
		/// </summary>
		public                 Flowable CheckLeadingOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass))) != (null))!=false)
			{
				return EvaluateLeadingOperands(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first class operand must pass CheckLeadingFunctor, and label 0 binds Rest1 to the
		/// remaining class operands.
		/// </summary>
		public                 Flowable EvaluateLeadingOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)exp) != ((object)Compound.nil))!=false)
			{
				Flowable me = CheckLeadingFunctor(exp.car, cframe, env, globals);
				DispatchClosure nauk = this;
				int label = 0;
				object[] localvars = new object[3];
				localvars[0] = exp.cdr;
				localvars[1] = env;
				localvars[2] = globals;
				return me.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface)nauk), label, localvars)));}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public                 Flowable BindLeadingOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingOperandFrame(exp, exp, cframe, env, globals);
		}
		public                 Flowable BindLeadingOperandFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.Rest1, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
		}
		/// <summary>
		/// Checks the AmpType functor, whose arguments are tested by CheckLeadingEmpty.
		/// </summary>
		public                 Flowable CheckLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpType))) != (null))!=false)
			{
				return CheckLeadingEmpty(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for exactly one element equalp to VbaCollectionTypeName, the same rule as
		/// CheckEmptySequence.
		/// </summary>
		public                 Flowable CheckLeadingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if
			((((((object)exp) == ((object)Compound.nil))? true: ((((object)exp.cdr) != ((object)Compound.nil))? true: ((exp.car.equalp(((Sexp)ComAtomTable.VbaCollectionTypeName)))? false: true)))!=false))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Resumes a suspended match. label selects the method that continues, state holds the
		/// locals saved when the GenericInternalFunction was built, and arg is each value from the
		/// stream being flatmapped. Labels 15 and 14 continue a list walk. Labels 13 to 8 and 5 to
		/// 0 add a Rest or NewDynInnerTypeDeref binding to the frame in arg. Labels 7 and 6 treat
		/// arg as a condition value. Each cast must match the order in which its caller filled
		/// localvars.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flowable = null;
			switch(label)
			{
				case 15: flowable = ExecuteClauseSequence((Compound)(state[0]), (Compound)(state[1]), (Frame)(arg), (Environment)(state[2]), (Globals)(state[3]));
			break;
			case 14: flowable = ExecuteOperandSequence((Compound)(state[0]), (Compound)(state[1]), (Frame)(arg), (Environment)(state[2]), (Globals)(state[3]));
			break;
			case 13: flowable = BindOperandList((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 12: flowable = BindOperandTerm((Sexp)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 11: flowable = BindEvaluatedSegment((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 10: flowable = BindSequenceSegment((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 9: flowable = BindBranchFrame((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 8: flowable = BindBranchOperands((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 7: flowable = ReduceConstantCondition(arg, (Environment)(state[0]), (Globals)(state[1]));
			break;
			case 6: flowable = ReduceConstantValue(arg, (Environment)(state[0]), (Globals)(state[1]));
			break;
			case 5: flowable = BindRewriteFrame((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 4: flowable = BindRewriteValue((Sexp)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 3: flowable = BindRewriteOperands((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 2: flowable = BindRewriteSequence((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 1: flowable = BindLeadingSegment((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			case 0: flowable = BindLeadingOperands((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
			break;
			}
		return flowable;}
		/// <summary>
		/// Chooses the body apply runs. Id 3 returns its one argument, 2 computes KeyType, 1
		/// computes ElementType, and 0 checks DynInnerType against Col and InnerTypeKind.
		/// </summary>
		public int closureid = (0);
		/// <summary>
		/// Only cid and env are kept; globals is not stored, because apply receives globals on
		/// every call.
		/// </summary>
		public DispatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the binder for closureid and, on success, runs the matching body. When
		/// binding gives the empty stream, exp decides the outcome. CallXOperator yields the empty
		/// stream, any other SymbolAtom is returned as the result, and anything else raises
		/// OutOfTheLanguageException. For example, closureid 2 applied to (a) with a plain symbol
		/// as exp returns that symbol.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable res = null;
			bool b;
			switch(closureid)
			{
				case 3:
				res = BindSingleArgument(args, env, globals);
				b = res != KStream.theEmptyStream;
				if
				((b)!=false)
				{
					// The frame is taken from res's head and adjoined to the captured env, so the
					// body sees the bound argument names on top of the closure's own variables.
					flowable = LookupSingleArgument(env.adjoin(((Frame)((Sexp)res.getHead()))), globals);
				}
				 break;
				case 2:
				res = BindTwoArguments(args, env, globals);
				b = res != KStream.theEmptyStream;
				if
				((b)!=false)
				{
					flowable = InitializeClosureEnvironment(env.adjoin(((Frame)((Sexp)res.getHead()))), globals);
				}
				 break;
				case 1:
				res = BindPairArguments(args, env, globals);
				b = res != KStream.theEmptyStream;
				if
				((b)!=false)
				{
					flowable = InitializeSecondaryEnvironment(env.adjoin(((Frame)((Sexp)res.getHead()))), globals);
				}
				 break;
				case 0:
				res = BindThreeArguments(args, env, globals);
				b = res != KStream.theEmptyStream;
				if
				((b)!=false)
				{
					flowable = EvaluateBindingBody(env.adjoin(((Frame)((Sexp)res.getHead()))), globals);
				}
				 break;
			}
			// Checked after the switch, so every body shares the same fallback on an arity
			// mismatch.
			b = res == KStream.theEmptyStream;
			if
			((b)!=false)
			{
				// exp is compared by reference with the CallXOperator symbol.
				b = ((object)exp) == ((object)SymbolCatalog.CallXOperator);
				if
				((b)!=false)
				{
					flowable = KStream.theEmptyStream;
				}
				else
				{
					b = exp is SymbolAtom;
					if
					((b)!=false)
					{
						flowable = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flowable;
		}
		/// <summary>
		/// Copies the closure for another environment while keeping closureid. The copy is built
		/// with null globals, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DispatchClosure(closureid, env, null);
		}
	}
}
