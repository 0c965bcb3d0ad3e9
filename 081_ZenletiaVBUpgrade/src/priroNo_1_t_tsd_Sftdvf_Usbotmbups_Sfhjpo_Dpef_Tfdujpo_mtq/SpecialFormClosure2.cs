/*
 * Implements four special forms for the Kablok evaluator, selected by closureid, that rewrite
 * parsed code held as s-expressions: wrapping a code segment in region markers, sorting class
 * elements into category groups, reformatting the code half of a pair, and rewriting the class
 * inside a Unit form. apply parses the argument list into a binding Frame, adjoins it to the
 * closure's captured environment and runs the form's body. The body calls functions looked up
 * through UpgradeSymbols and keeps intermediate results in the environment with defineVariable and
 * setVariable. Pattern matching returns KStream.theEmptyStream on failure and a frame, or a stream
 * of frames, on success. Lazy steps are built as GenericInternalFunction or GenericPromise objects
 * carrying a label and a state array that come back through call, so label numbers and array
 * layouts must agree at both ends.
 */
using System;
using System.Dynamic;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
using dregex = System.Text.RegularExpressions.Regex;
    /// <summary>
    /// Closure whose behaviour is fixed by closureid; apply works in the env field held by the
    /// ClosureAtom base, not in any environment of the caller.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the special form: 3 is region wrapping (ParseTwoArgs, EvaluateLoop), 2 is class
        /// element grouping (ParseSingleArg, DefineLibraryBindings), 1 is pair reformatting
        /// (ParseSingleExpression, ExpandAndApply) and 0 is Unit rewriting (ParseNamedArg,
        /// EvaluateDefinition). Any other value matches no case, so apply returns null.
        /// </summary>
        public int closureid = 0;

    	/// <summary>
    	/// Only cid and the base environment are kept; the globals argument is not stored, which is
    	/// why getcopy can pass null for it.
    	/// </summary>
    	public SpecialFormClosure2 (int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Each case first parses args into a Frame. On success the form's body runs in env extended by
	/// that frame; a failed parse leaves tmp as the empty stream and falls through to the check
	/// after the switch.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
            // result stays null when closureid matches no case, because tmp is then null and
            // neither branch below assigns result.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null , tmp = null;

		switch (closureid)
		{
                // Exactly two arguments: region name, then code segment.
                case(3):
			tmp = ParseTwoArgs(args, env, globals);
                   if(tmp!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			result = EvaluateLoop(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
                    break;

                // Exactly one argument: the list of class elements to regroup.
                case(2):
			tmp = ParseSingleArg(args,env, globals);
                   if(tmp!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			result =  DefineLibraryBindings( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
                    break;

            	// Exactly one argument, which must itself be an Epair form of two parts.
            	case(1):
			tmp = ParseSingleExpression(args,env, globals);
                   if(tmp!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                   {
			   // For any operator other than CallXOperatorSymbol the body runs at once. For
			   // CallXOperatorSymbol the frame stream is flat-mapped through label 6, so call
			   // adjoins each frame to env and runs ExpandAndApply per solution.
			   if(exp != UpgradeSymbols.CallXOperatorSymbol)
			    result =  ExpandAndApply( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
			   else
			    result = tmp.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                   }
                    break;

            	// Exactly one argument: the whole form to rewrite.
            	case(0):
			tmp = ParseNamedArg(args,env, globals);
                   if(tmp!=global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			result =  EvaluateDefinition( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
                    break;
		}

                   // Fallback after a failed parse: a CallXOperatorSymbol operator yields no
                   // solutions, a symbol operator is returned unevaluated, and anything else
                   // raises OutOfTheLanguageException. Example: case 3 given three arguments with
                   // a SymbolAtom as exp returns exp itself.
                   if (tmp==global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                   {
			if(exp == UpgradeSymbols.CallXOperatorSymbol)  
				result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			    if (exp is SymbolAtom)
			  	result = exp;
			else
			  	throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                   }
		return result;
	}

	/// <summary>
	/// Rebinds the same form to another environment; null is passed for globals because the
	/// constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy (Environment env)
	{
		return new SpecialFormClosure2(closureid, env, null);
	}

	/// <summary>
	/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects made in
	/// this class. Labels 8 and 7 finish EvaluateLoop's test, 6 resumes apply's case 1, 5, 3 and 1
	/// restart a segment scan one element further, and 4, 2 and 0 bind the tail segment after a
	/// matched element. The casts of state[i] must match the object[] built at each creation site.
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 8:
				result = ReduceCondition (arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 7:
				result = ReduceConstantCondition (arg, (Environment) state[0], (Globals) state[1]);
				break;
			case 6:
				// Stores the extended environment in the static InternalFunction.addjoinresult
				// before using it, so that field holds the last value written by any caller. The
				// closure's own env is used here, matching apply's direct path.
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = ExpandAndApply (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 5:
				// Promise from InterleaveSegments: state[0] is the position where a match was
				// found, so .cdr restarts the scan just past it, and state[2] is the frame from
				// before the UnitHeader binding.
				result = InterleaveSegments (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			        break;
			case 4:
				// arg is a frame from matching the Class element; state[0] is the list after that
				// element, which becomes UnitTail.
				result = SplitSegmentHead ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 3:
				// Promise from InterleaveNestedSegments, resuming one element after the Package
				// that matched.
				result = InterleaveNestedSegments (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 2:
				// state[0] is the list after the matched Package; it becomes UnitTail in frame
				// arg.
				result = SplitNestedHead ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
			        // Promise from InterleaveElementSegments, resuming inside the Package one
			        // element after the matched Class.
			        result = InterleaveElementSegments (((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			case 0:
				// state[0] is the rest of the Package's arguments after the Class; it becomes
				// PackageTail.
				result = SplitFirstElement ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
		}
		return result;
	}
	/// <summary>
	/// Continuation for EvaluateLoop's test (label 8). A non-FALSE constant passes straight
	/// through; FALSE falls back to asking EmptySegmentPredicate about CodeSegment and negating the
	/// answer. The test is therefore the PerformGenerateEmptyRegions flag or a non-empty code
	/// segment. A symbolic value that was not reduced raises UnknownErrorException.
	/// </summary>
	public Flowable ReduceCondition (Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return arg;
		}
		
			Flowable decTmpResult;
			// Negation: a non-FALSE "empty" answer gives FALSE, otherwise TRUE. Example: flag
			// FALSE and CodeSegment reported empty gives FALSE, so EvaluateLoop leaves the segment
			// as it is.
			if (env.lookupVariable(UpgradeSymbols.EmptySegmentPredicateSymbol).apply((env.lookupVariable(UpgradeSymbols.CodeSegmentSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				decTmpResult = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				decTmpResult = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// The negated answer goes through label 7 so it gets the same constant check as the
			// flag.
			return decTmpResult.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals}));
	}
	/// <summary>
	/// Same guard as ReduceCondition without the fallback: symbolic values throw, and every other
	/// value, FALSE included, is returned as it came.
	/// </summary>
	public Flowable ReduceConstantCondition (Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
		{
			return arg;
		}
		
			return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
	/// <summary>
	/// Binds the first argument to RegionName and the second to CodeSegment in a new frame. Any
	/// other count returns the empty stream, so apply takes its fallback.
	/// </summary>
	public Flowable ParseTwoArgs (Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() == 2)
		{
			frame = frame.addBinding(new Binding(UpgradeSymbols.RegionNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(UpgradeSymbols.CodeSegmentSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Wraps CodeSegment in region markers when the test holds, then returns whatever CodeSegment
	/// holds afterwards, wrapped or not.
	/// </summary>
	public Flowable EvaluateLoop ( Environment env, Globals globals)
	{
		
			Flowable  decTmp287;
			// The flag value is flat-mapped through label 8 (ReduceCondition); only the head of
			// the resulting stream is compared with FALSE.
			if (env.lookupVariable(UpgradeSymbols.PerformGenerateEmptyRegionsSymbol).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals})).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// A non-FALSE GenerateCSharp selects the RegionStartNoQuoted and RegionEndNoQuoted
				// functions; otherwise the RegionStartMarker and RegionEndMarker pair is used.
				// Both branches build the same shape.
				if (env.lookupVariable(UpgradeSymbols.GenerateCSharpSymbol).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					 Environment  env287 = env;
							  SymbolAtom  sym287 = UpgradeSymbols.CodeSegmentSymbol;
						 
						 Flowable  decTmp284 = env.lookupVariable(UpgradeSymbols.SegmentSymbol);
						 
						 Flowable  decTmp279 = env.lookupVariable(UpgradeSymbols.BlankLineSymbol);
						 
						 Compound  decTmp276;
						// Creates on first use, and caches in the static
						// WellKnownAtoms.NullCompoundF, a one-element list holding OneAtom that
						// serves as BlankLine's argument list. The same check is repeated before
						// every BlankLine call.
						if (WellKnownAtoms.NullCompoundF != null)
					 	{
					 		decTmp276 = WellKnownAtoms.NullCompoundF;
					 	}
					 	else
					 	{
					 		
						WellKnownAtoms.NullCompoundF = new Compound((Sexp) WellKnownAtoms.OneAtom, (Compound) Compound.nil);
					 		decTmp276 = WellKnownAtoms.NullCompoundF;
					 	}
						 Flowable  decTmp273 = decTmp279.apply(decTmp276, null, globals);
						 
						 Flowable  decTmp270 = env.lookupVariable(UpgradeSymbols.RegionStartNoQuotedSymbol).apply((env.lookupVariable(UpgradeSymbols.RegionNameSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
						 
						 Flowable  decTmp265 = env.lookupVariable(UpgradeSymbols.CodeSegmentSymbol);
						 
						 Flowable  decTmp262 = env.lookupVariable(UpgradeSymbols.RegionEndNoQuotedSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						 
						 Flowable  decTmp259 = env.lookupVariable(UpgradeSymbols.BlankLineSymbol);
						 
						 Compound  decTmp256;
						if (WellKnownAtoms.NullCompoundF != null)
					 	{
					 		decTmp256 = WellKnownAtoms.NullCompoundF;
					 	}
					 	else
					 	{
					 		
						WellKnownAtoms.NullCompoundF = new Compound((Sexp) WellKnownAtoms.OneAtom, (Compound) Compound.nil);
					 		decTmp256 = WellKnownAtoms.NullCompoundF;
					 	}
						
						// Builds Segment(BlankLine, RegionStart(RegionName), CodeSegment's items,
						// RegionEnd(), BlankLine). crossCons adds a single item and crossAppend
						// splices CodeSegment's elements, so a three-line segment yields seven
						// items. The result replaces CodeSegment through setVariable.
						decTmp287 = env287.setVariable(sym287, decTmp284.apply(decTmp273.crossCons(decTmp270.crossCons(decTmp265.crossAppend(decTmp262.crossCons(decTmp259.apply(decTmp256, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
				}
				else
				{
					 Environment  env288 = env;
							  SymbolAtom  sym288 = UpgradeSymbols.CodeSegmentSymbol;
						 
						 Flowable  decTmp280 = env.lookupVariable(UpgradeSymbols.SegmentSymbol);
						 
						 Flowable  decTmp277 = env.lookupVariable(UpgradeSymbols.BlankLineSymbol);
						 
						 Compound  decTmp274;
						if (WellKnownAtoms.NullCompoundF != null)
					 	{
					 		decTmp274 = WellKnownAtoms.NullCompoundF;
					 	}
					 	else
					 	{
					 		
						WellKnownAtoms.NullCompoundF = new Compound((Sexp) WellKnownAtoms.OneAtom, (Compound) Compound.nil);
					 		decTmp274 = WellKnownAtoms.NullCompoundF;
					 	}
						 Flowable  decTmp271 = decTmp277.apply(decTmp274, null, globals);
						 
						 Flowable  decTmp266 = env.lookupVariable(UpgradeSymbols.RegionStartMarkerSymbol).apply((env.lookupVariable(UpgradeSymbols.RegionNameSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
						 
						 Flowable  decTmp263 = env.lookupVariable(UpgradeSymbols.CodeSegmentSymbol);
						 
						 Flowable  decTmp260 = env.lookupVariable(UpgradeSymbols.RegionEndMarkerSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
						 
						 Flowable  decTmp257 = env.lookupVariable(UpgradeSymbols.BlankLineSymbol);
						 
						 Compound  decTmp254;
						if (WellKnownAtoms.NullCompoundF != null)
					 	{
					 		decTmp254 = WellKnownAtoms.NullCompoundF;
					 	}
					 	else
					 	{
					 		
						WellKnownAtoms.NullCompoundF = new Compound((Sexp) WellKnownAtoms.OneAtom, (Compound) Compound.nil);
					 		decTmp254 = WellKnownAtoms.NullCompoundF;
					 	}
						
						// Same construction as the other branch, using the marker pair chosen when
						// GenerateCSharp is FALSE.
						decTmp287 = env288.setVariable(sym288, decTmp280.apply(decTmp271.crossCons(decTmp266.crossCons(decTmp263.crossAppend(decTmp260.crossCons(decTmp257.apply(decTmp254, null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals));
				}
			}
			else
			{
				// Test failed: nothing is written, and TRUE only gives forceAllSolutions a value
				// to drive.
				decTmp287 = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}		
		
		// Forces the assignment stream so the new CodeSegment is in place before the next line
		// reads it back.
		decTmp287.forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.CodeSegmentSymbol);
		
	}
	/// <summary>
	/// Accepts a non-empty list whose cdr is nil (exactly one argument) and binds it to
	/// ClassElements; zero, two or more arguments give the empty stream.
	/// </summary>
	public Flowable ParseSingleArg (Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			frame = frame.addBinding(new Binding(UpgradeSymbols.ClassElementsSymbol, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Sorts class elements into categories and reassembles them in a fixed order. Fourteen
	/// PerformCodeAnalysisForClassElements calls, each given a title atom and a collector function,
	/// define one category variable apiece. RestClassMembers is then taken from
	/// PerformPostColonUpgradeAnalysisClassElements as it stands after those calls. Every step is
	/// forced before the next one starts, so they run strictly in written order.
	/// </summary>
	public Flowable DefineLibraryBindings (Environment env, Globals globals)
	{
		
		// Copies the incoming ClassElements into PerformPostColonUpgradeAnalysisClassElements
		// before any category analysis runs; RestClassMembers is later read from this same
		// variable.
		env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisClassElementsSymbol, env.lookupVariable(UpgradeSymbols.ClassElementsSymbol)).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.InterfaceMembersSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.InterfaceMembersTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForInterfaceMembersSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PrivateTypesEnumSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PrivateTypesTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPrivateTypesEnumSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PublicTypesEnumSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PublicTypesTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPublicTypesEnumSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.ConstantsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.ConstantsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForConstantsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PrivateStaticPropertiesSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PrivateStaticMembersTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPrivateStaticFieldsPropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PublicStaticPropertiesSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PublicStaticMembersTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPublicStaticFieldsPropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PrivateMembersTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPrivateFieldsPropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PublicInstanceMembersTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPublicInstanceFieldsPropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.ConstructorsDestructorsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.ConstructorsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForConstructorsDestructorsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PrivateStaticMethodsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PrivateStaticMethodsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPrivateStaticMethodsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PublicStaticMethodsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PublicStaticMethodsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPublicStaticMethodsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PrivateMethodsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PrivateMethodsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPrivateMethodsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.PublicInstanceMethodsSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.PublicInstanceMethodsTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForPublicInstanceMethodsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.EventsDelegatesMembersSymbol, env.lookupVariable(UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol).apply(((Sexp) WellKnownAtoms.EventsAndDelegatesTitle).crossCons((env.lookupVariable(UpgradeSymbols.CollectInformationForEventsDelegatesMembersSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.RestClassMembersSymbol, env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisClassElementsSymbol))).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol, env.lookupVariable(UpgradeSymbols.PerformFieldsAndPropertiesReorganizationSymbol).apply((env.lookupVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		// FieldsAndPropertiesReorganizationResult was just defined from reorganizing the private
		// fields and public instance properties. MatchThirdPattern splits that Epair result back
		// into PrivateFieldsProperties and PublicInstanceProperties; a result that is not a
		// two-part Epair leaves both unchanged.
		MatchThirdPattern(env, globals).forceAllSolutions();
		
		// The same result variable is reused, so each reorganization must be followed by its own
		// match before the next overwrite.
		env.setVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol, env.lookupVariable(UpgradeSymbols.PerformFieldsAndPropertiesReorganizationSymbol).apply((env.lookupVariable(UpgradeSymbols.PrivateStaticPropertiesSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.PublicStaticPropertiesSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		// Writes the static property pair back into PrivateStaticProperties and
		// PublicStaticProperties.
		MatchSecondPattern(env, globals).forceAllSolutions();
		
		// The methods and events reorganization is also stored in
		// FieldsAndPropertiesReorganizationResult, replacing the static properties result already
		// consumed.
		env.setVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol, env.lookupVariable(UpgradeSymbols.PerformMethodsEventsReorganizationSymbol).apply((env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.EventsDelegatesMembersSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		// Writes back PrivateMethods and EventsDelegatesMembers. The next statement concatenates
		// RestClassMembers, then types, constants, constructors, properties, methods, interface
		// members and finally events and delegates, an order that differs from the analysis order
		// above.
		ExtendWithMatch(env, globals).forceAllSolutions();
		((Sexp) env.defineVariable(UpgradeSymbols.NewClassElementsSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((env.lookupVariable(UpgradeSymbols.RestClassMembersSymbol)).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateTypesEnumSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicTypesEnumSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ConstantsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ConstructorsDestructorsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateStaticPropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicStaticPropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicInstancePropertiesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateStaticMethodsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicStaticMethodsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.PublicInstanceMethodsSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.InterfaceMembersSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.EventsDelegatesMembersSymbol).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))))), null, globals))).forceAllSolutions();
		// The result is the regrouped element list, read back from the variable just defined.
		return env.lookupVariable(UpgradeSymbols.NewClassElementsSymbol);
		
	}
	/// <summary>
	/// Reads the head of FieldsAndPropertiesReorganizationResult as Epair(a, b) and on success
	/// stores a into PrivateMethods and b into EventsDelegatesMembers through BindMatchResult. On
	/// failure nothing is written and Compound.nil is returned; the caller forces and discards the
	/// result either way.
	/// </summary>
	public Flowable ExtendWithMatch (Environment env, Globals globals)
	{
		
		Sexp exp = env.lookupVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol).getHead();
		Flowable tmp;
		 Frame cframe = PairFrame.nil;
		if ((tmp = MatchPairPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			// env is a local parameter, so the frame with ThePrivateMethods and
			// TheEventsDelegatesMembers is visible only for the BindMatchResult call.
			env = env.adjoin((Frame) tmp.getHead());
			return BindMatchResult(env, globals);
		}
		else
		{
		        tmp = PairFrame.nil;
			return Compound.nil;
		}
	}
	/// <summary>
	/// Copies the matched parts out of the temporary frame into the category variables; the first
	/// assignment is forced here and the second is returned for the caller to force.
	/// </summary>
	public Flowable BindMatchResult ( Environment env, Globals globals)
	{
		
		env.setVariable(UpgradeSymbols.PrivateMethodsSymbol, env.lookupVariable(UpgradeSymbols.ThePrivateMethodsSymbol)).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.EventsDelegatesMembersSymbol, env.lookupVariable(UpgradeSymbols.TheEventsDelegatesMembersSymbol));
	}
	/// <summary>
	/// wfeFunctorCheckExpression gives a non-null value when exp is an Epair form; that value is
	/// used as a Compound whose cdr, the argument list, goes to BindPairPattern.
	/// </summary>
	public Flowable MatchPairPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
		{
			return BindPairPattern((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly two arguments and binds them in order. Example: Epair(p, e) binds
	/// ThePrivateMethods to p and TheEventsDelegatesMembers to e, while Epair(p) gives the empty
	/// stream.
	/// </summary>
	public Flowable BindPairPattern (Compound exp, Frame cframe, Environment  env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ThePrivateMethodsSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheEventsDelegatesMembersSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same scheme as ExtendWithMatch for the static properties: on an Epair(a, b) result, a goes
	/// to PrivateStaticProperties and b to PublicStaticProperties; otherwise Compound.nil and no
	/// writes.
	/// </summary>
	public Flowable MatchSecondPattern (Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol).getHead();
		Flowable tmp;
		 Frame cframe = PairFrame.nil;
		if ((tmp = MatchSecondFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) tmp.getHead());
			return BindSecondMatchResult(env, globals);
		}
		else
		{
			tmp = PairFrame.nil;
			return Compound.nil;
		}
	}
	/// <summary>
	/// First assignment forced here, second returned for the caller to force.
	/// </summary>
	public Flowable BindSecondMatchResult ( Environment env, Globals globals)
	{
		
		env.setVariable(UpgradeSymbols.PrivateStaticPropertiesSymbol, env.lookupVariable(UpgradeSymbols.ThePrivateStaticPropertiesSymbol)).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.PublicStaticPropertiesSymbol, env.lookupVariable(UpgradeSymbols.ThePublicStaticPropertiesSymbol));
	}
	/// <summary>
	/// Checks for an Epair form and hands its arguments to BindSecondPair.
	/// </summary>
	public Flowable MatchSecondFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
		{
			return BindSecondPair((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly two arguments, bound as ThePrivateStaticProperties then ThePublicStaticProperties;
	/// any other count fails.
	/// </summary>
	public Flowable BindSecondPair (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ThePrivateStaticPropertiesSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ThePublicStaticPropertiesSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same scheme for instance fields and properties: on an Epair(a, b) result, a goes to
	/// PrivateFieldsProperties and b to PublicInstanceProperties; otherwise Compound.nil and no
	/// writes.
	/// </summary>
	public Flowable MatchThirdPattern ( Environment env, Globals globals)
	{
		
		Sexp exp = env.lookupVariable(UpgradeSymbols.FieldsAndPropertiesReorganizationResultSymbol).getHead();
		Flowable tmp;
		 Frame cframe = PairFrame.nil;
		if ((tmp = MatchThirdFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) tmp.getHead());
			return BindThirdMatchResult(env, globals);
		}
		else
		{
			tmp = PairFrame.nil;
			return Compound.nil;
		}
	}
	/// <summary>
	/// First assignment forced here, second returned for the caller to force.
	/// </summary>
	public Flowable BindThirdMatchResult ( Environment env, Globals globals)
	{
		
		env.setVariable(UpgradeSymbols.PrivateFieldsPropertiesSymbol, env.lookupVariable(UpgradeSymbols.ThePrivateFieldsPropertiesSymbol)).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.PublicInstancePropertiesSymbol, env.lookupVariable(UpgradeSymbols.ThePublicInstancePropertiesSymbol));
	}
	/// <summary>
	/// Checks for an Epair form and hands its arguments to BindThirdPair.
	/// </summary>
	public Flowable MatchThirdFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
		{
			return BindThirdPair((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Exactly two arguments, bound as ThePrivateFieldsProperties then ThePublicInstanceProperties;
	/// any other count fails.
	/// </summary>
	public Flowable BindThirdPair (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ThePrivateFieldsPropertiesSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ThePublicInstancePropertiesSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The single argument must itself be Epair(code, designer); both the argument count check and
	/// the pair match feed one new frame.
	/// </summary>
	public Flowable ParseSingleExpression (Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return MatchExpressionFunctor(exp.car, frame, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks for an Epair form and hands its arguments to BindExpressionPair.
	/// </summary>
	public Flowable MatchExpressionFunctor ( Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.EpairSymbol)) != null)
		{
			return BindExpressionPair((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds the first part to ResultCode and the second to ResultDesigner; anything other than two
	/// parts fails.
	/// </summary>
	public Flowable BindExpressionPair ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ResultCodeSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ResultDesignerSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Reformats only the code half through FormatAndReorderMembersPostColonUpgrade, stores it as
	/// FinalResult, and returns a new pair of FinalResult and the unchanged ResultDesigner, built
	/// by the function bound to EpairSymbol in the environment.
	/// </summary>
	public Flowable ExpandAndApply (Environment env, Globals globals)
	{
		
		((Sexp) env.defineVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.FormatAndReorderMembersPostColonUpgradeSymbol).apply((env.lookupVariable(UpgradeSymbols.ResultCodeSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.EpairSymbol).apply((env.lookupVariable(UpgradeSymbols.FinalResultSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.ResultDesignerSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Accepts exactly one argument and binds it to Result.
	/// </summary>
	public Flowable ParseNamedArg (Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			frame = frame.addBinding(new Binding(UpgradeSymbols.ResultSymbol, (Flowable) exp.car));
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// FinalResult starts as the input, and MatchDefinitionForms overwrites it only when the input
	/// has a recognised Unit shape, so unmatched input comes back unchanged.
	/// </summary>
	public Flowable EvaluateDefinition (Environment env, Globals globals)
	{
		
		((Sexp) env.defineVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.ResultSymbol))).forceAllSolutions();
		// Forced so any rewrite of FinalResult is done before it is read on the next line.
		MatchDefinitionForms(env, globals).forceAllSolutions();
		return env.lookupVariable(UpgradeSymbols.FinalResultSymbol);
	}
	/// <summary>
	/// Tries Unit(..., Package(..., Class(name, elements...), ...), ...) first and Unit(...,
	/// Class(name, elements...), ...) second. Both start with UnitSymbol, so this order decides
	/// which shape wins. Only the first frame of the chosen match stream is used.
	/// </summary>
	public Flowable MatchDefinitionForms (Environment env, Globals globals)
	{
		Sexp exp = env.lookupVariable(UpgradeSymbols.ResultSymbol).getHead();
		Flowable tmp;
		 Frame cframe = PairFrame.nil;
		if ((tmp = MatchNestedFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) tmp.getHead());
			return ApplyRestExpansion(env, globals);
		}
		else
		{
			// Reached only when no Class inside a Package was found among the Unit's arguments.
			if ((tmp = MatchAlternativeFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmp.getHead());
				return ApplyDefinitionChain(env, globals);
			}
			else
			{
				tmp = PairFrame.nil;
				return Compound.nil;
			}
		}
	}
	/// <summary>
	/// Runs PerformAnalysisOnTheseObjects over the matched class elements and rebuilds
	/// Unit(header..., Class(name, new elements...), tail...). Example: Unit(h, Class(C, m1, m2),
	/// t) becomes Unit(h, Class(C, n...), t), with the analysis result n... spliced into the class.
	/// </summary>
	public Flowable ApplyDefinitionChain ( Environment env, Globals globals)
	{
		
		((Sexp) env.defineVariable(UpgradeSymbols.NewClassElementsSymbol, env.lookupVariable(UpgradeSymbols.PerformAnalysisOnTheseObjectsSymbol).apply((env.lookupVariable(UpgradeSymbols.ClassElementsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.UnitSymbol).apply((env.lookupVariable(UpgradeSymbols.UnitHeaderSymbol)).crossAppend(env.lookupVariable(UpgradeSymbols.ClassSymbol).apply((env.lookupVariable(UpgradeSymbols.ClassNameSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.NewClassElementsSymbol)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.UnitTailSymbol)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
	}
	/// <summary>
	/// Checks for a Unit form and scans its arguments for a top-level Class.
	/// </summary>
	public Flowable MatchAlternativeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.UnitSymbol)) != null)
		{
			return SplitSegmentArgs((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the scan with iseg equal to exp, so the UnitHeader segment begins empty.
	/// </summary>
	public Flowable SplitSegmentArgs ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return InterleaveSegments(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans the Unit's arguments for a Class element, adding each skipped element to the
	/// UnitHeader segment by moving its end. At the first hit it returns that position's frames
	/// interleaved with a promise (label 5) that restarts the scan one element later. Example: for
	/// (a, Class(C, m), b) the first solution binds UnitHeader to [a], ClassName to C,
	/// ClassElements to [m] and UnitTail to [b].
	/// </summary>
	public Flowable InterleaveSegments ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// frame keeps the incoming bindings without UnitHeader; the promise carries it so a
		// resumed scan binds a new header.
		Frame frame = cframe;
		Flowable tmp;
		SegmentAtom outerSeg = new SegmentAtom(iseg, (Compound) exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.UnitHeaderSymbol, (Flowable) outerSeg));
		while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmp = FlatMapRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return tmp.interleave((Forzable) new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, frame, env, globals}));
			}
			else
			{
				exp = exp.cdr;
				outerSeg.setEnd((Compound) exp);
			}
		}
		// Reached only when exp is nil, where FlatMapRemaining returns the empty stream, so a Unit
		// with no Class element fails to match.
		return FlatMapRemaining(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches one element as a Class form; each frame produced is flat-mapped through label 4,
	/// which binds the list after that element as UnitTail.
	/// </summary>
	public Flowable FlatMapRemaining ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		
		if (exp != Compound.nil)
		{
			return MatchRestFunctor(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry for label 4; exp is the list after the matched Class.
	/// </summary>
	public Flowable SplitSegmentHead ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentTail(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// UnitTail is the segment from exp to the end of the list.
	/// </summary>
	public Flowable BindSegmentTail ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(UpgradeSymbols.UnitTailSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	/// <summary>
	/// Checks for a Class form and passes its arguments on.
	/// </summary>
	public Flowable MatchRestFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.ClassSymbol)) != null)
		{
			return BindHeadElement((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A Class form needs at least a name, so Class with no arguments fails; everything after the
	/// name becomes ClassElements.
	/// </summary>
	public Flowable BindHeadElement (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindRestSegment(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// ClassElements is the segment from exp to the end of the Class's arguments.
	/// </summary>
	public Flowable BindRestSegment ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassElementsSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	/// <summary>
	/// Same as ApplyDefinitionChain but also rebuilds the Package layer: Unit(UnitHeader...,
	/// Package(PackageHeader..., Class(name, new elements...), PackageTail...), UnitTail...).
	/// </summary>
	public Flowable ApplyRestExpansion ( Environment env, Globals globals)
	{
		
		((Sexp) env.defineVariable(UpgradeSymbols.NewClassElementsSymbol, env.lookupVariable(UpgradeSymbols.PerformAnalysisOnTheseObjectsSymbol).apply((env.lookupVariable(UpgradeSymbols.ClassElementsSymbol)).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		return env.setVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.UnitSymbol).apply((env.lookupVariable(UpgradeSymbols.UnitHeaderSymbol)).crossAppend(env.lookupVariable(UpgradeSymbols.PackageSymbol).apply((env.lookupVariable(UpgradeSymbols.PackageHeaderSymbol)).crossAppend(env.lookupVariable(UpgradeSymbols.ClassSymbol).apply((env.lookupVariable(UpgradeSymbols.ClassNameSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.NewClassElementsSymbol)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.PackageTailSymbol)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.UnitTailSymbol)).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
	}
	/// <summary>
	/// Checks for a Unit form and scans its arguments for a Package that contains a Class.
	/// </summary>
	public Flowable MatchNestedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.UnitSymbol)) != null)
		{
			return SplitNestedArgs((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the scan with an empty UnitHeader segment.
	/// </summary>
	public Flowable SplitNestedArgs ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return InterleaveNestedSegments(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// Same scan as InterleaveSegments, but each Unit argument is tested as a Package form and the
	/// resume promise uses label 3.
	/// </summary>
	public Flowable InterleaveNestedSegments ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame frame = cframe;
		Flowable tmp;
		SegmentAtom outerSeg = new SegmentAtom(iseg, (Compound) exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.UnitHeaderSymbol, (Flowable) outerSeg));
		while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmp = FlatMapNested(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return tmp.interleave((Forzable) new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, frame, env, globals}));
			}
			exp = ((Compound) exp).cdr;
			outerSeg.setEnd((Compound) exp);
		}
		return FlatMapNested(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matching a Package element descends into InterleaveElementSegments; label 2 then binds the
	/// elements after that Package as UnitTail.
	/// </summary>
	public Flowable FlatMapNested ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		
		if (exp != Compound.nil)
		{
			return MatchNestedElement(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry for label 2; exp is the list after the matched Package.
	/// </summary>
	public Flowable SplitNestedHead ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindNestedSegment(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// UnitTail is the segment from exp to the end of the Unit's arguments.
	/// </summary>
	public Flowable BindNestedSegment ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(UpgradeSymbols.UnitTailSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	/// <summary>
	/// Checks for a Package form and scans its arguments for a Class.
	/// </summary>
	public Flowable MatchNestedElement (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.PackageSymbol)) != null)
		{
			return SplitElementArgs((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the Package scan with an empty PackageHeader segment.
	/// </summary>
	public Flowable SplitElementArgs ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return InterleaveElementSegments(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// Scans a Package's arguments for a Class, growing PackageHeader over skipped elements. The
	/// frame it starts from already carries UnitHeader from the outer scan, and its resume promise
	/// uses label 1.
	/// </summary>
	public Flowable InterleaveElementSegments ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		Frame frame = cframe;
		Flowable tmp;
		SegmentAtom outerSeg = new SegmentAtom(iseg, (Compound) exp);
		cframe = cframe.addBinding(new Binding(UpgradeSymbols.PackageHeaderSymbol, (Flowable) outerSeg));
		while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			if ((tmp = FlatMapElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return tmp.interleave((Forzable) new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, frame, env, globals}));
			}
			else
			{
			
				exp = exp.cdr;
				outerSeg.setEnd((Compound) exp);
			}
		}
		return FlatMapElements(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches one Package argument as a Class form; label 0 then binds the arguments after it as
	/// PackageTail.
	/// </summary>
	public Flowable  FlatMapElements ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		
		if (exp != Compound.nil)
		{
			return MatchFirstElement(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry for label 0; exp is the rest of the Package's arguments after the Class.
	/// </summary>
	public Flowable  SplitFirstElement ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindFirstSegment(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// PackageTail is the segment from exp to the end of the Package's arguments.
	/// </summary>
	public Flowable BindFirstSegment ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(UpgradeSymbols.PackageTailSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
	}
	/// <summary>
	/// Checks for a Class form inside a Package and passes its arguments on.
	/// </summary>
	public Flowable MatchFirstElement (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) UpgradeSymbols.ClassSymbol)) != null)
		{
			return SplitFirstArgs((((Compound) exp)).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same as BindHeadElement: a name is required and the remaining arguments become
	/// ClassElements.
	/// </summary>
	public Flowable SplitFirstArgs ( Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassNameSymbol, (Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindTailSegment(exp, (Compound) exp, cframe, env, globals);
	}
	/// <summary>
	/// ClassElements is the segment from exp to the end of the Class's arguments.
	/// </summary>
	public Flowable BindTailSegment ( Compound exp, Compound iseg, Frame cframe, Environment  env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(UpgradeSymbols.ClassElementsSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
	}
}
}
