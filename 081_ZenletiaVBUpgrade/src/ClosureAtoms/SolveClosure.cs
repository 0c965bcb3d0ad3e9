/*
 * Rewrites single-argument forms into fixed output through two closure types, whose apply picks
 * one match/step pair by closureid. Each match step accepts only a one-element argument list. It
 * returns either a frame binding ArgumentSymbol to that element or the empty stream. On a match,
 * apply adjoins the frame to the closure environment and calls the paired step. That step looks up
 * helpers such as emit, invoke or rename in the environment and applies them to argument lists
 * built once and cached in VbConstantMappings. On no match, exp decides the result: the empty
 * stream, exp itself when it is a symbol, or an OutOfTheLanguageException.
 */
using System;
namespace Zenletia.VBUpgrade.ClosureAtoms{

	/// <summary>
	/// Closure with four variants chosen by closureid, each emitting one fixed constant: 3 emits
	/// AppWinStyleMinimizedFocusEnum, 2 emits AppWinStyleMaximizedFocusEnum, 1 emits
	/// AppWinStyleHideEnum and 0 emits SystemDateNow.
	/// </summary>
	[System.Serializable]
	public class RewriteClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
    
		/// <summary>
		/// Accepts exactly one argument. For (X) it returns a frame with ArgumentSymbol bound to X,
		/// and for nil or (X Y) it returns KStream.theEmptyStream, which apply reads as no match.
		/// The frame is returned as a Flowable, and apply takes its head as the frame to adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinimizedFocusArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// exp must be non-nil and its cdr nil, that is a list of length one. Both tests
			// compare by reference against the shared Compound.nil instance, so only that instance
			// counts as the end of the list.
			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The element is cast to Flowable, so an argument that is not a Flowable throws
				// InvalidCastException here instead of failing the match.
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			// The shared empty-stream instance must be returned, because apply detects a failed
			// match by reference comparison with it.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Emits the one-element list (AppWinStyleMinimizedFocusEnum) through the emit function.
		/// That function is resolved from env, which apply passes in as the closure environment
		/// adjoined with the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteMinimizedFocus(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound163;
			// The argument list is built on the first call and stored in ReservedCompound163, so
			// later calls hand the same Compound instance to emit. Each rewrite step has its own
			// slot, numbered 163 to 166.
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AppWinStyleMinimizedFocusEnum,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound163=args;
			}
			// The second argument, which in apply below serves as the fallback on a failed match,
			// is passed as null here.
			return emit.apply(args,null,globals);
		}
		/// <summary>
		/// Same single-argument test as MatchMinimizedFocusArgs, used by variant 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMaximizedFocusArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Variant 2 step: emits (AppWinStyleMaximizedFocusEnum), with the list cached in
		/// ReservedCompound164.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteMaximizedFocus(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound164;
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AppWinStyleMaximizedFocusEnum,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound164=args;
			}
			return emit.apply(args,null,globals);
		}
		/// <summary>
		/// Single-argument test for variant 1; any other length, including nil, yields the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHideArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Variant 1 step: emits (AppWinStyleHideEnum), with the list cached in
		/// ReservedCompound165.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteHide(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound165;
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.AppWinStyleHideEnum,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound165=args;
			}
			return emit.apply(args,null,globals);
		}
		/// <summary>
		/// Single-argument test for variant 0, behaving the same as the other match methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateNowArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Variant 0 step: emits (SystemDateNow), with the list cached in ReservedCompound166.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteDateNow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound166;
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.SystemDateNow,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound166=args;
			}
			return emit.apply(args,null,globals);
		}
		
		/// <summary>
		/// Selects the variant apply runs: 3, 2, 1 and 0 map to the minimized-focus,
		/// maximized-focus, hide and DateNow pairs. It is set by the constructor.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is accepted but not stored. Only env reaches the base ClosureAtom, which
		/// supplies the env that apply later extends with match frames.
		/// </summary>
		public RewriteClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)	{closureid=cid;}

/// <summary>
/// Runs the match step for closureid. On success it evaluates the paired step in env extended by
/// the match frame; otherwise it falls back on exp. Example: closureid 1 with args (X) binds
/// ArgumentSymbol to X and returns the stream from emitting (AppWinStyleHideEnum), while args (X Y)
/// fail the match and leave exp to decide.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Stays null for a closureid outside 0 to 3. In that case neither the rewrite nor the
			// fallback runs, and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outmatch1=null;

			switch (closureid)
			{
				case 3:
					outmatch1=MatchMinimizedFocusArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						// adjoin extends the closure environment with the frame taken from the
						// match result, and the rewrite step resolves emit from that extended
						// environment.
						result=RewriteMinimizedFocus(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 2:
					outmatch1=MatchMaximizedFocusArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=RewriteMaximizedFocus(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 1:
					outmatch1=MatchHideArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=RewriteHide(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 0:
					outmatch1=MatchDateNowArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=RewriteDateNow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;
			}
			
			// Failure is detected by identity with theEmptyStream, the value each match method
			// returns for a wrong argument count.
			if ( outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Fallback order: the NoMatchSymbol marker turns a failed match into the empty
				// stream, any other SymbolAtom is returned unchanged, and anything else throws.
				if ( exp == SymbolNames.NoMatchSymbol )
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				{
					result=exp;
				}
				else
				{
					// Raised when the arguments fit no pattern and exp offers no symbolic
					// fallback; the exception carries exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Makes a closure with the same variant bound to a new environment. Passing null for
		/// globals has no effect, because the constructor ignores that parameter.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)		{return new RewriteClosure(this.closureid,env,null);}
	}

	/// <summary>
	/// Closure with four variants by closureid. Variant 3 builds a ToString call on the today value
	/// with a date pattern, 2 emits today after an optional rename, 1 emits DataControlName, and 0
	/// runs an executor for the target on the printer names.
	/// </summary>
	[System.Serializable]
	public class SolveClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
    
		/// <summary>
		/// Single-argument test for variant 3, with the same contract as the match methods of
		/// RewriteClosure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateFormatArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Builds an invocation in three dependent steps. It emits (SystemDateTimeToday) to get
		/// today, then applies memberAccess to (today, emitted ToStringName), then applies invoke
		/// to (that access, DateFormatPatternMMddyyyy). Each step feeds the next, so the order
		/// cannot change.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDateFormat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable invoke=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.InvokeSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberAccess=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.MemberAccessSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			// ReservedCompound168 is shared with SolveToday. Whichever method runs first builds
			// the (SystemDateTimeToday) list and both reuse it, so the list must be built the same
			// way in both places.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound todayArgs=VbConstantMappings.ReservedCompound168;
			if (todayArgs==null)
			{
				todayArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.SystemDateTimeToday,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound168=todayArgs;
			}
			// today is the stream returned by emit; it goes into memberAccess below as a value and
			// is not emitted again.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable today=emit.apply(todayArgs,null,globals);
			// A second lookup of EmitSymbol in the same env; this one supplies the emitted
			// method-name argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emitToString=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toStringArgs=VbConstantMappings.ReservedCompound167;
			if (toStringArgs==null)
			{
				toStringArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ToStringName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound167=toStringArgs;
			}
			// crossCons builds the list right to left. The emitted name is consed onto nil, then
			// today is put in front, giving (today name) as the arguments of memberAccess.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable toStringAccess=memberAccess.apply(today.crossCons(emitToString.apply(toStringArgs,null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			// The pattern constant is cast to Sexp and consed onto nil, then the access result
			// goes in front, giving (access pattern) as the arguments of invoke.
			return invoke.apply(toStringAccess.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.DateFormatPatternMMddyyyy).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Single-argument test for variant 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTodayArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Optionally renames before emitting. The function bound to ConditionSymbol is applied to
		/// no arguments, and unless the head of its result is Globals.FALSE, rename is applied to
		/// (DateName TodayName). That result is forced, and then (SystemDateTimeToday) is emitted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveToday(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamed;
			// The head is compared by reference with Globals.FALSE, so only that exact object
			// skips the rename; any other head triggers it.
			if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.ConditionSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).getHead()!=(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rename=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.RenameSymbol);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound renameArgs=VbConstantMappings.ReservedCompound169;
				if (renameArgs==null)
				{
					renameArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.DateName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TodayName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					VbConstantMappings.ReservedCompound169=renameArgs;
				}
				renamed=rename.apply(renameArgs,null,globals);
			}
			else
			{
				// Globals.TRUE is assigned so the forcing step below always has a value to call.
				renamed=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The rename result is forced with forceAllSolutions before emit is called, and its
			// value is then discarded; only the emit result is returned.
			renamed.forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			// Reuses the ReservedCompound168 cache also filled by SolveDateFormat.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound todayArgs=VbConstantMappings.ReservedCompound168;
			if (todayArgs==null)
			{
				todayArgs=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.SystemDateTimeToday,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound168=todayArgs;
			}
			return emit.apply(todayArgs,null,globals);
		}
		/// <summary>
		/// Single-argument test for variant 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDataControlArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Variant 1 step: emits (DataControlName), with the list cached in ReservedCompound172.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveDataControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable emit=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.EmitSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound172;
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.DataControlName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				VbConstantMappings.ReservedCompound172=args;
			}
			return emit.apply(args,null,globals);
		}
		/// <summary>
		/// Single-argument test for variant 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrinterArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result=result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgumentSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 


		}
		/// <summary>
		/// Variant 0 step: MUtils.the_sexecuting builds a Flowable from ExecuteSymbol and the value
		/// bound to TargetSymbol. That Flowable is applied to (PrinterHelperName PrinterName),
		/// cached in ReservedCompound173. This step does not look up emit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolvePrinter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable executing=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.ExecuteSymbol,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolNames.TargetSymbol)));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args=VbConstantMappings.ReservedCompound173;
			if (args==null)
			{
				args=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.PrinterHelperName,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.PrinterName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VbConstantMappings.ReservedCompound173=args;
			}
			return executing.apply(args,null,globals);
		}
		
		/// <summary>
		/// Selects the variant: 3 is date format, 2 is today, 1 is data control and 0 is printer.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// As in RewriteClosure, globals is not stored; only env goes to the base class.
		/// </summary>
		public SolveClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)	{closureid=cid;}

/// <summary>
/// Same dispatch as RewriteClosure.apply, over the four Solve pairs. Example: closureid 3 with args
/// (X) matches and returns the stream produced by invoke, while args nil fail the match and leave
/// exp to decide.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)			{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Null when closureid is not 0 to 3, which skips both the solve step and the fallback,
			// so apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outmatch1=null;

			switch (closureid)
			{
				case 3:
					outmatch1=MatchDateFormatArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						// The frame is adjoined to the closure environment, and the solve step
						// resolves all its helpers from the result.
						result=SolveDateFormat(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 2:
					outmatch1=MatchTodayArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=SolveToday(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 1:
					outmatch1=MatchDataControlArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=SolveDataControl(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;

				case 0:
					outmatch1=MatchPrinterArgs(args,env,globals);
					if ( !(outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result=SolvePrinter(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)outmatch1.getHead()),globals);
					}
				break;
			}
			
			// Same fallback as RewriteClosure.apply: NoMatchSymbol gives the empty stream, another
			// symbol is returned as is, and anything else throws OutOfTheLanguageException.
			if ( outmatch1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if ( exp == SymbolNames.NoMatchSymbol )
				{
					result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				{
					result=exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the variant onto a new environment; the constructor ignores the null globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)		{return new SolveClosure(this.closureid,env,null);}
	}

}
