/*
 * Matchers and evaluation steps for a toolbar migration query, each returning a Flowable stream in
 * which the empty stream means no match and a Frame of bindings means success. EvaluateSchemaMatch
 * drives a list match: the head must be a menu object declaration, and every remaining element is
 * checked one by one while the whole rest is bound as one segment. MigrateToolbarDefinition runs
 * an ordered series of environment updates that reads and removes button size properties, rewrites
 * the object list and registers separator type definitions before separator items are declared.
 * The Or methods are short-circuit steps of an or-chain whose tests must already be constants, and
 * small helpers match one-argument lists or bind a single value.
 */
namespace Zenletia.VBUpgrade.Evaluation5 {
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment=System.Environment;
	using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
	
	#pragma warning disable 1591
	
	public partial class QueryClosure3 : ClosureAtom {
		
		/// <summary>
		/// Succeeds only when exp is non-empty and its first element is a menu object declaration;
		/// that element is bound to TheMenuItem and the rest goes to MatchFormMembersSegment. For
		/// (decl a b) the result binds TheMenuItem to decl and FormMembers2 to the segment (a b);
		/// nil or a non-declaration head yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSchemaMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Compound.nil) {
				if (!AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp.car, env, globals)) {
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TheMenuItem, ((Flowable)exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// exp is passed twice, as the cursor and as the segment start, so the segment begins
			// empty.
			return MatchFormMembersSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches each remaining element as a non-menu item and binds FormMembers2 to the segment
		/// from iseg up to the cursor. sv is bound into cframe before the loop, and its end moves
		/// forward after each consumed element. svFrame is the frame given to the element matcher
		/// and is kept apart from cframe, which is what gets returned. A menu declaration stops the
		/// loop, and MatchEndOfList then fails because exp is not nil, so (a decl2) makes the whole
		/// match empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormMembersSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable aux = null;
			Frame svFrame = cframe;
			SegmentAtom sv = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.FormMembers2, ((Flowable)sv)));
			while (exp != Compound.nil) {
				// A non-empty result means the element passed; a singleton is unwrapped in place,
				// while several solutions are handed through flatmap to this closure's internal
				// function selected by id.
				if ((aux = MatchNonMenuItem(exp.car, svFrame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (aux.isSingletonStream()) {
						svFrame = ((Frame)aux.getHead());
					} else {
						Flowable o = aux;
						QueryClosure3/*ClosureAtom*/ this1 = this;
						int id = 47;
						// The captured arguments are the already advanced exp, the original
						// segment start, env and globals, so each solution resumes after the
						// consumed element.
						return o.flatmap(new GenericInternalFunction(this1, id, new Object[] {exp, iseg, env, globals}));
					}
				} else {
					return MatchEndOfList(exp, cframe, env, globals);
				}
				// Runs only after a singleton success, so the segment end sits just past the last
				// accepted element.
				sv.setEnd(exp);
			}
			// Reached with exp nil, so this returns cframe with the FormMembers2 binding.
			return MatchEndOfList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Negated test: succeeds with cframe unchanged when exp is not a menu object declaration
		/// and fails when it is; no bindings are added either way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonMenuItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (MatchMenuDeclaration(exp, cframe, env, globals) != KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Succeeds only on the empty list, returning cframe as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMenuDeclaration(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp, env, globals)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Performs the same type test as MatchMenuDeclaration and likewise adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMenuDeclarationItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!AMHelper.isType(MigrationSymbols.MenuObjectDeclaration, exp, env, globals)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return Globals.TRUE;
		}
		
		/// <summary>
		/// Accepts exactly one argument: the condition rejects nil and any list with a non-nil cdr.
		/// On success it yields an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return Globals.FALSE;
		}
		
		/// <summary>
		/// One step of an or-chain: a non-FALSE arg is returned as the result, and only FALSE leads
		/// to testing whether ObjectTypeCompleteName equals M4ToolBarComponentName. A symbolic arg
		/// throws because the chain needs a constant to decide.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsM4ToolBar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				{
					// IsEqual is looked up and applied at run time; its result stream feeds the
					// next step through flatmap with env and globals captured.
					Flowable arg0 = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.M4ToolBarComponentName.crossCons(Compound.nil)), null, globals);
					QueryClosure3/*ClosureAtom*/ this1 = this;
					int id = 45;
					return arg0.flatmap(new GenericInternalFunction(this1, id, new Object[] {env, globals}));
				}
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Same short-circuit step as OrIsM4ToolBar, comparing ObjectTypeCompleteName with
		/// ComctlToolBarName and continuing with a different internal function.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsComctlToolBar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				{
					Flowable arg0 = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(SExpressionAtoms.ComctlToolBarName.crossCons(Compound.nil)), null, globals);
					QueryClosure3/*ClosureAtom*/ this1 = this;
					int id = 44;
					return arg0.flatmap(new GenericInternalFunction(this1, id, new Object[] {env, globals}));
				}
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Last step of the chain: both branches yield arg's own value, ending the chain with FALSE
		/// or the earlier non-FALSE result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}
		
		/// <summary>
		/// Each statement is forced with forceAllSolutions, so its effect on env takes place before
		/// the next step reads the variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MigrateToolbarDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The width variable is defined with a default atom and then passed as the third
			// argument of LookForPropertyValue, giving the lookup a fallback value.
			env.defineVariable(MigrationSymbols.TheButtonWidthNumericValue, SExpressionAtoms.IntegerAtom735).forceAllSolutions();
			env.setVariable(MigrationSymbols.TheButtonWidthNumericValue, env.lookupVariable(MigrationSymbols.LookForPropertyValue).apply(SExpressionAtoms.ButtonWidthName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.TheButtonWidthNumericValue).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Height follows the same default-then-lookup pattern as width.
			env.defineVariable(MigrationSymbols.TheButtonHeightNumericValue, SExpressionAtoms.IntegerAtom480).forceAllSolutions();
			env.setVariable(MigrationSymbols.TheButtonHeightNumericValue, env.lookupVariable(MigrationSymbols.LookForPropertyValue).apply(SExpressionAtoms.ButtonHeightName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(env.lookupVariable(MigrationSymbols.TheButtonHeightNumericValue).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Both size properties are removed only after their values were read; reversing the
			// order would make the lookups run on Properties without them.
			env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.RemoveProperty).apply(SExpressionAtoms.ButtonWidthName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(MigrationSymbols.Properties, env.lookupVariable(MigrationSymbols.RemoveProperty).apply(SExpressionAtoms.ButtonHeightName.crossCons(env.lookupVariable(MigrationSymbols.Properties).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// NewProps starts as Objects, is mapped by a new closure through MapSegment, and the
			// result replaces Objects.
			env.defineVariable(MigrationSymbols.NewProps, env.lookupVariable(MigrationSymbols.Objects)).forceAllSolutions();
			env.setVariable(MigrationSymbols.NewProps, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(4, env, globals).crossCons(env.lookupVariable(MigrationSymbols.NewProps).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.NewProps)).forceAllSolutions();
			// ObjExports is reset to an empty segment and later becomes the input to
			// DeclareSeparatorItemsForToolbar.
			env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(MigrationSymbols.TheProps, ComputeTheProps(env, globals)).forceAllSolutions();
			env.defineVariable(MigrationSymbols.ToolbarTextAlignmentPresent, ComputeToolbarTextAlignmentPresent(env, globals)).forceAllSolutions();
			// IterSegment runs a closure over TheProps; the result is discarded and only its
			// effects matter.
			env.lookupVariable(MigrationSymbols.IterSegment).apply(new QueryClosure3(6, env, globals).crossCons(env.lookupVariable(MigrationSymbols.TheProps).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.defineVariable(MigrationSymbols.TmpNewObjects, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(MigrationSymbols.DeclareSeparatorItemsForToolbar, new QueryClosure3(9, env, globals)).forceAllSolutions();
			// The conditional after this definition calls RegisterSeparatorDefinitions only when
			// IsNull reports no ToolStripSeparatorSuffix entry in LibraryTypes; when an entry
			// exists it yields TRUE and nothing is registered.
			env.defineVariable(MigrationSymbols.DeclareSeparatorItemsForToolbar, new QueryClosure3(10, env, globals)).forceAllSolutions();
			(env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(SExpressionAtoms.ToolStripSeparatorSuffix.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : RegisterSeparatorDefinitions(env, globals)).forceAllSolutions();
			// DeclareSeparatorItemsForToolbar is applied to ObjExports and the result is staged in
			// TmpNewObjects, then copied back; the final setVariable result is what the method
			// returns.
			env.setVariable(MigrationSymbols.TmpNewObjects, env.lookupVariable(MigrationSymbols.DeclareSeparatorItemsForToolbar).apply(env.lookupVariable(MigrationSymbols.ObjExports).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.TmpNewObjects));
		}
		
		/// <summary>
		/// Looks up ButtonName in LibraryTypes and stores the result in Definition; when it is null
		/// the method returns TRUE without registering, otherwise it continues into
		/// DeclareSeparatorDefinitions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterSeparatorDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.defineVariable(MigrationSymbols.Definition, env.lookupVariable(MigrationSymbols.GetHashMultPair).apply(SExpressionAtoms.ButtonName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			Flowable z = null;
			// z is FALSE when Definition is null and TRUE otherwise, so the test on return is
			// inverted twice.
			if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.Definition).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				Flowable a = Globals.FALSE;
				z = a;
			} else z = Globals.TRUE;
			return z.getHead() == Globals.FALSE ? Globals.TRUE : DeclareSeparatorDefinitions(env, globals);
		}
		
		/// <summary>
		/// Only the head of Definition is used, and it must have the form (epair module
		/// definition). The bindings from that match are adjoined to env so TheDefinition is
		/// visible to PutSeparatorDefinitions; any other shape returns nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeclareSeparatorDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp arg = env.lookupVariable(MigrationSymbols.Definition).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if ((res = MatchEpairDefinition(arg, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(((Frame)res.getHead()));
				return PutSeparatorDefinitions(env, globals);
			} else {
				res = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Registers TheDefinition under ToolStripSeparatorSuffix for two separator type names in
		/// LibraryTypes. The first call is forced here; the second is returned as a stream and
		/// forced by the caller in MigrateToolbarDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PutSeparatorDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripSeparatorSuffix.crossCons(SExpressionAtoms.MsComctlToolStripSeparatorName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.PutHashMultiple).apply(SExpressionAtoms.ToolStripSeparatorSuffix.crossCons(SExpressionAtoms.ComctlToolStripSeparatorName.crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons(env.lookupVariable(MigrationSymbols.TheDefinition).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// WfeHelper returns null unless exp has the Epair functor; on success the arguments after
		/// the functor go to MatchModuleAndDefinition.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairDefinition(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) {
				return MatchModuleAndDefinition(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments: (m d) binds Module to m and TheDefinition to d, while
		/// (m) or (m d x) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleAndDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Module, ((Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TheDefinition, ((Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument and runs it through the Sch matcher with a
		/// TailSequenceMatcher; each resulting frame then goes to a SchMatcherInternalFunction
		/// built with the same matcher list and argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new QueryClosure3.TailSequenceMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(MigrationSymbols.Sch, new SchMatcherFuncList(new QueryClosure3.TailSequenceMatcher(env), null), exp.car, env));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds and runs a recursive call: DeclareSeparatorItemsForToolbar gets one argument, the
		/// Caret of Sch and a RubyObjectAmpersand whose arguments are a TypeAmpersand of
		/// ToolStripSeparatorSuffix, ToolbarButtonMenuName and a segment built from Rest1 followed
		/// by Rest2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeclareSeparatorItems(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable arg = env.lookupVariable(MigrationSymbols.DeclareSeparatorItemsForToolbar);
			Flowable arg0 = env.lookupVariable(MigrationSymbols.Caret);
			Flowable arg1 = env.lookupVariable(MigrationSymbols.Sch);
			Flowable arg2 = env.lookupVariable(MigrationSymbols.RubyObjectAmpersand);
			Flowable arg3 = env.lookupVariable(MigrationSymbols.TypeAmpersand);
			Compound arg4;
			// The one-element list holding ToolStripSeparatorSuffix is built on first use and
			// cached in SExpressionAtoms, so later calls reuse the same compound.
			if (SExpressionAtoms.CachedCompound22 != null) arg4 = SExpressionAtoms.CachedCompound22; else {
				arg4 = new Compound(SExpressionAtoms.ToolStripSeparatorSuffix, Compound.nil);
				SExpressionAtoms.CachedCompound22 = arg4;
			}
			// Rest1 and Rest2 are joined with crossAppend before being wrapped by Segment.
			return arg.apply(arg0.apply(arg1.crossCons(arg2.apply(arg3.apply(arg4, null, globals).crossCons(env.lookupVariable(MigrationSymbols.ToolbarButtonMenuName).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Rest1).crossAppend(env.lookupVariable(MigrationSymbols.Rest2).crossAppend(Compound.nil)), null, globals).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to Other in a fresh frame; ReturnOther reads
		/// that binding back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOther(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Other, ((Flowable)exp.car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnOther(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(MigrationSymbols.Other);
		}
	}
}
