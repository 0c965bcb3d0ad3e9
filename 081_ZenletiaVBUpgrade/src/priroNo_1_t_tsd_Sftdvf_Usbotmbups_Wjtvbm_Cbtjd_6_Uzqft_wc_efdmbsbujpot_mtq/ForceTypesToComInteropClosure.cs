/*
 * Rewrites an argument list through a Kablok closure, one clause per instance, chosen by
 * closureid: 3 matches a leading VbArgument, 2 a leading VbUserType, 1 any leading element and 0
 * only the empty list. Each Match method builds a Frame that binds the head element and a Rest
 * segment holding the tail. The matching Execute method runs in this.env adjoined with that frame.
 * Apart from the empty clause, each Execute method reapplies the ForceTypesToComInterop variable
 * to the list that remains. In Callxoperator mode every match is followed through flatmap and
 * call; otherwise only the head match is used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid; getcopy keeps the id and takes a
	/// new environment.
	/// </summary>
	[System.Serializable()]
	public class ForceTypesToComInteropClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// Selects the clause apply runs: 0 empty list, 1 any head, 2 user-type head, 3 argument
		/// head.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// The environment handed to the base is the this.env that every clause adjoins its match
		/// frames onto.
		/// </summary>
		public ForceTypesToComInteropClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// exp acts as a mode flag: the Callxoperator symbol asks for the whole stream of results,
		/// any other value for one result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable t_res = null;
			Flowable g = null;
			switch (closureid)
			{
				case 3:
					g = MatchArgumentPattern(args, this.env, globals);
					// The clause applies only when the match stream is not the shared empty
					// stream, compared by reference.
					if ((g != KStream.theEmptyStream))
					{
						if ((exp != MigrationSymbols.Callxoperator))
						{
							// Single-result mode adjoins just the first frame of the match stream.
							t_res = ExecuteArgumentRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead()))), globals);
						}
						else
						{
							// Stream mode sends each matched frame through call with label 2,
							// which adjoins it and runs ExecuteArgumentRule; globals travel in
							// state[0].
							t_res = (g).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
										globals}));
						}
					}
					break;
				case 2:
					g = MatchUserTypePattern(args, this.env, globals);
					if ((g != KStream.theEmptyStream))
					{
						if ((exp != MigrationSymbols.Callxoperator))
						{
							t_res = ExecuteUserTypeRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead()))), globals);
						}
						else
						{
							// Label 1 makes call run ExecuteUserTypeRule for each matched frame.
							t_res = (g).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
										globals}));
						}
					}
					break;
				case 1:
					g = MatchOtherPattern(args, this.env, globals);
					if ((g != KStream.theEmptyStream))
					{
						if ((exp != MigrationSymbols.Callxoperator))
						{
							t_res = ExecuteOtherRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead()))), globals);
						}
						else
						{
							// Label 0 makes call run ExecuteOtherRule for each matched frame.
							t_res = (g).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
										globals}));
						}
					}
					break;
				case 0:
					// The empty clause needs no matcher: it succeeds only on nil and adjoins the
					// head of PairFrame.nil, binding no new variables.
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						g = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						t_res = ExecuteEmptyRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(g.getHead()))), globals);
					}
					else
					{
						// Marks a failed match so the fallback below takes over.
						g = KStream.theEmptyStream;
					}
					break;
			}
			// On no match, stream mode yields the empty stream, meaning no solutions. Single mode
			// returns a SymbolAtom exp unchanged and raises OutOfTheLanguageException for any
			// other exp.
			if ((g == KStream.theEmptyStream))
			{
				if ((exp == MigrationSymbols.Callxoperator))
				{
					t_res = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						t_res = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return t_res;
		}
		/// <summary>
		/// The copy passes null globals, which the constructor does not store, so only the id and
		/// the new environment carry over.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ForceTypesToComInteropClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Succeeds only when the list is non-empty and AMHelper.isType accepts its head as
		/// VbArgument. For example, (a b c) with a as an argument gives Arg = a and, through
		/// MatchArgumentRest, Rest = segment (b c). A nil list or a head of another type gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbArgument, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Arg, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// exp now points past the head, so Rest receives only the tail.
			return MatchArgumentRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is itself returned as the match result. Rest binds a SegmentAtom running
			// from exp to nil, i.e. the whole remaining tail, which is empty when the head was the
			// last element.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteArgumentRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds a new head with MUtils.the_sexecuting from the Type symbol and the bound Arg.
			// It conses that head onto the Rest elements, spliced by appending the segment to nil,
			// and reapplies ForceTypesToComInterop to the rebuilt list.
			return env.lookupVariable(MigrationSymbols.ForceTypesToComInterop).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.Arg)).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Same shape as MatchArgumentPattern, but the head must pass isType for VbUserType and is
		/// bound to Type rather than Arg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchUserTypeRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the tail after the user-type head as the Rest segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteUserTypeRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the the_sexecuting form of ForceToComInterop over the bound Type to an empty
			// argument list. Its result is discarded, so forceAllSolutions is what runs that
			// stream in full before the rest of the list is processed.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ForceToComInterop, env.lookupVariable(MigrationSymbols.Type)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
			// After handling the user type, recursion continues on the tail only, so the type
			// itself is dropped from the returned list.
			return env.lookupVariable(MigrationSymbols.ForceTypesToComInterop).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		/// <summary>
		/// The fallback matcher: it accepts any head, binding it to Other, and fails only on an
		/// empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Other, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchOtherRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds the tail after the unconstrained head as the Rest segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOtherRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Drops the head entirely and reapplies ForceTypesToComInterop to the Rest elements;
			// for example, (x y) leads to the call on (y).
			return env.lookupVariable(MigrationSymbols.ForceTypesToComInterop).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteEmptyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Base case of the recursion: an empty input list maps to nil.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Callback for the flatmap calls in apply. Each label matches the one used there, arg is
		/// one matched frame, and state[0] is the globals captured when the GenericInternalFunction
		/// was built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t_res = null;
			switch (label)
			{
				case 2:
					// addjoinresult is a static field on InternalFunction shared by all callers;
					// it is written here and passed straight to the rule.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					t_res = ExecuteArgumentRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					t_res = ExecuteUserTypeRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					t_res = ExecuteOtherRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return t_res;
		}
	}
}
