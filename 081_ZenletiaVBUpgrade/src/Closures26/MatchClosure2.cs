/*
 * Builds the syntax tree for a form's public constructor, named by the New name atom, for the VB
 * upgrade code generator and returns it wrapped in a segment. The method first decides whether a
 * deferred form-load call is needed, and binds that decision, the flag variable name and the load
 * handler name in the environment. Later steps read those bindings back from the environment
 * instead of using the locals. Each optional piece of the constructor body is built either as real
 * code or as an empty segment so that it can be spliced in without special cases. Truth tests
 * throughout compare a result's head by reference with Globals.FALSE, so any head other than FALSE
 * counts as true.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.VBUpgrade.Closures26;
using Zenletia.VBUpgrade.Reports;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures26
{
	public partial class MatchClosure2 : ClosureAtom
	{
		/// <summary>
		/// Every generated node comes from looking up a symbol in env and applying it to an
		/// argument list built with crossCons ending in Compound.nil. The constructor bindings
		/// defined here stay in env after the call returns.
		/// </summary>
		public Flowable Evaluate4(Environment env, Globals globals)
		{
			// notCSharp is the negation of GenerateCSharp, so the form-load call path below can
			// only be enabled for Visual Basic output.
			Flowable notCSharp;
			if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object) Globals.FALSE)
			{
				notCSharp = Globals.FALSE;
			}
			else
			{
				notCSharp = Globals.TRUE;
			}
			Flowable addFormLoadCall;
			// AddFormLoadCall is TRUE only when all four tests pass: the output is not C#, the
			// form has a load event, the load-to-method feature is on, and default-instance code
			// generation is not turned off. Any failed test yields FALSE.
			if (notCSharp.getHead() != (object) Globals.FALSE)
			{
				if (env.lookupVariable(WellKnownSymbols.FormLoadEventPresentSymbol).getHead() != (object) Globals.FALSE)
				{
					// Asks the switchable feature manager, through its IsFeatureOn member, whether
					// the load-to-method switch is on. The switch value is passed as the only
					// argument.
					Flowable loadToMethodOn = MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureLoadToMethodSymbol).crossCons(Compound.nil), null, globals);
					if (loadToMethodOn.getHead() != (object) Globals.FALSE)
					{
						// A non-FALSE result means default-instance code is suppressed. In that
						// case no default-instance field exists to call the load handler on, so
						// the call is not added.
						if (env.lookupVariable(WellKnownSymbols.TurnOffDefInstanceCodeGenSymbol).apply(Compound.nil, null, globals).getHead() != (object) Globals.FALSE)
						{
							addFormLoadCall = Globals.FALSE;
						}
						else
						{
							addFormLoadCall = Globals.TRUE;
						}
					}
					else
					{
						addFormLoadCall = Globals.FALSE;
					}
				}
				else
				{
					addFormLoadCall = Globals.FALSE;
				}
			}
			else
			{
				addFormLoadCall = Globals.FALSE;
			}
			((Sexp) env.defineVariable(WellKnownSymbols.AddFormLoadCallSymbol, addFormLoadCall)).forceAllSolutions();
			((Sexp) env.defineVariable(WellKnownSymbols.FormLoadCallVarNameSymbol, VbUpgradeNameAtoms.MustCallFormLoadName)).forceAllSolutions();
			// MDI forms use a different load handler name. Binding it under FormLoadNameSymbol
			// lets the call built near the end pick up the right member.
			Flowable formLoadName;
			// Example: for an MDI form, FormLoadNameSymbol is bound to MdiFormLoadName. For any
			// other form it is bound to FormLoadName.
			if (env.lookupVariable(WellKnownSymbols.CurrentFormIsMdiSymbol).getHead() != (object) Globals.FALSE)
			{
				formLoadName = VbUpgradeNameAtoms.MdiFormLoadName;
			}
			else
			{
				formLoadName = VbUpgradeNameAtoms.FormLoadName;
			}
			((Sexp) env.defineVariable(WellKnownSymbols.FormLoadNameSymbol, formLoadName)).forceAllSolutions();

			// Segment and method are kept as callables and applied only at the very end to wrap
			// the finished constructor.
			Flowable segment = env.lookupVariable(WellKnownSymbols.SegmentSymbol);
			Flowable method = env.lookupVariable(WellKnownSymbols.MethodSymbol);
			Sexp constructorName = VbUpgradeNameAtoms.NewName;
			// Void type, argument list and body are passed to the method builder in that order,
			// followed by the public modifier.
			Flowable voidType = env.lookupVariable(WellKnownSymbols.VoidPercentSymbol).apply(Compound.nil, null, globals);
			Flowable arguments = env.lookupVariable(WellKnownSymbols.ArgsSymbol).apply(Compound.nil, null, globals);
			Flowable sequence = env.lookupVariable(WellKnownSymbols.SeqSymbol);

			// base.New(...) / base(...)
			Flowable callPercent = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
			// The base-constructor call is built as a call of the member New on the base
			// reference, with an empty parameter list.
			Flowable dot = env.lookupVariable(WellKnownSymbols.DotSymbol);
			Flowable baseReference = env.lookupVariable(WellKnownSymbols.BaseSymbol).apply(Compound.nil, null, globals);
			Flowable idPercent = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
			// The single-element list holding the New name is created once and cached in a static
			// field of VbUpgradeNameAtoms, so later runs reuse the same Compound. The other
			// CachedCompound checks in this method follow the same lazy pattern.
			if ((object) VbUpgradeNameAtoms.CachedCompound47 == null)
			{
				VbUpgradeNameAtoms.CachedCompound47 = new Compound(VbUpgradeNameAtoms.NewName, Compound.nil);
			}
			Flowable baseMember = dot.apply(baseReference.crossCons(idPercent.apply(VbUpgradeNameAtoms.CachedCompound47, null, globals).crossCons(Compound.nil)), null, globals);
			// baseCall is placed first in the body with crossCons, so the base constructor runs
			// before every other generated statement.
			Flowable baseCall = callPercent.apply(baseMember.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);

			// flag that tells whether the load handler still has to be called
			Flowable formLoadCallVariable;
			// This reads the AddFormLoadCall binding defined above. If that flag is FALSE, an
			// empty segment is used so that the body splice below adds nothing.
			if (env.lookupVariable(WellKnownSymbols.AddFormLoadCallSymbol).getHead() == (object) Globals.FALSE)
			{
				formLoadCallVariable = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
			}
			else
			{
				// Declares a Boolean variable, named by the FormLoadCallVarName binding, with the
				// initial value False. The finally clause below sets it to True and the load call
				// tests it.
				Flowable falseValue = env.lookupVariable(WellKnownSymbols.FalseSymbol).apply(Compound.nil, null, globals);
				Flowable initValue = env.lookupVariable(WellKnownSymbols.InitValueSymbol).apply(falseValue.crossCons(Compound.nil), null, globals);
				Flowable varDeclaration = env.lookupVariable(WellKnownSymbols.VarSymbol).apply(env.lookupVariable(WellKnownSymbols.FormLoadCallVarNameSymbol).crossCons(initValue.crossCons(Compound.nil)), null, globals);
				Flowable booleanType = env.lookupVariable(WellKnownSymbols.BooleanSymbol).apply(Compound.nil, null, globals);
				Flowable variable = env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(varDeclaration.crossCons(booleanType.crossCons(Compound.nil)), null, globals);
				// The declaration is wrapped in a variable list so that it can be spliced into the
				// body as one statement.
				formLoadCallVariable = env.lookupVariable(WellKnownSymbols.VariableListSymbol).apply(variable.crossCons(Compound.nil), null, globals);
			}

			// help file setup for the startup module
			Flowable setsHelpFile;
			// Help-file setup is generated only when the project uses help, the current module is
			// the project's startup module, and the project's help file is not empty.
			if (env.lookupVariable(WellKnownSymbols.CurrentProjectUsesHelpSymbol).apply(Compound.nil, null, globals).getHead() != (object) Globals.FALSE)
			{
				Flowable equalPredicate = env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol);
				Flowable project = env.lookupVariable(WellKnownSymbols.GetProjectSymbol).apply(Compound.nil, null, globals);
				Flowable startupModule = env.lookupVariable(WellKnownSymbols.QualaraProjectInfoGetStartupModuleSymbol).apply(project.crossCons(Compound.nil), null, globals);
				// The equality predicate receives the startup module and the current module name.
				// A FALSE result ends the help path at once, and then the help-file test is not
				// evaluated.
				if (equalPredicate.apply(startupModule.crossCons(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE)
				{
					setsHelpFile = Globals.FALSE;
				}
				else
				{
					// The result of the help-file test becomes setsHelpFile itself, so any
					// non-FALSE value it returns enables the help code.
					setsHelpFile = env.lookupVariable(WellKnownSymbols.NotEmptyProjectHelpFileSymbol).apply(Compound.nil, null, globals);
				}
			}
			else
			{
				setsHelpFile = Globals.FALSE;
			}
			Flowable helpFileCode;
			if (setsHelpFile.getHead() == (object) Globals.FALSE)
			{
				helpFileCode = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
			}
			else
			{
				// The help-file statements come from Evaluate2, called with the same env and
				// globals. Its result is spliced into the body just like the empty segment in the
				// other branch.
				helpFileCode = Evaluate2(env, globals);
			}

			// default instance initialization
			Flowable defaultInstanceCode;
			// If default-instance code generation is turned off, this part of the body is an empty
			// segment and none of the default-instance statements are built.
			if (env.lookupVariable(WellKnownSymbols.TurnOffDefInstanceCodeGenSymbol).apply(Compound.nil, null, globals).getHead() != (object) Globals.FALSE)
			{
				defaultInstanceCode = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
			}
			else
			{
				if ((object) VbUpgradeNameAtoms.CachedCompound45 == null)
				{
					VbUpgradeNameAtoms.CachedCompound45 = new Compound(VbUpgradeNameAtoms.Vb6FormDefInstanceFieldName, Compound.nil);
				}
				Flowable defInstance = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound45, null, globals);
				Flowable nothingValue = env.lookupVariable(WellKnownSymbols.NothingSymbol).apply(Compound.nil, null, globals);
				// The outermost test of this part is whether the default-instance field Is
				// Nothing. All the code below runs only while the field is still unset.
				Flowable defInstanceIsNothing = env.lookupVariable(WellKnownSymbols.IsSymbol).apply(defInstance.crossCons(nothingValue.crossCons(Compound.nil)), null, globals);

				if ((object) VbUpgradeNameAtoms.CachedCompound44 == null)
				{
					VbUpgradeNameAtoms.CachedCompound44 = new Compound(VbUpgradeNameAtoms.InitializingDefInstanceFieldName, Compound.nil);
				}
				// initializingDefInstance is the flag field that, when true, leads straight to
				// assigning this to the default instance.
				Flowable initializingDefInstance = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound44, null, globals);

				if ((object) VbUpgradeNameAtoms.CachedCompound45 == null)
				{
					VbUpgradeNameAtoms.CachedCompound45 = new Compound(VbUpgradeNameAtoms.Vb6FormDefInstanceFieldName, Compound.nil);
				}
				Flowable defInstanceTarget = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound45, null, globals);
				Flowable thisValue = env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, null, globals);
				Flowable assignment = env.lookupVariable(WellKnownSymbols.EqualSymbol).apply(defInstanceTarget.crossCons(thisValue.crossCons(Compound.nil)), null, globals);
				// The assignment is wrapped in a sequence because the if builder takes a block,
				// not a bare statement.
				Flowable assignThis = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(assignment.crossCons(Compound.nil), null, globals);

				// The startup-default-instance comment text is read from string resources, so its
				// wording is not fixed here.
				Flowable startupText = env.lookupVariable(WellKnownSymbols.GetStringResSymbol).apply(env.lookupVariable(WellKnownSymbols.IdsOnStartupDefaultInstanceSymbol).crossCons(Compound.nil), null, globals);
				Flowable startupComment = env.lookupVariable(WellKnownSymbols.CommentLineSymbol).apply(startupText.crossCons(Compound.nil), null, globals);

				// The C# output uses the And symbol and the VB output uses AndAlso. Both join the
				// entry-point check with the type check.
				Flowable andOperator;
				if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object) Globals.FALSE)
				{
					andOperator = WellKnownSymbols.AndSymbol;
				}
				else
				{
					andOperator = WellKnownSymbols.AndAlsoSymbol;
				}

				// Not GetExecutingAssembly().EntryPoint Is Nothing
				if ((object) VbUpgradeNameAtoms.CachedCompound43 == null)
				{
					VbUpgradeNameAtoms.CachedCompound43 = new Compound(VbUpgradeNameAtoms.GetExecutingAssemblyName, Compound.nil);
				}
				// This builds GetExecutingAssembly().EntryPoint Is Nothing and then negates it.
				// The result is true only when the running assembly has an entry point.
				Flowable executingAssemblyId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound43, null, globals);
				Flowable executingAssembly = env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(executingAssemblyId.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				if ((object) VbUpgradeNameAtoms.CachedCompound42 == null)
				{
					VbUpgradeNameAtoms.CachedCompound42 = new Compound(VbUpgradeNameAtoms.EntryPointName, Compound.nil);
				}
				Flowable entryPointId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound42, null, globals);
				Flowable entryPointCheck = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(executingAssembly.crossCons(entryPointId.crossCons(Compound.nil)), null, globals);
				Flowable entryPointIsNothing = env.lookupVariable(WellKnownSymbols.IsSymbol).apply(entryPointCheck.crossCons(env.lookupVariable(WellKnownSymbols.NothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable hasEntryPoint = env.lookupVariable(WellKnownSymbols.NotSymbol).apply(entryPointIsNothing.crossCons(Compound.nil), null, globals);

				// The C# output compares the types with the equals operator, while the VB output
				// uses Is.
				Flowable comparisonOperator;
				if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object) Globals.FALSE)
				{
					comparisonOperator = WellKnownSymbols.EqualsOpSymbol;
				}
				else
				{
					comparisonOperator = WellKnownSymbols.IsSymbol;
				}

				// GetExecutingAssembly().EntryPoint.DeclaringType
				if ((object) VbUpgradeNameAtoms.CachedCompound43 == null)
				{
					VbUpgradeNameAtoms.CachedCompound43 = new Compound(VbUpgradeNameAtoms.GetExecutingAssemblyName, Compound.nil);
				}
				// The assembly and entry-point nodes are built again instead of reusing the ones
				// above, so each expression tree gets its own nodes.
				Flowable assemblyId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound43, null, globals);
				Flowable assembly = env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(assemblyId.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				if ((object) VbUpgradeNameAtoms.CachedCompound42 == null)
				{
					VbUpgradeNameAtoms.CachedCompound42 = new Compound(VbUpgradeNameAtoms.EntryPointName, Compound.nil);
				}
				Flowable entryPoint = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(assembly.crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound42, null, globals).crossCons(Compound.nil)), null, globals);
				if ((object) VbUpgradeNameAtoms.CachedCompound41 == null)
				{
					VbUpgradeNameAtoms.CachedCompound41 = new Compound(VbUpgradeNameAtoms.DeclaringTypeName, Compound.nil);
				}
				// The declaring type of the entry point is compared with this.GetType() to decide
				// whether this form is the startup object.
				Flowable declaringType = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(entryPoint.crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound41, null, globals).crossCons(Compound.nil)), null, globals);

				// this.GetType()
				Flowable thisReference = env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, null, globals);
				if ((object) VbUpgradeNameAtoms.CachedCompound40 == null)
				{
					VbUpgradeNameAtoms.CachedCompound40 = new Compound(VbUpgradeNameAtoms.GetTypeName, Compound.nil);
				}
				Flowable getTypeMember = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(thisReference.crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound40, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable getTypeCall = env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(getTypeMember.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable isStartupType = comparisonOperator.apply(declaringType.crossCons(getTypeCall.crossCons(Compound.nil)), null, globals);
				// Example: in VB this produces roughly "Not GetExecutingAssembly().EntryPoint Is
				// Nothing AndAlso GetExecutingAssembly().EntryPoint.DeclaringType Is
				// Me.GetType()".
				Flowable isStartupForm = andOperator.apply(hasEntryPoint.crossCons(isStartupType.crossCons(Compound.nil)), null, globals);

				if ((object) VbUpgradeNameAtoms.CachedCompound45 == null)
				{
					VbUpgradeNameAtoms.CachedCompound45 = new Compound(VbUpgradeNameAtoms.Vb6FormDefInstanceFieldName, Compound.nil);
				}
				Flowable startupTarget = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound45, null, globals);
				Flowable startupAssignment = env.lookupVariable(WellKnownSymbols.EqualSymbol).apply(startupTarget.crossCons(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable assignStartupInstance = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(startupAssignment.crossCons(Compound.nil), null, globals);
				// The default instance is set to this only when the startup test holds. The
				// resource comment comes first inside the try block.
				Flowable startupIf = env.lookupVariable(WellKnownSymbols.IfSymbol).apply(isStartupForm.crossCons(assignStartupInstance.crossCons(Compound.nil)), null, globals);
				Flowable tryBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(startupComment.crossCons(startupIf.crossCons(Compound.nil)), null, globals);

				Flowable handlerClause;
				// Without the form-load call, the try has an empty catch. With it, the try instead
				// gets a finally clause that sets the call flag to True, so the flag is set even
				// if the startup test throws.
				if (env.lookupVariable(WellKnownSymbols.AddFormLoadCallSymbol).getHead() == (object) Globals.FALSE)
				{
					Flowable emptyBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(Compound.nil, null, globals);
					handlerClause = env.lookupVariable(WellKnownSymbols.CatchSymbol).apply(emptyBlock.crossCons(Compound.nil), null, globals);
				}
				else
				{
					Flowable callFlagTarget = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.FormLoadCallVarNameSymbol).crossCons(Compound.nil), null, globals);
					Flowable trueValue = env.lookupVariable(WellKnownSymbols.TrueSymbol).apply(Compound.nil, null, globals);
					Flowable setCallFlag = env.lookupVariable(WellKnownSymbols.EqualSymbol).apply(callFlagTarget.crossCons(trueValue.crossCons(Compound.nil)), null, globals);
					Flowable finallyBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(setCallFlag.crossCons(Compound.nil), null, globals);
					handlerClause = env.lookupVariable(WellKnownSymbols.FinallySymbol).apply(finallyBlock.crossCons(Compound.nil), null, globals);
				}
				// crossAppend splices the handler clause into the try's argument list after the
				// try block.
				Flowable tryStatement = env.lookupVariable(WellKnownSymbols.TrySymbol).apply(tryBlock.crossCons(handlerClause.crossAppend(Compound.nil)), null, globals);
				Flowable elseBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(tryStatement.crossCons(Compound.nil), null, globals);
				Flowable elseBranch = env.lookupVariable(WellKnownSymbols.ElseSymbol).apply(elseBlock.crossCons(Compound.nil), null, globals);
				// Resulting shape: If field Is Nothing, then If initializing, assign this to the
				// field, Else Try the startup test. The whole thing is wrapped in a segment so
				// that it can be spliced into the body.
				Flowable initializingIf = env.lookupVariable(WellKnownSymbols.IfSymbol).apply(initializingDefInstance.crossCons(assignThis.crossCons(elseBranch.crossCons(Compound.nil))), null, globals);
				Flowable innerBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(initializingIf.crossCons(Compound.nil), null, globals);
				Flowable outerBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(innerBlock.crossCons(Compound.nil), null, globals);
				Flowable nothingIf = env.lookupVariable(WellKnownSymbols.IfSymbol).apply(defInstanceIsNothing.crossCons(outerBlock.crossCons(Compound.nil)), null, globals);
				defaultInstanceCode = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(nothingIf.crossCons(Compound.nil), null, globals);
			}

			// The pre-InitializeComponent invocations are taken as they are bound in env, while
			// the additional ones pass through the ResTo symbol first. Both are spliced in before
			// InitializeComponent.
			Flowable preInitialize = env.lookupVariable(WellKnownSymbols.PreInitializeComponentInvokeSymbol);
			Flowable additionalPreInitialize = env.lookupVariable(WellKnownSymbols.ResToSymbol).apply(env.lookupVariable(WellKnownSymbols.AdditionalPreInitializeComponentInvokeSymbol).crossCons(Compound.nil), null, globals);
			// The designer comment, also from string resources, goes directly before the
			// InitializeComponent() call it describes.
			Flowable designerText = env.lookupVariable(WellKnownSymbols.GetStringResSymbol).apply(env.lookupVariable(WellKnownSymbols.IdsCallRequiredWindowsFormDesignerSymbol).crossCons(Compound.nil), null, globals);
			Flowable designerComment = env.lookupVariable(WellKnownSymbols.CommentLineSymbol).apply(designerText.crossCons(Compound.nil), null, globals);
			if ((object) VbUpgradeNameAtoms.CachedCompound39 == null)
			{
				VbUpgradeNameAtoms.CachedCompound39 = new Compound(VbUpgradeNameAtoms.InitializeComponentName, Compound.nil);
			}
			Flowable initializeComponentId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound39, null, globals);
			Flowable initializeComponentCall = env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(initializeComponentId.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			// The extension-methods mapping support call comes right after InitializeComponent and
			// before the form-load call.
			Flowable extensionMappingCall = env.lookupVariable(WellKnownSymbols.GenerateExtensionMethodsMappingSupportCallSymbol).apply(Compound.nil, null, globals);

			// call of the load handler when it has not run yet
			Flowable formLoadCall;
			// The load handler call is built only when AddFormLoadCall is set. Otherwise an empty
			// segment leaves the end of the body unchanged.
			if (env.lookupVariable(WellKnownSymbols.AddFormLoadCallSymbol).getHead() != (object) Globals.FALSE)
			{
				Flowable ifSymbol = env.lookupVariable(WellKnownSymbols.IfSymbol);
				Flowable andSymbol = env.lookupVariable(WellKnownSymbols.AndSymbol);
				Flowable callFlag = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.FormLoadCallVarNameSymbol).crossCons(Compound.nil), null, globals);
				Flowable notSymbol = env.lookupVariable(WellKnownSymbols.NotSymbol);
				Flowable comparison;
				// This picks the comparison operator for the Nothing test in the same way as in
				// the default-instance section: equals for C#, Is for VB.
				if (env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object) Globals.FALSE)
				{
					comparison = WellKnownSymbols.EqualsOpSymbol;
				}
				else
				{
					comparison = WellKnownSymbols.IsSymbol;
				}
				if ((object) VbUpgradeNameAtoms.CachedCompound45 == null)
				{
					VbUpgradeNameAtoms.CachedCompound45 = new Compound(VbUpgradeNameAtoms.Vb6FormDefInstanceFieldName, Compound.nil);
				}
				Flowable instanceId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound45, null, globals);
				Flowable instanceIsNothing = comparison.apply(instanceId.crossCons(env.lookupVariable(WellKnownSymbols.NothingSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				// The condition is the call flag And Not (field compared with Nothing). The
				// handler runs only if the flag was set to True in the finally clause and the
				// default instance exists.
				Flowable callCondition = andSymbol.apply(callFlag.crossCons(notSymbol.apply(instanceIsNothing.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

				if ((object) VbUpgradeNameAtoms.CachedCompound45 == null)
				{
					VbUpgradeNameAtoms.CachedCompound45 = new Compound(VbUpgradeNameAtoms.Vb6FormDefInstanceFieldName, Compound.nil);
				}
				// The load handler member comes from the FormLoadName binding, so MDI forms call
				// the MDI handler name.
				Flowable instanceRef = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(VbUpgradeNameAtoms.CachedCompound45, null, globals);
				Flowable loadHandlerId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.FormLoadNameSymbol).crossCons(Compound.nil), null, globals);
				Flowable loadMember = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(instanceRef.crossCons(loadHandlerId.crossCons(Compound.nil)), null, globals);
				Flowable loadInvoke = env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(loadMember.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable loadBlock = env.lookupVariable(WellKnownSymbols.SeqSymbol).apply(loadInvoke.crossCons(Compound.nil), null, globals);
				// The call is wrapped in if, then segment, so that it splices into the body as a
				// single conditional statement.
				Flowable loadIf = ifSymbol.apply(callCondition.crossCons(loadBlock.crossCons(Compound.nil)), null, globals);
				formLoadCall = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(loadIf.crossCons(Compound.nil), null, globals);
			}
			else
			{
				formLoadCall = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
			}

			// Body order: base call, flag declaration, help-file code, default-instance code,
			// pre-initialize invocations, designer comment, InitializeComponent(), extension
			// mapping call, then the form-load call. Parts built as segments or lists are joined
			// with crossAppend, and the single statements with crossCons.
			Flowable constructorBody = sequence.apply(baseCall.crossCons(formLoadCallVariable.crossAppend(helpFileCode.crossAppend(defaultInstanceCode.crossAppend(preInitialize.crossAppend(additionalPreInitialize.crossAppend(designerComment.crossCons(initializeComponentCall.crossCons(extensionMappingCall.crossAppend(formLoadCall.crossAppend(Compound.nil)))))))))), null, globals);
			Flowable publicModifier = env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals);
			// Arguments to the method builder, in order: the New name, void type, arguments, body,
			// public modifier. This ordering makes the result a public constructor.
			Flowable constructor = method.apply(constructorName.crossCons(voidType.crossCons(arguments.crossCons(constructorBody.crossCons(publicModifier.crossCons(Compound.nil))))), null, globals);
			// The constructor is returned inside a segment so that callers can splice it into a
			// class body like any other generated segment.
			return segment.apply(constructor.crossCons(Compound.nil), null, globals);
		}
	}
}
