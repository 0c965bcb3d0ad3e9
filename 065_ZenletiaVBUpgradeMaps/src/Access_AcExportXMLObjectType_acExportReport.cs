/*
 * Four closure classes each pair the single argument they are called with and a fixed, fully
 * qualified enumeration member name, and hand that pair to standard-map. In each apply call, the
 * companion builder first checks that exactly one argument was given and binds it to the --expr
 * symbol in a new frame. That frame is adjoined to the environment the closure was built with.
 * apply then looks up --expr and standard-map in the extended environment and applies standard-map
 * to a two-element list of the argument and a name atom from EnumLiteralStrings. The classes
 * differ only in that atom and in the builder's name, so a change to one usually belongs in all
 * four.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Closure for the AcExportReport member; the three classes below repeat its code and change
	/// only the name atom they pass and the name of their builder.
	/// </summary>
	[System.Serializable] public class Access_AcExportXMLObjectType_acExportReport : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment goes to ClosureAtom, and apply reads it back as this.env. Every call
		/// extends that same environment, so standard-map must be resolvable from it when apply
		/// runs.
		/// </summary>
		public Access_AcExportXMLObjectType_acExportReport(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		/// <summary>
		/// Trace for an argument list holding one expression e: the builder returns a frame binding
		/// --expr to e. apply adjoins that frame, reads e back and calls standard-map with the list
		/// (e, AcExportReportName). It passes null as the Flowable to that call and returns
		/// whatever standard-map returns, unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// The builder signals failure by returning the shared empty stream, and the check
			// compares by reference, so the builder must return that exact singleton. Calls with
			// no argument or with two or more end here with an exception, before any environment
			// is extended.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __streamReference = BuildReportArgumentFrame(args, env, globals); if ((__streamReference == KStream.theEmptyStream)) { throw new System.Exception ("Map out the language"); }
			// The cast succeeds because, on success, the builder returns a Frame. Adjoining must
			// come before the lookups on the next line, since --expr is bound only in this new
			// frame.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__streamReference.getHead());
			// crossCons is chained onto Compound.nil, so the argument ends up first and the name
			// atom second in the list. The --expr lookup yields the exact expression the caller
			// passed, with no copy or evaluation done here.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AccessExportMappings.EnumLiteralStrings.AcExportReportName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// The return type is Flowable, so one method can hand back either a frame or the
		/// empty-stream failure marker. For the list (a) it returns a frame with --expr bound to a;
		/// for () or (a b) it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReportArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every call starts from the empty PairFrame, so a frame never carries bindings left
			// over from an earlier call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first test rejects an empty list; the second rejects any list whose tail holds a
			// further element. Only a one-element list passes both.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding's result is assigned back to fr, and that result, not the original
				// empty frame, is the frame apply receives.
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol, exp.car));
				return fr;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end-of-method BuildReportArgumentFrame
	} //end-of-class Access_AcExportXMLObjectType_acExportReport
	
	/// <summary>
	/// Same shape as the report closure, but it passes AcExportServerViewName to standard-map.
	/// </summary>
	[System.Serializable] public class Access_AcExportXMLObjectType_acExportServerView : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_AcExportXMLObjectType_acExportServerView(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __streamReference = BuildServerViewArgumentFrame(args, env, globals); if ((__streamReference == KStream.theEmptyStream)) { throw new System.Exception ("Map out the language"); }
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__streamReference.getHead());
			// The only difference from the report closure's call is the name atom, so an argument
			// e reaches standard-map as (e, AcExportServerViewName).
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AccessExportMappings.EnumLiteralStrings.AcExportServerViewName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildServerViewArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same one-argument rule as the report builder: an empty list or a list of two or more
			// makes apply throw.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol, exp.car));
				return fr;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end-of-method BuildServerViewArgumentFrame
	} //end-of-class Access_AcExportXMLObjectType_acExportServerView
	
	/// <summary>
	/// Same shape as the report closure, but it passes AcExportStoredProcedureName to standard-map.
	/// </summary>
	[System.Serializable] public class Access_AcExportXMLObjectType_acExportStoredProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_AcExportXMLObjectType_acExportStoredProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __streamReference = BuildStoredProcedureArgumentFrame(args, env, globals); if ((__streamReference == KStream.theEmptyStream)) { throw new System.Exception ("Map out the language"); }
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__streamReference.getHead());
			// An argument e reaches standard-map as (e, AcExportStoredProcedureName).
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AccessExportMappings.EnumLiteralStrings.AcExportStoredProcedureName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStoredProcedureArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol, exp.car));
				return fr;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end-of-method BuildStoredProcedureArgumentFrame
	} //end-of-class Access_AcExportXMLObjectType_acExportStoredProcedure
	
	/// <summary>
	/// Same shape as the report closure, but it passes AcExportFunctionName to standard-map.
	/// </summary>
	[System.Serializable] public class Access_AcExportXMLObjectType_acExportFunction : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_AcExportXMLObjectType_acExportFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __streamReference = BuildFunctionArgumentFrame(args, env, globals); if ((__streamReference == KStream.theEmptyStream)) { throw new System.Exception ("Map out the language"); }
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__streamReference.getHead());
			// An argument e reaches standard-map as (e, AcExportFunctionName); the result is
			// returned as is.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.StandardMapSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.AccessExportMappings.EnumLiteralStrings.AcExportFunctionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFunctionArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one argument passes; any other count returns the empty stream, and apply
			// turns that into the exception.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				fr = fr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.AccessExportMappings.SymbolNames.ExprSymbol, exp.car));
				return fr;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //end-of-method BuildFunctionArgumentFrame
	} //end-of-class Access_AcExportXMLObjectType_acExportFunction
	
}
