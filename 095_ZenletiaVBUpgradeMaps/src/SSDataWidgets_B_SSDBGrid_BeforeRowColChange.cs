/*
 * Three closure atoms rewrite matched expressions into new s-expression forms by calling functions
 * looked up in their environments. The first takes the value bound to KindSymbol and tests it
 * against an event-declaration marker and then an event-call marker, each with no further
 * arguments. For either match it builds a BeforeCellActivate migration list, and when neither
 * matches it returns an empty compound. The other two accept exactly one argument, bind it to
 * XSymbol in a frame adjoined to the closure's captured environment, and build a type description
 * or an identifier. The fixed argument lists they use are stored in UpgradeMappings fields,
 * created the first time a field is found null and reused after that.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{

	/// <summary>
	/// Represents a given closure with an environment
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_BeforeRowColChange  : ClosureAtom {
	
		public SSDataWidgets_B_SSDBGrid_BeforeRowColChange(Environment env) : base(env){
		}//End of constructor



		/// <summary>
		/// Matches the arguments against KindSymbol with mmpat, which gives an environment built
		/// from the closure's own, then passes that environment on to build the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
	
			env = MUtils.mmpat(SymbolCatalog.KindSymbol, args, this.env);
	
			return BindBeforeRowColChange(env, globals);
		}
	
		public Flowable BindBeforeRowColChange(Environment env, Globals globals) {
			// The KindSymbol value is cast to Flowable, and its head is the expression that both
			// marker tests inspect.
			Sexp trueSexp = ((Flowable)env.lookupVariable(SymbolCatalog.KindSymbol)).getHead();
	
			// The declaration form is tried first. On a match the PairFrame.nil passed in comes
			// back unchanged, and theEmptyStream, compared by reference, means no match.
			Flowable fbEnv = EvaluateGuardedCdr(trueSexp, PairFrame.nil, env, globals);
	
			if (!Object.ReferenceEquals(fbEnv, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)fbEnv.getHead());
				// Repeated ListSymbol calls on quoted atoms, joined by crossCons and ending in
				// Compound.nil, build (DefaultEventMigrationFun "BeforeCellActivate" argsTypeName
				// handlerTypeName (EventCorrectionAddStatements seg1 seg2)). seg1 is a Segment
				// holding Def "Cancel" (Integer) (Question (Dot eventArgs Cancel) -1 0). seg2 is a
				// Segment holding Assign (Dot eventArgs Cancel) (Question (Equals Cancel 0) FALSE
				// TRUE).
				return env.lookupVariable(SymbolCatalog.ListSymbol).apply(
					((Sexp)new QuotedAtom(SymbolCatalog.DefaultEventMigrationFun)).crossCons(
					((Sexp)new QuotedAtom(new StringAtom("BeforeCellActivate"))).crossCons(
					((Sexp)new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CancelableCellEventArgs"))).crossCons(
					((Sexp)new QuotedAtom(new StringAtom("Infragistics.Win.UltraWinGrid.CancelableCellEventHandler"))).crossCons(
					env.lookupVariable(SymbolCatalog.ListSymbol).apply(
						((Sexp)new QuotedAtom(SymbolCatalog.EventCorrectionAddStatements)).crossCons(
						env.lookupVariable(SymbolCatalog.ListSymbol).apply(
							((Sexp)new QuotedAtom(SymbolCatalog.SegmentSymbol)).crossCons(
							env.lookupVariable(SymbolCatalog.ListSymbol).apply(
								((Sexp)new QuotedAtom(SymbolCatalog.DefKeyword)).crossCons(
								((Sexp)new QuotedAtom(new StringAtom("Cancel"))).crossCons(
								env.lookupVariable(SymbolCatalog.ListSymbol).apply(
									((Sexp)new QuotedAtom(SymbolCatalog.IntegerKeyword)).crossCons(Compound.nil),
									(Flowable)null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.ListSymbol).apply(
									((Sexp)new QuotedAtom(SymbolCatalog.QuestionKeyword)).crossCons(
									env.lookupVariable(SymbolCatalog.ListSymbol).apply(
										((Sexp)new QuotedAtom(SymbolCatalog.DotKeyword)).crossCons(
										env.lookupVariable(SymbolCatalog.ListSymbol).apply(
											((Sexp)new QuotedAtom(SymbolCatalog.IdKeyword)).crossCons(
											((Sexp)new QuotedAtom(new StringAtom("eventArgs"))).crossCons(Compound.nil)),
											(Flowable)null, globals).crossCons(
										env.lookupVariable(SymbolCatalog.ListSymbol).apply(
											((Sexp)new QuotedAtom(SymbolCatalog.IdKeyword)).crossCons(
											((Sexp)new QuotedAtom(new StringAtom("Cancel"))).crossCons(Compound.nil)),
											(Flowable)null, globals).crossCons(Compound.nil))),
										(Flowable)null, globals).crossCons(
									((Sexp)new QuotedAtom(new IntegerAtom(-1))).crossCons(
									((Sexp)new QuotedAtom(new IntegerAtom(0))).crossCons(Compound.nil)))),
									(Flowable)null, globals).crossCons(Compound.nil)))),
								(Flowable)null, globals).crossCons(Compound.nil)),
							(Flowable)null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.ListSymbol).apply(
							((Sexp)new QuotedAtom(SymbolCatalog.SegmentSymbol)).crossCons(
							env.lookupVariable(SymbolCatalog.ListSymbol).apply(
								((Sexp)new QuotedAtom(SymbolCatalog.AssignKeyword)).crossCons(
								env.lookupVariable(SymbolCatalog.ListSymbol).apply(
									((Sexp)new QuotedAtom(SymbolCatalog.DotKeyword)).crossCons(
									env.lookupVariable(SymbolCatalog.ListSymbol).apply(
										((Sexp)new QuotedAtom(SymbolCatalog.IdKeyword)).crossCons(
										((Sexp)new QuotedAtom(new StringAtom("eventArgs"))).crossCons(Compound.nil)),
										(Flowable)null, globals).crossCons(
									env.lookupVariable(SymbolCatalog.ListSymbol).apply(
										((Sexp)new QuotedAtom(SymbolCatalog.IdKeyword)).crossCons(
										((Sexp)new QuotedAtom(new StringAtom("Cancel"))).crossCons(Compound.nil)),
										(Flowable)null, globals).crossCons(Compound.nil))),
									(Flowable)null, globals).crossCons(
								env.lookupVariable(SymbolCatalog.ListSymbol).apply(
									((Sexp)new QuotedAtom(SymbolCatalog.QuestionKeyword)).crossCons(
									env.lookupVariable(SymbolCatalog.ListSymbol).apply(
										((Sexp)new QuotedAtom(SymbolCatalog.EqualsKeyword)).crossCons(
										env.lookupVariable(SymbolCatalog.ListSymbol).apply(
											((Sexp)new QuotedAtom(SymbolCatalog.IdKeyword)).crossCons(
											((Sexp)new QuotedAtom(new StringAtom("Cancel"))).crossCons(Compound.nil)),
											(Flowable)null, globals).crossCons(
										((Sexp)new QuotedAtom(new IntegerAtom(0))).crossCons(Compound.nil))),
										(Flowable)null, globals).crossCons(
									((Sexp)new QuotedAtom(Globals.FALSE)).crossCons(
									((Sexp)new QuotedAtom(Globals.TRUE)).crossCons(Compound.nil)))),
									(Flowable)null, globals).crossCons(Compound.nil))),
								(Flowable)null, globals).crossCons(Compound.nil)),
							(Flowable)null, globals).crossCons(Compound.nil))),
						(Flowable)null, globals).crossCons(Compound.nil))))),
					(Flowable)null, globals);
			}
			//Not the expected frame
			else 
			{
				// Reached only when the declaration form fails, so a declaration always takes
				// precedence over a call.
				fbEnv = EvaluateAltGuardedCdr(trueSexp, PairFrame.nil, env, globals);
		
				if (!Object.ReferenceEquals(fbEnv, KStream.theEmptyStream)) {
					env = env.adjoin((Frame)fbEnv.getHead());
					// The call form yields the shorter list (DefaultCallEventFun
					// "BeforeCellActivate" CallEventDefaultCorrection).
					return env.lookupVariable(SymbolCatalog.ListSymbol).apply(((Sexp)new QuotedAtom(SymbolCatalog.DefaultCallEventFun)).crossCons(((Sexp)new QuotedAtom(new StringAtom("BeforeCellActivate"))).crossCons(((Sexp)new QuotedAtom(SymbolCatalog.CallEventDefaultCorrection)).crossCons(Compound.nil))), (Flowable)null, globals);
				}
				else 
				{
					// Neither form matched, so this closure returns an empty compound instead of
					// throwing, unlike the two SelectionType closures below.
					return Compound.nil;
				}
			}
		}
	
		/// <summary>
		/// Tests the functor against ApplyEventCallMarker. wfeFunctorCheckExpression returns null
		/// on a mismatch, and on a match the remaining arguments must be empty. env and globals are
		/// not read.
		/// </summary>
		public Flowable EvaluateAltGuardedCdr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCallMarker)) != null) {
				return FrameIfArgsExhausted((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Passes the frame through only when no arguments remain, checked by reference against
		/// Compound.nil. For example, a marker form with no arguments matches, and a marker form
		/// with one trailing argument gives theEmptyStream.
		/// </summary>
		public Flowable FrameIfArgsExhausted(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Works the same way as EvaluateAltGuardedCdr but checks for ApplyEventDeclMarker.
		/// </summary>
		public Flowable EvaluateGuardedCdr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDeclMarker)) != null) {
				return FrameIfArgsExhaustedAlt((Compound)exp.cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Applies the same empty-remainder check as FrameIfArgsExhausted.
		/// </summary>
		public Flowable FrameIfArgsExhaustedAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (Object.ReferenceEquals(exp, Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}

		}

	
	}
	
	/// <summary>
	/// Represents a given closure with an environment
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Constants_SelectionType  : ClosureAtom {
	
		public SSDataWidgets_B_Constants_SelectionType(Environment env)
			: base(env) {
		}//End of constructor
	
		
		/// <summary>
		/// Requires exactly one argument and throws a plain Exception otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// The null env only fills the parameter, because BuildSelectionFrame never reads it.
			Flowable f0 = BuildSelectionFrame(args, env, globals);
			if (Object.ReferenceEquals(f0, KStream.theEmptyStream)) {
				throw new Exception("Map out the language");
			}
			// Adjoins the frame to this.env, the captured environment, so the later lookups see
			// the XSymbol binding.
			env = this.env.adjoin((Frame)f0.getHead());

			// Applies ExtendSymbol to a three-element list of EPair results: (NameKeyAtom
			// SelectionTypeTargetName), (ModifierKeyAtom, TypeModifier applied to
			// (ModifierValueAtom)) and (ConstructorKeyAtom, ConstructorKeyword applied to
			// (SelectionTypeTargetName)). Each fixed list is stored in UpgradeMappings the first
			// time its field is null.
			return env.lookupVariable(SymbolCatalog.ExtendSymbol).apply(env.lookupVariable(SymbolCatalog.EPair).apply((UpgradeMappings.SelectionTypeQualifiedArgs == null) ? (UpgradeMappings.SelectionTypeQualifiedArgs = new Compound(UpgradeMappings.NameKeyAtom, new Compound(UpgradeMappings.SelectionTypeTargetName, Compound.nil))) : UpgradeMappings.SelectionTypeQualifiedArgs, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EPair).apply(((Sexp)UpgradeMappings.ModifierKeyAtom).crossCons(env.lookupVariable(SymbolCatalog.TypeModifier).apply((UpgradeMappings.ModifierArgs == null) ? (UpgradeMappings.ModifierArgs = new Compound(UpgradeMappings.ModifierValueAtom, Compound.nil)) : UpgradeMappings.ModifierArgs, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EPair).apply(((Sexp)UpgradeMappings.ConstructorKeyAtom).crossCons(env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply((UpgradeMappings.SelectionTypeTargetArgs == null) ? (UpgradeMappings.SelectionTypeTargetArgs = new Compound(UpgradeMappings.SelectionTypeTargetName, Compound.nil)) : UpgradeMappings.SelectionTypeTargetArgs, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// For args (a) the result is a frame binding XSymbol to a. For args () or (a b) the result
		/// is theEmptyStream, which apply turns into the exception.
		/// </summary>
		public Flowable BuildSelectionFrame(Compound exp, Environment env, Globals globals) {
			Frame frRst = PairFrame.nil;

			// Checking for Compound.nil first keeps exp.cdr from being read on an empty argument
			// list.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frRst = frRst.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car)); 
				return frRst;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

	
	}
	
	/// <summary>
	/// Represents a given closure with an environment
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeNone  : ClosureAtom {
	
		public SSDataWidgets_B_Constants_SelectionType_ssSelectionTypeNone(Environment env)
			: base(env) {
		}//End of constructor

	
		/// <summary>
		/// Applies the same one-argument rule and raises the same exception as SelectionType.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable f0 = BuildNoneSelectionFrame(args, env, globals);
			if (Object.ReferenceEquals(f0, KStream.theEmptyStream)) {
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame)f0.getHead());

			// Applies IdKeyword to (NoneSelectionTarget), using the list stored in
			// UpgradeMappings.NoneSelectionArgs after the first call.
			return env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.NoneSelectionArgs == null) ? (UpgradeMappings.NoneSelectionArgs = new Compound(UpgradeMappings.NoneSelectionTarget, Compound.nil)) : UpgradeMappings.NoneSelectionArgs, (Flowable)null, globals);
		}
		/// <summary>
		/// Returns a frame binding XSymbol to the single argument, or theEmptyStream for zero or
		/// several arguments, in the same way as BuildSelectionFrame.
		/// </summary>
		public Flowable BuildNoneSelectionFrame(Compound exp, Environment env, Globals globals) {
			Frame frRst = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frRst = frRst.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car)); 
				return frRst;
			}
			else {
				return KStream.theEmptyStream;
			}

		}

	
	}
	
}
