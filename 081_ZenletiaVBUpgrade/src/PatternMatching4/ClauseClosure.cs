/*
 * The methods evaluate clauses in the Kablok runtime. Match methods take an expression list and
 * return either a Frame of bindings or the empty stream for no match. Builder methods look up
 * directive functions in env and apply them to cons lists to form syntax nodes. TrySolve checks
 * GenerateCsharp and whether the HelperScrollHandlersKey table has entries; if both pass,
 * SearchSolutions resets Scrolls, iterates a new ClauseClosure over that table's segment, and
 * wraps Scrolls in a method named InitScrollsName. BuildConstraints appends one node to Scrolls
 * from the pair in Value, ExtractHead binds Value, and BindPuzzleFields destructures a
 * twelve-element list.
 */
namespace Zenletia.VBUpgrade.PatternMatching4
{
	[System.Serializable()]
	public partial class ClauseClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns either the segment from SearchSolutions or an empty Segment. Each value is
		/// tested through getHead against Globals.FALSE, so any head other than FALSE counts as
		/// true.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySolve_result;
			// TrySolve_result ends up TRUE only when GenerateCsharp is not FALSE and the
			// HelperScrollHandlersKey table, converted by HashtableToSegment, is not empty. If
			// either check fails, it ends up FALSE.
			if ((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				if ((env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.HashtableToSegment).apply(env.lookupVariable(SymbolCatalog.HelperScrollHandlersKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable test=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					TrySolve_result=test;
				}
				else
					TrySolve_result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			else
				TrySolve_result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// On FALSE, Segment is applied to nil, giving a segment built from no arguments.
			// Otherwise the work moves to SearchSolutions, which converts the same table again.
			return((TrySolve_result.getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals):SearchSolutions(env,globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// defineVariable binds Scrolls to a fresh Segment() in env, so each call starts with
			// no collected nodes. forceAllSolutions makes this happen before the iteration below.
			env.defineVariable(SymbolCatalog.Scrolls,env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
			// The closure is created with the number 8 and the current env and globals, then
			// applied by IterSegment across the table's segment. Forcing all solutions finishes
			// the iteration before Scrolls is read on the next line.
			env.lookupVariable(SymbolCatalog.IterSegment).apply(new Zenletia.VBUpgrade.PatternMatching4.ClauseClosure(8,env,globals).crossCons(env.lookupVariable(SymbolCatalog.HashtableToSegment).apply(env.lookupVariable(SymbolCatalog.HelperScrollHandlersKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			// crossAppend splices Scrolls, so each of its elements becomes a separate argument to
			// SeqDirective. That sequence is the body of a method named InitScrollsName, with a
			// VoidDirective result and an empty ArgsDirective list. The method node is then
			// wrapped in one more Segment.
			return(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.InitScrollsName.crossCons(env.lookupVariable(SymbolCatalog.VoidDirective).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ArgsDirective).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.Scrolls).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals));
		}
		/// <summary>
		/// Match rule that returns a Frame on success or the empty stream on failure; it never
		/// throws on nil input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test holds only when exp is non-nil and its cdr is nil, meaning it has
			// exactly one element. Example: (x) binds Value to x, while () and (x y) both return
			// the empty stream.
			if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ?true : exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value,exp.car));
				return(frame);
			}
			else
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
		/// <summary>
		/// Appends one generated loop to Scrolls through setVariable, so Scrolls must already be
		/// bound, as SearchSolutions does with defineVariable. The node is built from the Value
		/// binding: its car and cdr are both used, so Value must be a pair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConstraints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result has this shape. ForEach over ForElem(Id ControlKey, UserType
			// ControlTypeName), iterating Dot(Id of car Value, Id ControlsKey). Its Seq body holds
			// one AddAssign, whose left side is Dot(Cast(UserType ScrollBarTypeName, Id
			// ControlKey), Id ScrollName). Its right side is New(UserType
			// ScrollEventHandlerTypeName, Param(Dot(This, Id of cdr Value))). Each CompoundHolder
			// field caches a one-element list made on first use and reused afterwards;
			// CompoundHolder38 serves as both the loop variable and the cast operand.
			return(env.setVariable(SymbolCatalog.Scrolls,env.lookupVariable(SymbolCatalog.AppendSegment).apply(env.lookupVariable(SymbolCatalog.Scrolls).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ForEachDirective).apply(env.lookupVariable(SymbolCatalog.ForElemDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder38==null?SexpressionConstants.CompoundHolder38=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ControlKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder38,null,globals).crossCons(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(SexpressionConstants.CompoundHolder37==null?SexpressionConstants.CompoundHolder37=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ControlTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder37,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.Car).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder36==null?SexpressionConstants.CompoundHolder36=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ControlsKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder36,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.AddAssignDirective).apply(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.CastDirective).apply(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(SexpressionConstants.CompoundHolder35==null?SexpressionConstants.CompoundHolder35=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ScrollBarTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder35,null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder38==null?SexpressionConstants.CompoundHolder38=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ControlKey,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder38,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder34==null?SexpressionConstants.CompoundHolder34=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ScrollName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder34,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.NewDirective).apply(env.lookupVariable(SymbolCatalog.UserTypeDirective).apply(SexpressionConstants.CompoundHolder33==null?SexpressionConstants.CompoundHolder33=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionConstants.ScrollEventHandlerTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):SexpressionConstants.CompoundHolder33,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.ThisDirective).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.Cdr).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)));
		}
		/// <summary>
		/// Destructures a twelve-element list into named bindings, with one type check on the
		/// eleventh element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPuzzleFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length must be exactly 12; any other length returns the empty stream before
			// anything is bound. case_value holds the negation of each test, so !case_value means
			// the test passed.
			bool case_value=(!((exp.Length()==12)));
			if ((!case_value))
			{
				// The first ten elements are bound in fixed order, from Attributes through
				// OldType. Each step advances exp by one cdr, so the position of a field decides
				// which symbol it gets.
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attributes,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsActivexQuery,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectType,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DataBindings,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ObjectsList,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Propertiessettingsstatements,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Declarations,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Options,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldType,exp.car));
				exp=exp.cdr;
				// The eleventh element must pass AMHelper.isType against Vb6FormOrUsercontrolName.
				// If it fails, the whole match returns the empty stream, and the ten bindings
				// already added are dropped along with the local frame.
				case_value=(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6FormOrUsercontrolName,exp.car,env,globals));
				if ((!case_value))
					frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldTypeCompleteName,exp.car));
				else
					return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				exp=exp.cdr;
				// The twelfth element is bound to Modifier; after the last cdr, exp is nil.
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifier,exp.car));
				exp=exp.cdr;
				// On success the frame holds twelve bindings, one per element.
				return(frame);
			}
			else
				return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
}
