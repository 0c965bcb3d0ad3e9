/*
 * Runs four queries for a rule-driven migration runtime, chosen by closureid: renaming a PmeName
 * within a Context, renaming a complete name, testing whether a member belongs to an interface,
 * and testing whether a class is in the current implements list. apply checks the argument count,
 * binds the arguments into a fresh frame, adjoins that frame to the captured environment and runs
 * the chosen body. The bodies split names with pattern matchers over character or item lists, and
 * each matcher returns either a frame or the empty stream. When a matcher can give several
 * answers, it returns a lazy stream whose later elements come from GenericPromise or
 * GenericInternalFunction objects, each carrying a label and captured state, and call maps every
 * label back to the method that continues the match. The bodies pass values to each other through
 * variables defined in and looked up from the shared environment, so the order of definitions
 * matters.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq {
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	using Zenletia.Kablok.Runtime.utils;
	
	using Zenletia.Kablok.Runtime.exceptions;
	
	using Zenletia.Kablok.Runtime.matcher;
	
	
	
	using Zenletia.Kablok.Runtime.evaluator;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	/// <summary>
	/// One class serves all four queries. closureid picks the entry point, and every instance
	/// shares the same matcher and continuation methods.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure4 : ClosureAtom {
		
		/// <summary>
		/// Entry selector read by apply: 3 renames a PmeName, 2 renames a complete name, 1 tests
		/// interface membership and 0 tests implements. Any other value matches no case, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment are kept.
		/// </summary>
		public QueryClosure4(int cid, Environment env, Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Each case checks the arity and binds parameters into a new frame, and the body sees that
		/// frame adjoined on top of env. If the binding fails, the result depends on exp: the empty
		/// stream when exp is the CallXOperator symbol, exp itself when it is any other symbol, and
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable value = null;
			Flowable atomval2 = null;
			switch (closureid) {
				case 3:
					atomval2 = BindRenamePmeArgs(args, env, globals);
					if (!(atomval2 == KStream.theEmptyStream)) {
						// Only the head of the binding result is used; it is the frame the Bind
						// method built.
						value = RenamePmeBody(env.adjoin(((PairFrame)atomval2.getHead())), globals);
					}
					break;
				case 2:
					atomval2 = BindRenameCompleteNameArgs(args, env, globals);
					if (!(atomval2 == KStream.theEmptyStream)) {
						value = RenameCompleteNameBody(env.adjoin(((PairFrame)atomval2.getHead())), globals);
					}
					break;
				case 1:
					atomval2 = BindInterfaceMemberArgs(args, env, globals);
					if (!(atomval2 == KStream.theEmptyStream)) {
						value = IsInterfaceMemberBody(env.adjoin(((PairFrame)atomval2.getHead())), globals);
					}
					break;
				case 0:
					atomval2 = BindClassNameArgs(args, env, globals);
					if (!(atomval2 == KStream.theEmptyStream)) {
						value = IsCurrentImplements(env.adjoin(((PairFrame)atomval2.getHead())), globals);
					}
					break;
			}
			// atomval2 is the empty stream only when the arity check of the selected case failed.
			if ((atomval2 == KStream.theEmptyStream)) {
				if (!(exp == MigrationSymbols.CallXOperator)) {
					if ((exp is SymbolAtom)) {
						value = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
				else {
					value = KStream.theEmptyStream;
				}
			}
			return value;
		}
		
		/// <summary>
		/// Rebinds the same query to another environment. The id is kept so the copy dispatches to
		/// the same body.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure4(closureid, env, null);
		}
		
		/// <summary>
		/// Continuation dispatcher. Each label is the number given to a GenericPromise or
		/// GenericInternalFunction created in this class, and state holds the values captured at
		/// creation, in the same order. arg is the element fed in by flatmap: a Frame for matcher
		/// steps or a truth value for filters. Promises use only state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable value = null;
			Flowable result = null;
			switch (label) {
				// Resumes the hash item scan one list cell after the position that already
				// produced answers. It starts from the frame saved before S1Marker was bound, so
				// the prefix segment is rebuilt fresh.
				case 17:
					value = ScanHashSegmentItems(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				// After an interface property item has matched, binds the items that follow it as
				// S2Marker.
				case 16:
					value = MatchHashSegmentTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// After the Getter argument has matched, goes on to bind SMarker and
				// PropNameCompact from the remaining arguments.
				case 15:
					value = MatchInterfacePropNames(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// After the compact-name filter has passed, binds the leftover arguments as Rest.
				case 14:
					value = MatchInterfacePropRest(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				// Filter step for FilterPropNameCompact: any non-FALSE truth value keeps the
				// captured frame, and FALSE drops it.
				case 13:
					if (!(arg == Globals.FALSE))
					{
						value = ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Resumes the class scan of a qualified PmeName one character past the DotChar
				// position already tried.
				case 12:
					value = ScanQualifiedPmeClass(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				// Continues scanning the name part when a character test returned several frames;
				// arg is one of those frames.
				case 11:
					value = ScanQualifiedPmeName(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
				// Filters the class/member splits found by RenameCompleteName. The split frame arg
				// is adjoined to the captured environment, and IsMemberClassImplemented decides
				// whether the split survives.
				case 10:
					result = IsMemberClassImplemented(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
					if ((result == KStream.theEmptyStream))
					{
						value = KStream.theEmptyStream;
					}
					else if (result.isSingletonStream())
					{
						// A single non-FALSE answer keeps the split frame, and a single FALSE
						// drops it.
						if ((result != Globals.FALSE))
						{
							return arg;
						}
						value = KStream.theEmptyStream;
					}
					else
					{
						// With several answers, each one goes through label 9, which yields arg
						// for every non-FALSE answer, so one split can appear more than once.
						return result.flatmap(new GenericInternalFunction(this, 9, arg));
					}
					break;
				// Same keep-or-drop rule as label 13, with the split frame as the captured state.
				case 9:
					if (!(arg == Globals.FALSE))
					{
						value = ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Resumes the class/member split search after the DotChar position already tried.
				case 8:
					value = ScanClassMemberClass(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 7:
					// Continues the member-name scan for one of several frames returned by the
					// character test.
					value = ScanClassMemberName(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 6:
					// After the first character has matched a marker, checks the two prefix
					// characters and binds the rest as Name.
					value = MatchPrefixedMemberRest(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				case 5:
					// Second and third alternatives of MatchPrefixMarker: the second marker is
					// tried at once, and the third is interleaved as a lazy fallback. state[0] is
					// the character under test.
					value = MatchSecondPrefixMarker(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
					break;
				case 4:
					value = MatchThirdPrefixMarker(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
					break;
				case 3:
					// Handles the result of ContainsFunInInterfaceInfo for a qualified member;
					// FALSE leads on to the activex check.
					value = CheckInterfaceFunResult(arg, ((Environment)state[0]), ((Globals)state[1]));
					break;
				case 2:
					// Handles the result of IsCompleteNameFromActivex, which becomes the final
					// answer.
					value = CheckActivexResult(arg, ((Environment)state[0]), ((Globals)state[1]));
					break;
				case 1:
					// Resumes the qualified-member class scan after the DotChar position already
					// tried.
					value = ScanQualifiedMemberClass(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				case 0:
					// Continues the qualified-member name scan for one of several frames.
					value = ScanQualifiedMemberName(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
					break;
			}
			return value;
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound in order to PmeName and Context. Any other count
		/// yields the empty stream, so apply falls back to its symbol handling.
		/// </summary>
		public virtual Flowable BindRenamePmeArgs(Compound exp, Environment env, Globals globals) {
			Frame foutput = PairFrame.nil;
			if ((exp.Length() == 2)) {
				foutput = foutput.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
				exp = exp.cdr;
				foutput = foutput.addBinding(new Binding(MigrationSymbols.Context, exp.car));
				exp = exp.cdr;
				return foutput;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable RenamePmeBody(Environment env, Globals globals) {
			return RenamePme(env, globals);
		}
		
		/// <summary>
		/// Chooses the renaming path by the shape of PmeName. A string that splits into a class
		/// part and a name part at a DotChar goes to RenameQualifiedPme; any other value is bound
		/// whole as Name and goes to RenameUnqualifiedPme. Only the first split the matcher returns
		/// is used.
		/// </summary>
		public virtual Flowable RenamePme(Environment env, Globals globals) {
			Sexp Val_1 = env.lookupVariable(MigrationSymbols.PmeName).getHead();
			Flowable Val_30 = null;
			Frame Val_31 = PairFrame.nil;
			if (((Val_30 = MatchQualifiedPme(Val_1, Val_31, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin(((PairFrame)Val_30.getHead()));
				return RenameQualifiedPme(env, globals);
			}
			else if (((Val_30 = BindUnqualifiedName(Val_1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin(((PairFrame)Val_30.getHead()));
				return RenameUnqualifiedPme(env, globals);
			}
			else {
				Val_30 = PairFrame.nil;
				env = env.adjoin(((PairFrame)Val_30.getHead()));
				return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// NewName is defined in env first because the return expression reads it. The result is
		/// the interface name of the current module, then NameSeparator, then NewName.
		/// </summary>
		public virtual Flowable RenameUnqualifiedPme(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(MigrationSymbols.NewName, this.ComputeUnqualifiedNewName(env, globals)))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.GetInterfaceName).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// The key is CurrentModuleName + NameSeparator + Name, and the value GetMapAllSources
		/// returns for that key is called with IdRefMarker(Name). If that answer is an IdExpression
		/// with exactly one argument, the argument is the new name. Otherwise the renaming table
		/// supplies the name from the same key, Name and Context.
		/// </summary>
		public virtual Flowable ComputeUnqualifiedNewName(Environment env, Globals globals) {
			Sexp Val_3 = env.lookupVariable(MigrationSymbols.GetMapAllSources).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable Val_32 = null;
			Frame Val_33 = PairFrame.nil;
			
			// Only the head of the mapping answer is examined.
			if (((Val_32 = MatchUnqualifiedIdExpression(Val_3, Val_33, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_32.getHead()));
				return env.lookupVariable(MigrationSymbols.AName);
			}
			else
			{
				Val_32 = PairFrame.nil;
				env = env.adjoin(((PairFrame)Val_32.getHead()));
				return MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(env.lookupVariable(MigrationSymbols.Context).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Accepts only an IdExpression form and passes its argument list to BindUnqualifiedIdName.
		/// </summary>
		public virtual Flowable MatchUnqualifiedIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MigrationSymbols.IdExpression))) != null))
			{
				return BindUnqualifiedIdName(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only with exactly one argument, which it binds as AName; zero arguments or two
		/// or more fail.
		/// </summary>
		public virtual Flowable BindUnqualifiedIdName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the whole value as Name and never fails.
		/// </summary>
		public virtual Flowable BindUnqualifiedName(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, expr));
			return cframe;
		}
		
		/// <summary>
		/// Expects Class and Name bound by MatchQualifiedPme. The steps run in a fixed order
		/// because each one reads what the previous one defined: FullInterfaceType first, then
		/// NewClass, then NewName from the interface hash (which reads NewClass and Name), then
		/// NewName overwritten by ComputeQualifiedNewName, which reads the first NewName. The
		/// result is NewClass, then NameSeparator, then NewName.
		/// </summary>
		public virtual Flowable RenameQualifiedPme(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.GetFullInterfaceType).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			// When GetFullInterfaceType gives a null, the type falls back to TypeMarker of the
			// class string. The NewClass definition that follows uses GetInterfaceName of the
			// class when GetModule of that type is not from another project, and
			// GetFullInterfaceName otherwise.
			if ((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
			{
				((Sexp)(env.setVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			}
			((Sexp)(env.defineVariable(MigrationSymbols.NewClass, ((env.lookupVariable(MigrationSymbols.IsCompleteNameFromOtherProject).apply(MUtils.the_sexecuting(MigrationSymbols.GetModule, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)? env.lookupVariable(MigrationSymbols.GetInterfaceName).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals): env.lookupVariable(MigrationSymbols.GetFullInterfaceName).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))))).forceAllSolutions();
			((Sexp)(env.defineVariable(MigrationSymbols.NewName, this.ComputeNameFromInterfaceHash(env, globals)))).forceAllSolutions();
			((Sexp)(env.setVariable(MigrationSymbols.NewName, this.ComputeQualifiedNewName(env, globals)))).forceAllSolutions();
			// NewClass and NewName are read here only after all the forced definitions above have
			// completed.
			return env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.NewClass).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(Compound.nil))), null, globals);
		}
		
		public virtual Flowable ComputeQualifiedNewName(Environment env, Globals globals) {
			// Uses the same scheme as ComputeUnqualifiedNewName, but the key is the class string +
			// NameSeparator + the NewName from the hash step. The fallback asks the renaming table
			// with GetCompleteNameSafe(FullInterfaceType) + NameSeparator + NewName, together with
			// NewName and Context.
			Sexp Val_4 = env.lookupVariable(MigrationSymbols.GetMapAllSources).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable Val_34 = null;
			Frame Val_35 = PairFrame.nil;
			
			if (((Val_34 = MatchQualifiedIdExpression(Val_4, Val_35, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_34.getHead()));
				return env.lookupVariable(MigrationSymbols.AName);
			}
			else
			{
				Val_34 = PairFrame.nil;
				env = env.adjoin(((PairFrame)Val_34.getHead()));
				return MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.NewName).crossCons(env.lookupVariable(MigrationSymbols.Context).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Accepts only an IdExpression form and hands its arguments to BindQualifiedIdName.
		/// </summary>
		public virtual Flowable MatchQualifiedIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MigrationSymbols.IdExpression))) != null))
			{
				return BindQualifiedIdName(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only with exactly one argument, which it binds as AName.
		/// </summary>
		public virtual Flowable BindQualifiedIdName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// GetHash is asked for NewClass with InterfaceInfo. If the head of its answer is a segment
		/// holding an interface property item whose compact name equals the string of Name, that
		/// compact name is the result. Otherwise the string of Name is returned unchanged.
		/// </summary>
		public virtual Flowable ComputeNameFromInterfaceHash(Environment env, Globals globals) {
			Sexp Val_5 = env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.NewClass).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals).getHead();
			Flowable Val_36 = null;
			Frame Val_37 = PairFrame.nil;
			if (((Val_36 = MatchHashSegment(Val_5, Val_37, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_36.getHead()));
				return env.lookupVariable(MigrationSymbols.PropNameCompact);
			}
			else
			{
				Val_36 = PairFrame.nil;
				env = env.adjoin(((PairFrame)Val_36.getHead()));
				return env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossAppend(Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// A value that is not a segment fails at once; otherwise its item list is scanned.
		/// </summary>
		public virtual Flowable MatchHashSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is SegmentAtom))
			{
				return MatchHashSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchHashSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanHashSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each list position in turn as the place of the matching item, binding S1Marker to
		/// the items before it. fsegvar's end advances in place with exp, so the bound prefix
		/// always stops at the position under test. The first position that matches returns its
		/// answers interleaved with a promise (label 17) that lazily resumes from the next
		/// position. Example: for items X Y where only Y matches, S1Marker is X and S2Marker is
		/// empty.
		/// </summary>
		public virtual Flowable ScanHashSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame feturn = cframe;
			Flowable fnstates = null;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((fnstates = MatchHashSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return fnstates.interleave(new GenericPromise(this, 17, exp, iseg, feturn, env, globals));
				}
				exp = exp.cdr;
				fsegvar.setEnd(exp);
			}
			// Here exp is nil, and MatchHashSegmentItem fails on nil, so the result is the empty
			// stream.
			return MatchHashSegmentItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The item must satisfy MatchInterfacePropItem. Each resulting frame then binds the later
		/// items as S2Marker through label 16.
		/// </summary>
		public virtual Flowable MatchHashSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				return MatchInterfacePropItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchHashSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindHashSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the segment from exp to the end of the list and always succeeds.
		/// </summary>
		public virtual Flowable BindHashSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2Marker, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The item must be a VbInterfacePropMarker form; its arguments are matched next.
		/// </summary>
		public virtual Flowable MatchInterfacePropItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MigrationSymbols.VbInterfacePropMarker))) != null)
			{
				return MatchInterfacePropArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be a Getter form, and the remaining arguments continue at label
		/// 15. An empty argument list fails.
		/// </summary>
		public virtual Flowable MatchInterfacePropArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				return MatchGetterItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two more arguments. The first is bound to SMarker and the second to
		/// PropNameCompact, which must pass FilterPropNameCompact before the rest is bound through
		/// label 14. Fewer arguments fail.
		/// </summary>
		public virtual Flowable MatchInterfacePropNames(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.SMarker, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				return FilterPropNameCompact(BindPropNameCompact(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchInterfacePropRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindInterfacePropRest(exp, exp, cframe, env, globals);
		}
		
		public virtual Flowable BindInterfacePropRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Keeps matchresult only where IsPropNameCompactEqual holds with it adjoined to env. An
		/// empty input stays empty, a single truth value keeps or drops the frame directly, and a
		/// multi-valued answer is filtered element by element through label 13.
		/// </summary>
		public virtual Flowable FilterPropNameCompact(Flowable matchresult, Environment env, Globals globals) {
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable _v105 = null;
			_v105 = IsPropNameCompactEqual(env.adjoin(((PairFrame)matchresult)), globals);
			if ((_v105 == KStream.theEmptyStream))
			{
				_v105 = KStream.theEmptyStream;
			}
			else if (_v105.isSingletonStream())
			{
				if ((_v105 != Globals.FALSE))
				{
					_v105 = matchresult;
				}
				else
				{
					_v105 = KStream.theEmptyStream;
				}
			}
			else
			{
				_v105 = _v105.flatmap(new GenericInternalFunction(this, 13, matchresult));
			}
			return _v105;
		}
		
		/// <summary>
		/// Compares PropNameCompact with the string form of Name using the IsEqual function from
		/// the environment.
		/// </summary>
		public virtual Flowable IsPropNameCompactEqual(Environment env, Globals globals) {
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.PropNameCompact).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Always succeeds; the bound value is checked afterwards by FilterPropNameCompact.
		/// </summary>
		public virtual Flowable BindPropNameCompact(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.PropNameCompact, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only a Getter form passes, and its arguments are checked next.
		/// </summary>
		public virtual Flowable MatchGetterItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)MigrationSymbols.GetterMarker))) != null)
			{
				return MatchGetterArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A Getter form matches only when it has no arguments.
		/// </summary>
		public virtual Flowable MatchGetterArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only string atoms can be qualified; their characters are scanned as a list.
		/// </summary>
		public virtual Flowable MatchQualifiedPme(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is StringAtom))
			{
				return MatchQualifiedPmeChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchQualifiedPmeChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanQualifiedPmeClass(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ClassKeyword to the characters from the start up to the position under test, and
		/// tries each position as the DotChar that separates class from name. Because the name part
		/// may not contain DotChar, only the last DotChar can succeed. Example, writing D for
		/// DotChar, on A D B D C: the first D leaves B D C, and its D makes the name fail; the
		/// second D leaves C, so Class is A D B and Name is C. A string without DotChar yields the
		/// empty stream.
		/// </summary>
		public virtual Flowable ScanQualifiedPmeClass(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame feturn = cframe;
			Flowable fnstates = null;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassKeyword, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((fnstates = MatchQualifiedPmeDot(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					// The promise (label 12) would resume the search after this DotChar to look
					// for further splits.
					return fnstates.interleave(new GenericPromise(this, 12, exp, iseg, feturn, env, globals));
				}
				exp = exp.cdr;
				fsegvar.setEnd(exp);
			}
			return MatchQualifiedPmeDot(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires DotChar at the current position and scans the name from the character after it.
		/// A trailing DotChar gives an empty Name, and a leading one gives an empty Class.
		/// </summary>
		public virtual Flowable MatchQualifiedPmeDot(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && exp.car.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ScanQualifiedPmeName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NameKeyword to the characters after DotChar, and every one of them must pass the
		/// not-DotChar test. feturn tracks the frame returned by that test, but the frame holding
		/// the Name binding is the one returned once the list is consumed. fsegvar's end follows
		/// exp, so the binding ends where the scan stopped.
		/// </summary>
		public virtual Flowable ScanQualifiedPmeName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable imtch = null;
			Frame feturn = cframe;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((imtch = MatchQualifiedPmeNameChar(exp.car, feturn, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (imtch.isSingletonStream())
					{
						feturn = ((Frame)imtch.getHead());
					}
					else
					{
						return imtch.flatmap(new GenericInternalFunction(this, 11, exp, iseg, env, globals));
					}
				}
				else
				{
					// A DotChar inside the name hands a non-empty tail to the end check, which
					// fails, so this split is rejected.
					return MatchQualifiedPmeEnd(exp, cframe, env, globals);
				}
				fsegvar.setEnd(exp);
			}
			return MatchQualifiedPmeEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds for any character except DotChar, returning the frame it was given.
		/// </summary>
		public virtual Flowable MatchQualifiedPmeNameChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchQualifiedPmeDotChar(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the whole list has been consumed.
		/// </summary>
		public virtual Flowable MatchQualifiedPmeEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchQualifiedPmeDotChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires exactly three arguments, bound in order to Name, CompleteName and
		/// RenamingContext.
		/// </summary>
		public virtual Flowable BindRenameCompleteNameArgs(Compound exp, Environment env, Globals globals) {
			Frame foutput = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				foutput = foutput.addBinding(new Binding(MigrationSymbols.NameKeyword, exp.car));
				exp = exp.cdr;
				foutput = foutput.addBinding(new Binding(MigrationSymbols.CompleteName, exp.car));
				exp = exp.cdr;
				foutput = foutput.addBinding(new Binding(MigrationSymbols.RenamingContext, exp.car));
				exp = exp.cdr;
				return foutput;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable RenameCompleteNameBody(Environment env, Globals globals) {
			return RenameCompleteName(env, globals);
		}
		
		/// <summary>
		/// If Name is a string that splits as class DotChar member and the split passes
		/// IsMemberClassImplemented (label 10), the first surviving split is renamed by
		/// RenameClassMember. Otherwise the name is renamed as a whole.
		/// </summary>
		public virtual Flowable RenameCompleteName(Environment env, Globals globals) {
			Sexp Val_6 = env.lookupVariable(MigrationSymbols.NameKeyword).getHead();
			Flowable Val_38 = null;
			Frame Val_39 = PairFrame.nil;
			if (((Val_38 = MatchClassMember(Val_6, Val_39, env, globals).flatmap(new GenericInternalFunction(this, 10, env, globals))) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_38.getHead()));
				return RenameClassMember(env, globals);
			}
			else
			{
				Val_38 = PairFrame.nil;
				env = env.adjoin(((PairFrame)Val_38.getHead()));
				// The renaming table is used with CompleteName, Name and RenamingContext unless
				// IsMigratingUsercontrolGlobal is set and ReservedNamePrefix + Name is a reserved
				// name. In that case the result is Name + ReservedNameSuffix.
				return ((((env.lookupVariable(MigrationSymbols.IsMigratingUsercontrolGlobal).getHead() == Globals.FALSE)? Globals.FALSE: env.lookupVariable(MigrationSymbols.IsAReservedName).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Sexp)ClassSymbols.ReservedNamePrefix).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE)? MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.CompleteName).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(env.lookupVariable(MigrationSymbols.RenamingContext).crossCons(Compound.nil))), null, globals): env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(((Sexp)ClassSymbols.ReservedNameSuffix).crossCons(Compound.nil)), null, globals));
			}
		}
		
		/// <summary>
		/// Defines ClassCompleteName from the symbol table for TypeMarker of the class string, then
		/// builds the renamed class, MemberSeparator and the renamed member. The class is renamed
		/// from ClassCompleteName and the class string. The member is renamed from
		/// ClassCompleteName + NameSeparator + member string, the member string and
		/// RenamingContext.
		/// </summary>
		public virtual Flowable RenameClassMember(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(MigrationSymbols.ClassCompleteName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AClass).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.StringAppend).apply(MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.ClassCompleteName).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AClass).crossAppend(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.ClassKeyword, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).crossCons(Compound.nil))), null, globals).crossCons(((Sexp)ClassSymbols.MemberSeparator).crossCons(MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ClassCompleteName).crossCons(((Sexp)ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AName).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RenamingContext).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Runs once for each class/member split.
		/// </summary>
		public virtual Flowable IsMemberClassImplemented(Environment env, Globals globals) {
			Flowable notLoaded = null;
			// When AllSkeletonsLoadedGlobal is set, ImplementsAClass is asked about the whole Name
			// argument; otherwise ImplementedClass is asked about the class part AClass.
			if ((env.lookupVariable(MigrationSymbols.AllSkeletonsLoadedGlobal).getHead() != Globals.FALSE))
			{
				notLoaded = Globals.FALSE;
			}
			else
			{
				notLoaded = Globals.TRUE;
			}
			return ((notLoaded.getHead() == Globals.FALSE)? env.lookupVariable(MigrationSymbols.ImplementsAClass).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil), null, globals): env.lookupVariable(MigrationSymbols.ImplementedClass).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AClass).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
		}
		
		public virtual Flowable MatchClassMember(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchClassMemberString(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchClassMemberString(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is StringAtom))
			{
				return MatchClassMemberChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchClassMemberChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanClassMemberClass(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same last-DotChar split as ScanQualifiedPmeClass, but binds AClass here and
		/// AName in the name scan. The promise (label 8) resumes after the tried DotChar.
		/// </summary>
		public virtual Flowable ScanClassMemberClass(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame feturn = cframe;
			Flowable fnstates = null;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.AClass, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((fnstates = MatchClassMemberDot(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return fnstates.interleave(new GenericPromise(this, 8, exp, iseg, feturn, env, globals));
				}
				exp = exp.cdr;
				fsegvar.setEnd(exp);
			}
			return MatchClassMemberDot(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchClassMemberDot(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && exp.car.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ScanClassMemberName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds AName to the characters after DotChar. Any further DotChar rejects the split, as
		/// in ScanQualifiedPmeName.
		/// </summary>
		public virtual Flowable ScanClassMemberName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable imtch = null;
			Frame feturn = cframe;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.AName, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((imtch = MatchClassMemberNameChar(exp.car, feturn, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (imtch.isSingletonStream())
					{
						feturn = ((Frame)imtch.getHead());
					}
					else
					{
						return imtch.flatmap(new GenericInternalFunction(this, 7, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchClassMemberEnd(exp, cframe, env, globals);
				}
				fsegvar.setEnd(exp);
			}
			return MatchClassMemberEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds for any character except DotChar.
		/// </summary>
		public virtual Flowable MatchClassMemberNameChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchClassMemberDotChar(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every character has been consumed.
		/// </summary>
		public virtual Flowable MatchClassMemberEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchClassMemberDotChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires exactly one argument, bound as PmeName.
		/// </summary>
		public virtual Flowable BindInterfaceMemberArgs(Compound exp, Environment env, Globals globals) {
			Frame foutput = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				foutput = foutput.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
				return foutput;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable IsInterfaceMemberBody(Environment env, Globals globals) {
			return IsInterfaceMember(env, globals);
		}
		
		/// <summary>
		/// Tests PmeName in three shapes, in order: class DotChar member, a prefixed member name,
		/// and any other value. The last branch always binds, so every value gets an answer of
		/// FALSE or a membership result.
		/// </summary>
		public virtual Flowable IsInterfaceMember(Environment env, Globals globals) {
			Sexp Val_7 = env.lookupVariable(MigrationSymbols.PmeName).getHead();
			Flowable Val_40 = null;
			Frame Val_41 = PairFrame.nil;
			if (((Val_40 = MatchQualifiedMember(Val_7, Val_41, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_40.getHead()));
				// A qualified name counts only if its class is implemented. Then the member must
				// be in that class's interface info, or, failing that, IsCompleteNameFromActivex
				// must hold for the class's full interface name (labels 3 and 2).
				if ((env.lookupVariable(MigrationSymbols.ImplementedClass).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
				{
					return env.lookupVariable(MigrationSymbols.ContainsFunInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, env, globals));
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else if (((Val_40 = MatchPrefixedMember(Val_7, Val_41, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_40.getHead()));
				// For a prefixed name, the answer is FALSE unless the current module is a class
				// with an interface. The interface info is searched with the whole PmeName
				// normally, or with the name after the prefix when TranslatingPropGlobal is set.
				return ((env.lookupVariable(MigrationSymbols.IsAClassWithInterface).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)? Globals.FALSE: ((env.lookupVariable(MigrationSymbols.TranslatingPropGlobal).getHead() == Globals.FALSE)? env.lookupVariable(MigrationSymbols.ContainsFunInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals): env.lookupVariable(MigrationSymbols.ContainsFunInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)));
			}
			else if (((Val_40 = BindPlainMemberName(Val_7, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin(((PairFrame)Val_40.getHead()));
				// Any other value is searched as is in the current module's interface info, again
				// only when the module is a class with an interface.
				return ((env.lookupVariable(MigrationSymbols.IsAClassWithInterface).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)? Globals.FALSE: env.lookupVariable(MigrationSymbols.ContainsFunInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				Val_40 = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Binds the whole value as Name and never fails.
		/// </summary>
		public virtual Flowable BindPlainMemberName(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only a string atom can be a prefixed member name.
		/// </summary>
		public virtual Flowable MatchPrefixedMember(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is StringAtom))
			{
				return MatchPrefixedMemberChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first character must pass MatchPrefixMarker; label 6 then checks the characters that
		/// follow. An empty string fails.
		/// </summary>
		public virtual Flowable MatchPrefixedMemberChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp != Compound.nil))
			{
				return MatchPrefixMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs PrefixFirstChar and then PrefixSecondChar, and binds all remaining characters,
		/// possibly none, as Name.
		/// </summary>
		public virtual Flowable MatchPrefixedMemberRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && exp.car.equalp(((Sexp)ClassSymbols.PrefixFirstChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (((exp != Compound.nil) && exp.car.equalp(((Sexp)ClassSymbols.PrefixSecondChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPrefixedMemberName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the segment from exp to the end of the character list and always succeeds.
		/// </summary>
		public virtual Flowable BindPrefixedMemberName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts any of three marker characters. The first is tested at once, and the promise
		/// (label 5) adds the second and third tests; every alternative that matches returns the
		/// same frame.
		/// </summary>
		public virtual Flowable MatchPrefixMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable Val_8 = null;
			Frame feturn = cframe;
			Val_8 = MatchFirstPrefixMarker(exp, cframe, env, globals);
			return Val_8.interleave(new GenericPromise(this, 5, exp, feturn, env, globals));
		}
		
		/// <summary>
		/// Succeeds only for MarkerThirdChar.
		/// </summary>
		public virtual Flowable MatchThirdPrefixMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.MarkerThirdChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for MarkerSecondChar.
		/// </summary>
		public virtual Flowable MatchSecondPrefixMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.MarkerSecondChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for MarkerFirstChar.
		/// </summary>
		public virtual Flowable MatchFirstPrefixMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.MarkerFirstChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Throws when the truth value is still symbolic, because the branch needs a constant. A
		/// non-FALSE value is returned as is; FALSE triggers the activex check on the full
		/// interface name of the class.
		/// </summary>
		public virtual Flowable CheckInterfaceFunResult(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				Flowable Val_42 = env.lookupVariable(MigrationSymbols.IsCompleteNameFromActivex).apply(env.lookupVariable(MigrationSymbols.GetFullInterfaceName).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.ClassKeyword).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
				return Val_42.flatmap(new GenericInternalFunction(this, 2, env, globals));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// FALSE and any other constant pass through unchanged; only a symbolic value throws.
		/// </summary>
		public virtual Flowable CheckActivexResult(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Only string atoms are scanned for a class DotChar member split.
		/// </summary>
		public virtual Flowable MatchQualifiedMember(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp is StringAtom))
			{
				return MatchQualifiedMemberChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchQualifiedMemberChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ScanQualifiedMemberClass(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same last-DotChar split as ScanQualifiedPmeClass, binding ClassKeyword. The promise
		/// (label 1) resumes the search after the tried DotChar.
		/// </summary>
		public virtual Flowable ScanQualifiedMemberClass(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame feturn = cframe;
			Flowable fnstates = null;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassKeyword, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((fnstates = MatchQualifiedMemberDot(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return fnstates.interleave(new GenericPromise(this, 1, exp, iseg, feturn, env, globals));
				}
				exp = exp.cdr;
				fsegvar.setEnd(exp);
			}
			return MatchQualifiedMemberDot(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchQualifiedMemberDot(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (((exp != Compound.nil) && exp.car.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ScanQualifiedMemberName(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds NameKeyword to the characters after DotChar. A further DotChar rejects the split,
		/// and a consumed list accepts it.
		/// </summary>
		public virtual Flowable ScanQualifiedMemberName(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable imtch = null;
			Frame feturn = cframe;
			SegmentAtom fsegvar = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.NameKeyword, fsegvar));
			while ((exp != Compound.nil))
			{
				if (((imtch = MatchQualifiedMemberNameChar(exp.car, feturn, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (imtch.isSingletonStream())
					{
						feturn = ((Frame)imtch.getHead());
					}
					else
					{
						return imtch.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchQualifiedMemberEnd(exp, cframe, env, globals);
				}
				fsegvar.setEnd(exp);
			}
			return MatchQualifiedMemberEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds for any character except DotChar.
		/// </summary>
		public virtual Flowable MatchQualifiedMemberNameChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((MatchQualifiedMemberDotChar(exp, cframe, env, globals) != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the character list is exhausted.
		/// </summary>
		public virtual Flowable MatchQualifiedMemberEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchQualifiedMemberDotChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(((Sexp)ClassSymbols.DotChar))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Requires exactly one argument, bound as ClassName.
		/// </summary>
		public virtual Flowable BindClassNameArgs(Compound exp, Environment env, Globals globals) {
			Frame foutput = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				foutput = foutput.addBinding(new Binding(MigrationSymbols.ClassName, exp.car));
				return foutput;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// True when SegmentIncludes finds TypeMarker of ClassName in the CurrentImplements
		/// segment.
		/// </summary>
		public virtual Flowable IsCurrentImplements(Environment env, Globals globals) {
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.CurrentImplements).crossCons(Compound.nil)), null, globals);
		}
	}
}
