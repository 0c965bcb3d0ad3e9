/*
 * Builds parts of the output for migrating an event, working only through variables looked up in
 * and written to the shared Environment. It creates two delegate declarations and a Shadows
 * modifier list, decides whether an event counts as non-shadowable, and generates EventArgs
 * classes. Some methods rebuild the statement stack, using a stack swapped in for the duration and
 * restored afterwards. The Match and Bind methods form a small pattern matcher: a Match method
 * checks a term's functor or type and returns the empty stream on a miss. The Bind method it calls
 * checks the argument count and returns a Frame of variable bindings; callers adjoin that frame to
 * the environment before looking the bound names up.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
	public partial class RuleClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Writes AdditionalCsDelegate1 and AdditionalCsDelegate2 by applying VbDelegateDecl to a
		/// four-item list: the modifiers run through ToRes, VoidKeyword(), StringAppend of
		/// ResultingEventName and the HandlerName atom, and an EventArgs value. The two calls
		/// differ only in using EventArgs1 or EventArgs2. When IsMigratingUsercontrol's head is
		/// FALSE, NewModifiers is used, so any Shadows modifier added by AddShadowsModifier appears
		/// in both declarations; otherwise the plain Modifiers value is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAdditionalDelegates(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs this assignment now, so the first delegate is in place before
			// the second is built.
			env.setVariable(MigrationSymbols.AdditionalCsDelegate1, env.lookupVariable(MigrationSymbols.VbDelegateDecl).apply(env.lookupVariable(MigrationSymbols.ToRes).apply(((env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(MigrationSymbols.NewModifiers) : env.lookupVariable(MigrationSymbols.Modifiers)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VoidKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ResultingEventName).crossCons((AtomTable.HandlerName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.EventArgs1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
			// The second assignment is returned unforced, and the caller's handling of the
			// Flowable completes it.
			return (env.setVariable(MigrationSymbols.AdditionalCsDelegate2, env.lookupVariable(MigrationSymbols.VbDelegateDecl).apply(env.lookupVariable(MigrationSymbols.ToRes).apply(((env.lookupVariable(MigrationSymbols.IsMigratingUsercontrol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(MigrationSymbols.NewModifiers) : env.lookupVariable(MigrationSymbols.Modifiers)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VoidKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ResultingEventName).crossCons((AtomTable.HandlerName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.EventArgs2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)));
		}
		
		/// <summary>
		/// Returns TRUE only when the signature term matches and IsShadowableProp, given the
		/// UserControlPrefix atom and the event name passed to StringAppend, yields FALSE. It
		/// returns FALSE when that property check succeeds or when the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNonShadowableEvent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The term has five arguments, which BindPmeSignature binds in order: PmeClass is the
			 // EventName atom, AccessType is nil, PmeName is NameKeyword's value, ReturnType is
			 // nil and ArgTypes is an empty Segment. The same term is built in OrRenamesScheme.
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_4; exp_4 = env.lookupVariable(MigrationSymbols.PmeSignatureType).apply((AtomTable.EventName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable theResult_1 = null;
			
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_4; cframe_4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A successful match returns the frame itself as the Flowable, so its head is the
			// frame to adjoin. A miss is detected by reference comparison with theEmptyStream.
			if ((theResult_1 = MatchPmeSignature(exp_4, cframe_4, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ 
				// Adjoining the frame makes PmeName visible to the lookupVariable call below.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theResult_1.getHead()));
				// Any head other than FALSE counts as a shadowable property, so the event is
				// reported as not non-shadowable.
				if (env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply((AtomTable.UserControlPrefix).crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{ 
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{ 
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				;
			}
			else
			{ 
				theResult_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			;
		}
		
		/// <summary>
		/// The functor check returns a non-null expression only when exp has PmeSignatureType as
		/// its functor. Its cdr, the argument list, goes to BindPmeSignature. Anything else yields
		/// theEmptyStream, which callers test by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPmeSignature(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.PmeSignatureType)) != null)
			{ 
				return BindPmeSignature(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Needs exactly five arguments. It binds them in a fixed order to PmeClass, AccessType,
		/// PmeName, ReturnType and ArgTypes. Any other length returns theEmptyStream, so a four- or
		/// six-argument term never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPmeSignature(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length is checked first so that the casts and car reads below never run past the
			// end of the list.
			if (exp.Length() == 5)
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeClass, exp.car));
				// Each step moves exp to the next argument; the casts rely on every tail of the
				// list being a Compound.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AccessType, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PmeName, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ReturnType, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ArgTypes, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				// The frame is returned directly as the Flowable result; callers read it back with
				// getHead.
				return cframe;
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Acts as one step of an "or". A non-FALSE constant is returned unchanged. When arg is
		/// FALSE, it tests whether GetConflictResolutionScheme for the event's signature term
		/// equals the RenamesName atom. That result is then fed to internal continuation 15
		/// together with env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrRenamesScheme(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only constant conditions can be combined here; a symbolic one raises
			// UnknownErrorException before anything is evaluated.
			if (arg.symbolicP())
			{ 
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			;
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{ 
				// Builds the same five-argument PmeSignatureType term as IsNonShadowableEvent,
				// using EventName, nil, NameKeyword's value, nil and an empty Segment.
				return env.lookupVariable(MigrationSymbols.IsEqual).apply((AtomTable.RenamesName).crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.PmeSignatureType).apply((AtomTable.EventName).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, ((System.Int32)15), new object[]{env, globals}));
			}
			else
			{ 
				return arg;
			}
			;
		}
		
		/// <summary>
		/// Like OrRenamesScheme, it rejects symbolic conditions with UnknownErrorException. Any
		/// constant, FALSE included, comes back as the same value, so nothing further is evaluated
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AndCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{ 
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			;
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{ 
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{ 
				return arg;
			}
			;
		}
		
		/// <summary>
		/// Sets ResultingEventName to DeclaredEvent, then sets NewModifiers to AppendSegment of
		/// Modifiers and a one-item Segment holding ShadowsType(). DefineAdditionalDelegates reads
		/// both variables, so this must run before it for the delegates to pick up the new name and
		/// modifiers.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddShadowsModifier(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced so that the name is set before the modifier assignment, whose Flowable is
			// returned to the caller.
			env.setVariable(MigrationSymbols.ResultingEventName, env.lookupVariable(MigrationSymbols.DeclaredEvent)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.NewModifiers, env.lookupVariable(MigrationSymbols.AppendSegment).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.ShadowsType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStatements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BuildStatementsFromStack(env, globals);
		}
		
		/// <summary>
		/// Reads the head of StatementsStack and matches it as a Segment whose first item is a
		/// three-argument Bag. On a match it returns a Segment built from PreStats, SupportClasses
		/// and PostStats, in that order, so the support classes sit between the bag's pre- and
		/// post-statements. Otherwise it returns SupportClasses alone.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStatementsFromStack(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_10; exp_10 = env.lookupVariable(MigrationSymbols.StatementsStack).getHead();
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable theResult_1 = null;
			
			
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_10; cframe_10 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The match result is a frame that binds PreStats, PostStats, Action and, through the
			// continuation, possibly Rest.
			if ((theResult_1 = MatchSegment2(exp_10, cframe_10, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ 
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theResult_1.getHead()));
				return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.SupportClasses).crossAppend(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{ 
				// The failure path adjoins an empty frame, so lookups resolve from the unchanged
				// outer environment.
				theResult_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theResult_1.getHead()));
				return env.lookupVariable(MigrationSymbols.SupportClasses);
			}
			;
		}
		
		/// <summary>
		/// Only a SegmentAtom can match. Its item list, from segmentValue, is handed to
		/// MatchSegmentItems; any other expression is a miss.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{ 
				return MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// An empty item list is a miss. Otherwise the first item must match as a Bag. Each
		/// resulting frame then goes to internal continuation 14 with the remaining items, env and
		/// globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{ 
				return MatchBag(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, ((System.Int32)14), new object[]{exp.cdr, env, globals}));
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Forwards the same list as both exp and iseg to BindRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a new SegmentAtom wrapping exp with a nil tail. It adds to the given frame
		/// and returns the frame, so nothing is left for Rest to fail on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches only a term with Bag as its functor and passes the argument list to BindBag. For
		/// example, the stack that GenerateEventArgsClasses installs holds Bag(Segment(),
		/// Segment(), ZeroAtom), which passes here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag)) != null)
			{ 
				return BindBag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Needs exactly three arguments, bound in order to PreStats, PostStats and Action; any
		/// other count returns theEmptyStream. In the example above, PreStats and PostStats are
		/// empty Segments and Action is ZeroAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PreStats, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.PostStats, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Action, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				return cframe;
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Starts from an empty frame and binds a two-item list to NameKeyword and Args. Any other
		/// length returns theEmptyStream rather than a partial frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe; cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp.Length() == 2)
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NameKeyword, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				return cframe;
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
		
		/// <summary>
		/// Generates an EventArgs class for NameKeyword and Args and adds it to SupportClasses. It
		/// swaps two variables for the duration: StatementsStack is replaced with a fresh stack and
		/// AvoidCutNamespaces is set to TRUE. Both are restored at the end, so the temporary values
		/// are in place only while the class is created and SupportClasses is rebuilt. Every step
		/// but the last is forced so the steps run in order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GenerateEventArgsClasses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// defineVariable stores the current stack under a backup name; the final line reads it
			// back.
			env.defineVariable(MigrationSymbols.WfptGeneratingEventargsclassesStatementsStackBackup, env.lookupVariable(MigrationSymbols.StatementsStack)).forceAllSolutions();
			// The fresh stack is Segment(Bag(Segment(), Segment(), ZeroAtom), Segment()). Its
			// leading three-argument Bag is what MatchBag and BindBag accept.
			env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((AtomTable.ZeroAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(MigrationSymbols.TmpAvoidCutNamespaces, env.lookupVariable(MigrationSymbols.AvoidCutNamespaces)).forceAllSolutions();
			env.setVariable(MigrationSymbols.AvoidCutNamespaces, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// The newly created class is placed in front of the existing SupportClasses items.
			env.setVariable(MigrationSymbols.SupportClasses, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.CreateEventargsClass).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(env.lookupVariable(MigrationSymbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.SupportClasses).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// SupportClasses is then replaced by whatever
			// BuildSupportClassesStatementsStackSegment() returns, with the temporary stack still
			// installed.
			env.setVariable(MigrationSymbols.SupportClasses, env.lookupVariable(MigrationSymbols.BuildSupportClassesStatementsStackSegment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(MigrationSymbols.AvoidCutNamespaces, env.lookupVariable(MigrationSymbols.TmpAvoidCutNamespaces)).forceAllSolutions();
			// Restoring the stack is the last step, and its Flowable is returned unforced to the
			// caller.
			return env.setVariable(MigrationSymbols.StatementsStack, env.lookupVariable(MigrationSymbols.WfptGeneratingEventargsclassesStatementsStackBackup));
		}
		
		/// <summary>
		/// Does the same as BindNameAndArgs but binds the first item to EventName instead of
		/// NameKeyword. It also needs exactly two items and otherwise returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEventNameAndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe; cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp.Length() == 2)
			{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.EventName, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args, exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				return cframe;
			}
			else
			{ 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			;
		}
	}
}
;
