/*
 * Builds the migrated form output for one control through four rule bodies in a single closure
 * class, picking the body by closureid when apply is called. Each body first has a binder check
 * the argument count and build a frame of parameters. apply adjoins that frame to the captured
 * environment and runs the body, which reads and writes shared variables through lookupVariable,
 * defineVariable and setVariable. Small matcher methods test the shapes of TypeName, OldType and
 * Name, returning a frame on a match or theEmptyStream otherwise. Lazy stream steps come back
 * through call, which maps each numeric label to its continuation method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.PatternMatching4
{
	
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid: 0, 1, 2 and 3 each select a binder and a
	/// body in apply, and getcopy rebuilds it over another environment with the same id.
	/// </summary>
	[Serializable]
	public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs; apply handles 0 to 3, and DefineRuleSymbols creates
		/// instances with 2 to map over a list of values.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom and is the one each body's parameter frame
		/// is later adjoined to; globals is not stored, so apply works with the globals it is
		/// passed.
		/// </summary>
		public PatternRuleClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Parameters for closureid 3: exactly ten arguments, bound in order to IsActivexQuery,
		/// TypeName, Name, DataBindings, ObjectsList, Propertiessettingsstatements, Declarations,
		/// Options, OldType and OldTypeCompleteName. Any other count, zero included, yields
		/// theEmptyStream, which apply treats as a failed bind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTenOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PairFrame.nil is the empty start frame; addBinding's result is assigned back each
			// time, so the bindings accumulate in new_env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env = PairFrame.nil;
			// The length is checked up front, so each car and cdr step below is known to find an
			// element.
			if (exp.Length () == 10) {
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.IsActivexQuery, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.TypeName, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Name, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.DataBindings, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.ObjectsList, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Propertiessettingsstatements, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Declarations, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Options, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.OldType, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.OldTypeCompleteName, exp.car));
				exp = exp.cdr;
				// The frame itself is returned; apply takes its head as a Frame and adjoins it to
				// the closure's environment.
				return new_env;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 3. It first defines MyIsMigratingUsercontrol as the answer of
		/// TypeExtendsQuery, sent to SymbolTableField, for the complete name of
		/// AmpersandType(CurrentModuleName) and LowerVbUserControlName. It then chooses a creation
		/// statement for the control, adds it to InitializecomponentObjectCreationStatements or
		/// hands the case to InsertInitializationStatement, sets ControlArrayDimension, may rewrite
		/// TypeName, and returns a Segment of MigrateAndSort's output followed by a field
		/// declaration. Each define or set result is forced on the spot, keeping the steps in the
		/// order written.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable (SymbolCatalog.MyIsMigratingUsercontrol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (SymbolCatalog.TypeExtendsQuery, env.lookupVariable (SymbolCatalog.SymbolTableField)).apply (
				Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (SymbolCatalog.GetCompleteName, env.lookupVariable (SymbolCatalog.SymbolTableField)).apply (
				env.lookupVariable (SymbolCatalog.AmpersandType).apply (
				env.lookupVariable (SymbolCatalog.CurrentModuleName).crossCons (
				(Compound)Compound.nil), null, globals).crossCons (
				(Compound)Compound.nil), null, globals).crossCons (
				((Sexp)SexpressionConstants.LowerVbUserControlName).crossCons (
				(Compound)Compound.nil)), null, globals))).forceAllSolutions ();
			
			// Becomes the value of NoMenustripForUserControls, which later picks both the
			// NewElement fallback and the declaration branch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable no_menustrip;
			// An OR built from streams: label 1 (ApplyFirstRule) passes a non-FALSE
			// MyIsMigratingUsercontrol through and, only when it is FALSE, asks
			// SwitchableFeatureManager whether SwFeatureWebguitest is on, with label 0 reducing
			// that answer to itself or FALSE. A symbolic value at either step throws instead of
			// counting as true.
			if (env.lookupVariable (SymbolCatalog.MyIsMigratingUsercontrol).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, new object[] { env, globals })).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Inside this branch the flag ends up non-FALSE only if OldType equals
				// AmpersandType(AtMainMenuKey).
				no_menustrip = env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.OldType).crossCons (
					env.lookupVariable (SymbolCatalog.AmpersandType).apply (
					SexpressionConstants.CompoundHolder77 ?? (SexpressionConstants.CompoundHolder77 = new Compound ((Sexp)SexpressionConstants.AtMainMenuKey, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
			} else {
				// With neither test holding the flag is FALSE, which later sends the declaration
				// down the general branches instead of the menu one.
				no_menustrip = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			((Sexp)env.defineVariable (SymbolCatalog.NoMenustripForUserControls, no_menustrip)).forceAllSolutions ();
			
			// One of several creation forms built below, or TRUE, nil or an empty Segment call; it
			// is stored as NewElement and then tested with NullQuery.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_element;
			// Three-way OR chained through labels 6, 5 and 4:
			// IsDotnettypeControlOrContainerWithComponentsInNewStatement(TypeName), then TypeName
			// equal to the DataGridViewFlexTypeName constructor, then equal to the
			// DataGridViewTrueDbTypeName constructor. The first non-FALSE result ends the chain
			// and selects the creation form with the components argument.
			if (env.lookupVariable (SymbolCatalog.IsDotnettypeControlOrContainerWithComponentsInNewStatement).apply (
				env.lookupVariable (SymbolCatalog.TypeName).crossCons (
				(Compound)Compound.nil), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 6, new object[] { env, globals })).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// AssignDirective whose target is DotDirective(IdDirective MeKey, IdDirective
				// Name) and whose value is NewDirective of ResArrowName(TypeName) with one
				// ParamDirective holding DotDirective(ThisDirective, IdDirective ComponentsKey).
				// Each CompoundHolderNN ?? (...) builds its one-element argument list on first use
				// and stores it in SexpressionConstants, so later runs reuse the same list.
				new_element = env.lookupVariable (SymbolCatalog.Segment).apply (
					env.lookupVariable (SymbolCatalog.AssignDirective).apply (
					env.lookupVariable (SymbolCatalog.DotDirective).apply (
					env.lookupVariable (SymbolCatalog.IdDirective).apply (
					SexpressionConstants.CompoundHolder74 ?? (SexpressionConstants.CompoundHolder74 = new Compound ((Sexp)SexpressionConstants.MeKey, (Compound)Compound.nil)), null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.IdDirective).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.NewDirective).apply (
					env.lookupVariable (SymbolCatalog.ResArrowName).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.ParamDirective).apply (
					env.lookupVariable (SymbolCatalog.DotDirective).apply (
					env.lookupVariable (SymbolCatalog.ThisDirective).apply ((Compound)Compound.nil, null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.IdDirective).apply (
					SexpressionConstants.CompoundHolder72 ?? (SexpressionConstants.CompoundHolder72 = new Compound ((Sexp)SexpressionConstants.ComponentsKey, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil), null, globals);
			} else {
				// TRUE when TypeName equals ConstructorControlArrayKeyword wrapped around the
				// ControlArrayTypeName constructor.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable is_control_array = env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					env.lookupVariable (SymbolCatalog.ConstructorControlArrayKeyword).apply (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder70 ?? (SexpressionConstants.CompoundHolder70 = new Compound ((Sexp)SexpressionConstants.ControlArrayTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
				
				// Non-FALSE when TypeName is the timer type or, via labels 3 and 2, when
				// IsControlarrayQuery reports Name as a control array.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable timer_check;
				// The timer test is made only when TypeName is neither that control-array type nor
				// a control array whose single element passes AMHelper.isType for
				// RCommondialogType (IsRuleMatch).
				if (is_control_array.getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && IsRuleMatch (env, globals).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					timer_check = env.lookupVariable (SymbolCatalog.EqualQuery).apply (
						env.lookupVariable (SymbolCatalog.TypeName).crossCons (
						env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
						SexpressionConstants.CompoundHolder71 ?? (SexpressionConstants.CompoundHolder71 = new Compound ((Sexp)SexpressionConstants.TimerTypeName, (Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[] { env, globals }));
				} else {
					// Either earlier test holding skips the timer branch and moves on to the
					// common-dialog and tab-page checks.
					timer_check = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				
				// The branch is taken for a timer type or for any name IsControlarrayQuery
				// reports.
				if (timer_check.getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// The equality is repeated because timer_check may be non-FALSE only from
					// IsControlarrayQuery; only the TimerTypeName constructor gets a creation
					// statement here.
					if (env.lookupVariable (SymbolCatalog.EqualQuery).apply (
						env.lookupVariable (SymbolCatalog.TypeName).crossCons (
						env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
						SexpressionConstants.CompoundHolder71 ?? (SexpressionConstants.CompoundHolder71 = new Compound ((Sexp)SexpressionConstants.TimerTypeName, (Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						// Same creation form as the first branch, ending in the
						// this-dot-ComponentsKey argument.
						new_element = env.lookupVariable (SymbolCatalog.Segment).apply (
							env.lookupVariable (SymbolCatalog.AssignDirective).apply (
							env.lookupVariable (SymbolCatalog.DotDirective).apply (
							env.lookupVariable (SymbolCatalog.IdDirective).apply (
							SexpressionConstants.CompoundHolder74 ?? (SexpressionConstants.CompoundHolder74 = new Compound ((Sexp)SexpressionConstants.MeKey, (Compound)Compound.nil)), null, globals).crossCons (
							env.lookupVariable (SymbolCatalog.IdDirective).apply (
							env.lookupVariable (SymbolCatalog.Name).crossCons (
							(Compound)Compound.nil), null, globals).crossCons (
							(Compound)Compound.nil)), null, globals).crossCons (
							env.lookupVariable (SymbolCatalog.NewDirective).apply (
							env.lookupVariable (SymbolCatalog.ResArrowName).apply (
							env.lookupVariable (SymbolCatalog.TypeName).crossCons (
							(Compound)Compound.nil), null, globals).crossCons (
							env.lookupVariable (SymbolCatalog.ParamDirective).apply (
							env.lookupVariable (SymbolCatalog.DotDirective).apply (
							env.lookupVariable (SymbolCatalog.ThisDirective).apply ((Compound)Compound.nil, null, globals).crossCons (
							env.lookupVariable (SymbolCatalog.IdDirective).apply (
							SexpressionConstants.CompoundHolder72 ?? (SexpressionConstants.CompoundHolder72 = new Compound ((Sexp)SexpressionConstants.ComponentsKey, (Compound)Compound.nil)), null, globals).crossCons (
							(Compound)Compound.nil)), null, globals).crossCons (
							(Compound)Compound.nil), null, globals).crossCons (
							(Compound)Compound.nil)), null, globals).crossCons (
							(Compound)Compound.nil)), null, globals).crossCons (
							(Compound)Compound.nil), null, globals);
					} else {
						// When only IsControlarrayQuery(Name) held, NewElement is TRUE rather than
						// a statement.
						new_element = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
				} else if (IsTypeMatch (env, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// TypeName itself passed AMHelper.isType for RCommondialogType, so the content
					// comes from Generatecommondialogdecls called with Name alone.
					new_element = env.lookupVariable (SymbolCatalog.Generatecommondialogdecls).apply (
						env.lookupVariable (SymbolCatalog.Name).crossCons (
						(Compound)Compound.nil), null, globals);
				} else if (env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder73 ?? (SexpressionConstants.CompoundHolder73 = new Compound ((Sexp)SexpressionConstants.TabPageCollectionTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// TypeName equals the TabPageCollectionTypeName constructor: the new value is
					// a UserTypeDirective for that type whose one argument is ResArrowName of
					// ParamKeyword of IdKeyword of GetVb6ContainerFromControlName(Name).
					new_element = env.lookupVariable (SymbolCatalog.Segment).apply (
						env.lookupVariable (SymbolCatalog.AssignDirective).apply (
						env.lookupVariable (SymbolCatalog.DotDirective).apply (
						env.lookupVariable (SymbolCatalog.IdDirective).apply (
						SexpressionConstants.CompoundHolder74 ?? (SexpressionConstants.CompoundHolder74 = new Compound ((Sexp)SexpressionConstants.MeKey, (Compound)Compound.nil)), null, globals).crossCons (
						env.lookupVariable (SymbolCatalog.IdDirective).apply (
						env.lookupVariable (SymbolCatalog.Name).crossCons (
						(Compound)Compound.nil), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).crossCons (
						env.lookupVariable (SymbolCatalog.NewDirective).apply (
						env.lookupVariable (SymbolCatalog.UserTypeDirective).apply (
						SexpressionConstants.CompoundHolder73 ?? (SexpressionConstants.CompoundHolder73 = new Compound ((Sexp)SexpressionConstants.TabPageCollectionTypeName, (Compound)Compound.nil)), null, globals).crossCons (
						env.lookupVariable (SymbolCatalog.ResArrowName).apply (
						env.lookupVariable (SymbolCatalog.ParamKeyword).apply (
						env.lookupVariable (SymbolCatalog.IdKeyword).apply (
						env.lookupVariable (SymbolCatalog.GetVb6ContainerFromControlName).apply (
						env.lookupVariable (SymbolCatalog.Name).crossCons (
						(Compound)Compound.nil), null, globals).crossCons (
						(Compound)Compound.nil), null, globals).crossCons (
						(Compound)Compound.nil), null, globals).crossCons (
						(Compound)Compound.nil), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil), null, globals);
				} else if (env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.OldType).crossCons (
					env.lookupVariable (SymbolCatalog.AmpersandType).apply (
					((Sexp)SexpressionConstants.AtControlArrayKey).crossCons (
					env.lookupVariable (SymbolCatalog.AmpersandTypeDot).apply (
					env.lookupVariable (SymbolCatalog.AmpersandId).apply (
					SexpressionConstants.CompoundHolder76 ?? (SexpressionConstants.CompoundHolder76 = new Compound ((Sexp)SexpressionConstants.MsComDlgName, (Compound)Compound.nil)), null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.AmpersandId).apply (
					SexpressionConstants.CompoundHolder75 ?? (SexpressionConstants.CompoundHolder75 = new Compound ((Sexp)SexpressionConstants.CommonDialogName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// OldType equals AmpersandType(AtControlArrayKey, AmpersandTypeDot(AmpersandId
					// MsComDlgName, AmpersandId CommonDialogName)), so Generatecommondialogdecls
					// receives TypeName as a second argument, unlike the one-argument call above.
					new_element = env.lookupVariable (SymbolCatalog.Generatecommondialogdecls).apply (
						env.lookupVariable (SymbolCatalog.Name).crossCons (
						env.lookupVariable (SymbolCatalog.TypeName).crossCons (
						(Compound)Compound.nil)), null, globals);
				} else if (env.lookupVariable (SymbolCatalog.NoMenustripForUserControls).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					new_element = (Compound)Compound.nil;
				} else {
					new_element = env.lookupVariable (SymbolCatalog.Segment).apply ((Compound)Compound.nil, null, globals);
				}
			}
			((Sexp)env.defineVariable (SymbolCatalog.NewElement, new_element)).forceAllSolutions ();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable init_update;
			// A NewElement that NullQuery does not call null is appended after the existing
			// InitializecomponentObjectCreationStatements, and the joined list is wrapped by
			// Segment and stored back; a null one instead calls InsertInitializationStatement with
			// Name and ResArrowName(TypeName).
			if (env.lookupVariable (SymbolCatalog.NullQuery).apply (
				env.lookupVariable (SymbolCatalog.NewElement).crossCons (
				(Compound)Compound.nil), null, globals).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				init_update = env.setVariable (SymbolCatalog.InitializecomponentObjectCreationStatements, env.lookupVariable (SymbolCatalog.Segment).apply (
					env.lookupVariable (SymbolCatalog.InitializecomponentObjectCreationStatements).crossAppend (
					env.lookupVariable (SymbolCatalog.NewElement).crossAppend (
					(Compound)Compound.nil)), null, globals));
			} else {
				init_update = env.lookupVariable (SymbolCatalog.InsertInitializationStatement).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					env.lookupVariable (SymbolCatalog.ResArrowName).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
			}
			// Forced here, before type_update below may replace TypeName, so both branches above
			// see the TypeName that was bound.
			init_update.forceAllSolutions ();
			
			((Sexp)env.defineVariable (SymbolCatalog.ControlArrayDimension, SexpressionConstants.ValueZero)).forceAllSolutions ();
			
			// Starts from the ControlArrayDimension of 0 defined just above and is replaced only
			// for a control-array TypeName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dimension_update;
			// IsEmptyPattern is TRUE when TypeName is a ConstructorControlArrayKeyword form with
			// exactly one argument; otherwise the dimension stays 0. For a match it becomes
			// GetCtrlArrayMaxLength(Name, FALSE), plus ValueOne when GenerateCsharp is non-FALSE:
			// a result of 4 is stored as 4 when GenerateCsharp is FALSE and 5 when it is not.
			if (IsEmptyPattern (env, globals).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				dimension_update = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else if (env.lookupVariable (SymbolCatalog.GenerateCsharp).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// GetCtrlArrayMaxLength is called with Name and FALSE as its two arguments.
				dimension_update = env.setVariable (SymbolCatalog.ControlArrayDimension, env.lookupVariable (SymbolCatalog.GetCtrlArrayMaxLength).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons (
					(Compound)Compound.nil)), null, globals));
			} else {
				// PlusSymbol adds ValueOne to the same call's result.
				dimension_update = env.setVariable (SymbolCatalog.ControlArrayDimension, env.lookupVariable (SymbolCatalog.PlusSymbol).apply (
					env.lookupVariable (SymbolCatalog.GetCtrlArrayMaxLength).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					((Sexp)SexpressionConstants.ValueOne).crossCons (
					(Compound)Compound.nil)), null, globals));
			}
			// Must run before the declaration is built, since ExpandFirstFrame reads
			// ControlArrayDimension.
			dimension_update.forceAllSolutions ();
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable type_update;
			// IsSymbolFrame tests OldType for AmpersandType(AtControlArrayKey,
			// AmpersandTypeDot(AmpersandId VbName, AmpersandId MenuName)); on a match TypeName is
			// replaced by ConstructorControlArrayKeyword around the ToolStripItemTypeName
			// constructor.
			if (IsSymbolFrame (env, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				type_update = env.setVariable (SymbolCatalog.TypeName, env.lookupVariable (SymbolCatalog.ConstructorControlArrayKeyword).apply (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder67 ?? (SexpressionConstants.CompoundHolder67 = new Compound ((Sexp)SexpressionConstants.ToolStripItemTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil), null, globals));
			} else {
				// No rewrite: TypeName keeps its bound value.
				type_update = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Forced before the declaration is built, because ExpandFirstFrame and the MainMenu
			// test read TypeName and must see the replacement.
			type_update.forceAllSolutions ();
			
			// Segment is looked up once here and applied at the end to join the two parts of the
			// result.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable (SymbolCatalog.Segment);
			// MigrateAndSort gets seven of the ten bound values in binding order, leaving out
			// IsActivexQuery, TypeName and Options.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sorted = env.lookupVariable (SymbolCatalog.MigrateAndSort).apply (
				env.lookupVariable (SymbolCatalog.Name).crossCons (
				env.lookupVariable (SymbolCatalog.DataBindings).crossCons (
				env.lookupVariable (SymbolCatalog.ObjectsList).crossCons (
				env.lookupVariable (SymbolCatalog.Propertiessettingsstatements).crossCons (
				env.lookupVariable (SymbolCatalog.Declarations).crossCons (
				env.lookupVariable (SymbolCatalog.OldType).crossCons (
				env.lookupVariable (SymbolCatalog.OldTypeCompleteName).crossCons (
				(Compound)Compound.nil))))))), null, globals);
			
			// The field declaration part of the result; the branches mirror the NewElement choice
			// above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable declaration;
			// NoMenustripForUserControls non-FALSE: a declaration is made only when
			// SwFeatureWebguitest is on and OldType equals AmpersandType(AtMainMenuKey), as a
			// Friend variable MainMenuKey of user type MainMenuTypeName.
			if (env.lookupVariable (SymbolCatalog.NoMenustripForUserControls).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (SymbolCatalog.IsFeatureOnQuery, env.lookupVariable (SymbolCatalog.SwitchableFeatureManager)).apply (
					env.lookupVariable (SymbolCatalog.SwFeatureWebguitest).crossCons (
					(Compound)Compound.nil), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					&& env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.OldType).crossCons (
					env.lookupVariable (SymbolCatalog.AmpersandType).apply (
					SexpressionConstants.CompoundHolder77 ?? (SexpressionConstants.CompoundHolder77 = new Compound ((Sexp)SexpressionConstants.AtMainMenuKey, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
					// VariableListDirective holding FriendDirective and one VariableDirective of
					// VarDirective MainMenuKey with UserTypeDirective MainMenuTypeName.
					declaration = env.lookupVariable (SymbolCatalog.Segment).apply (
						env.lookupVariable (SymbolCatalog.VariableListDirective).apply (
						env.lookupVariable (SymbolCatalog.FriendDirective).apply ((Compound)Compound.nil, null, globals).crossCons (
						env.lookupVariable (SymbolCatalog.VariableDirective).apply (
						env.lookupVariable (SymbolCatalog.VarDirective).apply (
						SexpressionConstants.CompoundHolder65 ?? (SexpressionConstants.CompoundHolder65 = new Compound ((Sexp)SexpressionConstants.MainMenuKey, (Compound)Compound.nil)), null, globals).crossCons (
						env.lookupVariable (SymbolCatalog.UserTypeDirective).apply (
						SexpressionConstants.CompoundHolder66 ?? (SexpressionConstants.CompoundHolder66 = new Compound ((Sexp)SexpressionConstants.MainMenuTypeName, (Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil)), null, globals).crossCons (
						(Compound)Compound.nil), null, globals);
				} else {
					// Feature off or a different OldType: the declaration is Segment called with
					// no arguments.
					declaration = env.lookupVariable (SymbolCatalog.Segment).apply ((Compound)Compound.nil, null, globals);
				}
			} else if (MatchesLeadingType (env, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// TypeName passed AMHelper.isType for RCommondialogType, so definitions come from
				// Generatecommondialogdefs with just Name, matching the Generatecommondialogdecls
				// call made for NewElement.
				declaration = env.lookupVariable (SymbolCatalog.Generatecommondialogdefs).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					(Compound)Compound.nil), null, globals);
			} else if (env.lookupVariable (SymbolCatalog.EqualQuery).apply (
				env.lookupVariable (SymbolCatalog.OldType).crossCons (
				env.lookupVariable (SymbolCatalog.AmpersandType).apply (
				((Sexp)SexpressionConstants.AtControlArrayKey).crossCons (
				env.lookupVariable (SymbolCatalog.AmpersandTypeDot).apply (
				env.lookupVariable (SymbolCatalog.AmpersandId).apply (
				SexpressionConstants.CompoundHolder76 ?? (SexpressionConstants.CompoundHolder76 = new Compound ((Sexp)SexpressionConstants.MsComDlgName, (Compound)Compound.nil)), null, globals).crossCons (
				env.lookupVariable (SymbolCatalog.AmpersandId).apply (
				SexpressionConstants.CompoundHolder75 ?? (SexpressionConstants.CompoundHolder75 = new Compound ((Sexp)SexpressionConstants.CommonDialogName, (Compound)Compound.nil)), null, globals).crossCons (
				(Compound)Compound.nil)), null, globals).crossCons (
				(Compound)Compound.nil)), null, globals).crossCons (
				(Compound)Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// Same common-dialog control-array OldType test as for NewElement, again passing
				// TypeName as a second argument.
				declaration = env.lookupVariable (SymbolCatalog.Generatecommondialogdefs).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					(Compound)Compound.nil)), null, globals);
			} else {
				// Friend when IsMigratingUsercontrol is non-FALSE; otherwise Private when Name is
				// a string starting with the UnderscoreChar character (IsPairFrame) and Public
				// when it is not. IsMigratingUsercontrol is read here, not the
				// MyIsMigratingUsercontrol defined at the start of this method.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable visibility = env.lookupVariable (SymbolCatalog.IsMigratingUsercontrol).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					? (IsPairFrame (env, globals).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
						? env.lookupVariable (SymbolCatalog.PublicDirective).apply ((Compound)Compound.nil, null, globals)
						: env.lookupVariable (SymbolCatalog.PrivateDirective).apply ((Compound)Compound.nil, null, globals))
					: env.lookupVariable (SymbolCatalog.FriendDirective).apply ((Compound)Compound.nil, null, globals);
				// Whether TypeName equals the MainMenuTypeName constructor exactly.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable is_main_menu = env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder66 ?? (SexpressionConstants.CompoundHolder66 = new Compound ((Sexp)SexpressionConstants.MainMenuTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
				// WithEvents is added only when TypeName is neither the MainMenuTypeName
				// constructor nor a one-argument ConstructorControlArrayKeyword form; labels 11
				// and 10 chain these two tests as an OR, and either holding gives an empty Segment
				// instead.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable with_events = is_main_menu.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 11, new object[] { env, globals })).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
					? env.lookupVariable (SymbolCatalog.Segment).apply (
						env.lookupVariable (SymbolCatalog.WithEventsDirective).apply ((Compound)Compound.nil, null, globals).crossCons (
						(Compound)Compound.nil), null, globals)
					: env.lookupVariable (SymbolCatalog.Segment).apply ((Compound)Compound.nil, null, globals);
				// VariableListDirective of the visibility, then the contents of with_events
				// spliced in by crossAppend, then VariableDirective(VarDirective Name, type),
				// where the type comes from ExpandFirstFrame and is an array form for a
				// control-array TypeName.
				declaration = env.lookupVariable (SymbolCatalog.Segment).apply (
					env.lookupVariable (SymbolCatalog.VariableListDirective).apply (
					visibility.crossCons (
					with_events.crossAppend (
					env.lookupVariable (SymbolCatalog.VariableDirective).apply (
					env.lookupVariable (SymbolCatalog.VarDirective).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					ExpandFirstFrame (env, globals).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil))), null, globals).crossCons (
					(Compound)Compound.nil), null, globals);
			}
			// Only the sorted output and the declaration's contents are returned; the statement
			// list, ControlArrayDimension and TypeName changes stay in the environment.
			return segment.apply (sorted.crossAppend (declaration.crossAppend ((Compound)Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// TRUE when the head of TypeName passes AMHelper.isType for RCommondialogType, else FALSE;
		/// the frame MatchTypeFrame returns is only compared with theEmptyStream and not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesLeadingType (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchTypeFrame (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// On success the incoming frame passes through unchanged, so this test binds no variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType (SymbolCatalog.RCommondialogType, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Type part of the field declaration. When TypeName is ConstructorControlArrayKeyword with
		/// one argument, that argument is bound as InnerType and the result is
		/// ArrayDirective(DimensionValueDirective ControlArrayDimension,
		/// ContructorControlArrayTypeKeyword InnerType); otherwise it is ResArrowName(TypeName).
		/// ControlArrayDimension must already hold the value set earlier in ExecuteRuleBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstFrame (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!((result = MatchFunctorFrame (head, start_frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The matched frame is adjoined so the lookup of InnerType below finds the single
				// element bound by BindSingleElement.
				env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead ());
				return env.lookupVariable (SymbolCatalog.ArrayDirective).apply (
					env.lookupVariable (SymbolCatalog.DimensionValueDirective).apply (
					env.lookupVariable (SymbolCatalog.ControlArrayDimension).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					env.lookupVariable (SymbolCatalog.ContructorControlArrayTypeKeyword).apply (
					env.lookupVariable (SymbolCatalog.InnerType).crossCons (
					(Compound)Compound.nil), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
			} else {
				result = PairFrame.nil;
				env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead ());
				return env.lookupVariable (SymbolCatalog.ResArrowName).apply (env.lookupVariable (SymbolCatalog.TypeName).crossCons ((Compound)Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is a ConstructorControlArrayKeyword
		/// form; otherwise its cdr is the argument list checked by BindSingleElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.ConstructorControlArrayKeyword)) != null) {
				return BindSingleElement (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument, binding it as InnerType in the given frame; an
		/// empty list or a second element gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated OR reads: go on only if exp is not nil and its cdr is nil, that is,
			// exactly one element; the same test recurs in the matchers below.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.InnerType, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 11, run on the MainMenuTypeName equality result: a non-FALSE
		/// value is returned as is, FALSE falls through to TestTruthy, whose answer is reduced by
		/// label 10. A symbolic argument throws UnknownErrorException because the OR needs a
		/// constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return TestTruthy (env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 10, new object[] { env, globals }));
			}
		}
		
		/// <summary>
		/// TRUE when TypeName is a ConstructorControlArrayKeyword form with exactly one argument,
		/// whatever that argument is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTruthy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchFrameOfExpr (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Same functor check as MatchFunctorFrame, but the arity check that follows binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameOfExpr (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.ConstructorControlArrayKeyword)) != null) {
				return BindFrameIfSingle (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument passes the frame through unchanged; any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameIfSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Last link of the WithEvents OR (label 10): returns a non-FALSE argument or FALSE,
		/// throwing on a symbolic one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// TRUE only when Name's head is a StringAtom whose first character equals UnderscoreChar;
		/// the segment matchers that follow cannot fail, so the rest of the string does not matter.
		/// An empty string, or a Name that is not a StringAtom, gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPairFrame (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.Name).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchStringFrame (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Strings are matched as the character list from toCharList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchStringChars (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList (), cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first character must equal UnderscoreChar and is consumed; a one-character
			// string holding just it still matches, since the segment loops are then skipped and
			// BindRestSegment yields a frame.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SexpressionConstants.UnderscoreChar))) {
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentFrame (exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Name to a SegmentAtom from iseg up to exp and widens it one element per pass,
		/// trying the rest of the pattern at each end point. The first success is returned
		/// interleaved with a promise (label 9) that resumes from exp.cdr with the saved frame, so
		/// further splits are produced only if the stream is read on. If no split succeeds before
		/// the list ends, a last attempt is made at the empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The resumed search must start from the frame as it was before this segment's binding
			// was added.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saved_env = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom new_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Name, new_seg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!((result = MatchSegmentTail (exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return result.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 9, new object[] { exp, iseg, saved_env, env, globals }));
				}
				exp = exp.cdr;
				// setEnd moves the end of the same SegmentAtom already bound in cframe, so the
				// binding tracks the widened match.
				new_seg.setEnd (exp);
			}
			return MatchSegmentTail (exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts the second segment at the current position, with an empty span.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentPair (exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment search as MatchSegmentFrame, binding UnderscoreSymbol and resuming through
		/// label 8. Because MatchSegmentTailPair never returns theEmptyStream, a non-nil exp
		/// returns on the first pass with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saved_env = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom new_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.UnderscoreSymbol, new_seg));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!((result = MatchSegmentTailPair (exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return result.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 8, new object[] { exp, iseg, saved_env, env, globals }));
				}
				exp = exp.cdr;
				new_seg.setEnd (exp);
			}
			return MatchSegmentTailPair (exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegment (exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Index to a SegmentAtom from exp to nil, the whole remaining list, and returns the
		/// extended frame; it has no failing case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Index, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// TRUE when OldType's head has exactly the shape AmpersandType(AtControlArrayKey,
		/// AmpersandTypeDot(AmpersandId VbName, AmpersandId MenuName)); each matcher below checks
		/// one layer and fails on any extra or missing element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSymbolFrame (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.OldType).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchSymbolFunctor (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpersandType)) != null) {
				return MatchSymbolRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument must equal AtControlArrayKey and is consumed; exactly one more
			// argument must follow it.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SexpressionConstants.AtControlArrayKey))) {
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchSymbolArg (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The remaining argument must be an AmpersandTypeDot form; its own arguments go to
			// MatchArgList.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpersandTypeDot)) != null) {
				return MatchArgList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument against AmpersandId(VbName) and, through label 7, passes each
		/// resulting frame with the remaining arguments to MatchListHead; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchCompoundArg (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 7, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reached from call with the frame produced by MatchCompoundArg; exactly one argument must
		/// remain, and it must be an AmpersandId form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchFunctorArg (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpersandId)) != null) {
				return BindEmptyFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The single argument must equal MenuName; on success the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SexpressionConstants.MenuName))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AmpersandId)) != null) {
				return MatchListArg (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListArg (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument, and it must equal VbName.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SexpressionConstants.VbName))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// TRUE when TypeName is a ConstructorControlArrayKeyword form with exactly one argument;
		/// this decides whether ControlArrayDimension is computed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsEmptyPattern (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchEmptyFunctor (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.ConstructorControlArrayKeyword)) != null) {
				return BindEmptyList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6 link of the creation-statement OR: a non-FALSE argument ends the chain; FALSE
		/// compares TypeName with the DataGridViewFlexTypeName constructor and hands that result to
		/// label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleIfTrue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder68 ?? (SexpressionConstants.CompoundHolder68 = new Compound ((Sexp)SexpressionConstants.DataGridViewFlexTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object[] { env, globals }));
			}
		}
		
		/// <summary>
		/// Label 5 link: a non-FALSE argument ends the chain; FALSE tries the
		/// DataGridViewTrueDbTypeName constructor next, finishing with label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleIfFalse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return env.lookupVariable (SymbolCatalog.EqualQuery).apply (
					env.lookupVariable (SymbolCatalog.TypeName).crossCons (
					env.lookupVariable (SymbolCatalog.ConstructorKeyword).apply (
					SexpressionConstants.CompoundHolder69 ?? (SexpressionConstants.CompoundHolder69 = new Compound ((Sexp)SexpressionConstants.DataGridViewTrueDbTypeName, (Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 4, new object[] { env, globals }));
			}
		}
		
		/// <summary>
		/// Final link (label 4): the last equality result if non-FALSE, else FALSE, throwing on a
		/// symbolic value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// TRUE when TypeName is a ConstructorControlArrayKeyword form whose single argument passes
		/// AMHelper.isType for RCommondialogType; such arrays are kept out of the timer test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsRuleMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchRuleFrame (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.ConstructorControlArrayKeyword)) != null) {
				return MatchRuleCompound (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType (SymbolCatalog.RCommondialogType, exp.car, env, globals)) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3: keeps a non-FALSE timer equality; otherwise asks IsControlarrayQuery about Name
		/// and reduces its answer through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return env.lookupVariable (SymbolCatalog.IsControlarrayQuery).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					(Compound)Compound.nil), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object[] { env, globals }));
			}
		}
		
		/// <summary>
		/// Label 2 end of the timer OR: the IsControlarrayQuery answer or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseFromArg (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Same test as MatchesLeadingType, here used for the NewElement choice instead of the
		/// declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTypeMatch (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable (SymbolCatalog.TypeName).getHead ();
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start_frame = PairFrame.nil;
			if (!(MatchTypeOf (head, start_frame, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOf (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType (SymbolCatalog.RCommondialogType, expr, env, globals)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 1: a non-FALSE MyIsMigratingUsercontrol is returned; FALSE leads to the
		/// SwFeatureWebguitest feature query, reduced through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (SymbolCatalog.IsFeatureOnQuery, env.lookupVariable (SymbolCatalog.SwitchableFeatureManager)).apply (
					env.lookupVariable (SymbolCatalog.SwFeatureWebguitest).crossCons (
					(Compound)Compound.nil), null, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new object[] { env, globals }));
			}
		}
		
		/// <summary>
		/// Label 0 end of that OR: the feature answer or FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FalseIfNotSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP ()) {
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			}
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
				return arg;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Parameters for closureid 1: exactly two arguments, bound to Name and Runt; any other
		/// count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_env = PairFrame.nil;
			if (exp.Length () == 2) {
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Name, exp.car));
				exp = exp.cdr;
				new_env = new_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.Runt, exp.car));
				exp = exp.cdr;
				return new_env;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 1: returns the largest value in the list Gethash finds for Name, or
		/// 0. Runt picks the table, with FALSE choosing Controlarrayindexes and anything else
		/// ControlarrayindexesRunt. MapSegment walks the list with a closureid 2 instance whose
		/// body raises MaxLength; for entries 3, 7 and 5, MaxLength goes from 0 to 3 to 7 and stays
		/// 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleSymbols (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp)env.defineVariable (SymbolCatalog.MaxLength, SexpressionConstants.ValueZero)).forceAllSolutions ();
			((Sexp)env.defineVariable (SymbolCatalog.Hash, env.lookupVariable (SymbolCatalog.Runt).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable (SymbolCatalog.Controlarrayindexes) : env.lookupVariable (SymbolCatalog.ControlarrayindexesRunt))).forceAllSolutions ();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (env.lookupVariable (SymbolCatalog.NullQuery).apply (
				env.lookupVariable (SymbolCatalog.Gethash).apply (
				env.lookupVariable (SymbolCatalog.Name).crossCons (
				env.lookupVariable (SymbolCatalog.Hash).crossCons (
				(Compound)Compound.nil)), null, globals).crossCons (
				(Compound)Compound.nil), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				// A null lookup leaves MaxLength at 0, so a name with no entries reports 0.
				result = env.setVariable (SymbolCatalog.MaxLength, SexpressionConstants.ValueZero);
			} else {
				// The new closure captures this env, in which MaxLength was just defined, so the
				// setVariable calls in ResetRuleVariable change the value read at the end.
				result = env.lookupVariable (SymbolCatalog.MapSegment).apply (
					((Sexp)new PatternRuleClosure (2, env, globals)).crossCons (
					env.lookupVariable (SymbolCatalog.Gethash).apply (
					env.lookupVariable (SymbolCatalog.Name).crossCons (
					env.lookupVariable (SymbolCatalog.Hash).crossCons (
					(Compound)Compound.nil)), null, globals).crossCons (
					(Compound)Compound.nil)), null, globals);
			}
			// Forced before MaxLength is read, so every entry has been visited.
			result.forceAllSolutions ();
			return env.lookupVariable (SymbolCatalog.MaxLength);
		}
		
		/// <summary>
		/// Parameters for closureid 2: exactly one argument, bound to N; otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame n_env = PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				n_env = n_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.N, exp.car));
				return n_env;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 2: sets MaxLength to N when GreaterThanSymbol reports N greater than
		/// it, else returns TRUE and leaves it. Equal or smaller entries change nothing, so
		/// negative entries never lower MaxLength below its starting 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetRuleVariable (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.GreaterThanSymbol).apply (
				env.lookupVariable (SymbolCatalog.N).crossCons (
				env.lookupVariable (SymbolCatalog.MaxLength).crossCons (
				(Compound)Compound.nil)), null, globals).getHead () == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable (SymbolCatalog.MaxLength, env.lookupVariable (SymbolCatalog.N));
		}
		
		/// <summary>
		/// Parameters for closureid 0: exactly one argument, bound to ControlName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame n_env = PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				n_env = n_env.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.ControlName, exp.car));
				return n_env;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 0: calls AddInitializecomponentBeginInitStatements with ControlName
		/// and TRUE and returns its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTrueRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable (SymbolCatalog.AddInitializecomponentBeginInitStatements).apply (
				env.lookupVariable (SymbolCatalog.ControlName).crossCons (
				((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons (
				(Compound)Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Resumes deferred steps: each GenericInternalFunction or GenericPromise made in this
		/// class carries a label and a state array, and the label picks the method while the array
		/// supplies its arguments in the order they were packed. Labels 9 and 8 restart a segment
		/// search, label 7 takes arg as the frame to extend, and the others treat arg as the value
		/// of a condition.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
			case 11:
				result = EvaluateConditional (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 10:
				result = ReduceConstantCondition (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 9:
				// state holds exp, iseg, the saved frame, env and globals as packed by
				// MatchSegmentFrame; taking cdr moves past the end point already tried.
				result = MatchSegmentFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 8:
				// Same resumption for the UnderscoreSymbol segment packed by MatchSegmentPair.
				result = MatchSegmentPair (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 7:
				// arg is the frame from MatchCompoundArg, and state[0] holds the arguments after
				// the first.
				result = MatchListHead ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6:
				result = ApplyRuleIfTrue (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 5:
				result = ApplyRuleIfFalse (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 4:
				result = ReturnFalseOrArg (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 3:
				result = EvaluateWithFrame (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 2:
				result = ReturnFalseFromArg (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 1:
				result = ApplyFirstRule (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			case 0:
				result = FalseIfNotSymbol (arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			}
			return result;
		}

		#region SpecialFormsMethods
		/// <summary>
		/// Runs the body chosen by closureid: the binder builds a parameter frame from args, which
		/// is adjoined to the captured environment, and the body runs there. When the binder fails,
		/// the outcome depends on exp: theEmptyStream for Callxoperator, exp itself for any other
		/// SymbolAtom, and OutOfTheLanguageException otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _temporal_result = null;
			switch (this.closureid) {
			case 2: 
				if (!((_temporal_result = BindSingleOperand (args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The body runs on this.env plus the parameter frame, so it sees the variables
					// of the environment the closure was built over.
					result = ResetRuleVariable (this.env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_temporal_result.getHead ()), globals);
				}
				break;
			
			case 3: 
				if (!((_temporal_result = BindTenOperands (args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					result = ExecuteRuleBody (this.env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_temporal_result.getHead ()), globals);
				}
				break;
			
			case 1: 
				if (!((_temporal_result = BindTwoOperands (args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					result = DefineRuleSymbols (this.env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_temporal_result.getHead ()), globals);
				}
				break;
			
			case 0: 
				if (!((_temporal_result = BindSingleSymbol (args, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					result = ApplyTrueRule (this.env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_temporal_result.getHead ()), globals);
				}
				break;
			
			}
			// Only a failed bind lands here; a body that itself returns theEmptyStream does not,
			// since the binder's result is what is tested.
			if (_temporal_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Callxoperator as exp turns an argument mismatch into no solutions rather than an
				// error.
				if (exp == SymbolCatalog.Callxoperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					result = exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
				}
			}
			return result;
		}
		#endregion
		#region SpecialFormsClone
		/// <summary>
		/// Copy over another environment with the same closureid; globals is passed as null, which
		/// the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternRuleClosure (this.closureid, env, null);
		}
		#endregion
	}
}
