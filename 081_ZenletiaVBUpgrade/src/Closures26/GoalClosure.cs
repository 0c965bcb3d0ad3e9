/*
 * Implements four rule bodies of an interpreted program as one closure class, and apply picks one
 * by closureid. Each body first matches the argument list against a pattern that either returns
 * KStream.theEmptyStream for a mismatch or a Frame of symbol bindings. On a match, apply adjoins
 * that Frame to the captured environment and runs the body against it. The bodies read their
 * inputs back by looking up the bound symbols, so each pattern must bind exactly the names its
 * body later looks up. When a pattern fails, apply uses the caller expression to decide whether to
 * return no solutions, return the symbol itself, or throw.
 */
namespace Zenletia.VBUpgrade.Closures26
{
	[System.Serializable]
	public class GoalClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Pattern for body 3: binds RestSymbol to the whole argument list as one segment, so it
		/// matches any list, including an empty one, and never returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Wraps exp, from its first cell up to Compound.nil, as a SegmentAtom; the extended frame
		/// is always returned, so this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			return cframe;
		}
		
		/// <summary>
		/// Body 3: ignores the environment it receives and yields Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Pattern for body 2: succeeds only for exactly two arguments, binding ComponentSymbol to
		/// the first and DeclarationsSymbol to the second. For (a b) the frame holds Component=a
		/// and Declarations=b; for (a) or (a b c) the empty stream signals no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp.Length() != 2))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ComponentSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.DeclarationsSymbol,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body 2: builds a name by applying StringAppendSymbol to the component value and
		/// InitializeRenamedName, then calls NewCallRenamedEventsSymbol with that name and the
		/// declarations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairwiseGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs this first call to completion before the second call is
			// built, so its effects come first even though only the second stream is returned.
			env.lookupVariable(WellKnownSymbols.NewCallRenamedEventsSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.InitializeRenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.DeclarationsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			// The second call has the same shape with TerminateRenamedName and
			// DisposeCallRenamedEventsSymbol; its stream is the caller's result.
			return env.lookupVariable(WellKnownSymbols.DisposeCallRenamedEventsSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.ComponentSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.TerminateRenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.DeclarationsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Body 1: assigns to ListboxPreprocessTableSymbol the value of calling MakeHashEqualSymbol
		/// with no arguments, and returns whatever setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResultVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(WellKnownSymbols.ListboxPreprocessTableSymbol,env.lookupVariable(WellKnownSymbols.MakeHashEqualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));
		}
		
		/// <summary>
		/// Pattern for body 0: matches a list of exactly one element and binds ExpSymbol to it; nil
		/// and lists of two or more elements yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpSymbol,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body 0: defines ResSymbol as IsComReferenceSymbol applied to the result of calling the
		/// GetTypeSymbol member of the symbol-table value on exp. It forces all solutions so the
		/// definition exists before ResSymbol is read back below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ResSymbol,env.lookupVariable(WellKnownSymbols.IsComReferenceSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol,env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.ExpSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// Two inversions cancel out. A non-FALSE res makes result FALSE, and a FALSE result
			// returns TRUE. E.g. res=FALSE gives result=TRUE, whose head is not FALSE, so
			// TryAlternatives decides. Only a FALSE res reaches TryAlternatives.
			if(env.lookupVariable(WellKnownSymbols.ResSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				result=falseResult;
			}
			else
			{
				result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// A truthy res therefore ends with TRUE without inspecting the shape of exp.
			return ((result.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : TryAlternatives(env,globals));
		}
		
		/// <summary>
		/// Tests the head of the ExpSymbol value against four call shapes in a fixed order: DotAmp,
		/// CallAmp, DotWith, then Paren. The first shape that matches adjoins its frame and decides
		/// the result. Every attempt starts from the same empty cframe, so a failed attempt leaves
		/// no bindings behind for the next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(WellKnownSymbols.ExpSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// DotAmp with exactly two operands: the first operand, bound as X, is checked with
			// IsComReferenceExpSymbol.
			if(!((match=MatchPrimaryCallForm(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return env.lookupVariable(WellKnownSymbols.IsComReferenceExpSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			}
			else
			{
				// CallAmp with at least one operand: the first operand, bound as X, is checked;
				// the remainder bound to SSymbol is not used here.
				if(!((match=MatchSecondCallForm(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
					return env.lookupVariable(WellKnownSymbols.IsComReferenceExpSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
				}
				else
				{
					// DotWith with any number of operands rebinds ExpSymbol to the operand segment
					// in the adjoined frame.
					if(!((match=MatchTailCallForm(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
						// That inner binding shadows the outer ExpSymbol, so this lookup gets the
						// operands rather than the whole expression. They are placed after the
						// GetFirstElementWithStackSymbol result, and the DotAmp application built
						// from them is what gets checked.
						return env.lookupVariable(WellKnownSymbols.IsComReferenceExpSymbol).apply(env.lookupVariable(WellKnownSymbols.DotAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementWithStackSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ExpSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					}
					else
					{
						// Paren with at least one operand is tried last; its first operand is
						// checked the same way as the other shapes.
						if(!((match=MatchFirstCallForm(exp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
							return env.lookupVariable(WellKnownSymbols.IsComReferenceExpSymbol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
						}
						else
						{
							match=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// No shape matched; the result is FALSE rather than the empty stream,
							// so the caller still receives an answer.
							return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Matches a Paren-headed expression. wfeFunctorCheckExpression returns null when the head
		/// differs; on success its result is cast to Compound and its cdr is taken as the operand
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ParenSymbol)) != null)
			{
				return BindFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one operand: binds X to the first and passes the rest to
		/// AddOperandSegment. For (a b c) X=a and FlagSymbol gets the segment (b c); for (a) it
		/// gets an empty segment; for () the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol,exp.car));
				exp=exp.cdr;
			}
			return AddOperandSegment(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds FlagSymbol to the remaining operands as a segment; this step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FlagSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches a DotWith-headed expression; BindRestOperands accepts any operand list,
		/// including an empty one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.DotWithSymbol)) != null)
			{
				return BindRestOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ExpSymbol to the whole operand list; this is the binding that shadows the outer
		/// ExpSymbol in TryAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddRestSegment(exp,exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches a CallAmp-headed expression that has at least one operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.CallAmpSymbol)) != null)
			{
				return BindSecondOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the operands like BindFirstOperand does, but sends the remainder to SSymbol: for
		/// (a b) X=a and S is the segment (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol,exp.car));
				exp=exp.cdr;
			}
			return AddTailSegment(exp,exp,cframe,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.SSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			return cframe;
		}
		
		/// <summary>
		/// Matches a DotAmp-headed expression that has exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.DotAmpSymbol)) != null)
			{
				return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length must be exactly two: (a b) binds X=a and Y=b. Both (a) and (a b c) yield the
			// empty stream, so TryAlternatives moves on to the next shape.
			if(!(exp.Length() != 2))
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.YSymbol,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation entry used by the flatmap in body 3. Label 0 receives one solution whose
		/// head is a Frame, adjoins it to the closure environment, and runs ReturnFalse with the
		/// Globals passed in state[0]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			switch((label))
			{
			case (0):
			{
				// The extended environment is stored in the static InternalFunction.addjoinresult
				// field and read back from there for the call.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.
				addjoinresult=
				env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				return ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			}
			
			}
			return null;
		}
		
		/// <summary>
		/// Selects the body that apply runs; only 0 to 3 have cases.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// The globals argument is not stored; only the environment is passed to the base closure.
		/// </summary>
		public GoalClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// exp is the caller expression. It decides how body 3 delivers its result and how a failed
		/// match is reported.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=null;
			switch(closureid)
			{
			// Body 3 always matches. When exp is CallXOperatorSymbol, each frame in the bindings
			// stream is routed through call label 0, with globals carried in the state array.
			// Otherwise ReturnFalse runs at once on the first frame.
			case 3:			
				bindings=BuildSegmentFrame(args,env,globals);
				if (!(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if (!(exp == WellKnownSymbols.CallXOperatorSymbol))
					{
						return ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
					}
					else
					{
						return bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { globals }));
					}
					
				}
				
				break;
			case 2:			
				bindings=BindTwoArguments(args,env,globals);
				if (!(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return ApplyPairwiseGoals(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
				}
				
				break;
			// Body 1 takes no arguments. A nil list runs DefineResultVariable under an empty
			// frame; any other list is treated as a failed match.
			case 1:			
				if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return DefineResultVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
				}
				else
				{
					bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
			case 0:			
				bindings=BindSingleArgument(args,env,globals);
				if (!(bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return EvaluateNegation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);
				}
				
				break;
			}
			// Mismatch handling: under CallXOperatorSymbol a failure means no solutions, and a
			// SymbolAtom caller gets itself back. Any other caller raises
			// OutOfTheLanguageException carrying exp.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				
			}
			// Reached only when bindings is still null, which happens for a closureid outside 0 to
			// 3.
			return null;
		}
		
		/// <summary>
		/// Binds the same body selector to another environment; the null globals matches the
		/// constructor, which does not use that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new GoalClosure(closureid,env,null);
		}
	}
}
