/*
 * A closure atom whose closureid picks one of four single-argument goals: 0 looks up an
 * extensibility map for a complete name, 1 and 2 add a support or runtime reference, and 3 accepts
 * only the empty atom or nil. apply matches the argument list into a fresh frame, adjoins it to
 * the captured environment and runs that id's body. AddMappingReferences builds id 1 and 2
 * closures and passes them to MapSegment. call resumes deferred work from case 3: label 0 is a
 * lazy alternative match, label 1 a per-frame continuation.
 */
namespace Zenletia.VBUpgrade.Closures18
{
	#region Using Directives
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.kni;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	#endregion Using Directives
	
	/// <summary>
	/// Behaviour is fixed by closureid at construction; the environment it runs against is the one
	/// given to the base constructor.
	/// </summary>
	[Serializable()]
	public class MappingClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply; ids outside 0 to 3 match no case.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// The globals argument is not kept; each call to apply receives its own.
		/// </summary>
		public MappingClosure(int cid,Environment env,Globals globals):base(env)
		{
			this.closureid=cid;

		}

		/// <summary>
		/// Entry point for the GenericPromise and GenericInternalFunction objects built in this
		/// class; label is the id they were given and state their captured array, so the casts must
		/// follow the order those arrays were filled.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable datashare=null;
				switch(label)
				{
	                   
	                    case 1  :
                         // Label 1 is the flatmap continuation from case 3: each solution frame is
                         // adjoined to env, stored in the static InternalFunction.addjoinresult,
                         // and nil is returned for it.
                         InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                         datashare=ReturnNil(InternalFunction.addjoinresult,(Globals)state[0]);break;
					// Label 0 is the deferred nil alternative from MatchEmptyOrNil; state holds
					// exp, frame, env and globals in that order.
					case 0:datashare=MatchNil((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;
				}
			return datashare;
		}

		/// <summary>
		/// Each case first matches the argument list; a non-empty stream means success, and its
		/// first frame is adjoined to env before the body runs so the bound name can be looked up.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,Globals globals)
		{
			Flowable result=(Flowable) null;
			Flowable possiblyFail1=(Flowable) null;
			bool tryGoalEnd2;
				switch(this.closureid)
				{
	case 2:
		possiblyFail1 = this.BindRefForRuntime(args, this.env, globals);
		tryGoalEnd2 = possiblyFail1 != KStream.theEmptyStream;
		if (tryGoalEnd2)
		{
			 result = this.AddRuntimeReference(this.env.adjoin((Frame) possiblyFail1.getHead()), globals);

		} break;
	case 1:
		possiblyFail1 = this.BindRefForSupport(args, this.env, globals);
		tryGoalEnd2 = possiblyFail1 != KStream.theEmptyStream;
		if (tryGoalEnd2)
		{
			 result = this.AddSupportReference(this.env.adjoin((Frame) possiblyFail1.getHead()), globals);

		} break;
	case 3:
		possiblyFail1 = this.MatchSingleArg(args, this.env, globals);
		tryGoalEnd2 = possiblyFail1 != KStream.theEmptyStream;
		if (tryGoalEnd2)
		{
			// Unless exp is the CallXOperator symbol, only the first match is used and nil
			// returned; under that operator every matched frame goes lazily through call label 1.
			tryGoalEnd2 = exp != MappingSymbols.CallXOperator;
			if (tryGoalEnd2)
			{
				 result = this.ReturnNil(this.env.adjoin((Frame) possiblyFail1.getHead()), globals);

			}
			else
			{
				Globals globals_tbs4 = globals;
				MappingClosure cthis_tbs5 = this;
				int cid_tbs6=1;
				System.Object[] stateparam_tbs3 = new System.Object[]{globals_tbs4};
				InternalFunction excall_tbs7= new GenericInternalFunction(cthis_tbs5, cid_tbs6, stateparam_tbs3);
				result = possiblyFail1.flatmap(excall_tbs7);
			}

		} break;
	case 0:
		possiblyFail1 = this.BindCompleteName(args, this.env, globals);
		tryGoalEnd2 = possiblyFail1 != KStream.theEmptyStream;
		if (tryGoalEnd2)
		{
			 result = this.GetMapping(this.env.adjoin((Frame) possiblyFail1.getHead()), globals);

		} break;
				}

            // On match failure, under CallXOperator the result is the empty stream; otherwise a
            // symbol expression is returned unchanged and any other expression raises
            // OutOfTheLanguageException.
            tryGoalEnd2 = possiblyFail1 != KStream.theEmptyStream;
			if (!tryGoalEnd2)
            {
                bool atomlookup_tbs3 = exp != MappingSymbols.CallXOperator;
                if (!atomlookup_tbs3)
                {
                    result = KStream.theEmptyStream;
                }
                else
				{
					atomlookup_tbs3 = !(exp is SymbolAtom);
					if (!atomlookup_tbs3)
					{

						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
            }

            return result;
		}

		/// <summary>
		/// The copy keeps the id but runs against the given environment; null globals are harmless
		/// since the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			ClosureAtom returner =new  MappingClosure(this.closureid,(Environment)env,(Globals) null);
			return returner;
		}
		/// <summary>
		/// Succeeds only for exactly one argument, e.g. (x) but not () or (x y); it starts from an
		/// empty frame and hands x to MatchEmptyOrNil.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame argFrame_tbs2=(Frame) PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchEmptyOrNil(exp.car,(Frame)argFrame_tbs2,(Environment)env,(Globals)globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Two alternatives merged by interleave: the empty-atom test runs now, while the nil test
		/// is wrapped in a promise with label 0 and evaluated only when the stream is forced
		/// further.
		/// </summary>
		public Flowable MatchEmptyOrNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame argFrame_tbs1=(Frame)cframe;
			Flowable datashare=null;
			datashare=MatchEmptyAtom(exp,(Frame)cframe,(Environment)env,(Globals)globals);
			Flowable auxshare_tbc0= datashare;
			MappingClosure cthis_tbc1= this;
			int cid_tbc2= 0;
			System.Object[] stateparam_tbc3= new System.Object[]{exp,argFrame_tbs1,env,globals};
			Forzable excall_tbc4= new GenericPromise(cthis_tbc1,cid_tbc2,stateparam_tbc3);
			return auxshare_tbc0.interleave(excall_tbc4);
		}

		/// <summary>
		/// Yields the unchanged frame as the solution when exp is nil, otherwise the empty stream.
		/// </summary>
		public Flowable MatchNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil)
				return KStream.theEmptyStream;
			
			return (Flowable)cframe;
		}

		/// <summary>
		/// Uses equalp rather than reference equality, so any atom equal to the empty atom matches.
		/// </summary>
		public Flowable MatchEmptyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp)AtomTable.EmptyAtom))
				return KStream.theEmptyStream;
			else
				return (Flowable)cframe;
		}

		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return (Flowable)Compound.nil;
		}

		/// <summary>
		/// Binds the single argument to CompleteName; any other argument count fails with the empty
		/// stream. BindRefForRuntime and BindRefForSupport do the same with Ref.
		/// </summary>
		public Flowable BindCompleteName(Compound exp, Environment env, Globals globals)
		{
			Frame argFrame_tbs2=(Frame) PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				argFrame_tbs2=(Frame) argFrame_tbs2.addBinding(new Binding(MappingSymbols.CompleteName, (Flowable)exp.car));
				return (Flowable)argFrame_tbs2;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Steps run in order, each forced: normalise CompleteName through
		/// FixCompleteNameForMapping, define ExtensibilityMap from MapManager.GetMap on the name's
		/// string, reset the map to nil if StringPredicate holds for it, and, when custom maps are
		/// enabled and the map is null by NullPredicate, replace it with CustomMappingsGetLambda
		/// applied to the name.
		/// </summary>
		public Flowable GetMapping(Environment env, Globals globals)
		{
			env.setVariable(MappingSymbols.CompleteName, env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals)).forceAllSolutions();
			((Sexp)(env.defineVariable(MappingSymbols.ExtensibilityMap, ((Flowable)ImportUtils.wrapSexp((Sexp)MapManager.GetMap(ImportUtils.unWrapAsString(env.lookupVariable(MappingSymbols.CompleteName)))))))).forceAllSolutions();
			((env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, ((Flowable)((Compound)Compound.nil)))).forceAllSolutions();
			((((env.lookupVariable(MappingSymbols.IsCustomMapsEnabled).getHead() == Globals.FALSE)? Globals.FALSE : env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals)).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MappingSymbols.ExtensibilityMap, env.lookupVariable(MappingSymbols.CustomMappingsGetLambda).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals))).forceAllSolutions();
			// rs1c stays TRUE only when the map is not null by NullPredicate, and only then are
			// mapping references added; the map, possibly nil, is returned either way.
			Flowable rs1c=(Flowable)Globals.TRUE;
			if ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.ExtensibilityMap).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).getHead() != Globals.FALSE))
			{
				Flowable rs2c=(Flowable)Globals.FALSE;
				rs1c=rs2c;
			}
			(((rs1c != Globals.TRUE) ? Globals.TRUE : AddMappingReferences(env,globals))).forceAllSolutions();
			return (Flowable)env.lookupVariable(MappingSymbols.ExtensibilityMap);
		}

		public Flowable AddMappingReferences(Environment env, Globals globals)
		{
			// Parses the last support reference string from MapManager with ReadFromString,
			// evaluates it in the optimized environment, and hands an id 1 closure plus that value
			// to MapSegment; forced here because only the runtime result is returned.
			env.lookupVariable(MappingSymbols.MapSegment).apply(new MappingClosure(1,env,globals).crossCons(env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.ReadFromString).apply(ImportUtils.wrapString((String)MapManager.GetLastMappingSupportReference()).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null,globals).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null,globals).forceAllSolutions();
			// Same pipeline for the runtime reference with an id 2 closure; its unforced result is
			// the return value.
			return env.lookupVariable(MappingSymbols.MapSegment).apply(new MappingClosure(2,env,globals).crossCons(env.lookupVariable(MappingSymbols.Eval).apply(env.lookupVariable(MappingSymbols.ReadFromString).apply(ImportUtils.wrapString((String)MapManager.GetLastMappingRuntimeReference()).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null,globals).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null,globals);
		}

		public Flowable AddRuntimeReference(Environment env, Globals globals)
		{
			// Nested if without braces: the first else belongs to the StringEquals test, the
			// second to the StringPredicate test, so rs2 is TRUE only when Ref is a string not
			// equal to the empty atom.
			Flowable rs2;
			if (env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).getHead() != Globals.FALSE)
			if ((env.lookupVariable(MappingSymbols.StringEquals).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Sexp)AtomTable.EmptyAtom).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null, globals).getHead() != Globals.FALSE))
			{
				rs2=(Flowable)Globals.FALSE;
			}
			else
			{
				rs2=(Flowable)Globals.TRUE;
			}
			else
			{
				rs2=(Flowable)Globals.FALSE;
			}
			// For a valid Ref, AddProjectReference is applied to it; otherwise TRUE is returned
			// and nothing is added.
			return ((rs2.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(MappingSymbols.AddProjectReference).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals));
		}

		public Flowable BindRefForRuntime(Compound exp, Environment env, Globals globals)
		{
			Frame argFrame_tbs2=(Frame) PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				argFrame_tbs2=(Frame) argFrame_tbs2.addBinding(new Binding(MappingSymbols.Ref, (Flowable)exp.car));
				return (Flowable)argFrame_tbs2;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindRefForSupport(Compound exp, Environment env, Globals globals)
		{
			Frame argFrame_tbs2=(Frame) PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				argFrame_tbs2=(Frame) argFrame_tbs2.addBinding(new Binding(MappingSymbols.Ref, (Flowable)exp.car));
				return (Flowable)argFrame_tbs2;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable AddSupportReference(Environment env, Globals globals)
		{
			Flowable rs2;
			if (env.lookupVariable(MappingSymbols.StringPredicate).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals).getHead() != Globals.FALSE)
			if ((env.lookupVariable(MappingSymbols.StringEquals).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Sexp)AtomTable.EmptyAtom).crossCons(((Flowable)((Compound)Compound.nil)))),(Flowable)null, globals).getHead() != Globals.FALSE))
			{
				rs2=(Flowable)Globals.FALSE;
			}
			else
			{
				rs2=(Flowable)Globals.TRUE;
			}
			else
			{
				rs2=(Flowable)Globals.FALSE;
			}
			// For a valid Ref, the function that MUtils.the_sexecuting returns for AddSupportCode
			// and the Helpers value is applied to Ref; otherwise TRUE is returned.
			return ((rs2.getHead() == Globals.FALSE) ? Globals.TRUE : MUtils.the_sexecuting(MappingSymbols.AddSupportCode, env.lookupVariable(MappingSymbols.Helpers)).apply(env.lookupVariable(MappingSymbols.Ref).crossCons(((Flowable)((Compound)Compound.nil))),(Flowable)null, globals));
		}
	}
}
