/*
 * Defines a call-graph report type for the Kablok runtime and the symbol atoms it uses as method
 * and variable names. Define binds a new CallGraphReportType to a functor, and the constructor
 * also binds the same instance under CallGraphProjectReport. When execbody runs, it registers the
 * report's methods as closures only while the environment reports itself uninitialized, then
 * resets four per-instance variables on every run. match accepts only the empty compound.
 * SymbolTable2 holds static SymbolAtom fields, each resolved by name through
 * SymbolTable.getSymbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Type constructor whose base is built with the CallGraphReportClass symbol; env, globals and
	/// type are set in the constructor rather than passed to the base.
	/// </summary>
	[Serializable()]
	public class CallGraphReportType : TypeConstructor
	{
		/// <summary>
		/// Creates the instance and binds it to functor in env, returning whatever defineVariable
		/// returns. Because the constructor has already bound the instance under
		/// CallGraphProjectReport, one call leaves it reachable under both symbols.
		/// </summary>
		static public Flowable Define(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new CallGraphReportType(env, globals));
		}
		
		
		/// <summary>
		/// Fills env with the report's methods and resets its state variables. The method table is
		/// guarded by IsInitialized, but the variable defaults below are outside the guard, so they
		/// overwrite previous values each time execbody runs on the same env.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Method definitions run only while IsInitialized returns false; nothing in this
			// method sets that flag, so a repeated call before it changes would register every
			// closure again.
			if (!env.IsInitialized())
			{
				// Each closure gets an integer index and shares env and globals. Every closure
				// class here is used with indices 0 through 3, so the index tells apart the four
				// instances of one class; adding a method means choosing an unused class/index
				// pair.
				env.defineMethod(SymbolTable2.Disable, new CallGraphModuleClosure(0, env, globals));
				env.defineMethod(SymbolTable2.Enable, new CallGraphModuleClosure(1, env, globals));
				env.defineMethod(SymbolTable2.Initialize, new CallGraphModuleClosure(2, env, globals));
				env.defineMethod(SymbolTable2.StartModule, new CallGraphModuleClosure(3, env, globals));
				// CallGraphScopeClosure indices 0 to 3 back set-module-kind, start-routine,
				// set-routine-declare and start-type, in that order.
				env.defineMethod(SymbolTable2.SetModuleKind, new CallGraphScopeClosure(0, env, globals));
				env.defineMethod(SymbolTable2.StartRoutine, new CallGraphScopeClosure(1, env, globals));
				env.defineMethod(SymbolTable2.SetRoutineDeclare, new CallGraphScopeClosure(2, env, globals));
				env.defineMethod(SymbolTable2.StartType, new CallGraphScopeClosure(3, env, globals));
				// CallGraphClosure indices 0 to 3 back start-variable, start-control, end-entity
				// and add-reference-to-entity.
				env.defineMethod(SymbolTable2.StartVariable, new CallGraphClosure(0, env, globals));
				env.defineMethod(SymbolTable2.StartControl, new CallGraphClosure(1, env, globals));
				env.defineMethod(SymbolTable2.EndEntity, new CallGraphClosure(2, env, globals));
				env.defineMethod(SymbolTable2.AddReferenceToEntity, new CallGraphClosure(3, env, globals));
				// fix-complete-name is passed to defineMethod four times, once for each
				// PatternClosure index, and the calls happen in this order; how the four entries
				// relate is decided by defineMethod.
				env.defineMethod(SymbolTable2.FixCompleteName, new PatternClosure(0, env, globals));
				env.defineMethod(SymbolTable2.FixCompleteName, new PatternClosure(1, env, globals));
				env.defineMethod(SymbolTable2.FixCompleteName, new PatternClosure(2, env, globals));
				env.defineMethod(SymbolTable2.FixCompleteName, new PatternClosure(3, env, globals));
				// complete-name->reference receives two MatchClosures (0 and 1), while indices 2
				// and 3 of the same class serve get-reference-kind-from-type and
				// get-reference-kind.
				env.defineMethod(SymbolTable2.CompleteNameToReference, new MatchClosure(0, env, globals));
				env.defineMethod(SymbolTable2.CompleteNameToReference, new MatchClosure(1, env, globals));
				env.defineMethod(SymbolTable2.GetReferenceKindFromType, new MatchClosure(2, env, globals));
				env.defineMethod(SymbolTable2.GetReferenceKind, new MatchClosure(3, env, globals));
				env.defineMethod(SymbolTable2.GetReferenceKindAux, new RuleClosure(0, env, globals));
				env.defineMethod(SymbolTable2.IsLibraryReference, new RuleClosure(1, env, globals));
				env.defineMethod(SymbolTable2.GetReferenceInfo, new RuleClosure(2, env, globals));
				// add-reference is registered twice with closures of different classes:
				// RuleClosure 3 here and XmlExportClosure 0 on the next line.
				env.defineMethod(SymbolTable2.AddReference, new RuleClosure(3, env, globals));
				env.defineMethod(SymbolTable2.AddReference, new XmlExportClosure(0, env, globals));
				// write-report is XmlExportClosure index 1.
				env.defineMethod(SymbolTable2.WriteReport, new XmlExportClosure(1, env, globals));
			}
			// Default state for each run: wrapped-instance becomes Compound.nil, project-name
			// takes a constant from ConstantTable, and both active? and adding-refs? start as
			// Globals.FALSE.
			env.defineVariable(SymbolTable2.WrappedInstance, Compound.nil);
			env.defineVariable(SymbolTable2.ProjectName, ConstantTable.z1181483);
			env.defineVariable(SymbolTable2.IsActive, Globals.FALSE);
			env.defineVariable(SymbolTable2.IsAddingRefs, Globals.FALSE);
			// Built after the defaults exist in env, so it sees the reset variables; the object
			// itself is not kept after forceAllSolutions returns.
			new PatternMatchProperty(env, globals).forceAllSolutions();
		}
		
		
		/// <summary>
		/// Matches an argument list against this type and binds nothing: Compound.nil yields the
		/// frame PairFrame.nil, anything else yields KStream.theEmptyStream. For example, an empty
		/// argument list gets the frame, while a one-element list gets the empty stream. The test
		/// uses ==, which compares references unless Compound defines that operator.
		/// </summary>
		public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil;
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				return frame;
			}
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Stores e and g in the inherited env and globals fields, sets type to
		/// CallGraphProjectReport and binds this instance into e under that same symbol. The
		/// binding happens on every construction, so each new instance in the same environment is
		/// bound again under CallGraphProjectReport.
		/// </summary>
		public  CallGraphReportType(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(SymbolTable2.CallGraphReportClass)
		{
			env=e;
			globals=g;
			type=SymbolTable2.CallGraphProjectReport;
			e.defineVariable(SymbolTable2.CallGraphProjectReport, this);
		}
	}
	[Serializable()]
	public partial class SymbolTable2
	{
		/// <summary>
		/// All members shown are static; the instance constructor does nothing.
		/// </summary>
		public SymbolTable2()
		{
		}
		
		
		/// <summary>
		/// Both the type's own symbol and the variable the constructor binds the instance to.
		/// </summary>
		public static SymbolAtom CallGraphProjectReport=SymbolTable.getSymbol("callgraphprojectreport");
		/// <summary>
		/// Passed to the TypeConstructor base by the CallGraphReportType constructor.
		/// </summary>
		public static SymbolAtom CallGraphReportClass=SymbolTable.getSymbol(">>call-graph-report");
		public static SymbolAtom FileName=SymbolTable.getSymbol("file-name");
		/// <summary>
		/// Name under which XmlExportClosure index 1 is registered.
		/// </summary>
		public static SymbolAtom WriteReport=SymbolTable.getSymbol("write-report");
		public static SymbolAtom RefEntityInfo=SymbolTable.getSymbol("ref-entity-info");
		/// <summary>
		/// Shared by two registrations in execbody, one RuleClosure and one XmlExportClosure.
		/// </summary>
		public static SymbolAtom AddReference=SymbolTable.getSymbol("add-reference");
		/// <summary>
		/// Variable set to Globals.FALSE on every execbody run.
		/// </summary>
		public static SymbolAtom IsAddingRefs=SymbolTable.getSymbol("adding-refs?");
		public static SymbolAtom ReferenceInfoClass=SymbolTable.getSymbol(">>reference-info");
		public static SymbolAtom IsEmptySegment=SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom RefEntityCompleteName=SymbolTable.getSymbol("ref-entity-complete-name");
		public static SymbolAtom RefEntityKind=SymbolTable.getSymbol("ref-entity-kind");
		public static SymbolAtom SegmentFirst=SymbolTable.getSymbol("segment-first");
		public static SymbolAtom GetReferenceInfo=SymbolTable.getSymbol("get-reference-info");
		public static SymbolAtom IsCharNumeric=SymbolTable.getSymbol("char-numeric?");
		public static SymbolAtom LibraryGlobalsVar=SymbolTable.getSymbol("*library-globals*");
		public static SymbolAtom ReferenceCompleteName=SymbolTable.getSymbol("reference-complete-name");
		public static SymbolAtom GetMostLeft=SymbolTable.getSymbol("get-most-left");
		public static SymbolAtom GethashMultiple=SymbolTable.getSymbol("gethash-multiple");
		public static SymbolAtom IsLibraryReference=SymbolTable.getSymbol("is-library-reference?");
		public static SymbolAtom UnresolvedTypeTag=SymbolTable.getSymbol("&unresolved-type");
		public static SymbolAtom Tt=SymbolTable.getSymbol("tt");
		public static SymbolAtom T=SymbolTable.getSymbol("t");
		public static SymbolAtom VoidTag=SymbolTable.getSymbol("&void");
		public static SymbolAtom IsTyperIsAProp=SymbolTable.getSymbol("typerisaprop?");
		public static SymbolAtom FunTypeTag=SymbolTable.getSymbol("&fun-type");
		public static SymbolAtom RetType=SymbolTable.getSymbol("ret-type");
		public static SymbolAtom Reference=SymbolTable.getSymbol("reference");
		public static SymbolAtom IsNull=SymbolTable.getSymbol("null?");
		public static SymbolAtom TypeDotTag=SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom SymbolTableVar=SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetTypeSymbol=SymbolTable.getSymbol("get-type");
		public static SymbolAtom GetReferenceKindAux=SymbolTable.getSymbol("get-reference-kind-aux");
		public static SymbolAtom Tmp=SymbolTable.getSymbol("tmp");
		public static SymbolAtom GetReferenceKind=SymbolTable.getSymbol("get-reference-kind");
		public static SymbolAtom T1=SymbolTable.getSymbol("t1");
		public static SymbolAtom T2=SymbolTable.getSymbol("t2");
		public static SymbolAtom St1=SymbolTable.getSymbol("st1");
		public static SymbolAtom St2=SymbolTable.getSymbol("st2");
		public static SymbolAtom Y=SymbolTable.getSymbol("y");
		public static SymbolAtom ToSegment=SymbolTable.getSymbol("to-segment");
		public static SymbolAtom MultipleHashtableClass=SymbolTable.getSymbol(">>multiple-hashtable");
		public static SymbolAtom Cs=SymbolTable.getSymbol("cs");
		public static SymbolAtom DotTag=SymbolTable.getSymbol("&dot");
		public static SymbolAtom GetMultiHashtableFromType=SymbolTable.getSymbol("get-multihashtable-from-type");
		public static SymbolAtom OwnerType=SymbolTable.getSymbol("owner-type");
		public static SymbolAtom OwnerName=SymbolTable.getSymbol("owner-name");
		public static SymbolAtom EnumValueName=SymbolTable.getSymbol("enum-value-name");
		public static SymbolAtom TypeTag=SymbolTable.getSymbol("&type");
		public static SymbolAtom EnumName=SymbolTable.getSymbol("enum-name");
		public static SymbolAtom EName=SymbolTable.getSymbol("e-name");
		public static SymbolAtom GetRightSide=SymbolTable.getSymbol("get-right-side");
		public static SymbolAtom SingleName=SymbolTable.getSymbol("single-name");
		public static SymbolAtom TypeDefinitionClass=SymbolTable.getSymbol(">>type-definition");
		public static SymbolAtom TypeSymbol=SymbolTable.getSymbol("type");
		public static SymbolAtom GetReferenceKindFromType=SymbolTable.getSymbol("get-reference-kind-from-type");
		public static SymbolAtom RightSide=SymbolTable.getSymbol("right-side");
		public static SymbolAtom LeftSide=SymbolTable.getSymbol("left-side");
		public static SymbolAtom IsString=SymbolTable.getSymbol("string?");
		public static SymbolAtom Name=SymbolTable.getSymbol("name");
		public static SymbolAtom IdTag=SymbolTable.getSymbol("&id");
		/// <summary>
		/// Registered twice in execbody with MatchClosure indices 0 and 1.
		/// </summary>
		public static SymbolAtom CompleteNameToReference=SymbolTable.getSymbol("complete-name->reference");
		public static SymbolAtom GetLeftSide=SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom IsEqual=SymbolTable.getSymbol("equal?");
		public static SymbolAtom StringAppend=SymbolTable.getSymbol("string-append");
		public static SymbolAtom S1=SymbolTable.getSymbol("s1");
		public static SymbolAtom S2=SymbolTable.getSymbol("s2");
		public static SymbolAtom RealName=SymbolTable.getSymbol("real-name");
		public static SymbolAtom VirtualChars=SymbolTable.getSymbol("virtual-chars");
		public static SymbolAtom RestName=SymbolTable.getSymbol("rest-name");
		public static SymbolAtom DisplayTableVar=SymbolTable.getSymbol("*display-table*");
		public static SymbolAtom CompleteName=SymbolTable.getSymbol("complete-name");
		public static SymbolAtom EPair=SymbolTable.getSymbol("epair");
		public static SymbolAtom NumericChar=SymbolTable.getSymbol("numeric-char");
		public static SymbolAtom CompName=SymbolTable.getSymbol("comp-name");
		public static SymbolAtom OwnerChars=SymbolTable.getSymbol("owner-chars");
		public static SymbolAtom StringSymbol=SymbolTable.getSymbol("string");
		public static SymbolAtom IsFromLibrary=SymbolTable.getSymbol("is-from-library?");
		public static SymbolAtom RefKind=SymbolTable.getSymbol("ref-kind");
		public static SymbolAtom RefName=SymbolTable.getSymbol("ref-name");
		/// <summary>
		/// Bound to CallGraphClosure index 3 in execbody.
		/// </summary>
		public static SymbolAtom AddReferenceToEntity=SymbolTable.getSymbol("add-reference-to-entity");
		/// <summary>
		/// Bound to CallGraphClosure index 2.
		/// </summary>
		public static SymbolAtom EndEntity=SymbolTable.getSymbol("end-entity");
		public static SymbolAtom IsControlArray=SymbolTable.getSymbol("is-controlarray?");
		public static SymbolAtom CurrentModuleNameVar=SymbolTable.getSymbol("*current-module-name*");
		/// <summary>
		/// Receives four PatternClosure registrations in execbody.
		/// </summary>
		public static SymbolAtom FixCompleteName=SymbolTable.getSymbol("fix-complete-name");
		public static SymbolAtom ControlName=SymbolTable.getSymbol("control-name");
		/// <summary>
		/// Bound to CallGraphClosure index 1; start-variable on the line below is index 0.
		/// </summary>
		public static SymbolAtom StartControl=SymbolTable.getSymbol("start-control");
		public static SymbolAtom VarName=SymbolTable.getSymbol("var-name");
		public static SymbolAtom StartVariable=SymbolTable.getSymbol("start-variable");
		public static SymbolAtom TypeKind=SymbolTable.getSymbol("type-kind");
		public static SymbolAtom TypeName=SymbolTable.getSymbol("type-name");
		public static SymbolAtom StartType=SymbolTable.getSymbol("start-type");
		public static SymbolAtom LibraryName=SymbolTable.getSymbol("library-name");
		/// <summary>
		/// Bound to CallGraphScopeClosure index 2.
		/// </summary>
		public static SymbolAtom SetRoutineDeclare=SymbolTable.getSymbol("set-routine-declare");
		public static SymbolAtom RoutineKind=SymbolTable.getSymbol("routine-kind");
		public static SymbolAtom RoutineName=SymbolTable.getSymbol("routine-name");
		public static SymbolAtom StartRoutine=SymbolTable.getSymbol("start-routine");
		public static SymbolAtom ModuleKind=SymbolTable.getSymbol("module-kind");
		/// <summary>
		/// Bound to CallGraphScopeClosure index 0.
		/// </summary>
		public static SymbolAtom SetModuleKind=SymbolTable.getSymbol("set-module-kind");
		public static SymbolAtom ModuleName=SymbolTable.getSymbol("module-name");
		/// <summary>
		/// Bound to CallGraphModuleClosure index 3, the last of the four module closures.
		/// </summary>
		public static SymbolAtom StartModule=SymbolTable.getSymbol("start-module");
		public static SymbolAtom PName=SymbolTable.getSymbol("p-name");
		/// <summary>
		/// CallGraphModuleClosure index 2; enable and disable below are indices 1 and 0.
		/// </summary>
		public static SymbolAtom Initialize=SymbolTable.getSymbol("initialize");
		public static SymbolAtom Enable=SymbolTable.getSymbol("enable");
		public static SymbolAtom Disable=SymbolTable.getSymbol("disable");
		/// <summary>
		/// Variable set to Globals.FALSE whenever execbody runs, regardless of IsInitialized.
		/// </summary>
		public static SymbolAtom IsActive=SymbolTable.getSymbol("active?");
		/// <summary>
		/// Variable given a ConstantTable value on each execbody run.
		/// </summary>
		public static SymbolAtom ProjectName=SymbolTable.getSymbol("project-name");
		/// <summary>
		/// Variable reset to Compound.nil on each execbody run.
		/// </summary>
		public static SymbolAtom WrappedInstance=SymbolTable.getSymbol("wrapped-instance");
		public static SymbolAtom Segment=SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator=SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure=SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor=SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest=SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment=SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest=SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X=SymbolTable.getSymbol("x");
		public static SymbolAtom Eval=SymbolTable.getSymbol("eval");
		public static SymbolAtom Result=SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst=SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentationVar=SymbolTable.getSymbol("*deff-identation*");
	}
}
