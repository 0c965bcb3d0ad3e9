/*
 * Records a declaration in several lookup tables, along with its name, renaming, default-property
 * and signature data, and checks whether its parameters are eligible. It does this through five
 * rule bodies that apply selects by closureid. Small matchers bind frames for argument lists,
 * signature forms and color type names. Each matcher returns either the bound frame or
 * theEmptyStream. When a match or test can give several values, the work is suspended in a
 * GenericInternalFunction or GenericPromise and resumed through call with a label and a saved
 * state array. Every rule body reads and writes variables in the captured Environment, so later
 * steps depend on names that earlier ones define or set.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures25
{
	/// <summary>
	/// A ClosureAtom whose rule body is picked by closureid in apply. call is the single re-entry
	/// point for every labelled continuation this class creates.
	/// </summary>
	[Serializable]
	public class RuleClosure4:ClosureAtom
	{
		/// <summary>
		/// Resumes a suspended step. label selects the continuation, and state holds the values
		/// captured where the GenericInternalFunction or GenericPromise was built, in the same
		/// order, so each cast here must match the array built at that site. arg is one element of
		/// the stream being flatmapped; labels 13 and 14 come from promises and ignore it.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable output=null;
			switch(label)
			{
				// Labels 0 and 3 finish FilterStringArgName and FilterByvalStringArgName when
				// IsString gave several values. A non-FALSE value yields the saved match frame,
				// and FALSE drops it by returning the empty stream at once.
				case 0:
					if(arg != Globals.FALSE)
						output=(Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;
				// Label 1 continues MatchTypedArg after the name test: arg is the accepted frame
				// and state[0] is the list after the name, which becomes DefaultValue.
				case 1:
					output=MatchDefaultValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				// Label 2 resumes the optional-marker run for one of several frames. It restarts
				// MatchOptionalArgs on the remaining list with the original segment start.
				case 2:
					output=MatchOptionalArgs((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 3:
					if(arg != Globals.FALSE)
						output=(Flowable)state[0];
					else 
						return KStream.theEmptyStream;
					break;
				// Labels 4, 5 and 6 are the Byval counterparts of labels 1 and 2, plus the step
				// after the ByvalMarker element.
				case 4:
					output=MatchByvalDefaultValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					output=MatchByvalTypedArg((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 6:
					output=MatchByvalOptionalArgs((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				// Labels 7 to 12 link the override, shadow and rename conflict checks started in
				// RegisterProperty. Each link throws on a symbolic condition and either ends the
				// chain with a non-FALSE value or moves to the next test.
				case 7:
					output=CheckRenamesResult(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 8:
					output=CheckRenamesScheme(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 9:
					output=CheckConflictResult(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 10:
					output=ContinueRenamesCheck(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 11:
					output=CheckShadowsResult(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 12:
					output=ContinueShadowsCheck(arg,(Environment)state[0],(Globals)state[1]);
					break;
				// Label 13 is the last color alternative, OleColorName, reached only when the
				// interleaved stream is forced that far.
				case 13:
					output=MatchOleColor(((Sexp)state[0]),(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				// Label 14 tests ColorConstantsName and interleaves it with a further promise for
				// OleColorName, so the alternatives are produced lazily.
				case 14:
					output=MatchColorConstants((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,13,new object[]{(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
					break;
				}
			return output;
		}
		/// <summary>
		/// Selects the rule body apply runs (0 to 4). getcopy passes it on, so a copy behaves like
		/// the original in a new environment.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only the environment is handed to the base class.
		/// </summary>
		public RuleClosure4(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Matches args against the rule's parameter pattern, then runs the body in env adjoined
		/// with the bound frame. Rules 0, 2 and 4 accept only an empty argument list; rules 1 and 3
		/// accept exactly one argument.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable output=null;
			// anfenv holds the match result. theEmptyStream here marks a failed pattern for the
			// test after the switch.
			Flowable anfenv=null;
			switch(closureid)
			{
				case 0:
					// An empty argument list matches with the empty frame PairFrame.nil, so the
					// body sees env with nothing new bound.
					if(args == Compound.nil)
						{
							anfenv=PairFrame.nil;
							output=SegmentWithLastParam(env.adjoin((Frame)anfenv.getHead()),globals);
						}
					else 
						anfenv=KStream.theEmptyStream;
					break;
				// Rule 1 binds V to its only argument, and its body copies V into NameSymbol.
				case 1:
					anfenv=MatchValueArgument(args,env,globals);
					if(anfenv != KStream.theEmptyStream)
						output=AssignNameSymbol(env.adjoin((Frame)anfenv.getHead()),globals);
					break;
				case 2:
					if(args == Compound.nil)
						{
							anfenv=PairFrame.nil;
							output=MapArgumentsInfo(env.adjoin((Frame)anfenv.getHead()),globals);
						}
					else 
						anfenv=KStream.theEmptyStream;
					break;
				// Rule 3 is the per-entry step that MapArgumentsInfo hands to MapSegment: it binds
				// Param and folds CheckParam into Result.
				case 3:
					anfenv=MatchParamArgument(args,env,globals);
					if(anfenv != KStream.theEmptyStream)
						output=UpdateResult(env.adjoin((Frame)anfenv.getHead()),globals);
					break;
				case 4:
					if(args == Compound.nil)
						{
							anfenv=PairFrame.nil;
							output=RegisterProperty(env.adjoin((Frame)anfenv.getHead()),globals);
						}
					else 
						anfenv=KStream.theEmptyStream;
					break;
			}
			// Handles a failed pattern. For the CallXOperator expression the answer is the empty
			// stream (no solutions), any other SymbolAtom is returned unchanged, and any other
			// expression raises OutOfTheLanguageException.
			if(anfenv == KStream.theEmptyStream)
			{
				if(exp == SymbolRegistry.CallXOperator)
					return KStream.theEmptyStream;
				if(exp is SymbolAtom)
					return exp;
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return output;
		}
		/// <summary>
		/// Rebinds the same rule to another environment, keeping closureid; null is passed for
		/// globals, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure4(closureid,env,null);
		}
		/// <summary>
		/// Body of rule 4: a fixed sequence of side-effecting statements, each run out with
		/// forceAllSolutions before the next starts. It first defines CompleteName by joining
		/// CurrentModuleName, DotSeparator and NameSymbol with StringAppend; module M and name P
		/// give M, then the separator, then P. Later statements read CompleteName, TargetName,
		/// ParserRename, Context and ExtensibilityRename in the order they are defined, so the
		/// steps cannot be reordered. The method returns the outcome of the final global-variable
		/// step.
		/// </summary>
		public Flowable RegisterProperty(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.CompleteName,env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
            // Always tags CompleteName in PropertiesTable with IsPropWithLet. The next statement
            // adds IsPropValueByref only when LastParam is an ArgMarker form, Params is an empty
            // segment, and the IsByval value the_sexecuting gets from LastParam is an empty
            // segment; the first FALSE yields nil and no tag. TargetName then comes from
            // GetRenamedName over a SubDeclMarker query of RenamesQuery, TypeName, NameSymbol and
            // an ArgListMarker of Params plus LastParam. ParserRename copies TargetName, and is
            // set to nil when IsMigratingUsercontrol holds and the overrides, shadows, renames
            // chain gives non-FALSE.
            env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropWithLet).crossCons(Compound.nil))),null,globals).forceAllSolutions();
            ((IsLastParamArgument(env,globals).getHead() == Globals.FALSE?Globals.FALSE:(env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.IsByval,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(Compound.nil),null,globals))).getHead() == Globals.FALSE?(Compound.nil):(env.lookupVariable(SymbolRegistry.PutPropCharac).apply(env.lookupVariable(SymbolRegistry.PropertiesTable).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.IsPropValueByref).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.TargetName,MUtils.the_sexecuting(SymbolRegistry.GetRenamedName,env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals)).apply(Compound.nil,null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.ParserRename,env.lookupVariable(SymbolRegistry.TargetName))).forceAllSolutions();
            ((env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() == Globals.FALSE?Globals.FALSE:CheckOverridesConflict(env,globals).flatmap(new GenericInternalFunction(this,12,new object[]{env,globals}))).getHead() == Globals.FALSE?Globals.TRUE:(env.setVariable(SymbolRegistry.ParserRename,Compound.nil))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.Context,MUtils.the_sexecuting(SymbolRegistry.Properties,env.lookupVariable(SymbolRegistry.RenamingTable)))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.ExtensibilityRename,env.lookupVariable(SymbolRegistry.ExtensibilityRemaning).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
            // Context is the Properties value the_sexecuting reads from RenamingTable.
            // ExtensibilityRename comes from ExtensibilityRemaning on Context, NameSymbol and
            // Modifiers. AddRenaming then records, in order: the qualified name (rebuilt here with
            // StringAppend rather than read from CompleteName), the bare name, ParserRename (nil
            // if cleared above) and ExtensibilityRename.
            MUtils.the_sexecuting(SymbolRegistry.AddRenaming,env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ParserRename).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons(Compound.nil))))),null,globals).forceAllSolutions();
            // Passes the bare and qualified names plus the renaming context to
            // CustommapsPropsRenaming. The following statement calls GenerateOleColorMapping only
            // when IsColorType accepts the type of LastParam. Its arguments include TargetName and
            // an Epair built from CondForOverrideProp on the module, name, LastParam type and
            // access level.
            env.lookupVariable(SymbolRegistry.CustommapsPropsRenaming).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.Context).crossCons(env.lookupVariable(SymbolRegistry.ExtensibilityRename).crossCons(Compound.nil)))),null,globals).forceAllSolutions();
            (IsColorType(env,globals).getHead() == Globals.FALSE?Globals.TRUE:env.lookupVariable(SymbolRegistry.GenerateOleColorMapping).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.TargetName).crossCons(env.lookupVariable(SymbolRegistry.TypeExtendsVbcontrolextender).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.Epair).apply(env.lookupVariable(SymbolRegistry.CondForOverrideProp).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(MUtils.the_sexecuting(SymbolRegistry.TypeName,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))))),null,globals).crossCons(Compound.nil))))),null,globals)).forceAllSolutions();
            // Stores the access level computed from Modifiers under the module and name in
            // SymbolTableEntries.
            MUtils.the_sexecuting(SymbolRegistry.StoreAccessModifier,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals).forceAllSolutions();
            // Passes Self to the InterfacesManager. The next statement makes NameSymbol the
            // module's default property with Puthash only when the IsDefault segment is not empty
            // and GetDefaultPropAllSources finds nothing for the module, so an existing default is
            // left alone.
            MUtils.the_sexecuting(SymbolRegistry.AddDeclsToInterfaceInfo,env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.Self).crossCons(Compound.nil),null,globals).forceAllSolutions();
            (env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.IsDefault).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE?(Compound.nil):(env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?(Compound.nil):env.lookupVariable(SymbolRegistry.Puthash).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(env.lookupVariable(SymbolRegistry.DefaultProperties).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
            (env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.Get,env.lookupVariable(SymbolRegistry.ModuleTmpTable)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?Globals.TRUE:MUtils.the_sexecuting(SymbolRegistry.AddGlobalVar,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolRegistry.TypeName,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals)).forceAllSolutions();
            // Each global entry is added only when ModuleTmpTable has no value for its key: Get
            // uses FALSE as the fallback and IsNull tests the result. The previous statement adds
            // NameSymbol with a FunTypeMarker over Params alone. This one adds NameSymbol followed
            // by TildeLetPrefix, with Params plus LastParam. Both entries carry Modifiers, TRUE
            // and PublicMarker(). An existing key gives TRUE.
            return env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.Get,env.lookupVariable(SymbolRegistry.ModuleTmpTable)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)InteropAtoms.TildeLetPrefix).crossCons(Compound.nil)),null,globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE?Globals.TRUE:MUtils.the_sexecuting(SymbolRegistry.AddGlobalVar,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)InteropAtoms.TildeLetPrefix).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolRegistry.TypeName,env.lookupVariable(SymbolRegistry.LastParam)).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals);
		}
		/// <summary>
		/// TRUE when the head of LastParam's TypeName is a one-argument TypeMarker form whose
		/// argument is equalp to SystemColorConstantsName, ColorConstantsName or OleColorName. The
		/// test only checks that the matcher's result is not theEmptyStream.
		/// </summary>
		public Flowable IsColorType(Environment env,Globals globals)
		{
			return ((MatchColorType(MUtils.the_sexecuting(SymbolRegistry.TypeName,env.lookupVariable(SymbolRegistry.LastParam)).getHead(),PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			  ? Globals.TRUE
			  : Globals.FALSE;
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
		/// holds the arguments; null means the form does not match.
		/// </summary>
		public Flowable MatchColorType(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.TypeMarker)) != null)
			  ? MatchColorTypeBody(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchColorTypeBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly one argument: an empty list, or a list with a second element,
			// fails.
			return ((!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			  ? MatchColorTypeName(exp.car,cframe,env,globals)
			  : KStream.theEmptyStream);
		}
		/// <summary>
		/// Offers the three color names as alternatives. SystemColorConstants is tested at once;
		/// the other two come through promise label 14 and its nested label 13, interleaved with
		/// the first result.
		/// </summary>
		public Flowable MatchColorTypeName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			var proc = cframe;
            Flowable rest = null;
            rest = MatchSystemColorConstants(exp,cframe,env,globals);
            return rest.interleave(new GenericPromise(this,14,new object[]{exp,proc,env,globals}));
		}
		/// <summary>
		/// Each of the three name tests succeeds with its input frame unchanged when exp is equalp
		/// to the expected name, and binds nothing.
		/// </summary>
		public Flowable MatchOleColor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return (exp.equalp(InteropAtoms.OleColorName))
			  ? cframe
			  : KStream.theEmptyStream;
		}
		public Flowable MatchColorConstants(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return (exp.equalp(InteropAtoms.ColorConstantsName))
			  ? cframe
			  : KStream.theEmptyStream;
		}
		public Flowable MatchSystemColorConstants(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return (exp.equalp(InteropAtoms.SystemColorConstantsName))
			  ? cframe
			  : KStream.theEmptyStream;
		}
		/// <summary>
		/// First link of the conflict chain. It builds a PmeSignatureMarker form (PropertyKeyword,
		/// nil, NameSymbol, nil, empty Segment) and destructures its head to bind PmeName and the
		/// other fields. If that works, the result is FALSE unless Vb7NameConflict holds for
		/// PmeName and the scheme for this signature and access level equals OverridesKeyword;
		/// otherwise IsOverridableProp on UserControlLowerPrefix plus PmeName decides.
		/// </summary>
		public Flowable CheckOverridesConflict(Environment env,Globals globals)
		{
			Sexp abinds = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).getHead();
            Flowable frame2 = null;
            if((frame2 = MatchOverridesSignature(abinds, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin((Frame) frame2.getHead());
                return ((env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE)
				? Globals.FALSE
				: ((env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.OverridesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE)
				  ? Globals.FALSE
				  : env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals)));
            }
			else
			{
				// No fields are bound on this path, so the expression below avoids PmeName and
				// returns only the OverridesKeyword scheme comparison.
				frame2 = PairFrame.nil;
				env = (Environment) env.adjoin((Frame) frame2.getHead());
				return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.OverridesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			}
		}
		public Flowable MatchOverridesSignature(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PmeSignatureMarker)) != null)
			  ? BindOverridesSignature(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly five arguments and binds them in order to PmeClass, AccessType,
		/// PmeName, ReturnType and ArgTypes; for (C A N R T), PmeName becomes N. Any other count
		/// gives the empty stream. The Renames and Shadows versions below bind the same fields.
		/// </summary>
		public Flowable BindOverridesSignature(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes,exp.car));
				exp = (Compound) exp.cdr; return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 12 link. A non-FALSE overrides result ends the chain with that value. FALSE moves
		/// on to CheckShadowsConflict, whose values pass through CheckShadowsResult (label 11). A
		/// symbolic condition cannot be decided and throws UnknownErrorException.
		/// </summary>
		public Flowable ContinueShadowsCheck(Sexp arg,Environment env,Globals globals)
		{
			if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE) 
		    {
				return CheckShadowsConflict(env,globals).flatmap(new GenericInternalFunction(this,11,new object[]{env,globals}));
		    }
		    else
		    	return arg;
		}
		/// <summary>
		/// Same shape as CheckOverridesConflict, using ShadowsKeyword and IsShadowableProp. Only
		/// the matched branch goes on to ContinueRenamesCheck (label 10); the unmatched branch
		/// returns the bare scheme comparison.
		/// </summary>
		public Flowable CheckShadowsConflict(Environment env,Globals globals)
		{
			Sexp abinds = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).getHead();
            Flowable frame5 = null;
            if((frame5 = MatchShadowsSignature(abinds, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // env now carries PmeName, which ContinueRenamesCheck reads after receiving env
                // through the state array.
                env = (Environment) env.adjoin((Frame) frame5.getHead());
                return ((env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE)
				? Globals.FALSE
				: ((env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.ShadowsKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE)
				  ? Globals.FALSE
				  : env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals))).flatmap(new GenericInternalFunction(this,10,new object[]{env,globals}));
            }
			else
			{
				frame5 = PairFrame.nil;
				env = (Environment) env.adjoin((Frame) frame5.getHead());
				return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.ShadowsKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).crossCons(env.lookupVariable(SymbolRegistry.GetAccessLevel).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
			}
		}
		/// <summary>
		/// Label 10 link. On FALSE it returns FALSE unless Vb7NameConflict holds for PmeName, the
		/// CheckNotShadowable and CheckRenamesScheme pair yields FALSE, and IsOverridableProp
		/// yields FALSE. After those checks pass, IsShadowableProp on the prefixed name is the
		/// answer, and CheckConflictResult (label 9) passes it on. A non-FALSE input is returned as
		/// it is.
		/// </summary>
		public Flowable ContinueRenamesCheck(Sexp arg,Environment env,Globals globals)
		{
			if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE) 
		    {
				return ((env.lookupVariable(SymbolRegistry.Vb7NameConflict).apply(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE)
				  ? Globals.FALSE
				  : ((CheckNotShadowable(env,globals).flatmap(new GenericInternalFunction(this,8,new object[]{env,globals})).getHead() != Globals.FALSE)
				    ? Globals.FALSE
				    : ((env.lookupVariable(SymbolRegistry.IsOverridableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
				      ? Globals.FALSE
				      : env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals)))).flatmap(new GenericInternalFunction(this,9,new object[]{env,globals}));
		    }
            else
			{
				return arg;
			}
		}
		/// <summary>
		/// TRUE only when the signature matches and IsShadowableProp is FALSE for
		/// UserControlLowerPrefix plus PmeName; an unmatched signature gives FALSE. Its caller
		/// feeds this through CheckRenamesScheme, so FALSE falls through to the Renames scheme
		/// test.
		/// </summary>
		public Flowable CheckNotShadowable(Environment env,Globals globals)
		{
			Sexp abinds = env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).getHead();
            Flowable frame4 = null;
            if((frame4 = MatchRenamesSignature(abinds, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin((Frame) frame4.getHead());
                return (env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Sexp)InteropAtoms.UserControlLowerPrefix).crossCons(env.lookupVariable(SymbolRegistry.PmeName).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
				? Globals.FALSE
				: Globals.TRUE;
            }
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchRenamesSignature(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PmeSignatureMarker)) != null)
			  ? BindRenamesSignature(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable BindRenamesSignature(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes,exp.car));
				exp = (Compound) exp.cdr; return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 8: a TRUE from CheckNotShadowable passes through. FALSE is replaced by whether the
		/// scheme equals RenamesKeyword, then checked by CheckRenamesResult (label 7). Here
		/// GetConflictResolutionScheme gets only the signature, without the access level the
		/// overrides and shadows checks pass.
		/// </summary>
		public Flowable CheckRenamesScheme(Sexp arg,Environment env,Globals globals)	
		{
			if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE) 
		    {
				return env.lookupVariable(SymbolRegistry.IsEqual).apply(((Sexp)InteropAtoms.RenamesKeyword).crossCons(env.lookupVariable(SymbolRegistry.GetConflictResolutionScheme).apply(env.lookupVariable(SymbolRegistry.PmeSignatureMarker).apply(((Sexp)InteropAtoms.PropertyKeyword).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals).crossCons(Compound.nil))))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,7,new object[]{env,globals}));
		    }
		          else
			         return arg;
		}
		/// <summary>
		/// Labels 7, 9 and 11 use this method and the two identical filters below. They only reject
		/// symbolic values; FALSE and any other value come back unchanged.
		/// </summary>
		public Flowable CheckRenamesResult(Sexp arg,Environment env,Globals globals)
		{
		    if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE)
		    	return Globals.FALSE;
		    else
		    	return arg;
		}
		public Flowable CheckConflictResult(Sexp arg,Environment env,Globals globals)
		{
			if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE) 
		    	return Globals.FALSE;
		    else
		    	return arg;
		}
		public Flowable MatchShadowsSignature(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PmeSignatureMarker)) != null)
			  ? BindShadowsSignature(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable BindShadowsSignature(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeClass,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.AccessType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.PmeName,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ReturnType,exp.car));
				exp = (Compound) exp.cdr; cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgTypes,exp.car));
				exp = (Compound) exp.cdr; return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckShadowsResult(Sexp arg,Environment env,Globals globals)
		{
			if(arg.symbolicP()) 
		    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		    if(arg == Globals.FALSE)
		    	return Globals.FALSE;
		    else
		    	return arg;
		}
		/// <summary>
		/// TRUE when the head of LastParam is an ArgMarker form with any number of arguments. The
		/// SSymbol binding the matcher makes is thrown away.
		/// </summary>
		public Flowable IsLastParamArgument(Environment env,Globals globals)
		{
			Sexp abinds = (env.lookupVariable(SymbolRegistry.LastParam)).getHead();
            if((MatchLastParamArgument(abinds, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchLastParamArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgMarker)) != null)
			  ? MatchLastParamArgumentBody(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchLastParamArgumentBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return (BindLastParamSegment(exp,exp, cframe,env,globals));
		}
		/// <summary>
		/// Binds SSymbol to a segment over the whole argument list, so once the functor matches
		/// this pattern cannot fail.
		/// </summary>
		public Flowable BindLastParamSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.SSymbol,new SegmentAtom(exp,Compound.nil))) ;
		}
		/// <summary>
		/// Body of rule 2. Result starts as the EqualSign test of SegmentLength(Params) against
		/// OneAtom. Only when that holds is each entry of GetArgumentsInfo for the qualified module
		/// and name passed to a new rule 3 closure, built over this env, through MapSegment. Rule 3
		/// folds each CheckParam into Result as a logical AND: entries giving TRUE then FALSE leave
		/// Result FALSE.
		/// </summary>
		public Flowable MapArgumentsInfo(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.Result,env.lookupVariable(SymbolRegistry.EqualSign).apply(env.lookupVariable(SymbolRegistry.SegmentLength).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil),null,globals).crossCons(((Sexp)InteropAtoms.OneAtom).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
            ((env.lookupVariable(SymbolRegistry.Result).getHead() == Globals.FALSE?Globals.TRUE:(env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure4(3,env,globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.GetArgumentsInfo,env.lookupVariable(SymbolRegistry.SymbolTableEntries)).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
            // Reads Result again so the value reflects the updates made by the mapping above.
            return env.lookupVariable(SymbolRegistry.Result);
		}
		/// <summary>
		/// Matches exactly one argument and binds it to Param; zero arguments, or two or more, give
		/// the empty stream.
		/// </summary>
		public Flowable MatchParamArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(! (((((exp == Compound.nil)) || (((exp.cdr != Compound.nil)))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Param,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Once Result is FALSE it stays FALSE and CheckParam is skipped; otherwise Result takes
		/// CheckParam's value.
		/// </summary>
		public Flowable UpdateResult(Environment env,Globals globals)
		{
			return env.setVariable(SymbolRegistry.Result,(((env.lookupVariable(SymbolRegistry.Result)).getHead() == Globals.FALSE)
			  ? Globals.FALSE
			  : CheckParam((Environment)env,globals)));
		}
		/// <summary>
		/// Destructures Param as an ArgMarker form. For the plain pattern (optional markers, type,
		/// string name, defaults), the answer is TRUE only if PreprocessIsVarModifiedInBody reports
		/// FALSE for ArgName with FALSE, FALSE and IsBody. A form that fits only the Byval pattern
		/// is TRUE without that test, and any other form is FALSE.
		/// </summary>
		public Flowable CheckParam(Environment env,Globals globals)
		{
			Sexp abinds = (env.lookupVariable(SymbolRegistry.Param)).getHead();
            Flowable frame3 = null;
            // The plain pattern is tried first, so a form that fits both patterns goes through the
            // modification test.
            if(((frame3 = MatchArgParam(abinds, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin((Frame) frame3.getHead());
                return ((env.lookupVariable(SymbolRegistry.PreprocessIsVarModifiedInBody).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(((Sexp)Globals.FALSE).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.IsBody).crossCons(Compound.nil)))),null,globals)).getHead() != Globals.FALSE)
				? Globals.FALSE
				: Globals.TRUE;
            }
			else
			{
				return ((MatchByvalArgParam(abinds, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				? Globals.TRUE
				: Globals.FALSE;
			}
		}
		public Flowable MatchByvalArgParam(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgMarker)) != null)
			  ? MatchByvalArgParamBody(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchByvalArgParamBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return (MatchByvalOptionalArgs(exp,exp, cframe,env,globals));
		}
		/// <summary>
		/// The same greedy run as MatchOptionalArgs, but the element after the run must be a bare
		/// ByvalMarker form before the type, name and defaults. Results with several frames resume
		/// through label 6.
		/// </summary>
		public Flowable MatchByvalOptionalArgs(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			var atom = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt,atom));

            Flowable flag = null;
            var proc = cframe;

            while (!(exp == Compound.nil))
            {
                if ((flag = MatchByvalOptionalArg(exp.car,proc,env,globals)) == KStream.theEmptyStream)
                {
                    return MatchByvalMarkerAndArg(exp,cframe,env,globals);
                }
                exp = (Compound)exp.cdr;
                if (flag.isSingletonStream())
                {
                    proc = (Frame) flag.getHead();
                }
                else
                {
                    return flag.flatmap(new GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
                }
                atom.setEnd(exp);
            }
            
            return MatchByvalMarkerAndArg(exp,cframe,env,globals);
		}
		public Flowable MatchByvalOptionalArg(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return (MatchByvalOptionalMarker(exp,cframe,env,globals));
		}
		/// <summary>
		/// Needs one more element, a ByvalMarker form with no arguments; the rest of the list goes
		/// to MatchByvalTypedArg through label 5.
		/// </summary>
		public Flowable MatchByvalMarkerAndArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp == Compound.nil))
				  return MatchByvalMarker(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
			  else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ArgType to the next element and ArgName to the one after. The frame is kept only
		/// if ArgName is a string, and the remainder then goes to MatchByvalDefaultValue through
		/// label 4. A list with fewer than two elements fails.
		/// </summary>
		public Flowable MatchByvalTypedArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp == Compound.nil)) 
			    {
					cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType,exp.car));
					exp = (Compound) exp.cdr;
				  }
				else return KStream.theEmptyStream;
				if(!(exp == Compound.nil)) return (FilterByvalStringArgName(BindByvalArgName(exp.car,cframe,env,globals),env,globals)).flatmap(new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
				else return KStream.theEmptyStream;
		}
		public Flowable MatchByvalDefaultValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return (BindByvalDefaultValue(exp,exp, cframe,env,globals));
		}
		/// <summary>
		/// DefaultValue is the segment of everything left, which may be empty, so this step never
		/// fails.
		/// </summary>
		public Flowable BindByvalDefaultValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Keeps matchresult, which is cast and used as the frame, when IsString on ArgName is
		/// non-FALSE. A result with several values is checked value by value through label 3,
		/// yielding the frame once for each non-FALSE value.
		/// </summary>
		public Flowable FilterByvalStringArgName(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable s = null;
			s = IsByvalArgNameString(env.adjoin((Frame) matchresult),globals);
			if(s == KStream.theEmptyStream) s = KStream.theEmptyStream;
			else if(s.isSingletonStream())
			{
				if(s != Globals.FALSE) s = matchresult;
				else s = KStream.theEmptyStream;
			}
			else s = s.flatmap(new GenericInternalFunction(this,3,new object[]{matchresult}));
			return s;
		}
		public Flowable IsByvalArgNameString(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Compound.nil),null,globals);
		}
		public Flowable BindByvalArgName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName,exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only a ByvalMarker form with no arguments; any argument makes the match fail.
		/// </summary>
		public Flowable MatchByvalMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ByvalMarker)) != null)
			  ? MatchByvalMarkerArgs(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchByvalMarkerArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an OptionalMarker form with no arguments; any argument makes the match
		/// fail.
		/// </summary>
		public Flowable MatchByvalOptionalMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionalMarker)) != null)
			  ? MatchByvalOptionalMarkerArgs(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchByvalOptionalMarkerArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchArgParam(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ArgMarker)) != null)
			  ? MatchArgParamBody(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchArgParamBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return (MatchOptionalArgs(exp,exp, cframe,env,globals));
		}
		/// <summary>
		/// Matches a leading run of bare OptionalMarker forms as the segment Opt, then the typed
		/// argument. atom starts empty at iseg and setEnd widens it after each consumed marker. For
		/// ((OptionalMarker) (OptionalMarker) T n d), Opt covers two elements, ArgType is T,
		/// ArgName is n and DefaultValue is (d). The run is greedy: the first non-marker ends it,
		/// and no shorter run is tried. A marker match with several frames restarts through label
		/// 2.
		/// </summary>
		public Flowable MatchOptionalArgs(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			var atom = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Opt,atom));

            Flowable flag = null;
            var proc = cframe;

            while (!(exp == Compound.nil))
            {
                if ((flag = MatchOptionalArg(exp.car,proc,env,globals)) == KStream.theEmptyStream)
                {
                    // cframe is passed rather than proc. The marker matcher returns its frame
                    // unchanged, so on this path the two hold the same frame.
                    return MatchTypedArg(exp,cframe,env,globals);
                }
                exp = (Compound)exp.cdr;
                if (flag.isSingletonStream())
                {
                    proc = (Frame) flag.getHead();
                }
                else
                {
                    return flag.flatmap(new GenericInternalFunction(this,2,new object[]{exp,iseg,env,globals}));
                }
                atom.setEnd(exp);
            }
            
            return MatchTypedArg(exp,cframe,env,globals);
		}
		public Flowable MatchOptionalArg(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return (MatchOptionalMarker(exp,cframe,env,globals));
		}
		/// <summary>
		/// Binds ArgType and then ArgName from the next two elements, filters on a string ArgName,
		/// and passes the remainder to MatchDefaultValue through label 1. A list with fewer than
		/// two elements fails.
		/// </summary>
		public Flowable MatchTypedArg(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp == Compound.nil)) 
			    {
					cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgType,exp.car));
					exp = (Compound) exp.cdr;
				  }
				else return KStream.theEmptyStream;
				if(!(exp == Compound.nil)) return (FilterStringArgName(BindArgName(exp.car,cframe,env,globals),env,globals)).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
				else return KStream.theEmptyStream;
		}
		public Flowable MatchDefaultValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return (BindDefaultValue(exp,exp, cframe,env,globals));
		}
		public Flowable BindDefaultValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.DefaultValue,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Same filter as FilterByvalStringArgName, resuming through label 0 when IsString yields
		/// several values.
		/// </summary>
		public Flowable FilterStringArgName(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable s = null;
			s = IsArgNameString(env.adjoin((Frame) matchresult),globals);
			if(s == KStream.theEmptyStream) s = KStream.theEmptyStream;
			else if(s.isSingletonStream())
			{
				if(s != Globals.FALSE) s = matchresult;
				else s = KStream.theEmptyStream;
			}
			else s = s.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
			return s;
		}
		public Flowable IsArgNameString(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ArgName).crossCons(Compound.nil),null,globals);
		}
		public Flowable BindArgName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgName,exp));
			return cframe;
		}
		public Flowable MatchOptionalMarker(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OptionalMarker)) != null)
			  ? MatchOptionalMarkerArgs(((Compound)exp).cdr, cframe,env,globals)
			  : KStream.theEmptyStream;
		}
		public Flowable MatchOptionalMarkerArgs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches exactly one argument and binds it to V; any other count fails.
		/// </summary>
		public Flowable MatchValueArgument(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(! (((((exp == Compound.nil)) || (((exp.cdr != Compound.nil)))))))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.V,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 1 body: copies V into NameSymbol with setVariable, unlike the defineVariable calls
		/// in RegisterProperty.
		/// </summary>
		public Flowable AssignNameSymbol(Environment env,Globals globals)
		{
			return env.setVariable(SymbolRegistry.NameSymbol,env.lookupVariable(SymbolRegistry.V));
		}
		/// <summary>
		/// Rule 0 body: the Segment of Params with LastParam appended as its final element. Params
		/// (a b) and LastParam c give the segment over (a b c).
		/// </summary>
		public Flowable SegmentWithLastParam(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Params).crossAppend(env.lookupVariable(SymbolRegistry.LastParam).crossCons(Compound.nil)),null,globals);
		}
	}
}
