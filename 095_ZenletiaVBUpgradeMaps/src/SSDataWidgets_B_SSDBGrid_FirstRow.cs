/*
 * Builds runtime expression trees by matching an argument list against fixed shapes, binding the
 * matched parts to pattern variables in a frame, and then calling operators that are looked up by
 * symbol in the extended environment. The FirstRow closure accepts two shapes. A two-argument
 * DotModifier form becomes a chain of member accesses and one array index built from X. An
 * AndAssignModifier form, holding a DotModifier form and one more argument, becomes an assignment
 * of Z, forced to integer, into that indexed member. Binders signal a failed match by returning
 * KStream.theEmptyStream, compared by reference, and the second shape chains its binders through
 * flatmap and the call dispatcher. The ActiveCell and MaxSelectedRows closures take exactly one
 * argument, bind it to E, and feed it to StandardFieldOptions together with their own one-element
 * atom list, which is cached in a static UpgradeMappings field on first use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure that tries the DotModifier shape first and the AndAssignModifier shape second,
	/// returning Compound.nil when neither matches instead of throwing.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_FirstRow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_FirstRow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment argsEnv = null;
			// Matching the whole argument list against the ExpressionSymbol pattern makes it
			// readable by lookup in EvaluateFirstRow, which takes the head of that value as the
			// expression to test.
			argsEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateFirstRow(argsEnv, globals);
		}
		/// <summary>
		/// Both shape attempts start from the same empty frame, so bindings from a failed first
		/// attempt never reach the second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstRow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp frame = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Flowable stream = null;
			// For an expression (DotModifier p q), the frame binds X to p and Y to q; a different
			// functor, or any argument count other than two, gives the empty stream and falls
			// through to the else branch.
			bool tmpLE = (object) (stream = BindFirstPairForm(frame, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!tmpLE)
			{
				// Adjoining the matched frame makes X visible to the lookups below; every operator
				// (Dot, ValInArray, Id, ToResult) is resolved from this same environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stream.getHead());
				Flowable outerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable middleDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable valInArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
				Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable baseDot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable target = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				// Each `?? (... = new Compound(...))` builds a one-element list around an
				// UpgradeMappings atom once, stores it in the static field, and reuses it on later
				// calls.
				Flowable baseMember = baseDot.apply(target.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.SharedAtomOneList ?? (UpgradeMappings.SharedAtomOneList = new Compound((Sexp) UpgradeMappings.SharedAtomOne, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				// ValInArray receives two arguments: the result of Dot(baseMember,
				// Id(FirstRowAtomOne)) and the raw atom SharedAtomFour, which is passed unwrapped
				// by Id.
				Flowable indexed = valInArray.apply(innerDot.apply(baseMember.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FirstRowAtomOneList ?? (UpgradeMappings.FirstRowAtomOneList = new Compound((Sexp) UpgradeMappings.FirstRowAtomOne, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) UpgradeMappings.SharedAtomFour).crossCons(Compound.nil)), null, globals);
				Flowable member = middleDot.apply(indexed.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FirstRowAtomTwoList ?? (UpgradeMappings.FirstRowAtomTwoList = new Compound((Sexp) UpgradeMappings.FirstRowAtomTwo, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				// The full result is Dot(Dot(ValInArray(Dot(Dot(ToResult(X), Id SharedAtomOne), Id
				// FirstRowAtomOne), SharedAtomFour), Id FirstRowAtomTwo), Id SharedAtomTwo).
				return outerDot.apply(member.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.SharedAtomTwoList ?? (UpgradeMappings.SharedAtomTwoList = new Compound((Sexp) UpgradeMappings.SharedAtomTwo, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Second shape, e.g. (AndAssignModifier (DotModifier p q) z), binds X=p, Y=q and
				// Z=z; a missing or extra trailing argument yields the empty stream.
				bool tmpLE2 = (object) (stream = BindRemainingForm(frame, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!tmpLE2)
				{
					// The head of the flatmapped stream is the first complete frame, holding X, Y
					// and Z together.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stream.getHead());
					Flowable assign = env.lookupVariable(SymbolCatalog.AssignKeyword);
					Flowable outerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
					Flowable valInArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
					Flowable innerDot = env.lookupVariable(SymbolCatalog.DotKeyword);
					Flowable baseDot = env.lookupVariable(SymbolCatalog.DotKeyword);
					Flowable target = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable baseMember = baseDot.apply(target.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.SharedAtomOneList ?? (UpgradeMappings.SharedAtomOneList = new Compound((Sexp) UpgradeMappings.SharedAtomOne, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					Flowable indexed = valInArray.apply(innerDot.apply(baseMember.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FirstRowAtomOneList ?? (UpgradeMappings.FirstRowAtomOneList = new Compound((Sexp) UpgradeMappings.FirstRowAtomOne, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) UpgradeMappings.SharedAtomFour).crossCons(Compound.nil)), null, globals);
					// The assignment target stops at the FirstRowAtomTwo member, one Dot level
					// shorter than the value returned by the first branch.
					Flowable member = outerDot.apply(indexed.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FirstRowAtomTwoList ?? (UpgradeMappings.FirstRowAtomTwoList = new Compound((Sexp) UpgradeMappings.FirstRowAtomTwo, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					Flowable valueInArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
					Flowable valueDot = env.lookupVariable(SymbolCatalog.DotKeyword);
					Flowable valueTarget = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
					// The value side reads the SharedAtomThree member of the same ToResult(X)
					// target.
					Flowable valueMember = valueDot.apply(valueTarget.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.SharedAtomThreeList ?? (UpgradeMappings.SharedAtomThreeList = new Compound((Sexp) UpgradeMappings.SharedAtomThree, (Compound) Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
					// Result is Assign(member, ValInArray(valueMember,
					// ForceType(IntegerModifier(), Z))); IntegerModifier is called with no
					// arguments and its result is the first argument to ForceType.
					return assign.apply(member.crossCons(valueInArray.apply(valueMember.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerModifier).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Accepts only expressions whose functor is AndAssignModifier, then binds that functor's
		/// argument list through FlatMapArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AndAssignModifier)) != null)
			{
				return FlatMapArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument as a DotModifier form, then continues through label 0 of call
		/// with the remaining tail; for arguments ((DotModifier p q) z) the continuation receives
		/// (z) and the frame holding X and Y. An empty list fails immediately.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array order (tail, env, globals) must match the indices read in call.
				return BindSecondPairForm(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on exactly one element: (z) binds Z to z, while nil or (z w) return the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same check as BindFirstPairForm, used inside the AndAssignModifier shape so that X and Y
		/// are added to the frame passed in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) != null)
			{
				return BindSecondPairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (DotModifier p q) the cdr is (p q), of length 2, so X=p and Y=q; lengths 1 or 3
			// fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only expressions whose functor is DotModifier and hands its argument list to
		/// BindFirstPairArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) != null)
			{
				return BindFirstPairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation entry for flatmap: arg is the frame produced by the previous binder, and
		/// state carries the values captured at the flatmap call. Only label 0 is handled; any
		/// other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable container = null;
			switch (label)
			{
				case 0: 
					container = BindSingleArgument((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); 
					break;
				default: 
					break;
			} 
			return container;
		}
	} //end of class SSDataWidgets_B_SSDBGrid_FirstRow
	/// <summary>
	/// Closure that binds its single argument to E and returns
	/// StandardFieldOptions(segment(ActiveCellAtom)) applied to E.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_ActiveCell : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ActiveCell(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment cellEnv = null;
			Flowable tmp = BindCellArgument(args, cellEnv, globals);
			if ((object) tmp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			// The frame extends the environment captured at construction, so the operators looked
			// up next come from there.
			cellEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead());
			Flowable fieldOptions = cellEnv.lookupVariable(SymbolCatalog.StandardFieldOptions);
			Flowable segment = cellEnv.lookupVariable(SymbolCatalog.SegmentSymbol);
			// Curried call: StandardFieldOptions receives the segment result as its argument list,
			// and the value it returns is applied again to (E).
			return fieldOptions.apply(segment.apply(UpgradeMappings.ActiveCellAtomList ?? (UpgradeMappings.ActiveCellAtomList = new Compound((Sexp) UpgradeMappings.ActiveCellAtom, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(cellEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Builds a fresh frame from exp alone: a one-element list binds E to its element, and any
		/// other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCellArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nspace = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				nspace = nspace.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return nspace;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	} //end of class SSDataWidgets_B_SSDBGrid_ActiveCell
	/// <summary>
	/// Same flow as the ActiveCell closure; only the cached atom list handed to the segment
	/// operator differs.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_MaxSelectedRows : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_MaxSelectedRows(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment rowsEnv = null;
			Flowable tmp = BindMaxRowsArgument(args, rowsEnv, globals);
			// Thrown when args is not a one-element list.
			if ((object) tmp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			rowsEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) tmp.getHead());
			Flowable fieldOptions = rowsEnv.lookupVariable(SymbolCatalog.StandardFieldOptions);
			Flowable segment = rowsEnv.lookupVariable(SymbolCatalog.SegmentSymbol);
			// StandardFieldOptions is applied to the segment result built from
			// MaxSelectedRowsAtom, and its result is then applied to (E).
			return fieldOptions.apply(segment.apply(UpgradeMappings.MaxSelectedRowsAtomList ?? (UpgradeMappings.MaxSelectedRowsAtomList = new Compound((Sexp) UpgradeMappings.MaxSelectedRowsAtom, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(rowsEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds E only for a one-element list, returning the empty stream for nil or for longer
		/// lists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaxRowsArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nspace = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				nspace = nspace.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return nspace;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	} //end of class SSDataWidgets_B_SSDBGrid_MaxSelectedRows
} //end of namespace Zenletia.VBUpgrade.Maps
