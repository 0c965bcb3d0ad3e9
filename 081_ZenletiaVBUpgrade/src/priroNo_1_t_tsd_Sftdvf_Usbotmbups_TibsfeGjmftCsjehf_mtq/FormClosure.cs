/*
 * Implements several small functions as one closure class, choosing which to run by closureid.
 * Case 0 passes two arguments to SharedFilesBridgeRemoveDuplicates. Case 1 sorts a Pairs argument
 * with a case-2 comparator, then maps a case-3 closure over the result and flattens it. Case 4
 * runs only with no arguments. Each case first matches args into a Frame of bindings; a failed
 * match yields KStream.theEmptyStream, and apply then falls back on exp. When exp is
 * SymbolCatalog.CallXOperator, match streams are flat-mapped through call so every match is used;
 * otherwise only the head frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	/// <summary>
	/// The int given to the constructor picks the behaviour, so one class serves as the entry
	/// closures and as the comparator (2) and mapper (3) that case 1 creates.
	/// </summary>
	[Serializable]
	public class FormClosure : ClosureAtom
	{

		/// <summary>
		/// Passes the GetFinalData symbol and the value bound to SharedFilesBridgeMergeHash to
		/// MUtils.the_sexecuting, then applies the resulting closure to an empty argument list.
		/// </summary>
		public Flowable EvaluateWithEmptyArguments(Environment env, Globals globals)
		{
				return MUtils.the_sexecuting(SymbolCatalog.GetFinalData, env.lookupVariable(SymbolCatalog.SharedFilesBridgeMergeHash)).apply((Compound) Compound.nil, (Flowable) null, globals);
		}



		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The test passes only for exactly one argument; (x) binds Pairs to x, while () or (x
			// y) fall through to the empty stream.
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Pairs, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}



		/// <summary>
		/// SortedPairs is defined in env first because the second statement reads it back by name;
		/// forceAllSolutions makes the sort run in full before mapping starts.
		/// </summary>
		public Flowable DefineAndApplyResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SortedPairs, 
				((ClosureAtom) env.lookupVariable(SymbolCatalog.SegmentSort)).apply(
				((Flowable) env.lookupVariable(SymbolCatalog.Pairs)).crossCons(
				((Flowable) new FormClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), 
				(Flowable) null, globals))).forceAllSolutions();
			// Maps closure 3 over each sorted element, which keeps the element's tail, then passes
			// the mapped list to SegmentFlatten as its single argument.
			return ((Flowable) ((ClosureAtom) env.lookupVariable(SymbolCatalog.SegmentFlatten)).apply(
				((Flowable) ((ClosureAtom) env.lookupVariable(SymbolCatalog.MapSegment)).apply(
				((Flowable) new FormClosure(3, env, globals)).crossCons(
				((Flowable) env.lookupVariable(SymbolCatalog.SortedPairs)).crossCons((Flowable) Compound.nil)),
				(Flowable) null, globals)).crossCons((Flowable) Compound.nil), (Flowable) null, globals));
		}



		/// <summary>
		/// The mapper's pattern: exactly one argument, which must be a list of at least two
		/// elements.
		/// </summary>
		public Flowable CollectArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				return EvaluateListAtom((Sexp) exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable EvaluateListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				return BindListElements(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		/// <summary>
		/// For a list (n a b), binds Name to n and Decl to the remainder after
		/// withEndingAtomToKons; a one-element list (n) fails because the remainder is nil.
		/// </summary>
		public Flowable BindListElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resetCondition1 = false;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			resetCondition1 = ((exp != Compound.nil));
			if (resetCondition1)
			{
				return BindTailAtom(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable BindTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl, (Flowable) exp));
			return cframe;
		}



		/// <summary>
		/// The mapper's body: returns the Decl binding, dropping the head element.
		/// </summary>
		public Flowable ReturnResultVariable(Environment env, Globals globals)
		{
				return ((Flowable) env.lookupVariable(SymbolCatalog.Decl));
		}



		/// <summary>
		/// The comparator's pattern. The first argument is matched as (Name1 . Decl1). Each
		/// resulting frame is then passed to call with label 0, together with the remaining
		/// arguments, env and globals, so that the second argument can be matched on top of that
		/// frame.
		/// </summary>
		public Flowable EvaluateFirstThenRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil)))
			{
				Flowable cstream = ReadHeadExpression((Sexp) exp.car, cframe, env, globals);
				FormClosure asc = this;
				int closureId = 0;
				// The order of this array must match how call case 0 casts state[0], state[1] and
				// state[2].
				object[] referencedVariables = new object[] {exp.cdr, env, globals};
				return cstream.flatmap(((InternalFunction) new GenericInternalFunction(asc, closureId, referencedVariables)));
			}
			return KStream.theEmptyStream;
		}



		/// <summary>
		/// Requires exactly one remaining argument, so the comparator as a whole accepts exactly
		/// two.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
			{
				return ReadArgumentListAtom((Sexp) exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable ReadArgumentListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				return BindSecondArguments(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		/// <summary>
		/// Same shape as BindListElements, but binds Name2 and Decl2 and adds them to the frame
		/// that already holds Name1 and Decl1.
		/// </summary>
		public Flowable BindSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resetCondition1 = false;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name2, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			resetCondition1 = ((exp != Compound.nil));
			if (resetCondition1)
			{
				return BindSecondTailArgument(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable BindSecondTailArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl2, (Flowable) exp));
			return cframe;
		}



		public Flowable ReadHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{
				return BindRestExpressions(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable BindRestExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resetCondition1 = false;
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			resetCondition1 = ((exp != Compound.nil));
			if (resetCondition1)
			{
				return BindLastExpression(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}



		public Flowable BindLastExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Decl1, (Flowable) exp));
			return cframe;
		}



		/// <summary>
		/// Compares the two head elements with StringCiLessOrEqual and returns that closure's
		/// result as the comparator's answer.
		/// </summary>
		public Flowable ApplyPairedArguments(Environment env, Globals globals)
		{
				return ((ClosureAtom) env.lookupVariable(SymbolCatalog.StringCiLessOrEqual)).apply(
				((Flowable) env.lookupVariable(SymbolCatalog.Name1)).crossCons(
				((Flowable) env.lookupVariable(SymbolCatalog.Name2)).crossCons((Flowable) Compound.nil)), 
				(Flowable) null, globals);
		}



		/// <summary>
		/// Matches only when args has exactly two elements, binding the first to Hash and the
		/// second to Seg.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Hash, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Seg, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}



		public Flowable ApplyTwoArguments(Environment env, Globals globals)
		{
				return ((ClosureAtom) env.lookupVariable(SymbolCatalog.SharedFilesBridgeRemoveDuplicates)).apply(
				((Flowable) env.lookupVariable(SymbolCatalog.Hash)).crossCons(
				((Flowable) env.lookupVariable(SymbolCatalog.Seg)).crossCons((Flowable) Compound.nil)), 
				(Flowable) null, globals);
		}

		/// <summary>
		/// Continuation entry used by GenericInternalFunction. Labels 1 and 2 receive a stream
		/// whose head is the matched frame. Label 0 receives the frame itself as arg, and its state
		/// holds the remaining arguments, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
					case 2: {
		// The adjoined environment is kept in the static InternalFunction.addjoinresult and then
		// passed on as the body's environment.
		InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
		result = (Flowable) ReturnResultVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
					case 1: {
		InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
		result = (Flowable) ApplyPairedArguments(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
					case 0: {
		result = (Flowable) BindFirstArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Selects the case in apply; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; apply and call get it from their own arguments.
		/// </summary>
		public FormClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable expressionResult = null;
			var needsToContinue = false;
			object[] referencedVariables;
			switch (closureid)
			{
					case 3: {
		expressionResult = CollectArgumentFrame(args, env, globals);
		needsToContinue = (expressionResult != KStream.theEmptyStream);
		if (needsToContinue)
		{
		// Any exp other than CallXOperator takes only the first matching frame. CallXOperator
		// flat-maps the whole match stream, so each frame runs through ReturnResultVariable by way
		// of call label 2.
		needsToContinue = (exp != SymbolCatalog.CallXOperator);
		if (needsToContinue)
		{
		result = ReturnResultVariable(env.adjoin(((Frame) expressionResult.getHead())), globals);
		}
		else
		{
		Flowable istream = expressionResult;
		FormClosure sasc = this;
		int closureId = 2;
		referencedVariables = new object[] {globals};
		result = istream.flatmap(((InternalFunction) 
					new GenericInternalFunction(sasc, closureId, referencedVariables)));
		}
		}
					break;
				}
					case 2: {
		expressionResult = EvaluateFirstThenRest(args, env, globals);
		needsToContinue = (expressionResult != KStream.theEmptyStream);
		if (needsToContinue)
		{
		// The comparator uses the same switch: first frame only, or every frame through call label
		// 1.
		needsToContinue = (exp != SymbolCatalog.CallXOperator);
		if (needsToContinue)
		{
		result = ApplyPairedArguments(env.adjoin(((Frame) expressionResult.getHead())), globals);
		}
		else
		{
		Flowable istream = expressionResult;
		FormClosure sasc = this;
		int closureId = 1;
		referencedVariables = new object[] {globals};
		result = istream.flatmap(((InternalFunction) 
					new GenericInternalFunction(sasc, closureId, referencedVariables)));
		}
		}
					break;
				}
					case 4: {
		// Case 4 accepts only an empty argument list; any argument makes the match fail.
		needsToContinue = (args != Compound.nil);
		if (!(needsToContinue))
		{
		expressionResult = PairFrame.nil;
		result = EvaluateWithEmptyArguments(env.adjoin(((Frame) expressionResult.getHead())), globals);
		}
		else
		{
		expressionResult = KStream.theEmptyStream;
		}
					break;
				}
					case 1: {
		expressionResult = BindSingleArgument(args, env, globals);
		needsToContinue = (expressionResult != KStream.theEmptyStream);
		if (needsToContinue)
		{
		result = DefineAndApplyResult(env.adjoin(((Frame) expressionResult.getHead())), globals);
		}
					break;
				}
					case 0: {
		expressionResult = BindTwoArguments(args, env, globals);
		needsToContinue = (expressionResult != KStream.theEmptyStream);
		if (needsToContinue)
		{
		result = ApplyTwoArguments(env.adjoin(((Frame) expressionResult.getHead())), globals);
		}
					break;
				}
			}
			// Fallback when the match failed: CallXOperator gets an empty stream, a SymbolAtom exp
			// is returned as the result, and any other exp throws OutOfTheLanguageException.
			needsToContinue = (expressionResult != KStream.theEmptyStream);
			if (!(needsToContinue))
			{
			needsToContinue = (exp == SymbolCatalog.CallXOperator);
				if (needsToContinue)
				{
				result = KStream.theEmptyStream;
				}
				else
				{
				needsToContinue = (exp is SymbolAtom);
					if (needsToContinue)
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
		/// The copy keeps closureid but is bound to the given environment; globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FormClosure(closureid, env, null);
		}
	}
}
