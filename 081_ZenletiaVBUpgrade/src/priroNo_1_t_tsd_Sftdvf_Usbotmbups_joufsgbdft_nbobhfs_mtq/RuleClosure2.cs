/*
 * Runs one of four rule bodies, chosen by closureid, over an argument list. Each body first
 * matches the arguments against a pattern and builds a frame of bindings, or returns the empty
 * stream when the match fails. It then evaluates an expression in env adjoined with that frame,
 * reading the bound names through lookupVariable. Case 0 builds a VB interface expression and
 * creates a case-1 closure to map over the implemented interfaces. Case 2 tests segment inclusion,
 * and case 3 chooses a constructor expression. When the pattern fails, apply uses exp to choose
 * between the empty stream, exp itself, or an exception.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq {
[System.Serializable]
public class RuleClosure2: ClosureAtom
{
	/// <summary>
	/// Selects the rule body that apply runs; getcopy passes it on to the copy.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not stored; only env is passed to the base closure.
	/// </summary>
	public RuleClosure2(int cid, Environment env, Globals globals):base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// Matches exactly three elements, and the first must be of VbUserType. For a list (t n r), the
	/// frame binds TypeKeyword to t, CompleteName to n and RequiresAClass to r, in that order. A
	/// wrong length or a failed type check returns the empty stream.
	/// </summary>
	public Flowable BindTriple(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// The condition holds the negated test, so the false branch is the successful path.
		bool condition10 = !(exp.Length() == 3);
		if (!condition10)
		{
			condition10 = !AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals);
			if (!condition10)
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// exp moves one cell forward after each binding, so each car read is the next list
			// element.
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.CompleteName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.RequiresAClass, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Defines CustomMapping and forces all of its solutions before IsNull reads it.
	/// </summary>
	public Flowable ProcessQuery(Environment env, Globals globals)
	{
		env.defineVariable(MigrationSymbols.CustomMapping,env.lookupVariable(MigrationSymbols.ApplyCustomMappingToInterface).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		// If IsNull does not return FALSE, the mapping is returned as is. Otherwise, when
		// TryFirstSolution is FALSE, the constructor is built from CompleteName, with
		// CoclassSuffixGlobal appended unless RequiresAClass is FALSE. When TryFirstSolution
		// succeeds, the constructor is built from GetRightSide of CompleteName.
		return env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.CustomMapping).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.CustomMapping) : TryFirstSolution(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.ConstructorExpression).apply((env.lookupVariable(MigrationSymbols.RequiresAClass).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.CompleteName) : env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(env.lookupVariable(MigrationSymbols.CoclassSuffixGlobal).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals) : env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.GetRightSide).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
	}
	public Flowable TryFirstSolution(Environment env, Globals globals)
	{
		// Looks up the type symbol for TypeKeyword through the symbol table's GetTypeSymbol and
		// keeps only the head of the result.
		Sexp exp = MUtils.the_sexecuting(MigrationSymbols.GetTypeSymbol,env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).getHead();
		Flowable evalAns = null;
		Frame cframe = PairFrame.nil;
		// Any non-empty result from SearchSolutions counts as success; the frame itself is
		// discarded.
		if (!object.ReferenceEquals(evalAns = SearchSolutions(exp, cframe, env, globals), KStream.theEmptyStream))
		{
			return Globals.TRUE;
		}
		else
		{
			evalAns = PairFrame.nil;
			return Globals.FALSE;
		}
	}
	public Flowable SearchSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null result from the functor check means exp does not have the TypeDefinitionSetter
		// form, and then no solution exists.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDefinitionSetter)) != null)
		{
			// The functor is dropped, and only the argument tail goes on to be bound.
			return StartSegment(((Compound)exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable StartSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return AddSegmentBinding(exp, exp, cframe, env, globals);
	}
	public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds TypeDefinitionContents to a segment wrapping the whole tail. The returned frame is
		// never the empty stream, so this step always succeeds.
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeDefinitionContents, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Matches exactly one element, which must be an RString, and binds it to NameKeyword. An empty
	/// list, a longer list or another type gives the empty stream.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		bool condition12 = object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil);
		if (!condition12)
		{
			condition12 = !AMHelper.isType(MigrationSymbols.RString, exp.car, env, globals);
			if (!condition12)
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.NameKeyword, (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable ProjectFirst(Environment env, Globals globals)
	{
		// Asks whether the bound name is among the PrivateInterfaces segment.
		return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(env.lookupVariable(MigrationSymbols.PrivateInterfaces).crossCons(Compound.nil)), null, globals);
	}
	/// <summary>
	/// Matches exactly one element of any type and binds it to ClassName.
	/// </summary>
	public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
		return frame;
	}
	public Flowable ExecuteQuery(Environment env, Globals globals)
	{
		// Info and ImplInterfaces must be defined before the return expression reads them.
		env.defineVariable(MigrationSymbols.Info,env.lookupVariable(MigrationSymbols.InterfaceInfo)).forceAllSolutions();
		// The following statement runs only when IsCurrentClassPrivate does not return FALSE. It
		// then prepends the class's complete name, from TypeMarker and GetCompleteName, onto
		// PrivateInterfaces. Its TRUE branch leaves the environment unchanged.
		env.defineVariable(MigrationSymbols.ImplInterfaces,env.lookupVariable(MigrationSymbols.GetInheritedInterfacesForInterface).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
		(MUtils.the_sexecuting(MigrationSymbols.IsCurrentClassPrivate,env.lookupVariable(MigrationSymbols.ActivexComponentsManagerGlobal)).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(MigrationSymbols.PrivateInterfaces,env.lookupVariable(MigrationSymbols.ConsSegment).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName,env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.PrivateInterfaces).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		// Builds the interface from three parts in order. The first is a modifier segment, holding
		// PublicModifier only when IsClassExposed is not FALSE. The second is the implements list,
		// made by mapping a new case-1 closure over ImplInterfaces, or an empty segment when
		// ImplInterfaces is empty. The third is the interface name followed by GetInterfaceInfo.
		return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.VbInterfaceExpression).apply((env.lookupVariable(MigrationSymbols.IsClassExposed).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)).crossAppend((env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.ImplInterfaces).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure2(1, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ImplInterfaces).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(MigrationSymbols.GetInterfaceName).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetInterfaceInfo).apply(Compound.nil, null, globals).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
	}
	public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
		{
			return KStream.theEmptyStream;
		}
		// Binds the single element to XMarker; used by case 1 for each implemented interface.
		frame = frame.addBinding(new Binding(MigrationSymbols.XMarker, (Flowable)exp.car));
		return frame;
	}
	public Flowable ReturnList(Environment env, Globals globals)
	{
		// Wraps a constructor expression for the bound interface in an implements expression.
		return env.lookupVariable(MigrationSymbols.ImplementsExpression).apply(env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Each case stores the pattern result in frame. The frame's head is adjoined to env, so the
	/// body sees the bindings as variables.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable ret = null;
		Flowable frame = null;
		bool condition16;
		switch(closureid)
		{
			case 1:
            	{
            		if (!object.ReferenceEquals(frame = BindSingleSymbol(args, env, globals), KStream.theEmptyStream))
            		{
            			ret = ReturnList(env.adjoin((Frame)frame.getHead()), globals);
            		}
            	}break;
			case 3:
            	{
            		if (!object.ReferenceEquals(frame = BindTriple(args, env, globals), KStream.theEmptyStream))
            		{
            			ret = ProcessQuery(env.adjoin((Frame)frame.getHead()), globals);
            		}
            	}break;
			case 2:
            	{
            		if (!object.ReferenceEquals(frame = BindSingleArgument(args, env, globals), KStream.theEmptyStream))
            		{
            			ret = ProjectFirst(env.adjoin((Frame)frame.getHead()), globals);
            		}
            	}break;
			case 0:
            	{
            		if (!object.ReferenceEquals(frame = BindSingleValue(args, env, globals), KStream.theEmptyStream))
            		{
            			ret = ExecuteQuery(env.adjoin((Frame)frame.getHead()), globals);
            		}
            	}break;
			default:break;

		}
		// This fallback runs only when the chosen pattern returned the empty stream.
		condition16 = !object.ReferenceEquals(frame, KStream.theEmptyStream);
		if (!condition16)
		{
			// For the CallXOperator symbol, the failure passes on as the empty stream.
			condition16 = !object.ReferenceEquals(exp, MigrationSymbols.CallXOperator);
			if (!condition16)
			{
				ret = KStream.theEmptyStream;
			}
			else
			{
				// Any other symbol is returned as the result. A non-symbol throws
				// OutOfTheLanguageException.
				condition16 = !(exp is SymbolAtom);
				if (!condition16)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return ret;
	}
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps the rule id but closes over the given env; null is passed for globals
		// because the constructor does not use it.
		return new RuleClosure2(closureid, env, null);
	}
}
}
