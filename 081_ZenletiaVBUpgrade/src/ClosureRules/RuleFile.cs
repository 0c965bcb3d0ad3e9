/*
 * Builds the table of rules that says how each event of several Visual Basic classes is carried
 * over to Windows Forms, by applying functions looked up by symbol in the Kablok environment.
 * initialize forces the rule definitions from DefineRules first and then fills the shared
 * one-event lists in VbNameRegistry. Only after that does it use the nested EventTable to build
 * one group per class, each pairing a class name with a bag of per-event entries. Most entries
 * pair an event name with a migration handler and a call handler, both produced by applying
 * environment functions. The groups, preceded by the current mapping table, are finally passed to
 * the include function and forced.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ClosureRules {
	/// <summary>
	/// Holds no fields of its own; all of its work happens in initialize, which reads and writes
	/// the environment it is given and the static lists in VbNameRegistry.
	/// </summary>
	[System.Serializable]
	public class RuleFile : FileBase {
		/// <summary>
		/// Runs three stages in a fixed order. The rule definitions are forced first, so the
		/// environment holds the functions looked up below. The shared event lists are filled next,
		/// because several Hook entries pass them as arguments. Only then are the class groups
		/// built and merged.
		/// </summary>
		public int initialize(Environment env, Globals globals) {
			// DefineRules returns the result of applying the segment function without forcing it,
			// so forceAllSolutions is called here to finish that work before any event rule is
			// built.
			DefineRules(env, globals).forceAllSolutions();
			// Must come before the groups: CallToWfc and the Load and Show hooks read
			// VbNameRegistry.FirstCompound through SixthCompound, which stay null until this runs
			// for the first time.
			PrepareEventLists();
			EventTable table = new EventTable(env, globals);

			// User control events, one bag entry per argument. Mapped entries give the VB name
			// first and the Windows Forms name second, so DblClick becomes DoubleClick, and
			// EnterFocus and GotFocus both become Enter. GotFocus and LostFocus use the
			// object-typed variant, while EnterFocus and ExitFocus use the plain default.
			// Terminate is built with Entry from a single migration result and has no call
			// handler, unlike the Hook entries around it.
			Flowable userControlEvents = table.Group(VbNameRegistry.VbUserControlClass,
				table.NotMigrated(VbNameRegistry.AccessKeyPressEvent),
				table.NotMigrated(VbNameRegistry.AmbientChangedEvent),
				table.NotMigrated(VbNameRegistry.AsyncReadCompleteEvent),
				table.NotMigrated(VbNameRegistry.AsyncReadProgressEvent),
				table.DefaultMapped(VbNameRegistry.ClickEvent, VbNameRegistry.ClickEvent),
				table.DefaultMapped(VbNameRegistry.DblClickEvent, VbNameRegistry.DoubleClickEvent),
				table.DragMapped(VbNameRegistry.DragDropEvent),
				table.DragMapped(VbNameRegistry.DragOverEvent),
				table.DefaultMapped(VbNameRegistry.EnterFocusName, VbNameRegistry.EnterEvent),
				table.DefaultMapped(VbNameRegistry.ExitFocusName, VbNameRegistry.LeaveEvent),
				table.NotMigrated(VbNameRegistry.GetDataMemberName),
				table.Mapped(VbNameRegistry.GiveFeedBackEvent, VbNameRegistry.GiveFeedBackEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventLeaveSameArgsSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventDefaultSymbol)),
				table.DefaultMappedWithObject(VbNameRegistry.GotFocusEvent, VbNameRegistry.EnterEvent),
				table.NotMigrated(VbNameRegistry.HideName),
				table.NotMigrated(VbNameRegistry.HitTestName),
				table.Hook(VbNameRegistry.InitializeName,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateFormInitializeSymbol)),
					table.CallToWfc(VbNameRegistry.SixthCompound)),
				table.Hook(VbNameRegistry.InitPropertiesName,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateFormInitializeSymbol)),
					table.CallToWfc(VbNameRegistry.FifthCompound)),
				table.KeyMapped(VbNameRegistry.KeyDownEvent),
				table.Mapped(VbNameRegistry.KeyPressEvent, VbNameRegistry.KeyPressEvent, VbNameRegistry.KeyPressEventArgsType, VbNameRegistry.KeyPressEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventKeyPressSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventKeyPressSymbol)),
				table.KeyMapped(VbNameRegistry.KeyUpEvent),
				table.DefaultMappedWithObject(VbNameRegistry.LostFocusEvent, VbNameRegistry.LeaveEvent),
				table.MouseMapped(VbNameRegistry.MouseDownEvent),
				table.MouseMapped(VbNameRegistry.MouseMoveEvent),
				table.MouseMapped(VbNameRegistry.MouseUpEvent),
				table.NotSupported(VbNameRegistry.OleCompleteDragName),
				table.NotSupported(VbNameRegistry.OleDragDropName),
				table.NotSupported(VbNameRegistry.OleDragOverName),
				table.NotSupported(VbNameRegistry.OleGiveFeedBackAltName),
				table.NotSupported(VbNameRegistry.OleSetDataName),
				table.NotSupported(VbNameRegistry.OleStartDragName),
				table.PaintMapped(),
				table.NotMigrated(VbNameRegistry.ReadPropertiesName),
				table.DefaultMapped(VbNameRegistry.ResizeEvent, VbNameRegistry.ResizeEvent),
				table.Hook(VbNameRegistry.ShowName,
					table.Apply(env.lookupVariable(EventMigrationSymbols.MigrationFunForLoadSymbol), VbNameRegistry.FourthCompound),
					table.Apply(env.lookupVariable(EventMigrationSymbols.RubyCallEventLoadFormSymbol), VbNameRegistry.FourthCompound)),
				table.Entry(VbNameRegistry.TerminateEvent,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateFormTerminateSymbol))),
				table.NotMigrated(VbNameRegistry.WritePropertiesName),
				table.Mapped(VbNameRegistry.ValidateEvent, VbNameRegistry.ValidatingEvent, VbNameRegistry.CancelEventArgsType, VbNameRegistry.CancelEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventValidateSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventParamValidateSymbol)));

			// Extender controls have a single entry, which uses the not-upgraded log message
			// rather than the not-supported one.
			Flowable extenderEvents = table.Group(VbNameRegistry.VbExtenderControlClass,
				table.NotUpgraded(VbNameRegistry.ObjectEventName));

			// Form events. Activate maps to Activated and QueryUnload maps to FormClosing, each
			// with its own migration function. The Load hook pairs a migration function with a
			// call, both taking ThirdCompound; the Unload hook calls the Closed event. Terminate
			// passes SecondCompound, the one-element list holding TerminateEvent, to the Windows
			// Forms call function. All five Link events are marked not supported.
			Flowable formEvents = table.Group(VbNameRegistry.VbFormClass,
				table.Mapped(VbNameRegistry.ActivateEvent, VbNameRegistry.ActivatedEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventFormActivateSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventFormActivateSymbol)),
				table.Mapped(VbNameRegistry.DeactivateEvent, VbNameRegistry.DeactivateEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventFormDeactivateSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventFormActivateSymbol)),
				table.DefaultMapped(VbNameRegistry.GotFocusEvent, VbNameRegistry.EnterEvent),
				table.Hook(VbNameRegistry.InitializeName,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateFormInitializeSymbol)),
					table.CallToWfc(VbNameRegistry.SixthCompound)),
				table.NotSupported(VbNameRegistry.LinkCloseEvent),
				table.NotSupported(VbNameRegistry.LinkErrorEvent),
				table.NotSupported(VbNameRegistry.LinkExecuteEvent),
				table.NotSupported(VbNameRegistry.LinkOpenEvent),
				table.NotSupported(VbNameRegistry.LinkNotifyEvent),
				table.Hook(VbNameRegistry.LoadEvent,
					table.Apply(env.lookupVariable(EventMigrationSymbols.MigrationFunForLoadSymbol), VbNameRegistry.ThirdCompound),
					table.Apply(env.lookupVariable(EventMigrationSymbols.RubyCallEventLoadFormSymbol), VbNameRegistry.ThirdCompound)),
				table.DefaultMapped(VbNameRegistry.LostFocusEvent, VbNameRegistry.LeaveEvent),
				table.PaintMapped(),
				table.Mapped(VbNameRegistry.QueryUnloadEvent, VbNameRegistry.FormClosingEvent, VbNameRegistry.FormClosingEventArgsType, VbNameRegistry.FormClosingEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.QueryUnloadCorrectionSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventQueryUnloadSymbol)),
				table.Mapped(VbNameRegistry.ResizeEvent, VbNameRegistry.ResizeEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventWithIsInitializingVarSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventDefaultSymbol)),
				table.Hook(VbNameRegistry.TerminateEvent,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateFormTerminateSymbol)),
					table.CallToWfc(VbNameRegistry.SecondCompound)),
				table.Hook(VbNameRegistry.UnloadEvent,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrationFunForUnloadSymbol)),
					table.CallEvent(VbNameRegistry.ClosedEvent, env.lookupVariable(EventMigrationSymbols.RubyCallEventParamDiffMsgSymbol))));

			// MDI forms keep only Activate, with the MDI-specific migration function; the three
			// mouse events and Click are listed with the not-supported message.
			Flowable mdiFormEvents = table.Group(VbNameRegistry.MdiFormClass,
				table.Mapped(VbNameRegistry.ActivateEvent, VbNameRegistry.ActivatedEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventMdiFormActivateSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventFormActivateSymbol)),
				table.NotSupported(VbNameRegistry.MouseDownEvent),
				table.NotSupported(VbNameRegistry.MouseMoveEvent),
				table.NotSupported(VbNameRegistry.MouseUpEvent),
				table.NotSupported(VbNameRegistry.ClickEvent));

			// For the tab class, Click uses the looked-up SstabEventClick value itself, unapplied,
			// as the migration handler, and its call side targets SelectedIndexChanged; the OLE
			// drag events are not supported.
			Flowable tabEvents = table.Group(VbNameRegistry.SstabClass,
				table.Hook(VbNameRegistry.ClickEvent,
					env.lookupVariable(EventMigrationSymbols.SstabEventClickSymbol),
					table.CallEvent(VbNameRegistry.SelectedIndexChangedEvent, env.lookupVariable(EventMigrationSymbols.RubyCallEventDefaultSymbol))),
				table.NotSupported(VbNameRegistry.OleCompleteDragName),
				table.NotSupported(VbNameRegistry.OleDragDropName),
				table.NotSupported(VbNameRegistry.OleDragOverName),
				table.NotSupported(VbNameRegistry.OleGiveFeedBackAltName),
				table.NotSupported(VbNameRegistry.OleSetDataName),
				table.NotSupported(VbNameRegistry.OleStartDragName));

			// This group is keyed by the data namespace name rather than a class name. Most events
			// use the frame variant of not-migrated. Validate passes FirstCompound, which holds
			// ValidatingEvent, to the Windows Forms call.
			Flowable dataEvents = table.Group(VbNameRegistry.VbDataNamespace,
				table.DragMapped(VbNameRegistry.DragDropEvent),
				table.DragMapped(VbNameRegistry.DragOverEvent),
				table.NotMigratedInFrame(VbNameRegistry.ErrorEvent),
				table.NotMigratedInFrame(VbNameRegistry.MouseDownEvent),
				table.NotMigratedInFrame(VbNameRegistry.MouseMoveEvent),
				table.NotMigratedInFrame(VbNameRegistry.MouseUpEvent),
				table.NotMigratedInFrame(VbNameRegistry.OleCompleteDragName),
				table.NotMigratedInFrame(VbNameRegistry.OleDragDropName),
				table.NotMigratedInFrame(VbNameRegistry.OleDragOverName),
				table.NotMigratedInFrame(VbNameRegistry.OleGiveFeedbackName),
				table.NotMigratedInFrame(VbNameRegistry.OleSetDataName),
				table.NotMigratedInFrame(VbNameRegistry.OleStartDragName),
				table.DefaultMapped(VbNameRegistry.RepositionEvent, VbNameRegistry.RepositionEvent),
				table.NotMigratedInFrame(VbNameRegistry.ResizeEvent),
				table.Hook(VbNameRegistry.ValidateEvent,
					table.ApplyToNil(env.lookupVariable(EventMigrationSymbols.MigrateDataValidateSymbol)),
					table.CallToWfc(VbNameRegistry.FirstCompound)));

			// The binding collection's Error event is the only entry and is reported as not
			// supported.
			Flowable bindingCollectionEvents = table.Group(VbNameRegistry.BindingCollectionClass,
				table.NotSupported(VbNameRegistry.ErrorEvent));

			// The font's change event is the only entry and is reported as not supported.
			Flowable fontEvents = table.Group(VbNameRegistry.StdFontType,
				table.NotSupported(VbNameRegistry.FontChangedEvent));

			// Animation controls use the plain not-migrated rule for their two drag events.
			Flowable animationEvents = table.Group(VbNameRegistry.AnimationClass,
				table.NotMigrated(VbNameRegistry.DragDropEvent),
				table.NotMigrated(VbNameRegistry.DragOverEvent));

			// Same two not-migrated drag entries as the animation group, keyed by the flat scroll
			// bar class.
			Flowable flatScrollBarEvents = table.Group(VbNameRegistry.FlatScrollBarClass,
				table.NotMigrated(VbNameRegistry.DragDropEvent),
				table.NotMigrated(VbNameRegistry.DragOverEvent));

			// The argument list starts with the current value of the mapping table variable,
			// followed by the groups in the order built above. The result is forced so the merge
			// is evaluated before initialize returns.
			table.Apply(env.lookupVariable(EventMigrationSymbols.IncludeValuesInTableSymbol), EventTable.ListOf(
				env.lookupVariable(EventMigrationSymbols.VbEventsMappingTableSymbol),
				userControlEvents,
				extenderEvents,
				formEvents,
				mdiFormEvents,
				tabEvents,
				dataEvents,
				bindingCollectionEvents,
				fontEvents,
				animationEvents,
				flatScrollBarEvents)).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Sets up the environment the event rules need: defines the indentation variable as the
		/// empty name and the depth-first evaluation variable as a JoinClosure, forcing each
		/// definition at once. It then applies the segment function to an empty argument list. That
		/// result is returned unforced, so the caller must force it, as initialize does.
		/// </summary>
		public Flowable DefineRules(Environment env, Globals globals) {
			((Sexp) env.defineVariable(EventMigrationSymbols.DeffIdentationSymbol, (Flowable) VbNameRegistry.EmptyName)).forceAllSolutions();
			((Sexp) env.defineVariable(EventMigrationSymbols.EvalDepthFirstSymbol, (Flowable) new JoinClosure(0, env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(EventMigrationSymbols.EvalDepthFirstSymbol, (Flowable) new JoinClosure(1, env, globals))).forceAllSolutions();
			return env.lookupVariable(EventMigrationSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals);
		}

		public RuleFile() : base() {}

		/// <summary>
		/// Fills each shared one-event list only while it is still null, so later initialize calls
		/// keep the lists from the first run. Because these are static, every RuleFile instance
		/// shares them. The cast to object makes each check a reference comparison that bypasses
		/// any == operator Compound might define.
		/// </summary>
		private static void PrepareEventLists() {
			if ((object) VbNameRegistry.FirstCompound == null) {
				VbNameRegistry.FirstCompound = EventList(VbNameRegistry.ValidatingEvent);
			}
			if ((object) VbNameRegistry.SecondCompound == null) {
				VbNameRegistry.SecondCompound = EventList(VbNameRegistry.TerminateEvent);
			}
			if ((object) VbNameRegistry.ThirdCompound == null) {
				VbNameRegistry.ThirdCompound = EventList(VbNameRegistry.LoadEvent);
			}
			if ((object) VbNameRegistry.FourthCompound == null) {
				VbNameRegistry.FourthCompound = EventList(VbNameRegistry.ShowName);
			}
			if ((object) VbNameRegistry.FifthCompound == null) {
				VbNameRegistry.FifthCompound = EventList(VbNameRegistry.InitPropertiesName);
			}
			if ((object) VbNameRegistry.SixthCompound == null) {
				VbNameRegistry.SixthCompound = EventList(VbNameRegistry.InitializeName);
			}
		}

		/// <summary>
		/// Puts the event name in front of nil, so EventList(LoadEvent) gives the one-element list
		/// (LoadEvent).
		/// </summary>
		private static Compound EventList(Sexp eventName) {
			return new Compound(eventName, (Compound) Compound.nil);
		}

		/// <summary>
		/// Shorthand for building rule entries: every builder ends in Apply, which calls a function
		/// looked up in env with an argument list and the shared globals. Helpers such as
		/// DefaultMapped, DragMapped and KeyMapped only fix the argument types, handler types and
		/// function symbols. They then delegate to Mapped or MappedWithObject, which build their
		/// entries through Hook.
		/// </summary>
		private sealed class EventTable {
			/// <summary>
			/// Source of every function looked up by symbol; globals is passed unchanged to each
			/// application.
			/// </summary>
			private readonly Environment env;
			private readonly Globals globals;

			public EventTable(Environment env, Globals globals) {
				this.env = env;
				this.globals = globals;
			}

			/// <summary>
			/// Each item goes in front of the list built so far, so walking backward keeps argument
			/// order. For items a, b, c: i=2 gives (c), i=1 gives (b c), i=0 gives (a b c). With no
			/// items the result is nil.
			/// </summary>
			public static Compound ListOf(params Flowable[] items) {
				Compound list = (Compound) Compound.nil;
				for (int i = items.Length - 1; i >= 0; i--) {
					list = items[i].crossCons(list);
				}
				return list;
			}

			/// <summary>
			/// Every application made through this class passes null as the second argument of
			/// apply.
			/// </summary>
			public Flowable Apply(Flowable function, Compound arguments) {
				return function.apply(arguments, (Flowable) null, globals);
			}

			/// <summary>
			/// Used for functions that take no arguments, such as the no-migrate handlers and the
			/// form initialize and terminate migrations.
			/// </summary>
			public Flowable ApplyToNil(Flowable function) {
				return Apply(function, (Compound) Compound.nil);
			}

			/// <summary>
			/// Applies the bag function to the entries, then applies list* to the class name
			/// followed by that bag, so a group is the class name joined with its event entries.
			/// With no entries, the bag function receives nil.
			/// </summary>
			public Flowable Group(Sexp className, params Flowable[] entries) {
				Flowable events = Apply(env.lookupVariable(EventMigrationSymbols.BagSymbol), ListOf(entries));
				return Apply(env.lookupVariable(EventMigrationSymbols.ListStarSymbol), className.crossCons(events.crossCons((Flowable) Compound.nil)));
			}

			/// <summary>
			/// Joins an event name and its rule with the epair function; the user control Terminate
			/// entry uses this directly with a single migration result.
			/// </summary>
			public Flowable Entry(Sexp eventName, Flowable rule) {
				return Apply(env.lookupVariable(EventMigrationSymbols.EpairSymbol), eventName.crossCons(rule.crossCons((Flowable) Compound.nil)));
			}

			/// <summary>
			/// Joins the migration handler and the call handler, in that order, with the same epair
			/// function that Entry uses.
			/// </summary>
			public Flowable Handlers(Flowable migration, Flowable call) {
				return Apply(env.lookupVariable(EventMigrationSymbols.EpairSymbol), migration.crossCons(call.crossCons((Flowable) Compound.nil)));
			}

			/// <summary>
			/// Produces the shape most entries share: the event name joined with the pair of
			/// handlers.
			/// </summary>
			public Flowable Hook(Sexp eventName, Flowable migration, Flowable call) {
				return Entry(eventName, Handlers(migration, call));
			}

			/// <summary>
			/// The event list is passed as the whole argument list, so the call function receives
			/// one event name, for example TerminateEvent from SecondCompound.
			/// </summary>
			public Flowable CallToWfc(Compound eventList) {
				return Apply(env.lookupVariable(EventMigrationSymbols.RubyCallEventToWfcSymbol), eventList);
			}

			/// <summary>
			/// The argument list is (wfcEvent call): the Windows Forms event name, then the call
			/// function chosen by the caller.
			/// </summary>
			public Flowable CallEvent(Sexp wfcEvent, Flowable call) {
				return Apply(env.lookupVariable(EventMigrationSymbols.DefaultRubyCallEventFunSymbol), wfcEvent.crossCons(call.crossCons((Flowable) Compound.nil)));
			}

			/// <summary>
			/// Both handlers come from applying the no-migrate functions to no arguments, so no log
			/// message is attached.
			/// </summary>
			public Flowable NotMigrated(Sexp eventName) {
				return Hook(eventName,
					ApplyToNil(env.lookupVariable(EventMigrationSymbols.RubyEventNoMigrateToWfcSymbol)),
					ApplyToNil(env.lookupVariable(EventMigrationSymbols.RubyCallEventNoMigrateToWfcSymbol)));
			}

			/// <summary>
			/// Differs from NotMigrated only on the migration side, which uses the frame function;
			/// the call side is the same.
			/// </summary>
			public Flowable NotMigratedInFrame(Sexp eventName) {
				return Hook(eventName,
					ApplyToNil(env.lookupVariable(EventMigrationSymbols.RubyEventMigrationNoMigrateFrameSymbol)),
					ApplyToNil(env.lookupVariable(EventMigrationSymbols.RubyCallEventNoMigrateToWfcSymbol)));
			}

			/// <summary>
			/// Uses the Windows Forms not-supported log message; NotUpgraded differs only in the
			/// message chosen.
			/// </summary>
			public Flowable NotSupported(Sexp eventName) {
				return NotMigratedWithMessage(eventName, false);
			}

			public Flowable NotUpgraded(Sexp eventName) {
				return NotMigratedWithMessage(eventName, true);
			}

			/// <summary>
			/// Each handler receives a one-element argument list holding the custom message.
			/// CustomMessage is applied once per handler, so its lookup and application run twice
			/// for each entry.
			/// </summary>
			private Flowable NotMigratedWithMessage(Sexp eventName, bool notUpgraded) {
				return Hook(eventName,
					Apply(env.lookupVariable(EventMigrationSymbols.RubyEventNoMigrateToWfcSymbol), CustomMessage(notUpgraded).crossCons((Flowable) Compound.nil)),
					Apply(env.lookupVariable(EventMigrationSymbols.RubyCallEventNoMigrateToWfcSymbol), CustomMessage(notUpgraded).crossCons((Flowable) Compound.nil)));
			}

			/// <summary>
			/// true selects the not-upgraded log message and false the Windows Forms not-supported
			/// message; the chosen message is then passed to the custom-message function.
			/// </summary>
			private Flowable CustomMessage(bool notUpgraded) {
				Flowable message = notUpgraded
					? env.lookupVariable(EventMigrationSymbols.LogNotUpgradedSymbol)
					: env.lookupVariable(EventMigrationSymbols.LogWinFormsEventNotSupportedSymbol);
				return Apply(env.lookupVariable(EventMigrationSymbols.RubyEventNoMigrateCustomMessageSymbol), message.crossCons((Flowable) Compound.nil));
			}

			/// <summary>
			/// The migration side receives (wfcEvent argsType handlerType migration). For DblClick
			/// this is (DoubleClickEvent EventArgsType EventHandlerType default-migration). The
			/// call side is built by CallEvent with the same Windows Forms event.
			/// </summary>
			public Flowable Mapped(Sexp vbEvent, Sexp wfcEvent, Sexp argsType, Sexp handlerType, Flowable migration, Flowable call) {
				Compound arguments = wfcEvent.crossCons(argsType.crossCons(handlerType.crossCons(migration.crossCons((Flowable) Compound.nil))));
				return Hook(vbEvent,
					Apply(env.lookupVariable(EventMigrationSymbols.DefaultRubyEventMigrationFunSymbol), arguments),
					CallEvent(wfcEvent, call));
			}

			/// <summary>
			/// Like Mapped, but it uses the new-style migration function and inserts the object
			/// type name as the second argument, giving (wfcEvent ObjectTypeName argsType
			/// handlerType migration).
			/// </summary>
			public Flowable MappedWithObject(Sexp vbEvent, Sexp wfcEvent, Sexp argsType, Sexp handlerType, Flowable migration, Flowable call) {
				Compound arguments = wfcEvent.crossCons(((Sexp) VbNameRegistry.ObjectTypeName).crossCons(argsType.crossCons(handlerType.crossCons(migration.crossCons((Flowable) Compound.nil)))));
				return Hook(vbEvent,
					Apply(env.lookupVariable(EventMigrationSymbols.DefaultRubyEventMigrationNewSymbol), arguments),
					CallEvent(wfcEvent, call));
			}

			/// <summary>
			/// Uses plain event-args and handler types, the default migration that only changes
			/// arguments, and the default call.
			/// </summary>
			public Flowable DefaultMapped(Sexp vbEvent, Sexp wfcEvent) {
				return Mapped(vbEvent, wfcEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventJustChangeDefaultWfcArgsSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventDefaultSymbol));
			}

			/// <summary>
			/// The object-typed counterpart of DefaultMapped, with the same types and functions,
			/// routed through MappedWithObject.
			/// </summary>
			public Flowable DefaultMappedWithObject(Sexp vbEvent, Sexp wfcEvent) {
				return MappedWithObject(vbEvent, wfcEvent, VbNameRegistry.EventArgsType, VbNameRegistry.EventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventJustChangeDefaultWfcArgsSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventDefaultSymbol));
			}

			/// <summary>
			/// Drag events keep their name on both sides and use the object form, with drag args
			/// and handler types and drag-specific migration and call functions.
			/// </summary>
			public Flowable DragMapped(Sexp eventName) {
				return MappedWithObject(eventName, eventName, VbNameRegistry.DragEventArgsType, VbNameRegistry.DragEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventDragHandlerSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventDragEventSymbol));
			}

			/// <summary>
			/// Key events keep their name and share the key up/down migration and call functions,
			/// with key args and handler types.
			/// </summary>
			public Flowable KeyMapped(Sexp eventName) {
				return Mapped(eventName, eventName, VbNameRegistry.KeyEventArgsType, VbNameRegistry.KeyEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventKeyUpDownSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventKeyUpDownSymbol));
			}

			/// <summary>
			/// Mouse events keep their name and use the mouse correction functions, with mouse args
			/// and handler types.
			/// </summary>
			public Flowable MouseMapped(Sexp eventName) {
				return Mapped(eventName, eventName, VbNameRegistry.MouseEventArgsType, VbNameRegistry.MouseEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.RubyEventMouseCorrectionSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventMouseCorrectionSymbol));
			}

			/// <summary>
			/// Takes no name because the paint event is fixed; both the user control group and the
			/// form group use it.
			/// </summary>
			public Flowable PaintMapped() {
				return Mapped(VbNameRegistry.PaintEvent, VbNameRegistry.PaintEvent, VbNameRegistry.PaintEventArgsType, VbNameRegistry.PaintEventHandlerType,
					env.lookupVariable(EventMigrationSymbols.PaintCorrectionSymbol),
					env.lookupVariable(EventMigrationSymbols.RubyCallEventPaintSymbol));
			}
		}
	}

}
