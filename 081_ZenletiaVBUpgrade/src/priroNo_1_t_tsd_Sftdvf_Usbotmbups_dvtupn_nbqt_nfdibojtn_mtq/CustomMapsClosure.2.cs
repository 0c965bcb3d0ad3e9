/*
 * Implements a closure whose apply chooses, by closureid, one of four pattern procedures. Each
 * procedure pairs a matcher over the argument list with a body that builds a result from the
 * matched variables. A matcher returns KStream.theEmptyStream when it fails, or a Frame (or stream
 * of frames) of bindings. The body then runs in env adjoined with that frame. Under
 * CustomMappingSymbols.CallXOperator, apply runs the body over every match by handing
 * GenericInternalFunction or GenericPromise objects back to this closure, and call routes their
 * labels to the right continuation. The string matchers walk a StringAtom's character list and
 * split it around SyntaxAtoms.DotAtom into SegmentAtom bindings.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	
	/// <summary>
	/// The closureid chosen at construction and the labels handled by call must stay in step with
	/// the GenericInternalFunction and GenericPromise labels created throughout the class.
	/// </summary>
	[Serializable]
	public class CustomMapsClosure : ClosureAtom
	{
		/// <summary>
		/// Picks the apply branch: 3 reads a map for a project and name pair, 2 accepts anything, 1
		/// splits a resolved name, 0 calls ChangeModuleCallOptions on a dotted string.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored here and env goes to the base class; globals is not kept, so getcopy
		/// passes null for it.
		/// </summary>
		public CustomMapsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}
		#region exp implementations
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction and GenericPromise objects
		/// created in this class. label picks the continuation, state holds the values captured
		/// when it was created, and arg is one stream element: a frame, or a flag value to test.
		/// Labels 6, 4 and 2 run the bodies of apply cases 3, 2 and 0 for one matched frame. Label
		/// 5 filters a frame on a flag, labels 3 and 0 resume character scans, and label 1 binds
		/// NewFullName.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable rslt = null;
			switch(label)
			{
				case 6:
					// The adjoined environment is stored in the shared
					// InternalFunction.addjoinresult field and read back on the next line; any
					// code placed between them that also writes this field would change which
					// environment the body sees.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rslt = BuildMatchMap(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 5:
					// Filter used by ContinueMatch, where arg is one value of
					// IsCustomMapsEnabledVar. Any value other than Globals.FALSE passes on the
					// captured match frame in state[0]; FALSE drops it as an empty stream.
					if( (object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
						rslt = (Flowable)state[0];
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rslt = EmptyMatchResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 3:
					// Resumes MatchSegmentChars with the remaining characters and the captured
					// segment start, using this solution's frame as the base frame.
					rslt = MatchSegmentChars((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rslt = ReturnTrueMatch(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					// Per-solution step of MatchSubpatternElement: adds NewFullName, bound to the
					// whole string atom captured in state[0], to each split frame.
					rslt = BindSegmentAtom((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					// Backtracking step of MatchRepeatedSegment: state[0] is the position of the
					// DotAtom just used, so its cdr restarts the scan one element later. The next
					// DotAtom then gives a solution whose S1 reaches past the previous one.
					rslt = MatchRepeatedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],
						(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return rslt;
		}
		#endregion
		
		#region apply
		/// <summary>
		/// Runs the matcher chosen by closureid on args. On a plain call the body runs once, on the
		/// head frame of the match. Under CallXOperator, cases 3, 2 and 0 flatmap every solution
		/// through call instead.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rslt = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				case 3:
					
					 matchresult = MatchSingleItem(args, env, globals);
					if ( !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						
						// Without CallXOperator only the head frame is used, so later solutions of
						// a multi-valued match are not visited.
						if ( (exp != CustomMappingSymbols.CallXOperator) )
						{
							rslt = BuildMatchMap(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						}
						else
						{
							// Label 6 makes call run BuildMatchMap for each frame in the stream.
							rslt = matchresult.flatmap( new GenericInternalFunction(this, 6, new object[] { globals }) );
						}
						
					}
					break;
				case 2:
					
					 matchresult = StartSegmentMatch(args, env, globals);
					if ( !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						
						if ( (exp != CustomMappingSymbols.CallXOperator) )
						{
							rslt = EmptyMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						}
						else
						{
							rslt = matchresult.flatmap( new GenericInternalFunction(this, 4, new object[] { globals }) );
						}
						
					}
					break;
				case 1:
					
					 matchresult = MatchSingleAtom(args, env, globals);
					if ( !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						
						// Case 1 has no CallXOperator branch; its first frame is always used,
						// whatever exp is.
						rslt = RunMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						
					}
					break;
				case 0:
					
					 matchresult = MatchFirstSubpattern(args, env, globals);
					if ( !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						
						if ( (exp != CustomMappingSymbols.CallXOperator) )
						{
							rslt = ReturnTrueMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						}
						else
						{
							rslt = matchresult.flatmap( new GenericInternalFunction(this, 2, new object[] { globals }) );
						}
						
					}
					break;
			}
			
			// Fallback for a failed matcher. Under CallXOperator the failure is an empty stream.
			// Otherwise a symbol exp is returned unchanged and any other exp raises
			// OutOfTheLanguageException.
			if ( (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				
				if ( (exp == CustomMappingSymbols.CallXOperator) )
				{
					rslt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						rslt = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return rslt;
		}
		
		#endregion
		
		#region getcopy
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			ClosureAtom rslt = new CustomMapsClosure(closureid, env, null);
			return rslt;
		}
		#endregion
		
		#region Generated Procedures
		/// <summary>
		/// Matches exactly two arguments: binds ProjectName to the first and CompleteName to the
		/// second, then ContinueMatch keeps the frame only if IsCustomMapsEnabledVar allows it. For
		/// (p n) the frame is {ProjectName=p, CompleteName=n}; (), (p) and (p n x) all give
		/// theEmptyStream.
		/// </summary>
		public Flowable MatchSingleItem(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ProjectName, (Flowable)exp.car) );
				exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// Fails when no second argument is left, or when more than one remains.
			if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return ContinueMatch(AddSegmentBinding(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard step: evaluates IsCustomMapsEnabledVar in env extended with the candidate frame.
		/// matchresult is the frame itself here, so it is cast directly instead of through getHead.
		/// </summary>
		public Flowable ContinueMatch(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rslt;
			
			if ( (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				
				rslt = null;
				rslt = LookupMatchState(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				
				if ( (rslt == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					rslt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					
					// A single flag value is compared with Globals.FALSE directly. Several values
					// are filtered one by one through label 5, and each non-FALSE value yields the
					// same frame again.
					if ( rslt.isSingletonStream() )
					{
						if ( rslt != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
						{
							
							rslt = matchresult;
						}
						else
						{
							
							rslt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						
						rslt = rslt.flatmap( new GenericInternalFunction(this, 5, new object[] { matchresult }) );
					}
				}
				
				return rslt;
			}
		}
		
		public Flowable LookupMatchState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar);
		}
		
		public Flowable AddSegmentBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.CompleteName, (Flowable)exp) );
			return cframe;
		}
		
		/// <summary>
		/// Body of case 3: defines Info as the wrapped string that CustomMaps.GetMapForReference
		/// returns for the bound ProjectName and CompleteName strings, and forces the definition at
		/// once. If NullQuery holds for Info the result is Compound.nil; otherwise Info is parsed
		/// with ReadFromString and that value is returned.
		/// </summary>
		public Flowable BuildMatchMap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			((Sexp)env.defineVariable(CustomMappingSymbols.Info, (Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(CustomMaps.GetMapForReference(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.ProjectName)),Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.CompleteName)))))).forceAllSolutions();
			
			Flowable ff;
			// ff inverts the NullQuery answer: it is FALSE when NullQuery returns anything but
			// FALSE, and TRUE otherwise.
			if ( (env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				ff = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				ff = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			
			if ( (ff.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				
				return env.lookupVariable(CustomMappingSymbols.ReadFromString).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals);
				
			}
		}
		
		/// <summary>
		/// Catch-all matcher for case 2: binds Anything to a SegmentAtom covering every argument
		/// and returns that frame, so it never yields theEmptyStream.
		/// </summary>
		public Flowable StartSegmentMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return StartSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable StartSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Anything, (Flowable)new SegmentAtom(exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}
		
		/// <summary>
		/// Body of case 2: ignores the bindings and yields Compound.nil.
		/// </summary>
		public Flowable EmptyMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Case 1 matcher: accepts exactly one argument and binds it to CompleteName; an empty or
		/// longer list fails.
		/// </summary>
		public Flowable MatchSingleAtom(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.CompleteName, (Flowable)exp.car) );
				return cframe;
				
			}
		}
		
		public Flowable RunMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunMatchWithVariables(env, globals);
		}
		
		/// <summary>
		/// Resolves CompleteName through the procedure that MUtils.the_sexecuting produces from
		/// GetCompleteNameWithProject and the SymbolTableVar value. If the result is a StringAtom
		/// containing a DotAtom character, the characters before the first DotAtom become
		/// ProjectName and those after it become RestName. Segment is then applied to the two
		/// StringSymbol results. Otherwise Segment is applied to ProjectNameVar and CompleteName
		/// unchanged.
		/// </summary>
		public Flowable RunMatchWithVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CustomMappingSymbols.GetCompleteNameWithProject, env.lookupVariable(CustomMappingSymbols.SymbolTableVar)).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).getHead();
			
			Flowable matchresult = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( (matchresult = MatchStringAtom(exp, tempcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				
				return env.lookupVariable(CustomMappingSymbols.Segment).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.ProjectName).crossAppend((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.RestName).crossAppend((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
				
			}
			else
			{
				
				// With no split, an empty PairFrame is adjoined, so the lookups below see no new
				// bindings.
				matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
				
				return env.lookupVariable(CustomMappingSymbols.Segment).apply(env.lookupVariable(CustomMappingSymbols.ProjectNameVar).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
				
			}
		}
		
		/// <summary>
		/// Only string atoms can be split; any other value fails and sends RunMatchWithVariables to
		/// its fallback.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) )
			{
				return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchCharList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentChars(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans characters from exp and builds ProjectName as a SegmentAtom that starts at iseg;
		/// its end moves forward past every character that is not DotAtom. At the first DotAtom the
		/// scan stops and MatchRestOfSegment binds the remainder; if the list runs out first, the
		/// match fails. For characters a b DotAtom c, ProjectName spans a b and RestName spans c.
		/// </summary>
		public Flowable MatchSegmentChars(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// ProjectName is bound before the loop; after that the loop only moves the end of this
			// same segment object with setEnd.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ProjectName, (Flowable)segment) );
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchCheckedHead succeeds for every character except DotAtom, so a non-empty
				// result means the character belongs to ProjectName.
				if ( (matchresult = MatchCheckedHead(exp.car, bframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if ( matchresult.isSingletonStream() )
					{
						bframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead();
					}
					else
					{
						// If the head check ever yields several frames, each one resumes the scan
						// from the next character through label 3.
						return matchresult.flatmap( new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }) );
					}
				}
				else
				{
					
					return MatchRestOfSegment(exp, cframe, env, globals);
				}
				
				segment.setEnd(exp);
				
			}
			// Reached only when no DotAtom was found; MatchRestOfSegment then fails on the empty
			// list.
			return MatchRestOfSegment(exp, cframe, env, globals);
		}
		
		public Flowable MatchCheckedHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ( (MatchEmptyMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Requires exp to start with DotAtom: skips it and binds RestName to everything after it.
		/// An empty list or any other head fails.
		/// </summary>
		public Flowable MatchRestOfSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp((Sexp)SyntaxAtoms.DotAtom)) )
			{
				exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.RestName, (Flowable)new SegmentAtom(exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}
		
		/// <summary>
		/// Returns cframe only when exp equals DotAtom, and theEmptyStream otherwise;
		/// MatchCheckedHead uses the answer inverted.
		/// </summary>
		public Flowable MatchEmptyMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (!exp.equalp((Sexp)SyntaxAtoms.DotAtom)) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Case 0 matcher: needs exactly one argument. It must be a string whose character list has
		/// a DotAtom somewhere after its first character. Each way of splitting at such a DotAtom
		/// is a separate solution, and every solution also binds NewFullName to the string.
		/// </summary>
		public Flowable MatchFirstSubpattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				return MatchSubpatternElement(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSubpatternElement(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchresult = null;
			matchresult = MatchStringSubpattern(exp, cframe, env, globals);
			// Label 1 adds NewFullName to every frame produced by the split.
			return matchresult.flatmap( new GenericInternalFunction(this, 1, new object[] { exp, env, globals }) );
		}
		
		public Flowable BindSegmentAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.NewFullName, (Flowable)exp) );
		}
		
		public Flowable MatchStringSubpattern(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) )
			{
				return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Fails on an empty string or when the first character is DotAtom. Otherwise it drops the
		/// first character and looks for DotAtoms in the rest, so the first character never lands
		/// in S1 or S2.
		/// </summary>
		public Flowable MatchCharSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ( (MatchLiteralMarker(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchRepeatedSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds the first DotAtom at or after exp. S1 is bound to the characters from iseg up to
		/// it, and S2, through MatchSegmentTail, to those after it. The first solution is
		/// interleaved with a label 0 GenericPromise that resumes just past that DotAtom with the
		/// same iseg, so each later DotAtom gives a further solution with a longer S1. Example: x
		/// DotAtom y DotAtom z yields S1=x, S2=y DotAtom z, then S1=x DotAtom y, S2=z.
		/// </summary>
		public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.S1, (Flowable)segment) );
			
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ( (result = MatchSegmentTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// bframe, not cframe, is captured, so the resumed scan binds a fresh S1
					// instead of adding a second one to the same frame.
					return result.interleave( new GenericPromise(this, 0, new object[] { exp, iseg, bframe, env, globals }) );
					
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);
				
			}
			// After the last character MatchSegmentTail sees an empty list and fails, which ends
			// the solutions.
			return MatchSegmentTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same test as MatchRestOfSegment but binds S2: exp must start with DotAtom, which is
		/// skipped.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Sexp)SyntaxAtoms.DotAtom)) )
			{
				exp = exp.cdr;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) );
		}
		
		public Flowable MatchLiteralMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (!exp.equalp((Sexp)SyntaxAtoms.DotAtom)) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		/// <summary>
		/// Body of case 0: calls ChangeModuleCallOptions with NewFullName and Globals.TRUE. The S1
		/// and S2 bindings only decide whether a match exists.
		/// </summary>
		public Flowable ReturnTrueMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(CustomMappingSymbols.ChangeModuleCallOptions).apply(env.lookupVariable(CustomMappingSymbols.NewFullName).crossCons(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable)null, globals);
		}
		#endregion
	}
}
