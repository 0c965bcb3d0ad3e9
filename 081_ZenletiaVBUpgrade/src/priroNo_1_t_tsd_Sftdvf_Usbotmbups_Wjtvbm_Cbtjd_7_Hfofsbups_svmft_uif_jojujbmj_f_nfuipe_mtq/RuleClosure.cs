/*
 * Implements a set of rewrite rules, picked by closureid, that build syntax trees for a form's
 * generated InitializeComponent method and its helper statements. apply dispatches on the id. Each
 * rule first matches its argument list, binding pattern variables such as Name or FormName into a
 * frame. A Build or Map method then extends env with that frame and assembles output by looking up
 * constructor functions (Dot, CallMarker, Assign, Segment and others) through SymbolCatalog and
 * applying them. Ids 2 and 4 take no arguments and hand a new id-3 or id-5 closure to MapSegment,
 * and KStream.theEmptyStream signals a failed match.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	
	/// <summary>
	/// The only state added to ClosureAtom is closureid; getcopy rebuilds a closure from it and a
	/// new environment.
	/// </summary>
	[Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs: 0 builds InitializeComponent, 1 the components setup, 2 and
		/// 4 the BeginInit and EndInit maps, 3 and 5 a single BeginInit or EndInit call; any other
		/// value matches no case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Applies MapSegment to two arguments, a fresh id-5 closure and the CurrentFormActivex
		/// value; the new closure captures env, which apply has already extended before calling
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapEndInit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MapSegment).apply((new RuleClosure(5, env, globals )).crossCons(env.lookupVariable(SymbolCatalog.CurrentFormActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts a list of exactly one element: the test fails when exp is nil or has a tail, so
		/// (x) binds Name to x and returns the frame, while () or (x y) return theEmptyStream,
		/// which apply reads as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndInitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding( new Binding(SymbolCatalog.Name, (exp.car) ) );
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEndInitCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each Id argument is a one-element list built on first use and kept in a TokenTable
			// cache field, so later calls reuse the same Compound; CompoundCache09 is shared with
			// BuildBeginInitCall.
			Flowable castType = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache09 ?? (TokenTable.CompoundCache09 = new Compound(TokenTable.CTypeName, Compound.nil)), null, globals);
			// Builds a Dot node from This and the Name binding wrapped by AmpId, then ArrowRes,
			// then ResArrow, innermost first; Name comes from the frame MatchEndInitArgs added to
			// env.
			Flowable controlReference = env.lookupVariable(SymbolCatalog.Dot).apply(
				env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.ResArrow).apply(
						env.lookupVariable(SymbolCatalog.ArrowRes).apply(
							env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable supportInitializeType = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache08 ?? (TokenTable.CompoundCache08 = new Compound(TokenTable.SupportInitializeName, Compound.nil)), null, globals);
			// Wraps the control reference in a CallMarker on the CTypeName identifier whose Param
			// list holds the reference and the SupportInitializeName type, giving the expression
			// EndInit is called on.
			Flowable castControl = env.lookupVariable(SymbolCatalog.CallMarker).apply(
				castType.crossCons(
					env.lookupVariable(SymbolCatalog.Param).apply(controlReference.crossCons(supportInitializeType.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable endInitName = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache06 ?? (TokenTable.CompoundCache06 = new Compound(TokenTable.EndInitName, Compound.nil)), null, globals);
			// The final node calls EndInitName on that expression with an empty Param list.
			return env.lookupVariable(SymbolCatalog.CallMarker).apply(
				env.lookupVariable(SymbolCatalog.Dot).apply(castControl.crossCons(endInitName.crossCons(Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Param).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same shape as MapEndInit, but hands MapSegment an id-3 closure, so the BeginInit rule is
		/// used instead of EndInit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapBeginInit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MapSegment).apply((new RuleClosure(3, env, globals )).crossCons(env.lookupVariable(SymbolCatalog.CurrentFormActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same one-element test as MatchEndInitArgs, binding Name for BuildBeginInitCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeginInitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding( new Binding(SymbolCatalog.Name, (exp.car) ) );
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBeginInitCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches BuildEndInitCall step for step except that the member named is
			// BeginInitName, cached in CompoundCache07.
			Flowable castType = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache09 ?? (TokenTable.CompoundCache09 = new Compound(TokenTable.CTypeName, Compound.nil)), null, globals);
			Flowable controlReference = env.lookupVariable(SymbolCatalog.Dot).apply(
				env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.ResArrow).apply(
						env.lookupVariable(SymbolCatalog.ArrowRes).apply(
							env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable supportInitializeType = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache08 ?? (TokenTable.CompoundCache08 = new Compound(TokenTable.SupportInitializeName, Compound.nil)), null, globals);
			Flowable castControl = env.lookupVariable(SymbolCatalog.CallMarker).apply(
				castType.crossCons(
					env.lookupVariable(SymbolCatalog.Param).apply(controlReference.crossCons(supportInitializeType.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable beginInitName = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache07 ?? (TokenTable.CompoundCache07 = new Compound(TokenTable.BeginInitName, Compound.nil)), null, globals);
			return env.lookupVariable(SymbolCatalog.CallMarker).apply(
				env.lookupVariable(SymbolCatalog.Dot).apply(castControl.crossCons(beginInitName.crossCons(Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Param).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same one-element test, but the element is bound to FormName, which BuildComponentsSetup
		/// reads when it emits the form's type expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComponentsSetupArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding( new Binding(SymbolCatalog.FormName, (exp.car) ) );
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildComponentsSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Target of the first assignment; CompoundCache16 is reused below for the tooltip's
			// constructor argument.
			Flowable thisComponents = env.lookupVariable(SymbolCatalog.Dot).apply(
				env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache16 ?? (TokenTable.CompoundCache16 = new Compound(TokenTable.ComponentsName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable containerType = env.lookupVariable(SymbolCatalog.UserType).apply(TokenTable.CompoundCache15 ?? (TokenTable.CompoundCache15 = new Compound(TokenTable.ContainerTypeName, Compound.nil)), null, globals);
			// Assigns a New of the ContainerTypeName type with an empty Param list.
			Flowable componentsAssignment = env.lookupVariable(SymbolCatalog.Assign).apply(
				thisComponents.crossCons(
					env.lookupVariable(SymbolCatalog.New).apply(containerType.crossCons(env.lookupVariable(SymbolCatalog.Param).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			
			Flowable resourcesDeclaration;
			// Only a head that is the very Globals.FALSE object counts as false, so any other head
			// value takes the resources branch.
			if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.CurrentFormHasResources).getHead(), Globals.FALSE))
			{
				Flowable resourceManagerType = env.lookupVariable(SymbolCatalog.UserType).apply(TokenTable.CompoundCache14 ?? (TokenTable.CompoundCache14 = new Compound(TokenTable.ResourceManagerTypeName, Compound.nil)), null, globals);
				Flowable typeOperator;
				// GenerateCsharp picks TypeofName when its head is not FALSE, otherwise
				// GetTypeName, as the operator applied to the form name.
				if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead(), Globals.FALSE))
				{
					typeOperator = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache12 ?? (TokenTable.CompoundCache12 = new Compound(TokenTable.TypeofName, Compound.nil)), null, globals);
				}
				else
				{
					typeOperator = env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache13 ?? (TokenTable.CompoundCache13 = new Compound(TokenTable.GetTypeName, Compound.nil)), null, globals);
				}
				Flowable formType = env.lookupVariable(SymbolCatalog.CallMarker).apply(
					typeOperator.crossCons(
						env.lookupVariable(SymbolCatalog.Param).apply(
							env.lookupVariable(SymbolCatalog.Id).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				// Declares ResourcesName, initialized with a New of the ResourceManagerTypeName
				// type whose single parameter is the form type expression.
				Flowable resourcesVariable = env.lookupVariable(SymbolCatalog.Var).apply(
					((Sexp)TokenTable.ResourcesName).crossCons(
						env.lookupVariable(SymbolCatalog.InitValue).apply(
							env.lookupVariable(SymbolCatalog.New).apply(
								resourceManagerType.crossCons(
									env.lookupVariable(SymbolCatalog.Param).apply(formType.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				// The same cached ResourceManagerTypeName node, used again as the declared type
				// paired with the variable.
				Flowable resourcesType = env.lookupVariable(SymbolCatalog.UserType).apply(TokenTable.CompoundCache14 ?? (TokenTable.CompoundCache14 = new Compound(TokenTable.ResourceManagerTypeName, Compound.nil)), null, globals);
				resourcesDeclaration = env.lookupVariable(SymbolCatalog.Segment).apply(
					env.lookupVariable(SymbolCatalog.VariableList).apply(
						env.lookupVariable(SymbolCatalog.Variable).apply(resourcesVariable.crossCons(resourcesType.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// With no resources, Segment is applied to an empty list, so the declaration slot
				// still holds a Segment node.
				resourcesDeclaration = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
			}
			
			// Tooltip target; its constructor below receives this.components rather than no
			// arguments.
			Flowable thisToolTip = env.lookupVariable(SymbolCatalog.Dot).apply(
				env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache11 ?? (TokenTable.CompoundCache11 = new Compound(TokenTable.ToolTipMainName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable toolTipType = env.lookupVariable(SymbolCatalog.UserType).apply(TokenTable.CompoundCache10 ?? (TokenTable.CompoundCache10 = new Compound(TokenTable.ToolTipTypeName, Compound.nil)), null, globals);
			Flowable toolTipContainer = env.lookupVariable(SymbolCatalog.Dot).apply(
				env.lookupVariable(SymbolCatalog.This).apply(Compound.nil, null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache16 ?? (TokenTable.CompoundCache16 = new Compound(TokenTable.ComponentsName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable toolTipAssignment = env.lookupVariable(SymbolCatalog.Assign).apply(
				thisToolTip.crossCons(
					env.lookupVariable(SymbolCatalog.New).apply(
						toolTipType.crossCons(
							env.lookupVariable(SymbolCatalog.Param).apply(toolTipContainer.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			
			// Output order is the components assignment, then the resources declaration joined
			// with crossAppend, then the tooltip assignment; the tooltip constructor reads
			// this.components, so keeping that assignment first sets it before the read in the
			// generated code.
			return env.lookupVariable(SymbolCatalog.Segment).apply(componentsAssignment.crossCons(resourcesDeclaration.crossAppend(toolTipAssignment.crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Requires exactly six elements and binds them in order to FormName, ControlsNew,
		/// PropertiesSet, EventHandlers, CodeBeforePropsSet and CodeAfterPropsSet; any other
		/// length, the empty list included, returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializeComponentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 6)
			{
				frame = frame.addBinding( new Binding(SymbolCatalog.FormName, (exp.car) ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(SymbolCatalog.ControlsNew, (exp.car) ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(SymbolCatalog.PropertiesSet, (exp.car) ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(SymbolCatalog.EventHandlers, (exp.car) ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(SymbolCatalog.CodeBeforePropsSet, (exp.car) ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Binding(SymbolCatalog.CodeAfterPropsSet, (exp.car) ) );
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrites PropertiesSet in forced steps: PreProcessProperties, then CallsSet is defined
		/// by ExtractCallsFromProperties, SegmentMinus removes CallsSet from the set it came from,
		/// and CleanCallProperties runs last. Then builds a Private Method named
		/// InitializeComponentName returning Void, no arguments, a DebuggerStepThroughName
		/// attribute, and a Seq body appended in order: AddInitializeComponentFirstLines,
		/// ControlsNew, AddActivexBeginInit, AddSuspendLayout, CodeBeforePropsSet,
		/// OrderPropertiesForEachControl, CodeAfterPropsSet, AddActivexEndInit,
		/// AddSuspendEndLayout.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildInitializeComponent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.PropertiesSet, env.lookupVariable(SymbolCatalog.PreProcessProperties).apply(env.lookupVariable(SymbolCatalog.PropertiesSet).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CallsSet, env.lookupVariable(SymbolCatalog.ExtractCallsFromProperties).apply(env.lookupVariable(SymbolCatalog.PropertiesSet).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			env.setVariable(SymbolCatalog.PropertiesSet, env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.PropertiesSet).crossCons(env.lookupVariable(SymbolCatalog.CallsSet).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.PropertiesSet, env.lookupVariable(SymbolCatalog.CleanCallProperties).apply(env.lookupVariable(SymbolCatalog.PropertiesSet).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable returnType = env.lookupVariable(SymbolCatalog.Void).apply(Compound.nil, null, globals);
			Flowable arguments = env.lookupVariable(SymbolCatalog.ArgsMarker).apply(Compound.nil, null, globals);
			Flowable debuggerStepThroughAttribute = env.lookupVariable(SymbolCatalog.AttributeList).apply(
				env.lookupVariable(SymbolCatalog.Attribute).apply(
					env.lookupVariable(SymbolCatalog.CallMarker).apply(
						env.lookupVariable(SymbolCatalog.Id).apply(TokenTable.CompoundCache17 ?? (TokenTable.CompoundCache17 = new Compound(TokenTable.DebuggerStepThroughName, Compound.nil)), null, globals).crossCons(
							env.lookupVariable(SymbolCatalog.Param).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			Flowable body = env.lookupVariable(SymbolCatalog.Seq).apply(
				env.lookupVariable(SymbolCatalog.AddInitializeComponentFirstLines).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(Compound.nil), null, globals).crossAppend(
					env.lookupVariable(SymbolCatalog.ControlsNew).crossAppend(
						env.lookupVariable(SymbolCatalog.AddActivexBeginInit).apply(Compound.nil, null, globals).crossAppend(
							env.lookupVariable(SymbolCatalog.AddSuspendLayout).apply(Compound.nil, null, globals).crossAppend(
								env.lookupVariable(SymbolCatalog.CodeBeforePropsSet).crossAppend(
									env.lookupVariable(SymbolCatalog.OrderPropertiesForEachControl).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(env.lookupVariable(SymbolCatalog.ControlsNew).crossCons(env.lookupVariable(SymbolCatalog.PropertiesSet).crossCons(env.lookupVariable(SymbolCatalog.CallsSet).crossCons(env.lookupVariable(SymbolCatalog.EventHandlers).crossCons(Compound.nil))))), null, globals).crossAppend(
										env.lookupVariable(SymbolCatalog.CodeAfterPropsSet).crossAppend(
											env.lookupVariable(SymbolCatalog.AddActivexEndInit).apply(Compound.nil, null, globals).crossAppend(
												env.lookupVariable(SymbolCatalog.AddSuspendEndLayout).apply(Compound.nil, null, globals).crossAppend(Compound.nil))))))))), null, globals);
			return env.lookupVariable(SymbolCatalog.Method).apply(((Sexp)TokenTable.InitializeComponentName).crossCons(returnType.crossCons(arguments.crossCons(debuggerStepThroughAttribute.crossCons(body.crossCons(env.lookupVariable(SymbolCatalog.Private).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
		}
		
		
		/// <summary>
		/// Passes env to ClosureAtom and does not keep globals, so the null that getcopy passes has
		/// no effect here.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher for closureid and builds only when it returns a frame, extending env
		/// with that frame; on a failed match result stays null until the fallback below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable maybeEnv = null;
			unchecked
			{
				switch( closureid )
				{
					case 5: 
					{
						maybeEnv = MatchEndInitArgs(args, env, globals);
						if( !object.ReferenceEquals(maybeEnv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							result = BuildEndInitCall(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						break;
					}
					case 3: 
					{
						maybeEnv = MatchBeginInitArgs(args, env, globals);
						if( !object.ReferenceEquals(maybeEnv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							result = BuildBeginInitCall(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						break;
					}
					case 4: 
					{
						// Ids 4 and 2 accept only an empty argument list; any argument makes them
						// report no match.
						if ((args == Compound.nil))
						{
							// With nothing to bind, PairFrame.nil is the frame adjoined before
							// mapping.
							maybeEnv = PairFrame.nil;
							result = MapEndInit(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						else
						{
							maybeEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
					case 2: 
					{
						if ((args == Compound.nil))
						{
							maybeEnv = PairFrame.nil;
							result = MapBeginInit(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						else
						{
							maybeEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						break;
					}
					case 1: 
					{
						maybeEnv = MatchComponentsSetupArgs(args, env, globals);
						if( !object.ReferenceEquals(maybeEnv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							result = BuildComponentsSetup(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						break;
					}
					case 0: 
					{
						maybeEnv = MatchInitializeComponentArgs(args, env, globals);
						if( !object.ReferenceEquals(maybeEnv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
						{
							result = BuildInitializeComponent(env.adjoin((Frame) maybeEnv.getHead()), globals);
						}
						break;
					}
				}
				// On a failed match, exp decides the result: CallXOperator gives theEmptyStream, a
				// SymbolAtom is returned unchanged, and anything else throws
				// OutOfTheLanguageException. An id outside 0 to 5 leaves maybeEnv null, so this
				// block is skipped and null is returned.
				if (object.ReferenceEquals(maybeEnv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if( exp == SymbolCatalog.CallXOperator )
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return ( new 
							RuleClosure(closureid, env, null) );
		}
		
	}
	
	
}
