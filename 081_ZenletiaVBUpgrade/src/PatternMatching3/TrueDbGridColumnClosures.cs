using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching3
{

	/// <summary>
	/// A serializable closure that splits grid column and value item properties.
	/// </summary>
	[System.Serializable]
	public class TrueDbGridColumnClosures : ClosureAtom
	{

		/// <summary>
		/// Argument matcher for closure 5. It needs exactly three arguments and binds them, in
		/// order, to ColumnName, ParentType and VbProps in a fresh frame; any other count gives the
		/// empty stream, which apply treats as a failed call.
		/// </summary>
		public Flowable MatchColumnVbPropsArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame fnjframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.ColumnName, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.ParentType, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.VbProps, ((Flowable)exp.car)));
				exp = exp.cdr;
				return fnjframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 5. It ignores its three bindings and returns Segment applied to no
		/// arguments, the same call SplitColumnPropsBody and SplitValueItemsBody use to start their
		/// empty lists.
		/// </summary>
		public Flowable EmptySegmentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 2. It needs exactly three arguments, bound in order to
		/// TdbName, ParentType and Props; TdbName later forms the tail of every new column name
		/// built in AddNewRubyColumn.
		/// </summary>
		public Flowable MatchColumnPropsArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame fnjframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.TdbName, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.ParentType, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.Props, ((Flowable)exp.car)));
				exp = exp.cdr;
				return fnjframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 2, whose steps must stay in this order. RubyColumns and OtherProps are
		/// defined first because closure 3 reads and replaces them. ProcessedRubyColumns is defined
		/// before closure 4 is handed over for the same reason. Both closures are built over env
		/// after those definitions, so their bodies resolve the names there. Each forceAllSolutions
		/// drives a lazy result to completion, so every side effect has happened before the next
		/// step reads the lists.
		/// </summary>
		public Flowable SplitColumnPropsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.RubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals)))).forceAllSolutions();
			(((Sexp)env.defineVariable(ParserSymbols.OtherProps, (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals)))).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.IterSegment)).apply((new TrueDbGridColumnClosures(3, env, globals)).crossCons(env.lookupVariable(ParserSymbols.Props).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			(((Sexp)env.defineVariable(ParserSymbols.ProcessedRubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals)))).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.IterSegment)).apply((new TrueDbGridColumnClosures(4, env, globals)).crossCons(env.lookupVariable(ParserSymbols.RubyColumns).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			// The result pairs the processed columns with the unsorted entries, in that order.
			return (env.lookupVariable(ParserSymbols.Epair)).apply(env.lookupVariable(ParserSymbols.ProcessedRubyColumns).crossCons(env.lookupVariable(ParserSymbols.OtherProps).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 4. It accepts exactly one argument, and that argument must
		/// match as a RubyObject column through MatchColumn; an empty list or one with two or more
		/// elements fails with the empty stream.
		/// </summary>
		public Flowable MatchProcessColumnArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame matchframe = PairFrame.nil;
			// The double negation is true only when exp has exactly one element.
			if (!((exp == Compound.nil || !(((Compound)exp.cdr == Compound.nil)))))
			{
				return MatchColumn(exp.car, matchframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the column shape first. For each frame produced, label 20 then binds the whole
		/// expression to Column, so ProcessColumn can append the untouched column when property
		/// processing does not return an Epair.
		/// </summary>
		public Flowable MatchColumn(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable b = null;
			b = MatchRubyObjectColumn(exp, cframe, env, globals);
			return (b).flatmap((new GenericInternalFunction(this, 20, new object[]{exp,env,globals})));
		}
		/// <summary>
		/// Always succeeds. It adds Column, bound to the entire matched expression, to the frame it
		/// receives.
		/// </summary>
		public Flowable BindColumn(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Column, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression counts as no match. Otherwise the result is
		/// treated as a Compound whose cdr holds the RubyObject arguments.
		/// </summary>
		public Flowable MatchRubyObjectColumn(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.RubyObject))) != null) != false)
			{
				return MatchRubyObjectParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first argument to Type, the second to Name and everything after them to Props;
		/// fewer than two arguments fail. Example: for RubyObject(t, n, p1, p2), Type = t, Name = n
		/// and Props is the segment p1 p2; for RubyObject(t, n), Props is an empty segment.
		/// </summary>
		public Flowable MatchRubyObjectParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult38;
			predicateresult38 = (exp == Compound.nil);
			if (!(predicateresult38))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult38 = (exp == Compound.nil);
			if (!(predicateresult38))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRubyObjectProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Props is a SegmentAtom running from exp to the end of the list, so it always covers the
		/// whole tail.
		/// </summary>
		public Flowable BindRubyObjectProps(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Props, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Entry point for the closure 4 body, reached from apply and from label 21; it forwards to
		/// ProcessColumn.
		/// </summary>
		public Flowable ProcessColumnBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ProcessColumn(env, globals);
		}
		/// <summary>
		/// Processes one grouped column. It calls ProcessTrueDbGridColumnProperties with the
		/// column's Name, ParentType and Props repacked as a Segment, and inspects only the head of
		/// that result. If the head is Epair(items, props), AddProcessedColumn rebuilds the column;
		/// otherwise the original Column is appended unchanged. In both branches
		/// ProcessedRubyColumns grows by exactly one element per column.
		/// </summary>
		public Flowable ProcessColumn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// ParentType is not bound by the column match. It therefore resolves to the value
			// closure 2 bound for the whole grid, while Name is the column's own name taken from
			// its RubyObject.
			Sexp matchresult = (env.lookupVariable(ParserSymbols.ProcessTrueDbGridColumnProperties)).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.ParentType).crossCons((env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals).getHead();
			Flowable matchpromise351 = null;
			Frame matchframe = PairFrame.nil;
			if (!(((matchpromise351 = MatchEpair(matchresult, matchframe, env, globals)) == KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)matchpromise351.getHead());
				return AddProcessedColumn(env, globals);
			}
			else
			{
				// The failure branch adjoins PairFrame.nil in place of match bindings, so the
				// lookups below see only the variables already in env.
				matchpromise351 = PairFrame.nil;
				env = env.adjoin((Frame)matchpromise351.getHead());
				// A new Segment is built from the old elements followed by Column. Because both
				// branches append at the end, columns keep the order in which they are processed.
				return env.setVariable(ParserSymbols.ProcessedRubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.ProcessedRubyColumns).crossAppend(env.lookupVariable(ParserSymbols.Column).crossCons((Flowable)Compound.nil)), null, globals));
			}
		}
		/// <summary>
		/// Builds RubyObj as RubyObject(Type, Name, items...). The items are, in order: the
		/// elements of RubyValueItems, the elements returned by AddTrueDbGridValueItemsProps for
		/// this column, and the elements of VbProps. The column's original Props are not carried
		/// over. Example: RubyValueItems [v1], an added list [a] and VbProps [p] give
		/// RubyObject(Type, Name, v1, a, p). ChangeTrueDbGridColumnType is applied to RubyObj
		/// before it is appended.
		/// </summary>
		public Flowable AddProcessedColumn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.RubyObj, (env.lookupVariable(ParserSymbols.RubyObject)).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.RubyValueItems).crossAppend((env.lookupVariable(ParserSymbols.AddTrueDbGridValueItemsProps)).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.ParentType).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossCons((Flowable)Compound.nil))), null, globals).crossAppend(env.lookupVariable(ParserSymbols.VbProps).crossAppend((Flowable)Compound.nil))))), null, globals)))).forceAllSolutions();
			return env.setVariable(ParserSymbols.ProcessedRubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.ProcessedRubyColumns).crossAppend((env.lookupVariable(ParserSymbols.ChangeTrueDbGridColumnType)).apply((env.lookupVariable(ParserSymbols.RubyObj)).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Accepts only an Epair form and hands its arguments to MatchEpairParts.
		/// </summary>
		public Flowable MatchEpair(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.Epair))) != null) != false)
			{
				return MatchEpairParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments, bound in order to RubyValueItems and VbProps for
		/// AddProcessedColumn. Any other count makes ProcessColumn keep the column unchanged.
		/// </summary>
		public Flowable MatchEpairParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.RubyValueItems, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument matcher for closure 3. It accepts exactly one argument and binds it to Arg for
		/// ClassifyColumnProp.
		/// </summary>
		public Flowable MatchColumnPropArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame matchframe = PairFrame.nil;
			if (!((exp == Compound.nil || !(((Compound)exp.cdr == Compound.nil)))))
			{
				matchframe = matchframe.addBinding(new Binding(ParserSymbols.Arg, ((Flowable)exp.car)));
				return matchframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ClassifyColumnPropBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ClassifyColumnProp(env, globals);
		}
		/// <summary>
		/// Sorts one property entry. Arg qualifies only if it is VbProp(str, info...) where str
		/// carries the column-property prefix, an index ending at CharCloseParen, and a remaining
		/// name not listed in TruedbgridColumnPropertiesToDisplaycolumn. A qualifying entry is
		/// rebuilt as NewProp and grouped into RubyColumns. Every other entry, including one whose
		/// name is listed, is appended to OtherProps. Only the first frame of the match stream is
		/// used.
		/// </summary>
		public Flowable ClassifyColumnProp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.Arg)).getHead();
			Flowable matchpromise353 = null;
			Frame matchframe = PairFrame.nil;
			// Label 12 drops each frame for which IsNotDisplayColumnProp answers FALSE. A
			// filtered-out property therefore leaves the stream empty and takes the else branch.
			if (!(((matchpromise353 = (MatchColumnsVbProp(matchresult, matchframe, env, globals)).flatmap((new GenericInternalFunction(this, 12, new object[]{env,globals})))) == KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)matchpromise353.getHead());
				return DefineColumnNewProp(env, globals);
			}
			else
			{
				matchpromise353 = PairFrame.nil;
				env = env.adjoin((Frame)matchpromise353.getHead());
				return env.setVariable(ParserSymbols.OtherProps, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.OtherProps).crossAppend(env.lookupVariable(ParserSymbols.Arg).crossCons((Flowable)Compound.nil)), null, globals));
			}
		}
		/// <summary>
		/// NewProp is VbProp(String(PropNameText), info...): the same property with the prefix and
		/// index removed from its name. Example: a name of the prefix, then '1' '2',
		/// CharCloseParen, 'W' 'x' gives Index '1' '2' and a NewProp named 'W' 'x' that keeps the
		/// original info entries.
		/// </summary>
		public Flowable DefineColumnNewProp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.NewProp, (env.lookupVariable(ParserSymbols.VbProp)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PropInfoEntry).crossAppend((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			return AddPropToRubyColumns(env, globals);
		}
		/// <summary>
		/// Places NewProp into RubyColumns. If a column already exists whose name carries the same
		/// index, NewProp is appended to that column's properties; otherwise AddNewRubyColumn
		/// creates a new column. RubyColumns must be a SegmentAtom: if it is not, both matchers
		/// fail and OutOfTheLanguageException is thrown.
		/// </summary>
		public Flowable AddPropToRubyColumns(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.RubyColumns)).getHead();
			Flowable matchpromise56 = null;
			Frame matchframe = PairFrame.nil;
			if (!((((matchpromise56 = MatchExistingColumn(matchresult, matchframe, env, globals)) == KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)matchpromise56.getHead());
				// The rebuilt list is P, then P2, then the updated column, so a column that
				// receives a property moves to the end. Example: for columns [c1, c2, c3] with c2
				// matching, P = [c1], P2 = [c3], and the result is [c1, c3, c2 with NewProp
				// added]. Type, RubyName and RubyProps come from the matched column.
				return env.setVariable(ParserSymbols.RubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.LetterP).crossAppend(env.lookupVariable(ParserSymbols.P2).crossAppend((env.lookupVariable(ParserSymbols.RubyObject)).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.RubyName).crossCons(env.lookupVariable(ParserSymbols.RubyProps).crossAppend(env.lookupVariable(ParserSymbols.NewProp).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil))), null, globals));
			}
			else if (!((((matchpromise56 = MatchAnyColumns(matchresult, matchframe, env, globals)) == KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)matchpromise56.getHead());
				return AddNewRubyColumn(env, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable)SexpressionAtomTable.MatchCaseText);
			}
		}
		/// <summary>
		/// Creates a column for an index not seen yet. Its name is the seven constants that
		/// MatchColumnNamePrefix checks, followed by Index, then UnderscoreName and TdbName, joined
		/// by StringAppend. Its type is TypeDotMarker(ParentType, IdMarker(ColumnName)).
		/// CurrentModuleName, DotText and the name are joined and recorded in PropertiesTable with
		/// IsAVariable, and the name and type are added to UserTypes. Only then is RubyObject(Type,
		/// NewRubyName, NewProp) appended after P, which holds the whole existing list.
		/// </summary>
		public Flowable AddNewRubyColumn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.NewRubyName, (env.lookupVariable(ParserSymbols.StringAppend)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(((Sexp)SexpressionAtomTable.CharC2).crossCons(((Sexp)SexpressionAtomTable.CharO).crossCons(((Sexp)SexpressionAtomTable.CharL2).crossCons(((Sexp)SexpressionAtomTable.CharU).crossCons(((Sexp)SexpressionAtomTable.CharM).crossCons(((Sexp)SexpressionAtomTable.CharN2).crossCons(((Sexp)SexpressionAtomTable.CharUnderscore).crossCons(env.lookupVariable(ParserSymbols.Index).crossAppend((Flowable)Compound.nil)))))))), null, globals).crossCons(((Sexp)SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.TdbName).crossCons((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			Compound columnNameArgs;
			// The one-element argument list for IdMarker is built on first use and stored in the
			// static UnsetCompound28, so every later call passes that same Compound instance.
			if (SexpressionAtomTable.UnsetCompound28 != null)
			{
				columnNameArgs = SexpressionAtomTable.UnsetCompound28;
			}
			else
			{
				columnNameArgs = new Compound((Sexp)SexpressionAtomTable.ColumnName, (Compound)Compound.nil);
				SexpressionAtomTable.UnsetCompound28 = columnNameArgs;
			}
			(((Sexp)env.defineVariable(ParserSymbols.Type, (env.lookupVariable(ParserSymbols.TypeDotMarker)).apply(env.lookupVariable(ParserSymbols.ParentType).crossCons((env.lookupVariable(ParserSymbols.IdMarker)).apply(columnNameArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.PutPropCharac)).apply((env.lookupVariable(ParserSymbols.PropertiesTable)).crossCons((env.lookupVariable(ParserSymbols.StringAppend)).apply((env.lookupVariable(ParserSymbols.CurrentModuleName)).crossCons(((Sexp)SexpressionAtomTable.DotText).crossCons(env.lookupVariable(ParserSymbols.NewRubyName).crossCons((Flowable)Compound.nil))), null, globals).crossCons((env.lookupVariable(ParserSymbols.IsAVariable)).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.AddtoMultiplehash)).apply(env.lookupVariable(ParserSymbols.NewRubyName).crossCons(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.UserTypes).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
			return env.setVariable(ParserSymbols.RubyColumns, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.LetterP).crossAppend((env.lookupVariable(ParserSymbols.RubyObject)).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.NewRubyName).crossCons(env.lookupVariable(ParserSymbols.NewProp).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Fallback pattern for AddPropToRubyColumns: any SegmentAtom matches, and P is bound to
		/// all of its contents. A value that is not a segment fails.
		/// </summary>
		public Flowable MatchAnyColumns(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchAnyColumnsValue(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAnyColumnsValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindAnyColumns(exp, exp, cframe, env, globals);
		}
		public Flowable BindAnyColumns(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Searches a SegmentAtom list for an element matching a column RubyObject. A value that is
		/// not a segment fails at once.
		/// </summary>
		public Flowable MatchExistingColumn(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchExistingColumnValue(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExistingColumnValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchExistingColumnSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans positions from left to right. P is one mutable SegmentAtom from iseg up to exp,
		/// and each skipped element moves its end forward with setEnd, so when an element matches,
		/// P holds exactly the elements before it. The first match is interleaved with a promise,
		/// label 19, that resumes one element further from cframecopy. cframecopy lacks this P
		/// binding, so later alternatives get a fresh P. Example: for [a, b, c] where only b
		/// matches, P = [a] and P2 = [c].
		/// </summary>
		public Flowable MatchExistingColumnSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframecopy = cframe;
			Flowable matchpromise57 = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise57 = (MatchExistingColumnHead(exp, cframe, env, globals))) == KStream.theEmptyStream)))
				{
					return matchpromise57.interleave((new GenericPromise(this, 19, new object[]{exp,iseg,cframecopy,env,globals})));
				}
				else
				{
					exp = exp.cdr;
					iframe.setEnd(exp);
				}
			}
			// Reached only with exp at nil, where MatchExistingColumnHead returns the empty
			// stream, so an exhausted scan fails.
			return MatchExistingColumnHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as a column RubyObject; for each frame, label 18 then binds
		/// the elements after it to P2.
		/// </summary>
		public Flowable MatchExistingColumnHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchColumnRubyObject(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExistingColumnRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindExistingColumnRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// P2 covers everything after the matched element and may be empty.
		/// </summary>
		public Flowable BindExistingColumnRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.P2, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Pattern for an existing column: RubyObject(TypeDotMarker(parent, IdMarker(ColumnName)),
		/// name, props...). The name must be a column name string whose index equals the current
		/// Index. The pieces are matched left to right through labels 13, 17 and 16.
		/// </summary>
		public Flowable MatchColumnRubyObject(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.RubyObject))) != null) != false)
			{
				return MatchColumnRubyObjectType(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one argument. The type is matched first, and for each frame label 17
		/// continues with the name and the remaining arguments.
		/// </summary>
		public Flowable MatchColumnRubyObjectType(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchColumnType(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the second argument to RubyName and keeps the frame only if FilterColumnRubyName
		/// accepts it. For each surviving frame, label 16 binds the remaining arguments to
		/// RubyProps. Fewer than two arguments fail.
		/// </summary>
		public Flowable MatchColumnRubyObjectName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (FilterColumnRubyName((BindColumnRubyName(exp.car, cframe, env, globals)), env, globals)).flatmap((new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchColumnRubyProps(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindColumnRubyProps(exp, exp, cframe, env, globals);
		}
		public Flowable BindColumnRubyProps(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RubyProps, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Runs CheckColumnRubyName in env extended by the candidate frame and turns its answer
		/// into a stream. An empty answer or FALSE removes the frame; any other single value keeps
		/// it; an answer that is not a singleton is filtered value by value through label 15.
		/// </summary>
		public Flowable FilterColumnRubyName(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable addjoinresult347;
			bool predicateresult48 = !((matchresult == KStream.theEmptyStream));
			if (!predicateresult48)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				addjoinresult347 = null;
				addjoinresult347 = CheckColumnRubyNameBody(env.adjoin((Frame)matchresult), globals);
				predicateresult48 = !((addjoinresult347 == KStream.theEmptyStream));
				if (!predicateresult48)
				{
					addjoinresult347 = KStream.theEmptyStream;
				}
				else if (!(addjoinresult347.isSingletonStream()))
				{
					return addjoinresult347.flatmap((new GenericInternalFunction(this, 15, new object[]{matchresult})));
				}
				else
				{
					// Only a value equal under == to Globals.FALSE rejects the frame; any other
					// value lets it through.
					predicateresult48 = (addjoinresult347 == Globals.FALSE);
					if (!predicateresult48)
					{
						return matchresult;
					}
					else
					{
						addjoinresult347 = KStream.theEmptyStream;
					}
				}
				return addjoinresult347;
			}
		}
		public Flowable CheckColumnRubyNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return CheckColumnRubyName(env, globals);
		}
		public Flowable BindColumnRubyName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.RubyName, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Decides whether an existing column belongs to the current Index. RubyName must be a
		/// string made of the column prefix, then characters N up to the first CharUnderscore, then
		/// that CharUnderscore and any rest, which is bound to ParentName. The answer is IsEqual
		/// applied to String(N) and String(Index); a name of any other shape answers FALSE. Index
		/// here comes from the property being placed. Example: prefix, '3', CharUnderscore, rest
		/// gives N = '3', which matches Index '3' but not '30'.
		/// </summary>
		public Flowable CheckColumnRubyName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.RubyName)).getHead();
			Flowable matchpromise355 = null;
			Frame matchframe = PairFrame.nil;
			if (!(((matchpromise355 = MatchColumnNameString(matchresult, matchframe, env, globals)) == KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)matchpromise355.getHead());
				return (env.lookupVariable(ParserSymbols.IsEqual)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.LetterN).crossAppend((Flowable)Compound.nil), null, globals).crossCons((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.Index).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else
			{
				matchpromise355 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Names that are not strings fail; strings are matched as character lists.
		/// </summary>
		public Flowable MatchColumnNameString(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchColumnNamePrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes seven fixed characters in order: CharC2, CharO, CharL2, CharU, CharM, CharN2,
		/// CharUnderscore. A shorter list or any differing character fails. AddNewRubyColumn puts
		/// the same seven constants at the front of new names, and whatever follows them is the
		/// start of the index scan.
		/// </summary>
		public Flowable MatchColumnNamePrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult7;
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharC2))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharO))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharL2))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharU))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharM))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharN2))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult7 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharUnderscore))));
			if (!(predicateresult7))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchColumnNameIndex(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds N to the characters from the start of the remainder up to, but not including, the
		/// first CharUnderscore. N is one SegmentAtom whose end moves forward after each accepted
		/// character. A CharUnderscore hands the scan to MatchColumnNameSeparator; reaching the end
		/// without one also goes there and fails. N is empty when the remainder starts with
		/// CharUnderscore.
		/// </summary>
		public Flowable MatchColumnNameIndex(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable matchpromise359 = null;
			Frame cframecopy = cframe;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterN, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise359 = MatchColumnNameIndexChar(exp.car, cframecopy, env, globals)) == KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (matchpromise359.isSingletonStream())
					{
						cframecopy = (Frame)matchpromise359.getHead();
					}
					else
					{
						// Taken only when the per-character result is not a singleton stream.
						// Label 14 then resumes the scan from the next character for each frame.
						return matchpromise359.flatmap((new GenericInternalFunction(this, 14, new object[]{exp,iseg,env,globals})));
					}
				}
				else
				{
					return MatchColumnNameSeparator(exp, cframe, env, globals);
				}
				iframe.setEnd(exp);
			}
			return MatchColumnNameSeparator(exp, cframe, env, globals);
		}
		/// <summary>
		/// The inverse of MatchColumnUnderscore: any character except CharUnderscore passes, and
		/// the frame is returned unchanged.
		/// </summary>
		public Flowable MatchColumnNameIndexChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!((MatchColumnUnderscore(exp, cframe, env, globals) == KStream.theEmptyStream))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Requires and consumes the CharUnderscore that ends N, then binds every later character
		/// to ParentName, which may be empty.
		/// </summary>
		public Flowable MatchColumnNameSeparator(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharUnderscore))))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindColumnParentName(exp, exp, cframe, env, globals);
		}
		public Flowable BindColumnParentName(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.ParentName, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchColumnUnderscore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!(exp.equalp((Sexp)SexpressionAtomTable.CharUnderscore))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Matches the type's inner shape, then label 13 binds the whole type expression to Type,
		/// so AddPropToRubyColumns can rebuild the column with the identical type.
		/// </summary>
		public Flowable MatchColumnType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable b = null;
			b = MatchColumnTypeDotMarker(exp, cframe, env, globals);
			return (b).flatmap((new GenericInternalFunction(this, 13, new object[]{exp,env,globals})));
		}
		public Flowable BindColumnType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)exp)));
			return cframe;
		}
		public Flowable MatchColumnTypeDotMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker))) != null) != false)
			{
				return MatchColumnTypeParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// TypeDotMarker must have exactly two arguments. The first is bound to ParentType whatever
		/// it is, and the second must match IdMarker(ColumnName). The frame starts empty in
		/// AddPropToRubyColumns, so this binding is added fresh rather than checked against an
		/// earlier one.
		/// </summary>
		public Flowable MatchColumnTypeParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult57 = (exp == Compound.nil);
			if (!(predicateresult57))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ParentType, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult57 = ((exp == Compound.nil || !(((Compound)exp.cdr == Compound.nil))));
			if (!(predicateresult57))
			{
				return MatchColumnIdMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only an IdMarker form and passes its arguments to MatchColumnIdName.
		/// </summary>
		public Flowable MatchColumnIdMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker))) != null) != false)
			{
				return MatchColumnIdName(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// IdMarker must have exactly one argument, and it must be equalp to the ColumnName atom;
		/// nothing is bound.
		/// </summary>
		public Flowable MatchColumnIdName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || ((Compound)exp.cdr != Compound.nil) || !(exp.car.equalp((Sexp)SexpressionAtomTable.ColumnName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Answers FALSE when SegmentIncludes reports that String(PropNameText) is in
		/// TruedbgridColumnPropertiesToDisplaycolumn, and TRUE otherwise. Only the head of the
		/// SegmentIncludes result is compared with Globals.FALSE.
		/// </summary>
		public Flowable IsNotDisplayColumnProp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable resultof358;
			if ((((env.lookupVariable(ParserSymbols.SegmentIncludes)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.TruedbgridColumnPropertiesToDisplaycolumn).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)))
			{
				Flowable matchfail358 = Globals.FALSE;
				resultof358 = matchfail358;
			}
			else resultof358 = Globals.TRUE;
			return resultof358;
		}
		/// <summary>
		/// Forwards to MatchColumnsVbPropFunctor.
		/// </summary>
		public Flowable MatchColumnsVbProp(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchColumnsVbPropFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only VbProp forms and hands their arguments to MatchColumnsVbPropParts.
		/// </summary>
		public Flowable MatchColumnsVbPropFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp))) != null) != false)
			{
				return MatchColumnsVbPropParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the indexed property-name string. For each frame, label 10
		/// then binds all later arguments to PropInfoEntry. A VbProp with no arguments fails.
		/// </summary>
		public Flowable MatchColumnsVbPropParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchColumnsPropString(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchColumnsPropInfo(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindColumnsPropInfo(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// PropInfoEntry is the tail after the name string and may be empty; DefineColumnNewProp
		/// copies it unchanged into NewProp.
		/// </summary>
		public Flowable BindColumnsPropInfo(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchColumnsPropString(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchColumnsPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes eight fixed characters in order: CharC2, CharO, CharL2, CharU, CharM, CharN2,
		/// CharS2, CharOpenParen. It fails on a shorter list or any other character, and the
		/// remainder goes to the index scan.
		/// </summary>
		public Flowable MatchColumnsPrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult59;
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharC2))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharO))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharL2))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharU))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharM))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharN2))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharS2))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult59 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharOpenParen))));
			if (!(predicateresult59))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchColumnsIndex(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Index to the characters before the first CharCloseParen, using the same
		/// growing-segment scan as MatchColumnNameIndex; a string with no CharCloseParen fails.
		/// Example: after the prefix, '1' '2' CharCloseParen 'x' gives Index '1' '2' and
		/// PropNameText 'x', while CharCloseParen 'x' alone gives an empty Index.
		/// </summary>
		public Flowable MatchColumnsIndex(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable matchpromise358 = null;
			Frame cframecopy = cframe;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise358 = MatchColumnsIndexChar(exp.car, cframecopy, env, globals)) == KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (matchpromise358.isSingletonStream())
					{
						cframecopy = (Frame)matchpromise358.getHead();
					}
					else
					{
						// Taken only when the per-character result is not a singleton; label 9
						// resumes the index scan for each frame.
						return matchpromise358.flatmap((new GenericInternalFunction(this, 9, new object[]{exp,iseg,env,globals})));
					}
				}
				else
				{
					return MatchColumnsCloseParen(exp, cframe, env, globals);
				}
				iframe.setEnd(exp);
			}
			return MatchColumnsCloseParen(exp, cframe, env, globals);
		}
		/// <summary>
		/// Any character except CharCloseParen passes, and the frame is returned unchanged.
		/// </summary>
		public Flowable MatchColumnsIndexChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!((MatchColumnsCloseParenChar(exp, cframe, env, globals) == KStream.theEmptyStream))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Consumes the CharCloseParen that ends Index, then binds every later character to
		/// PropNameText, which may be empty.
		/// </summary>
		public Flowable MatchColumnsCloseParen(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharCloseParen))))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindColumnsPropName(exp, exp, cframe, env, globals);
		}
		public Flowable BindColumnsPropName(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchColumnsCloseParenChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!(exp.equalp((Sexp)SexpressionAtomTable.CharCloseParen))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Argument matcher for closure 0. It needs exactly three arguments, bound in order to
		/// ColumnName, ParentType and Props; ColumnName later forms the tail of every new
		/// value-item name.
		/// </summary>
		public Flowable MatchValueItemsArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame fnjframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.ColumnName, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.ParentType, ((Flowable)exp.car)));
				exp = exp.cdr;
				fnjframe = fnjframe.addBinding(new Binding(ParserSymbols.Props, ((Flowable)exp.car)));
				exp = exp.cdr;
				return fnjframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 0. RubyValueItems and OtherProps are defined as empty segments before
		/// closure 1 is handed to IterSegment, because closure 1 reads and replaces them. It
		/// returns Epair(RubyValueItems, OtherProps), which has the two-argument shape
		/// MatchEpairParts accepts. Unlike closure 2 there is no second processing pass.
		/// </summary>
		public Flowable SplitValueItemsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.RubyValueItems, (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals)))).forceAllSolutions();
			(((Sexp)env.defineVariable(ParserSymbols.OtherProps, (env.lookupVariable(ParserSymbols.Segment)).apply((Compound)Compound.nil, null, globals)))).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.IterSegment)).apply((new TrueDbGridColumnClosures(1, env, globals)).crossCons(env.lookupVariable(ParserSymbols.Props).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return (env.lookupVariable(ParserSymbols.Epair)).apply(env.lookupVariable(ParserSymbols.RubyValueItems).crossCons(env.lookupVariable(ParserSymbols.OtherProps).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 1. It accepts exactly one argument and binds it to Arg.
		/// </summary>
		public Flowable MatchValueItemPropArg(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame matchframe = PairFrame.nil;
			if (!((exp == Compound.nil || !(((Compound)exp.cdr == Compound.nil)))))
			{
				matchframe = matchframe.addBinding(new Binding(ParserSymbols.Arg, ((Flowable)exp.car)));
				return matchframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ClassifyValueItemPropBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ClassifyValueItemProp(env, globals);
		}
		/// <summary>
		/// An Arg that is VbProp with a value-item indexed name string is rebuilt and grouped into
		/// RubyValueItems; anything else is appended to OtherProps. Unlike ClassifyColumnProp, no
		/// list of names filters the match.
		/// </summary>
		public Flowable ClassifyValueItemProp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.Arg)).getHead();
			Flowable matchpromise354 = null;
			Frame matchframe = PairFrame.nil;
			if (!(((matchpromise354 = MatchValueItemsVbPropFunctor(matchresult, matchframe, env, globals)) == KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)matchpromise354.getHead());
				return DefineValueItemNewProp(env, globals);
			}
			else
			{
				matchpromise354 = PairFrame.nil;
				env = env.adjoin((Frame)matchpromise354.getHead());
				return env.setVariable(ParserSymbols.OtherProps, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.OtherProps).crossAppend(env.lookupVariable(ParserSymbols.Arg).crossCons((Flowable)Compound.nil)), null, globals));
			}
		}
		/// <summary>
		/// As in DefineColumnNewProp, NewProp is the property with its prefix and index stripped
		/// from the name and its info entries kept.
		/// </summary>
		public Flowable DefineValueItemNewProp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.NewProp, (env.lookupVariable(ParserSymbols.VbProp)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PropInfoEntry).crossAppend((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			return AddPropToRubyValueItems(env, globals);
		}
		/// <summary>
		/// Appends NewProp to the value item whose name carries the same Index, moving that item to
		/// the end of RubyValueItems, or creates a new item when none matches. A RubyValueItems
		/// that is not a SegmentAtom makes both matchers fail and throws OutOfTheLanguageException.
		/// </summary>
		public Flowable AddPropToRubyValueItems(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.RubyValueItems)).getHead();
			Flowable matchpromise58 = null;
			Frame matchframe = PairFrame.nil;
			if (!((((matchpromise58 = MatchExistingValueItem(matchresult, matchframe, env, globals)) == KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)matchpromise58.getHead());
				return env.setVariable(ParserSymbols.RubyValueItems, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.LetterP).crossAppend(env.lookupVariable(ParserSymbols.P2).crossAppend((env.lookupVariable(ParserSymbols.RubyObject)).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.RubyName).crossCons(env.lookupVariable(ParserSymbols.RubyProps).crossAppend(env.lookupVariable(ParserSymbols.NewProp).crossCons((Flowable)Compound.nil)))), null, globals).crossCons((Flowable)Compound.nil))), null, globals));
			}
			else if (!((((matchpromise58 = MatchAnyValueItems(matchresult, matchframe, env, globals)) == KStream.theEmptyStream))))
			{
				env = env.adjoin((Frame)matchpromise58.getHead());
				return AddNewRubyValueItem(env, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable)SexpressionAtomTable.MatchCaseText);
			}
		}
		/// <summary>
		/// Creates a value item. Its name is the ten constants that MatchValueItemNamePrefix
		/// checks, followed by Index, then UnderscoreName and ColumnName; its type is
		/// TypeDotMarker(ParentType, IdMarker(ValueItemName)). It is recorded in PropertiesTable
		/// and UserTypes in the same way as a new column, then appended after all existing items
		/// with NewProp as its only property.
		/// </summary>
		public Flowable AddNewRubyValueItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(ParserSymbols.NewRubyName, (env.lookupVariable(ParserSymbols.StringAppend)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(((Sexp)SexpressionAtomTable.CharV).crossCons(((Sexp)SexpressionAtomTable.CharA).crossCons(((Sexp)SexpressionAtomTable.CharL2).crossCons(((Sexp)SexpressionAtomTable.CharU).crossCons(((Sexp)SexpressionAtomTable.CharE).crossCons(((Sexp)SexpressionAtomTable.CharI2).crossCons(((Sexp)SexpressionAtomTable.CharT2).crossCons(((Sexp)SexpressionAtomTable.CharE).crossCons(((Sexp)SexpressionAtomTable.CharM).crossCons(((Sexp)SexpressionAtomTable.CharUnderscore).crossCons(env.lookupVariable(ParserSymbols.Index).crossAppend((Flowable)Compound.nil))))))))))), null, globals).crossCons(((Sexp)SexpressionAtomTable.UnderscoreName).crossCons(env.lookupVariable(ParserSymbols.ColumnName).crossCons((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
			Compound valueItemNameArgs;
			// UnsetCompound23 caches the one-element ValueItemName argument list, so every later
			// call reuses the same Compound.
			if (SexpressionAtomTable.UnsetCompound23 != null)
			{
				valueItemNameArgs = SexpressionAtomTable.UnsetCompound23;
			}
			else
			{
				valueItemNameArgs = new Compound((Sexp)SexpressionAtomTable.ValueItemName, (Compound)Compound.nil);
				SexpressionAtomTable.UnsetCompound23 = valueItemNameArgs;
			}
			(((Sexp)env.defineVariable(ParserSymbols.Type, (env.lookupVariable(ParserSymbols.TypeDotMarker)).apply(env.lookupVariable(ParserSymbols.ParentType).crossCons((env.lookupVariable(ParserSymbols.IdMarker)).apply(valueItemNameArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.PutPropCharac)).apply((env.lookupVariable(ParserSymbols.PropertiesTable)).crossCons((env.lookupVariable(ParserSymbols.StringAppend)).apply((env.lookupVariable(ParserSymbols.CurrentModuleName)).crossCons(((Sexp)SexpressionAtomTable.DotText).crossCons(env.lookupVariable(ParserSymbols.NewRubyName).crossCons((Flowable)Compound.nil))), null, globals).crossCons((env.lookupVariable(ParserSymbols.IsAVariable)).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			(env.lookupVariable(ParserSymbols.AddtoMultiplehash)).apply(env.lookupVariable(ParserSymbols.NewRubyName).crossCons(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.UserTypes).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();
			return env.setVariable(ParserSymbols.RubyValueItems, (env.lookupVariable(ParserSymbols.Segment)).apply(env.lookupVariable(ParserSymbols.LetterP).crossAppend((env.lookupVariable(ParserSymbols.RubyObject)).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.NewRubyName).crossCons(env.lookupVariable(ParserSymbols.NewProp).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
		}
		/// <summary>
		/// Any SegmentAtom matches, and P is bound to all of it; a value that is not a segment
		/// fails.
		/// </summary>
		public Flowable MatchAnyValueItems(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchAnyValueItemsValue(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAnyValueItemsValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindAnyValueItems(exp, exp, cframe, env, globals);
		}
		public Flowable BindAnyValueItems(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Searches a SegmentAtom list for an existing value item; a value that is not a segment
		/// fails.
		/// </summary>
		public Flowable MatchExistingValueItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchExistingValueItemValue(((Sexp)(SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExistingValueItemValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchExistingValueItemSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same left-to-right scan as MatchExistingColumnSegment: P grows over skipped items,
		/// and label 8 resumes one element further from the frame without P for later alternatives.
		/// </summary>
		public Flowable MatchExistingValueItemSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframecopy = cframe;
			Flowable matchpromise59 = null;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise59 = (MatchExistingValueItemHead(exp, cframe, env, globals))) == KStream.theEmptyStream)))
				{
					return matchpromise59.interleave((new GenericPromise(this, 8, new object[]{exp,iseg,cframecopy,env,globals})));
				}
				else
				{
					exp = exp.cdr;
					iframe.setEnd(exp);
				}
			}
			// Reached only with exp at nil, where the head matcher fails, so an exhausted scan
			// yields the empty stream.
			return MatchExistingValueItemHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as a value-item RubyObject; for each frame, label 7 binds the
		/// elements after it to P2.
		/// </summary>
		public Flowable MatchExistingValueItemHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchValueItemRubyObject(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExistingValueItemRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindExistingValueItemRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// P2 covers everything after the matched item and may be empty.
		/// </summary>
		public Flowable BindExistingValueItemRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.P2, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Pattern for an existing item: RubyObject(TypeDotMarker(parent, IdMarker(ValueItemName)),
		/// name, props...), whose name's index must equal the current Index. Labels 2, 6 and 5
		/// chain the pieces.
		/// </summary>
		public Flowable MatchValueItemRubyObject(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.RubyObject))) != null) != false)
			{
				return MatchValueItemRubyObjectType(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one argument; the type is matched first, and label 6 continues with
		/// the name and the rest.
		/// </summary>
		public Flowable MatchValueItemRubyObjectType(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchValueItemType(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds RubyName and keeps the frame only if FilterValueItemRubyName accepts it; label 5
		/// then binds the remaining arguments to RubyProps.
		/// </summary>
		public Flowable MatchValueItemRubyObjectName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (FilterValueItemRubyName((BindValueItemRubyName(exp.car, cframe, env, globals)), env, globals)).flatmap((new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueItemRubyProps(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindValueItemRubyProps(exp, exp, cframe, env, globals);
		}
		public Flowable BindValueItemRubyProps(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RubyProps, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Mirrors FilterColumnRubyName: FALSE or an empty answer removes the frame, any other
		/// single value keeps it, and an answer that is not a singleton is filtered through label
		/// 4.
		/// </summary>
		public Flowable FilterValueItemRubyName(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable addjoinresult348;
			bool predicateresult49 = !((matchresult == KStream.theEmptyStream));
			if (!predicateresult49)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				addjoinresult348 = null;
				addjoinresult348 = CheckValueItemRubyNameBody(env.adjoin((Frame)matchresult), globals);
				predicateresult49 = !((addjoinresult348 == KStream.theEmptyStream));
				if (!predicateresult49)
				{
					addjoinresult348 = KStream.theEmptyStream;
				}
				else if (!(addjoinresult348.isSingletonStream()))
				{
					return addjoinresult348.flatmap((new GenericInternalFunction(this, 4, new object[]{matchresult})));
				}
				else
				{
					predicateresult49 = (addjoinresult348 == Globals.FALSE);
					if (!predicateresult49)
					{
						return matchresult;
					}
					else
					{
						addjoinresult348 = KStream.theEmptyStream;
					}
				}
				return addjoinresult348;
			}
		}
		public Flowable CheckValueItemRubyNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return CheckValueItemRubyName(env, globals);
		}
		public Flowable BindValueItemRubyName(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.RubyName, ((Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// RubyName must be a string made of the value-item prefix, characters N up to the first
		/// CharUnderscore, then that CharUnderscore and a rest. The answer is IsEqual(String(N),
		/// String(Index)), or FALSE for any other shape.
		/// </summary>
		public Flowable CheckValueItemRubyName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp matchresult = (env.lookupVariable(ParserSymbols.RubyName)).getHead();
			Flowable matchpromise356 = null;
			Frame matchframe = PairFrame.nil;
			if (!(((matchpromise356 = MatchValueItemNameString(matchresult, matchframe, env, globals)) == KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame)matchpromise356.getHead());
				return (env.lookupVariable(ParserSymbols.IsEqual)).apply((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.LetterN).crossAppend((Flowable)Compound.nil), null, globals).crossCons((env.lookupVariable(ParserSymbols.StringKeyword)).apply(env.lookupVariable(ParserSymbols.Index).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			else
			{
				matchpromise356 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Names that are not strings fail; strings are matched as character lists.
		/// </summary>
		public Flowable MatchValueItemNameString(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchValueItemNamePrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes ten fixed characters in order: CharV, CharA, CharL2, CharU, CharE, CharI2,
		/// CharT2, CharE, CharM, CharUnderscore. This is the same sequence AddNewRubyValueItem puts
		/// in front of Index, and any mismatch or a short list fails.
		/// </summary>
		public Flowable MatchValueItemNamePrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult8;
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharV))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharA))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharL2))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharU))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharE))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharI2))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharT2))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharE))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharM))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult8 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharUnderscore))));
			if (!(predicateresult8))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchValueItemNameIndex(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds N to the characters before the first CharUnderscore by growing one SegmentAtom.
		/// Reaching the end without a CharUnderscore fails in MatchValueItemNameSeparator, and
		/// label 3 resumes the scan when a per-character result is not a singleton.
		/// </summary>
		public Flowable MatchValueItemNameIndex(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable matchpromise360 = null;
			Frame cframecopy = cframe;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterN, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise360 = MatchValueItemNameIndexChar(exp.car, cframecopy, env, globals)) == KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (matchpromise360.isSingletonStream())
					{
						cframecopy = (Frame)matchpromise360.getHead();
					}
					else
					{
						return matchpromise360.flatmap((new GenericInternalFunction(this, 3, new object[]{exp,iseg,env,globals})));
					}
				}
				else
				{
					return MatchValueItemNameSeparator(exp, cframe, env, globals);
				}
				iframe.setEnd(exp);
			}
			return MatchValueItemNameSeparator(exp, cframe, env, globals);
		}
		/// <summary>
		/// Any character except CharUnderscore passes unchanged.
		/// </summary>
		public Flowable MatchValueItemNameIndexChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!((MatchValueItemUnderscore(exp, cframe, env, globals) == KStream.theEmptyStream))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Consumes the CharUnderscore after N and binds the rest to ParentName.
		/// </summary>
		public Flowable MatchValueItemNameSeparator(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharUnderscore))))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindValueItemParentName(exp, exp, cframe, env, globals);
		}
		public Flowable BindValueItemParentName(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.ParentName, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchValueItemUnderscore(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!(exp.equalp((Sexp)SexpressionAtomTable.CharUnderscore))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Matches the type's inner shape, then label 2 binds the whole type expression to Type.
		/// </summary>
		public Flowable MatchValueItemType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable b = null;
			b = MatchValueItemTypeDotMarker(exp, cframe, env, globals);
			return (b).flatmap((new GenericInternalFunction(this, 2, new object[]{exp,env,globals})));
		}
		public Flowable BindValueItemType(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)exp)));
			return cframe;
		}
		public Flowable MatchValueItemTypeDotMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.TypeDotMarker))) != null) != false)
			{
				return MatchValueItemTypeParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// TypeDotMarker must have exactly two arguments: the first is bound to ParentType whatever
		/// it is, and the second must match IdMarker(ValueItemName).
		/// </summary>
		public Flowable MatchValueItemTypeParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult58 = (exp == Compound.nil);
			if (!(predicateresult58))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ParentType, ((Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult58 = ((exp == Compound.nil || !(((Compound)exp.cdr == Compound.nil))));
			if (!(predicateresult58))
			{
				return MatchValueItemIdMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueItemIdMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.IdMarker))) != null) != false)
			{
				return MatchValueItemIdName(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// IdMarker must hold exactly one argument, and it must be equalp to the ValueItemName
		/// atom.
		/// </summary>
		public Flowable MatchValueItemIdName(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!((exp == Compound.nil || ((Compound)exp.cdr != Compound.nil) || !(exp.car.equalp((Sexp)SexpressionAtomTable.ValueItemName)))))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only VbProp forms and hands their arguments to MatchValueItemsVbPropParts.
		/// </summary>
		public Flowable MatchValueItemsVbPropFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.VbProp))) != null) != false)
			{
				return MatchValueItemsVbPropParts(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the indexed name string; label 1 binds all later arguments to
		/// PropInfoEntry.
		/// </summary>
		public Flowable MatchValueItemsVbPropParts(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return (MatchValueItemsPropString(exp.car, cframe, env, globals)).flatmap((new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueItemsPropInfo(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindValueItemsPropInfo(exp, exp, cframe, env, globals);
		}
		public Flowable BindValueItemsPropInfo(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchValueItemsPropString(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchValueItemsPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Consumes eleven fixed characters in order: CharV, CharA, CharL2, CharU, CharE, CharI2,
		/// CharT2, CharE, CharM, CharS2, CharOpenParen. Any mismatch or a short list fails.
		/// </summary>
		public Flowable MatchValueItemsPrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			bool predicateresult60;
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharV))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharA))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharL2))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharU))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharE))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharI2))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharT2))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharE))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharM))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharS2))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			predicateresult60 = ((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharOpenParen))));
			if (!(predicateresult60))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchValueItemsIndex(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Index to the characters before the first CharCloseParen, with label 0 resuming
		/// when a per-character result is not a singleton. A string without CharCloseParen fails.
		/// </summary>
		public Flowable MatchValueItemsIndex(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable matchpromise357 = null;
			Frame cframecopy = cframe;
			SegmentAtom iframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, ((Flowable)iframe)));
			while (exp != Compound.nil)
			{
				if (!(((matchpromise357 = MatchValueItemsIndexChar(exp.car, cframecopy, env, globals)) == KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (matchpromise357.isSingletonStream())
					{
						cframecopy = (Frame)matchpromise357.getHead();
					}
					else
					{
						return matchpromise357.flatmap((new GenericInternalFunction(this, 0, new object[]{exp,iseg,env,globals})));
					}
				}
				else
				{
					return MatchValueItemsCloseParen(exp, cframe, env, globals);
				}
				iframe.setEnd(exp);
			}
			return MatchValueItemsCloseParen(exp, cframe, env, globals);
		}
		/// <summary>
		/// Any character except CharCloseParen passes unchanged.
		/// </summary>
		public Flowable MatchValueItemsIndexChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!((MatchValueItemsCloseParenChar(exp, cframe, env, globals) == KStream.theEmptyStream))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Consumes the CharCloseParen and binds the remaining characters to PropNameText.
		/// </summary>
		public Flowable MatchValueItemsCloseParen(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(((exp == Compound.nil || !(exp.car.equalp((Sexp)SexpressionAtomTable.CharCloseParen))))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindValueItemsPropName(exp, exp, cframe, env, globals);
		}
		public Flowable BindValueItemsPropName(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, ((Flowable)new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchValueItemsCloseParenChar(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((!(exp.equalp((Sexp)SexpressionAtomTable.CharCloseParen))))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Runs the delayed step selected by its label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Continues a delayed step. The label names the method to resume; state holds the
			// values captured when the GenericInternalFunction or GenericPromise was built; arg is
			// what the previous step produced, a frame for matcher labels and an answer value for
			// labels 4, 11 and 15. Labels 0 to 8 serve the value-item matchers and 9 to 21 the
			// column matchers.
			Flowable b = null;
			switch (label)
			{
				case 21: 
					// Label 21 is used by apply for closure 4 under Callxoperator. It extends the
					// closure's env with this frame, and state[0] holds the Globals.
					Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult350 = env.adjoin((Frame)arg.getHead());
					b = ProcessColumnBody(addjoinresult350, (Globals)state[0]);
					break;
				case 20: 
					b = BindColumn((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 19: 
					// Promise from MatchExistingColumnSegment. It restarts the scan one element
					// past the earlier match, from the frame saved before P was bound.
					b = MatchExistingColumnSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 18: 
					b = MatchExistingColumnRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 17: 
					b = MatchColumnRubyObjectName((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 16: 
					b = MatchColumnRubyProps((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 15: 
					// arg is one answer of CheckColumnRubyName. FALSE drops the candidate;
					// anything else passes on the frame saved in state[0].
					bool predicateresult348 = (arg == Globals.FALSE);
					if (!(predicateresult348))
					{
						b = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 14: 
					b = MatchColumnNameIndex((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 13: 
					b = BindColumnType((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 12: 
					// Display-name filter from ClassifyColumnProp. arg is a matched VbProp frame,
					// kept unless IsNotDisplayColumnProp answers FALSE; an answer that is not a
					// singleton is split through label 11.
					Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult349 = (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0])).adjoin((Frame)arg);
					Flowable resultof355 = IsNotDisplayColumnProp(addjoinresult349, (Globals)state[1]);
					if (((resultof355 == KStream.theEmptyStream)))
					{
						b = KStream.theEmptyStream;
					}
					else if (!(resultof355.isSingletonStream()))
					{
						return resultof355.flatmap((new GenericInternalFunction(this, 11, new object[]{arg})));
					}
					else
					{
						bool predicateresult350 = (resultof355 == Globals.FALSE);
						if (!(predicateresult350))
						{
							return arg;
						}
						else
						{
							b = KStream.theEmptyStream;
						}
					}
					break;
				case 11: 
					// arg is one answer of IsNotDisplayColumnProp. FALSE drops the frame held in
					// state[0]; any other value keeps it.
					bool predicateresult352 = (arg == Globals.FALSE);
					if (!(predicateresult352))
					{
						b = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 10: 
					b = MatchColumnsPropInfo((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 9: 
					b = MatchColumnsIndex((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 8: 
					// Promise from MatchExistingValueItemSegment, resuming the scan one element
					// past the earlier match.
					b = MatchExistingValueItemSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 7: 
					b = MatchExistingValueItemRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 6: 
					b = MatchValueItemRubyObjectName((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 5: 
					b = MatchValueItemRubyProps((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 4: 
					// Value-item counterpart of label 15: FALSE drops the saved frame, any other
					// answer keeps it.
					bool predicateresult353 = (arg == Globals.FALSE);
					if (!(predicateresult353))
					{
						b = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 3: 
					b = MatchValueItemNameIndex((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 2: 
					b = BindValueItemType((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 1: 
					b = MatchValueItemsPropInfo((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 0: 
					b = MatchValueItemsIndex((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
			}
			return b;
		}
		/// <summary>
		/// Selects the procedure apply runs: 0 and 1 handle value items, 2, 3 and 4 handle columns,
		/// and 5 is the empty-segment procedure. SplitColumnPropsBody creates ids 3 and 4, and
		/// SplitValueItemsBody creates id 1, as they run.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Creates the closure with the given id.
		/// </summary>
		public TrueDbGridColumnClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			// Only env goes to the base class; the globals argument is not kept.
			closureid = cid;
		}
		/// <summary>
		/// Applies the closure selected by its id.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Matches args with the matcher for closureid and, on success, runs the body in env
			// extended by the first matching frame. When the match fails, the outcome depends on
			// exp: Callxoperator gives the empty stream, a SymbolAtom is returned as the result,
			// and any other exp raises OutOfTheLanguageException carrying exp.
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				case 4: 
					matchresult = MatchProcessColumnArg(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						if (!((exp == ParserSymbols.Callxoperator)))
						{
							result = ProcessColumnBody(env.adjoin((Frame)matchresult.getHead()), globals);
						}
						else
						{
							// Under Callxoperator, closure 4 runs its body once for each matching
							// frame through label 21, not only for the head frame.
							result = matchresult.flatmap((new GenericInternalFunction(this, 21, new object[]{globals})));
						}
					}
					break;
				case 3: 
					matchresult = MatchColumnPropArg(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						result = ClassifyColumnPropBody(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
				case 1: 
					matchresult = MatchValueItemPropArg(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						result = ClassifyValueItemPropBody(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
				case 5: 
					matchresult = MatchColumnVbPropsArgs(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						result = EmptySegmentBody(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
				case 2: 
					matchresult = MatchColumnPropsArgs(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						result = SplitColumnPropsBody(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
				case 0: 
					matchresult = MatchValueItemsArgs(args, env, globals);
					if (!((matchresult == KStream.theEmptyStream)))
					{
						result = SplitValueItemsBody(env.adjoin((Frame)matchresult.getHead()), globals);
					}
					break;
			}
			if (((matchresult == KStream.theEmptyStream)))
			{
				if (((exp == ParserSymbols.Callxoperator)))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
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
		/// Creates a duplicate closure.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid but binds the new env; null is passed for globals because
			// the constructor does not keep it.
			return (new TrueDbGridColumnClosures(closureid, env, null));
		}
	}
}
