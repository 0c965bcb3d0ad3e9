/*
 * Defines closure atoms that forward method calls to procedures looked up by name, and a type
 * constructor that installs nine of them as methods. PairTypeConstructor5.match binds PThis to the
 * single value the constructor receives, and execbody registers ThunkAtom, PairInspectorAtom and
 * StreamChainAtom instances under method symbols, each tagged with a closureid. When one of those
 * closures is applied, its closureid picks a case that checks the argument count and adjoins a
 * frame to the closure's environment. The case then applies a VbTypeLib-prefixed procedure to a
 * list starting with the bound PThis value. PairChainAtom follows the same pattern for
 * CinterfaceInfo-prefixed procedures but is not registered by the code here.
 */
using System;
namespace Zenletia.VBUpgrade.Closures3
{
	/// <summary>
	/// Closure with a single zero-argument case, registered by PairTypeConstructor5.execbody as the
	/// GetFilename method.
	/// </summary>
	[System.Serializable()]
	public class ThunkAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Looks up the procedure bound to VbTypeLibGetFilename in the adjoined environment and
		/// applies it to the one-element list (PThis), passing null as the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibGetFilename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt ApplyToEmptyArgs
		/// <summary>
		/// Selects which case of apply runs; 0 is the only case this class handles.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, so passing null for it, as getcopy does, changes
		/// nothing here.
		/// </summary>
		public ThunkAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		} //end ctor ThunkAtom
		/// <summary>
		/// Returns the forwarded procedure's result when the arguments fit the selected case;
		/// otherwise falls through to the shared mismatch handling below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// An id other than 0 runs no case, so result is returned at its default value.
			switch (closureid)
			{
				case 0:
					// An empty argument list is the only shape accepted, so any argument at all
					// counts as a mismatch.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of the nil pair frame is cast to Frame and adjoined, so lookups
						// inside ApplyToEmptyArgs see this closure's environment, including its
						// PThis binding.
						result = ApplyToEmptyArgs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						// Setting the empty stream is the marker the check below uses to detect an
						// argument mismatch.
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
			} // end switch
			// On mismatch the result depends on exp: CallXOperator gives the empty stream, any
			// other symbol is returned unchanged, and anything else throws.
			if (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // end if
				else
				{
					// A symbol expression is handed back as the result instead of raising an
					// error.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
						result = exp;
					} // end if
					else
					{
						// Reached also when exp is null, as in the inner calls made by the
						// forwarding methods of this file.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} // end else
				} // end else
			} // end if
			return result;
		} //end stmt apply
		/// <summary>
		/// Builds a fresh closure with the same closureid bound to the given environment, so the
		/// copy dispatches to the same case.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ThunkAtom(closureid, env, null);
		} //end stmt getcopy
	} // end class ThunkAtom
	/// <summary>
	/// Closure with four cases: ids 2 and 3 take exactly one argument, ids 0 and 1 take none.
	/// </summary>
	[System.Serializable()]
	public class PairInspectorAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly one argument: for args (x) it returns a frame binding StrType to x,
		/// while () or (x y) give the empty stream, which apply treats as a mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} // end if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end stmt BindFirstArgument
		/// <summary>
		/// Applies the VbTypeLibFindGlobal procedure to (PThis StrType); StrType must already be
		/// bound by BindFirstArgument through the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibFindGlobal).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		} //end stmt ApplyPairProcedure
		/// <summary>
		/// Same one-argument check as BindFirstArgument, but the single argument is bound to
		/// StrTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrTypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} // end if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end stmt BindSecondArgument
		/// <summary>
		/// Applies VbTypeLibKfindTypeInfo to (PThis StrTypeName), relying on the frame built by
		/// BindSecondArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlternateProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibKfindTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.StrTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		} //end stmt ApplyAlternateProcedure
		/// <summary>
		/// Applies VbTypeLibGetNumberOfTypeInfos to the one-element list (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeDeferredProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibGetNumberOfTypeInfos).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeDeferredProcedure
		/// <summary>
		/// Applies VbTypeLibGetNextTypeInfo to the one-element list (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAlternateDeferred(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibGetNextTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeAlternateDeferred
		/// <summary>
		/// Chooses the case in apply; execbody registers id 3 as FindGlobal, 2 as KfindTypeInfo, 1
		/// as GetNumberOfTypeInfos and 0 as GetNextTypeInfo.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// As with the other closures, globals is accepted but not kept.
		/// </summary>
		public PairInspectorAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		} //end ctor PairInspectorAtom
		/// <summary>
		/// Each case either sets env2 to a frame and computes result, or leaves env2 as the empty
		/// stream so the fallback below decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 3:
					// For a one-argument case env2 is the matching frame itself, or the empty
					// stream when the argument count is wrong.
					env2 = BindFirstArgument(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Only runs when the binding succeeded; the frame's head is adjoined so
						// StrType resolves inside ApplyPairProcedure.
						result = ApplyPairProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					break;
				case 2:
					env2 = BindSecondArgument(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplyAlternateProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					break;
				case 1:
					// Zero-argument cases compare args directly with nil instead of calling a
					// binder, since no name needs binding.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeDeferredProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeAlternateDeferred(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
			} // end switch
			// Shared mismatch handling, identical to ThunkAtom.apply: CallXOperator yields the
			// empty stream, other symbols return themselves, and anything else throws
			// OutOfTheLanguageException.
			if (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // end if
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
						result = exp;
					} // end if
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} // end else
				} // end else
			} // end if
			return result;
		} //end stmt apply
		/// <summary>
		/// Copies keep the closureid, so a copy bound to a new environment still forwards to the
		/// same procedure.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairInspectorAtom(closureid, env, null);
		} //end stmt getcopy
	} // end class PairInspectorAtom
	/// <summary>
	/// Closure whose four cases all require an empty argument list and each forward to a different
	/// VbTypeLib procedure.
	/// </summary>
	[System.Serializable()]
	public class StreamChainAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Case 3, registered as GetFirstTypeInfo: applies VbTypeLibGetFirstTypeInfo to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeProcedureOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibGetFirstTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeProcedureOne
		/// <summary>
		/// Case 2, registered as KgetRename: applies VbTypeLibKgetRename to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeProcedureTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibKgetRename).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeProcedureTwo
		/// <summary>
		/// Case 1, registered as KgetAlias: applies VbTypeLibKgetAlias to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeProcedureThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibKgetAlias).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeProcedureThree
		/// <summary>
		/// Case 0, registered as KgetName: applies VbTypeLibKgetName to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeProcedureFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.VbTypeLibKgetName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeProcedureFour
		public int closureid = 0;
		public StreamChainAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		} //end ctor StreamChainAtom
		/// <summary>
		/// Every case takes the same path, with a nil check, a nil frame adjoined and then a
		/// forward, and differs only in which Invoke method it calls.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// For example, closureid 1 called with no arguments reaches InvokeProcedureThree;
			// called with one argument it sets the empty stream and goes to the fallback.
			switch (closureid)
			{
				case 3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeProcedureOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeProcedureTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeProcedureThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeProcedureFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
			} // end switch
			// Any argument passed to these zero-argument methods ends up here.
			if (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // end if
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
						result = exp;
					} // end if
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} // end else
				} // end else
			} // end if
			return result;
		} //end stmt apply
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamChainAtom(closureid, env, null);
		} //end stmt getcopy
	} // end class StreamChainAtom
	/// <summary>
	/// Type constructor that binds one value as PThis and gives the environment nine forwarding
	/// methods.
	/// </summary>
	[System.Serializable()]
	public class PairTypeConstructor5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Creating the constructor binds it under VbTypeLib inside its constructor; this method
		/// then also binds it under functor, so both names refer to the same instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTypeVariable(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairTypeConstructor5(env, globals));
		} //end stmt DefineTypeVariable
		/// <summary>
		/// The IsInitialized guard keeps the nine definitions from running again on an environment
		/// already set up; the method-to-closure mapping below must match the case numbers in each
		/// closure's apply.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(env.IsInitialized()))
				{
				// Each method symbol X gets a closure that forwards to the procedure named
				// VbTypeLibX, so KgetName uses StreamChainAtom case 0.
				env.defineMethod(SymbolCatalog.KgetName, new StreamChainAtom(0, env, globals));
				env.defineMethod(SymbolCatalog.KgetAlias, new StreamChainAtom(1, env, globals));
				env.defineMethod(SymbolCatalog.KgetRename, new StreamChainAtom(2, env, globals));
				env.defineMethod(SymbolCatalog.GetFirstTypeInfo, new StreamChainAtom(3, env, globals));
				// PairInspectorAtom ids 0 to 3 map to GetNextTypeInfo, GetNumberOfTypeInfos,
				// KfindTypeInfo and FindGlobal, matching its switch.
				env.defineMethod(SymbolCatalog.GetNextTypeInfo, new PairInspectorAtom(0, env, globals));
				env.defineMethod(SymbolCatalog.GetNumberOfTypeInfos, new PairInspectorAtom(1, env, globals));
				env.defineMethod(SymbolCatalog.KfindTypeInfo, new PairInspectorAtom(2, env, globals));
				env.defineMethod(SymbolCatalog.FindGlobal, new PairInspectorAtom(3, env, globals));
				// ThunkAtom only handles id 0, which is why GetFilename uses 0.
				env.defineMethod(SymbolCatalog.GetFilename, new ThunkAtom(0, env, globals));
			} // end if
		} // end stmt execbody
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to PThis; the forwarding closures
		/// read that binding when they build their argument lists.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				// The sole element, exp.car, becomes the value every registered method passes
				// first to its target procedure.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} // end if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end stmt match
		/// <summary>
		/// The base receives CastToVbTypeLib, while type is set to VbTypeLib.
		/// </summary>
		public PairTypeConstructor5(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.CastToVbTypeLib)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbTypeLib;
			// Defining itself in the given environment during construction means every new
			// instance rebinds VbTypeLib there.
			e.defineVariable(SymbolCatalog.VbTypeLib, this);
		} //end ctor PairTypeConstructor5
	} // end class PairTypeConstructor5
	/// <summary>
	/// Closure with the same dispatch pattern for CinterfaceInfo procedures: id 2 takes one
	/// argument, ids 0, 1 and 3 take none.
	/// </summary>
	[System.Serializable()]
	public class PairChainAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Case 3: applies CinterfaceInfoGetParentType to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeHeadProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetParentType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeHeadProcedure
		/// <summary>
		/// Accepts exactly one argument and binds it to Disp; any other count gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Disp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} // end if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // end else
		} //end stmt BindHeadArgument
		/// <summary>
		/// Case 2: applies CinterfaceInfoGetInvokeKindMask to (PThis Disp), with Disp supplied by
		/// BindHeadArgument through the adjoined frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetInvokeKindMask).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Disp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		} //end stmt ApplyHeadPair
		/// <summary>
		/// Case 1: applies CinterfaceInfoGetTypeInfo to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeTailProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetTypeInfo).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeTailProcedure
		/// <summary>
		/// Case 0: applies CinterfaceInfoGetDefaultMethod to (PThis).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeRestProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CinterfaceInfoGetDefaultMethod).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //end stmt InvokeRestProcedure
		public int closureid = 0;
		public PairChainAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		} //end ctor PairChainAtom
		/// <summary>
		/// PThis is not bound by this class; it must be reachable from the environment the closure
		/// was created or copied with.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable env2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeHeadProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 2:
					// For args (d) the frame binds Disp to d and the forward runs; for () or (d e)
					// env2 is the empty stream and the fallback applies.
					env2 = BindHeadArgument(args, env, globals);
					if (env2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplyHeadPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeTailProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = InvokeRestProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)env2.getHead()), globals);
					} // end if
					else
					{
						env2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // end else
					break;
			} // end switch
			// Same mismatch rules as the other closures: CallXOperator gives the empty stream, a
			// symbol is returned, anything else throws.
			if (env2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} // end if
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						{
						result = exp;
					} // end if
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					} // end else
				} // end else
			} // end if
			return result;
		} //end stmt apply
		/// <summary>
		/// Null globals is passed because the constructor ignores that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairChainAtom(closureid, env, null);
		} //end stmt getcopy
	} // end class PairChainAtom
} // end namespace 94
