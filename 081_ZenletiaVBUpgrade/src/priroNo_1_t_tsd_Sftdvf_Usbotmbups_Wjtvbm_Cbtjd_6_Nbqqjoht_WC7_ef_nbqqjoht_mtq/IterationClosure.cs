/*
 * Implements four pattern-rewriting closures in one class, chosen by closureid: 3 for cursor
 * location, 2 for command timeout, 1 for fields and 0 for parameters. apply first requires the
 * argument list to hold exactly one expression, binds it to Expression in a new frame, and runs
 * the matching Rules method. Rules tries a two-argument DotRef pattern first, then an AssignRef
 * pattern whose target is such a DotRef. Each matcher returns a binding frame on success or the
 * empty stream on failure. The assignment matcher resumes through flatmap and a
 * GenericInternalFunction whose label leads back into call, which uses the same 0–3 numbering as
 * closureid.
 */
using System ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.parser.sexpressions ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
using Zenletia.Kablok.Runtime.exceptions ;
using Zenletia.Kablok.Runtime.matcher ;
using Zenletia.Kablok.Runtime.utils ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment ;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Instances carry one closureid that picks the rule set for both apply and call; the
	/// environment given to the constructor goes to the ClosureAtom base and is the env that apply
	/// reads.
	/// </summary>
	[Serializable()]
	public class IterationClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list: (e) yields a frame binding Expression to e,
		/// while () or (e f) yields the empty stream, which apply treats as a failed call.
		/// </summary>
		public Flowable MatchCursorLocationArgs ( Compound exp,Environment env,Globals globals )
		{
			Frame total = PairFrame . nil ;
			// The nil test comes first so cdr is never read from an empty list.
			if ( exp != Compound.nil && exp . cdr == Compound . nil  )
			{
				total = total . addBinding ( new Binding ( LispSymbols . Expression,    (Flowable) exp . car ) ) ;;
				return total ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Delegates to the rules with an environment that must already hold the Expression binding
		/// made by MatchCursorLocationArgs.
		/// </summary>
		public Flowable CursorLocationBody ( Environment env,Globals globals )
		{
			return CursorLocationRules (  env, globals ) ;
		}
		public Flowable CursorLocationRules ( Environment env,Globals globals )
		{
			// Reads back the single argument that the args matcher bound; getHead takes the bound
			// value itself.
			Sexp exp = env . lookupVariable ( LispSymbols . Expression ) . getHead (  ) ;
			Flowable match = null ;
			// Both alternatives below start from this same empty frame.
			Frame cframe = PairFrame . nil ;
			// The plain DotRef form is tried before assignment; the result is kept in match so its
			// first frame can be adjoined.
			if ( STools . STNEQ ( match = MatchCursorLocationDotRef ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				// Adjoining makes X and Y visible to the lookups below; only the local env
				// parameter is reassigned.
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Builds DotMarker applied to the list (ArrowRes(X),
				// IdMarker((CursorLocationKey))). ReservedCompound40 is created on first use as a
				// one-element list holding the key and then reused.
				return env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound40 ?? ( DataEnvironmentAtoms . ReservedCompound40 = new Compound ( (Sexp) DataEnvironmentAtoms . CursorLocationKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else if ( STools . STNEQ ( match = MatchCursorLocationAssign ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				// The frame now also binds Z, the assigned value, in addition to X and Y from the
				// target.
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				Flowable result = null;
				// Any value of IsDesignMode other than Globals.FALSE selects the design-mode form.
				if ( STools . STNEQ ( env . lookupVariable ( LispSymbols . IsDesignMode ) . getHead (  ), Globals . FALSE )  )
				{
					// In design mode the receiver is IdMarker of StringAppend(RsKey,
					// DeCurrentCommandName) rather than ArrowRes(X); the value is passed through
					// GetCursorLocationEnum(Z), and AssignMarker wraps the target and value.
					result = env . lookupVariable ( LispSymbols . AssignMarker ) . apply ( env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( env . lookupVariable ( LispSymbols . StringAppend ) . apply ( DataEnvironmentAtoms . RsKey . crossCons ( env . lookupVariable ( LispSymbols . DeCurrentCommandName ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound40 ?? ( DataEnvironmentAtoms . ReservedCompound40 = new Compound ( (Sexp) DataEnvironmentAtoms . CursorLocationKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . GetCursorLocationEnum ) . apply ( env . lookupVariable ( LispSymbols . ZSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
				}
				else
				{
					// Outside design mode the receiver comes from ArrowRes(X); the value still
					// goes through GetCursorLocationEnum(Z).
					result = env . lookupVariable ( LispSymbols . AssignMarker ) . apply ( env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound40 ?? ( DataEnvironmentAtoms . ReservedCompound40 = new Compound ( (Sexp) DataEnvironmentAtoms . CursorLocationKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . GetCursorLocationEnum ) . apply ( env . lookupVariable ( LispSymbols . ZSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
				}
				return result ;
			}
			else
			{
				// When neither pattern matches, the result is nil rather than the empty stream, so
				// apply does not reach its fallback for this case.
				return Compound . nil ;
			}
		}
		/// <summary>
		/// Accepts only an expression headed by AssignRef; a non-null result from
		/// wfeFunctorCheckExpression is treated as a compound whose cdr holds the assignment's
		/// arguments.
		/// </summary>
		public Flowable MatchCursorLocationAssign ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . AssignRef ) ) != null )
			{
				return MatchCursorLocationAssignArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Matches the first argument as a DotRef target and, for each frame that produces,
		/// continues with label 3, which call routes to MatchCursorLocationAssignValue on the
		/// remaining arguments.
		/// </summary>
		public Flowable MatchCursorLocationAssignArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil )
			{
				// Example: for (AssignRef (DotRef a b) c), the target binds X=a and Y=b, and the
				// continuation gets state {(c), env, globals}, then binds Z=c. The state order
				// must match the casts in call.
				return MatchCursorLocationAssignTarget ( exp . car, cframe, env, globals ) . flatmap ( new GenericInternalFunction ( this, 3, new Object [] {exp . cdr, env,globals} ) ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument and adds Z for it to the frame from the target
		/// match: (c) gives Z=c, while () or (c d) gives the empty stream, so the whole assignment
		/// fails.
		/// </summary>
		public Flowable MatchCursorLocationAssignValue ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil && exp . cdr == Compound . nil  )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . ZSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// The assignment target must itself be a DotRef form; otherwise the assignment does not
		/// match.
		/// </summary>
		public Flowable MatchCursorLocationAssignTarget ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchCursorLocationAssignTargetArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Any list whose Length is not 2 fails. For (a b), X is bound to a and, after stepping to
		/// the cdr, Y is bound to b.
		/// </summary>
		public Flowable MatchCursorLocationAssignTargetArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Same DotRef test as the assignment target, but applied to the whole expression for the
		/// read-only form.
		/// </summary>
		public Flowable MatchCursorLocationDotRef ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchCursorLocationDotRefArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Same two-argument rule as the target matcher: (a b) gives X=a and Y=b, and any other
		/// length gives the empty stream.
		/// </summary>
		public Flowable MatchCursorLocationDotRefArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Same one-argument rule as the cursor-location version; it binds Expression for the
		/// command-timeout rules.
		/// </summary>
		public Flowable MatchCommandTimeoutArgs ( Compound exp,Environment env,Globals globals )
		{
			Frame total = PairFrame . nil ;
			if ( exp != Compound.nil && exp . cdr == Compound . nil  )
			{
				total = total . addBinding ( new Binding ( LispSymbols . Expression,    (Flowable) exp . car ) ) ;;
				return total ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Delegates to the rules; the environment must already bind Expression.
		/// </summary>
		public Flowable CommandTimeoutBody ( Environment env,Globals globals )
		{
			return CommandTimeoutRules (  env, globals ) ;
		}
		/// <summary>
		/// Same two-stage structure as the cursor-location rules, but it uses CommandTimeoutKey
		/// through ReservedCompound41.
		/// </summary>
		public Flowable CommandTimeoutRules ( Environment env,Globals globals )
		{
			Sexp exp = env . lookupVariable ( LispSymbols . Expression ) . getHead (  ) ;
			Flowable match = null ;
			Frame cframe = PairFrame . nil ;
			if ( STools . STNEQ ( match = MatchCommandTimeoutDotRef ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Read form: DotMarker applied to (ArrowRes(X), IdMarker((CommandTimeoutKey))),
				// with the key list cached in ReservedCompound41 after first use.
				return env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound41 ?? ( DataEnvironmentAtoms . ReservedCompound41 = new Compound ( (Sexp) DataEnvironmentAtoms . CommandTimeoutKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else if ( STools . STNEQ ( match = MatchCommandTimeoutAssign ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				Flowable result = null;
				// In design mode no assignment is produced; the result is LogEwi applied to
				// LogmControlsNotSupported instead.
				if ( STools . STNEQ ( env . lookupVariable ( LispSymbols . IsDesignMode ) . getHead (  ), Globals . FALSE )  )
				result = env . lookupVariable ( LispSymbols . LogEwi ) . apply ( env . lookupVariable ( LispSymbols . LogmControlsNotSupported ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) ;
				else
				{
					// Outside design mode the assigned value is ArrowRes(Z) rather than an enum
					// conversion.
					result = env . lookupVariable ( LispSymbols . AssignMarker ) . apply ( env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound41 ?? ( DataEnvironmentAtoms . ReservedCompound41 = new Compound ( (Sexp) DataEnvironmentAtoms . CommandTimeoutKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . ZSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
				}
				// Returns either the log call result or the assignment form, depending on design
				// mode.
				return result ;
			}
			else
			{
				// No pattern matched, so the result is nil.
				return Compound . nil ;
			}
		}
		/// <summary>
		/// Requires an AssignRef head before looking at the arguments.
		/// </summary>
		public Flowable MatchCommandTimeoutAssign ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . AssignRef ) ) != null )
			{
				return MatchCommandTimeoutAssignArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Continues with label 2, which call maps to MatchCommandTimeoutAssignValue.
		/// </summary>
		public Flowable MatchCommandTimeoutAssignArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil )
			{
				// The state array holds the arguments after the target, then env, then globals, in
				// the order call reads them.
				return MatchCommandTimeoutAssignTarget ( exp . car, cframe, env, globals ) . flatmap ( new GenericInternalFunction ( this, 2, new Object [] {exp . cdr, env,globals} ) ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Exactly one value must remain; it is bound to Z on the target's frame.
		/// </summary>
		public Flowable MatchCommandTimeoutAssignValue ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil && exp . cdr == Compound . nil  )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . ZSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// The command-timeout assignment target must be a DotRef.
		/// </summary>
		public Flowable MatchCommandTimeoutAssignTarget ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchCommandTimeoutAssignTargetArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// A length of exactly 2 binds X then Y; any other length fails the target match.
		/// </summary>
		public Flowable MatchCommandTimeoutAssignTargetArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Read-form check for a DotRef-headed expression.
		/// </summary>
		public Flowable MatchCommandTimeoutDotRef ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchCommandTimeoutDotRefArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Binds X and Y for a two-argument DotRef and fails otherwise.
		/// </summary>
		public Flowable MatchCommandTimeoutDotRefArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// One-argument rule for the fields closure, binding Expression.
		/// </summary>
		public Flowable MatchFieldsArgs ( Compound exp,Environment env,Globals globals )
		{
			Frame total = PairFrame . nil ;
			if ( exp != Compound.nil && exp . cdr == Compound . nil  )
			{
				total = total . addBinding ( new Binding ( LispSymbols . Expression,    (Flowable) exp . car ) ) ;;
				return total ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Delegates to the fields rules.
		/// </summary>
		public Flowable FieldsBody ( Environment env,Globals globals )
		{
			return FieldsRules (  env, globals ) ;
		}
		/// <summary>
		/// Same structure as the other rules, keyed by FieldsKey through ReservedCompound42, with
		/// no design-mode branch.
		/// </summary>
		public Flowable FieldsRules ( Environment env,Globals globals )
		{
			Sexp exp = env . lookupVariable ( LispSymbols . Expression ) . getHead (  ) ;
			Flowable match = null ;
			Frame cframe = PairFrame . nil ;
			if ( STools . STNEQ ( match = MatchFieldsDotRef ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Read form: DotMarker applied to (ArrowRes(X), IdMarker((FieldsKey))).
				return env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound42 ?? ( DataEnvironmentAtoms . ReservedCompound42 = new Compound ( (Sexp) DataEnvironmentAtoms . FieldsKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else if ( STools . STNEQ ( match = MatchFieldsAssign ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Assignment form: AssignMarker applied to the DotMarker target built as in the
				// read form, with ArrowRes(Z) as the value.
				return env . lookupVariable ( LispSymbols . AssignMarker ) . apply ( env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound42 ?? ( DataEnvironmentAtoms . ReservedCompound42 = new Compound ( (Sexp) DataEnvironmentAtoms . FieldsKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . ZSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else
			{
				// No pattern matched, so the result is nil.
				return Compound . nil ;
			}
		}
		/// <summary>
		/// Requires an AssignRef head.
		/// </summary>
		public Flowable MatchFieldsAssign ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . AssignRef ) ) != null )
			{
				return MatchFieldsAssignArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Continues with label 1, which call maps to MatchFieldsAssignValue.
		/// </summary>
		public Flowable MatchFieldsAssignArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil )
			{
				return MatchFieldsAssignTarget ( exp . car, cframe, env, globals ) . flatmap ( new GenericInternalFunction ( this, 1, new Object [] {exp . cdr, env,globals} ) ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Exactly one value must remain; it is bound to Z.
		/// </summary>
		public Flowable MatchFieldsAssignValue ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil && exp . cdr == Compound . nil  )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . ZSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// The fields assignment target must be a DotRef.
		/// </summary>
		public Flowable MatchFieldsAssignTarget ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchFieldsAssignTargetArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Binds X and Y only for exactly two arguments.
		/// </summary>
		public Flowable MatchFieldsAssignTargetArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Read-form DotRef check for fields.
		/// </summary>
		public Flowable MatchFieldsDotRef ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchFieldsDotRefArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Binds X and Y for a two-argument DotRef and fails otherwise.
		/// </summary>
		public Flowable MatchFieldsDotRefArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// One-argument rule for the parameters closure, binding Expression.
		/// </summary>
		public Flowable MatchParametersArgs ( Compound exp,Environment env,Globals globals )
		{
			Frame total = PairFrame . nil ;
			if ( exp != Compound.nil && exp . cdr == Compound . nil  )
			{
				total = total . addBinding ( new Binding ( LispSymbols . Expression,    (Flowable) exp . car ) ) ;;
				return total ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Delegates to the parameters rules.
		/// </summary>
		public Flowable ParametersBody ( Environment env,Globals globals )
		{
			return ParametersRules (  env, globals ) ;
		}
		/// <summary>
		/// Same structure as the fields rules, keyed by ParametersKey through ReservedCompound43.
		/// </summary>
		public Flowable ParametersRules ( Environment env,Globals globals )
		{
			Sexp exp = env . lookupVariable ( LispSymbols . Expression ) . getHead (  ) ;
			Flowable match = null ;
			Frame cframe = PairFrame . nil ;
			if ( STools . STNEQ ( match = MatchParametersDotRef ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Read form: DotMarker applied to (ArrowRes(X), IdMarker((ParametersKey))).
				return env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound43 ?? ( DataEnvironmentAtoms . ReservedCompound43 = new Compound ( (Sexp) DataEnvironmentAtoms . ParametersKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else if ( STools . STNEQ ( match = MatchParametersAssign ( exp, cframe, env, globals ), KStream . theEmptyStream )  )
			{
				env = env . adjoin ( (Frame) match . getHead (  )  ) ;
				// Assignment form: AssignMarker applied to the target and ArrowRes(Z).
				return env . lookupVariable ( LispSymbols . AssignMarker ) . apply ( env . lookupVariable ( LispSymbols . DotMarker ) . apply ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . XSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . IdMarker ) . apply ( ( DataEnvironmentAtoms . ReservedCompound43 ?? ( DataEnvironmentAtoms . ReservedCompound43 = new Compound ( (Sexp) DataEnvironmentAtoms . ParametersKey, (Compound) Compound . nil ) ) ), null, globals ) . crossCons ( Compound . nil ) ) ,    (Flowable) null ,    globals ) . crossCons ( env . lookupVariable ( LispSymbols . ArrowRes ) . apply ( env . lookupVariable ( LispSymbols . ZSymbol ) . crossCons ( Compound . nil ) ,    (Flowable) null ,    globals ) . crossCons ( Compound . nil ) )  ,    (Flowable) null ,    globals ) ;
			}
			else
			{
				// No pattern matched, so the result is nil.
				return Compound . nil ;
			}
		}
		/// <summary>
		/// Requires an AssignRef head.
		/// </summary>
		public Flowable MatchParametersAssign ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . AssignRef ) ) != null )
			{
				return MatchParametersAssignArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Continues with label 0, which call maps to MatchParametersAssignValue.
		/// </summary>
		public Flowable MatchParametersAssignArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil )
			{
				return MatchParametersAssignTarget ( exp . car, cframe, env, globals ) . flatmap ( new GenericInternalFunction ( this, 0, new Object [] {exp . cdr, env,globals} ) ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Exactly one value must remain; it is bound to Z.
		/// </summary>
		public Flowable MatchParametersAssignValue ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp != Compound . nil && exp . cdr == Compound . nil  )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . ZSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// The parameters assignment target must be a DotRef.
		/// </summary>
		public Flowable MatchParametersAssignTarget ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchParametersAssignTargetArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Binds X and Y only for exactly two arguments.
		/// </summary>
		public Flowable MatchParametersAssignTargetArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Read-form DotRef check for parameters.
		/// </summary>
		public Flowable MatchParametersDotRef ( Sexp exp,Frame cframe,Environment env,Globals globals )
		{
			if ( ( exp = WfeHelper.wfeFunctorCheckExpression ( exp,    LispSymbols . DotRef ) ) != null )
			{
				return MatchParametersDotRefArgs ( ((Compound) exp ) . cdr,  cframe,  env,  globals ) ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		/// <summary>
		/// Binds X and Y for a two-argument DotRef and fails otherwise.
		/// </summary>
		public Flowable MatchParametersDotRefArgs ( Compound exp,Frame cframe,Environment env,Globals globals )
		{
			if ( exp . Length (  )  == 2 )
			{
				cframe = cframe . addBinding ( new Binding ( LispSymbols . XSymbol,    (Flowable) exp . car ) ) ;;
				exp = exp . cdr ;
				cframe = cframe . addBinding ( new Binding ( LispSymbols . YSymbol,    (Flowable) exp . car ) ) ;;
				return cframe ;
			}
			else
			{
				return KStream . theEmptyStream ;
			}
		}
		// Selected overrides
		
		public override Flowable call (  int label,  Object [] state,  Sexp arg )
		{
			// Stays null when the label is not one of the four handled below.
			Flowable result = null;
			// Continuation entry used by flatmap: arg is a frame from a target match, and state is
			// {remaining args, env, globals} as built in the AssignArgs methods. The labels follow
			// the same numbering as closureid.
			switch ( label )
			{
				case 3 :
				{
					result = MatchCursorLocationAssignValue ( (Compound) state[0], (Frame) arg, (Environment) state [ 1 ], (Globals) state [ 2 ] ) ;
					break ;
				}
				case 2 :
				{
					result = MatchCommandTimeoutAssignValue ( (Compound) state[0], (Frame) arg, (Environment) state [ 1 ], (Globals) state [ 2 ] ) ;
					break ;
				}
				case 1 :
				{
					result = MatchFieldsAssignValue ( (Compound) state[0], (Frame) arg, (Environment) state [ 1 ], (Globals) state [ 2 ] ) ;
					break ;
				}
				case 0 :
				{
					result = MatchParametersAssignValue ( (Compound) state[0], (Frame) arg, (Environment) state [ 1 ], (Globals) state [ 2 ] ) ;
					break ;
				}
			}
			// For labels 0–3 this is the value matcher's frame or the empty stream; for any other
			// label it is null.
			return result ;
		}
		/// <summary>
		/// Selects the rule set: 3 for cursor location, 2 for command timeout, 1 for fields and 0
		/// for parameters.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The constructor stores only cid and passes env to the base; the globals argument is not
		/// kept.
		/// </summary>
		public IterationClosure ( int cid, Environment env,Globals globals) :base (env){
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the closure on its argument list: the args match binds Expression, and the body
		/// runs in the closure's environment extended with that frame.
		/// </summary>
		public override Flowable apply ( Compound args,Flowable exp,Globals globals )
		{
			Flowable result = null;
			Flowable match = null;
			
			// Only the case for this instance's closureid runs; each case sets match, and sets
			// result only when the argument list held exactly one expression.
			switch ( closureid )
			{
				case 3 :
				{
					
					// Example: args (e) bind Expression=e, while () or (e f) leave match as the
					// empty stream.
					match = MatchCursorLocationArgs ( args, env, globals ) ;
					if (STools . STNEQ ( match, Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream )  )
					{
						// A new environment is passed to the body; the closure's own env field is
						// not reassigned.
						result = CursorLocationBody ( env . adjoin ( (Frame) match . getHead (  )  ), globals ) ;
						
					}
					break ;
				}
				case 2 :
				{
					
					match = MatchCommandTimeoutArgs ( args, env, globals ) ;
					if (STools . STNEQ ( match, Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream )  )
					{
						result = CommandTimeoutBody ( env . adjoin ( (Frame) match . getHead (  )  ), globals ) ;
						
					}
					break ;
				}
				case 1 :
				{
					
					match = MatchFieldsArgs ( args, env, globals ) ;
					if (STools . STNEQ ( match, Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream )  )
					{
						result = FieldsBody ( env . adjoin ( (Frame) match . getHead (  )  ), globals ) ;
						
					}
					break ;
				}
				case 0 :
				{
					
					match = MatchParametersArgs ( args, env, globals ) ;
					if (STools . STNEQ ( match, Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream )  )
					{
						result = ParametersBody ( env . adjoin ( (Frame) match . getHead (  )  ), globals ) ;
						
					}
					break ;
				}
			}
			// Reached when the argument list did not have exactly one element; the outcome then
			// depends on exp rather than on the rules.
			if (STools . STEQ ( match, Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream )  )
			{
				// When exp is CallXOperator, a failed match returns the empty stream.
				if (STools . STEQ ( exp, LispSymbols . CallXOperator )  )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream . theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  )
				{
					// When exp is a symbol, it is returned unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other exp makes a failed argument match an error.
					throw new OutOfTheLanguageException ( exp ) ;
				}
			}
			return result ;
		}
		
		/// <summary>
		/// Copies keep the rule set and take the new environment; passing null globals does not
		/// matter because the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy ( Environment env )
		{
			return new IterationClosure (closureid,env,null);
		}
	}

}
