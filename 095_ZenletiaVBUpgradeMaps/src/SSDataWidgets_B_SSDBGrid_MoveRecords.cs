/*
 * Turns grid member accesses into rewrite expressions in an interpreted list language, with one
 * closure class for each member. Each class's apply first calls its Bind method, which accepts
 * exactly one argument and binds it to ESymbol in a new frame. It then extends the closure's
 * captured environment with that frame. Next it calls SegmentSymbol on a cached one-element list
 * that holds the member's mapping symbol. That result goes to a handler, which is then applied to
 * the bound argument. MoveRecords, RowSelectionStyle and SplitterPos use LogWasNotUpgradedFunc as
 * the handler, while Visible and VisibleRows use StandardFieldOptions.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_MoveRecords : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_MoveRecords(Environment env) : base(env) {
		}
		
		/// <summary>
		/// Gets its result in three steps: bind the single argument, extend env with that binding,
		/// then evaluate the handler chain in the extended environment so that ESymbol resolves to
		/// the caller's argument.
		/// </summary>
		public override streams.Flowable apply(Compound args, streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
			// The null newEnv is passed only to fill the environment parameter; binding looks only
			// at args.
			streams.Flowable parameters = BindMoveRecordsArg(args, newEnv, globals);
			
			// The empty stream is the binder's signal that the argument list was not exactly one
			// element long, so a call with zero or two or more arguments ends here with an
			// exception.
			if(parameters == streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			
			// The head of the binder's result is taken as the frame to adjoin, and the frame is
			// placed over the captured env rather than the caller's environment.
			newEnv = env.adjoin((Frame) parameters.getHead());
			
			// Evaluation order: SegmentSymbol is applied to (MoveRecordsSymbol), and its result is
			// crossAppended with nil. That value is passed to LogWasNotUpgradedFunc, and the
			// returned closure is applied to a list holding ESymbol's value. The argument list is
			// built on first use and stored in UpgradeMappings, so later calls reuse the same
			// Compound.
			return newEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.MoveRecordsArgList ?? (UpgradeMappings.MoveRecordsArgList = (Compound) new Compound((Sexp) UpgradeMappings.MoveRecordsSymbol, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Returns a frame with one binding when exp has exactly one element, and the empty stream
		/// otherwise. For example, (x) binds ESymbol to x, while () and (x y) both yield the empty
		/// stream.
		/// </summary>
		public streams.Flowable BindMoveRecordsArg(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame ls = PairFrame.nil;
			// The negated test is true only when exp is non-nil and its cdr is nil, which means a
			// one-element list.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Only the car is bound; the list itself is not kept in the frame.
				ls = ls.addBinding(new Binding(SymbolCatalog.ESymbol, (streams.Flowable) exp.car));
				return ls;
			}
			
			return streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same binding and dispatch as MoveRecords, with RowSelectionStyleSymbol in the segment list
	/// and LogWasNotUpgradedFunc as the handler.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_RowSelectionStyle : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_RowSelectionStyle(Environment env) : base(env) {
		}
		
		public override streams.Flowable apply(Compound args, streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
			streams.Flowable parameters = BindRowSelectionStyleArg(args, newEnv, globals);
			
			if(parameters == streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			
			newEnv = env.adjoin((Frame) parameters.getHead());
			
			// The cached RowSelectionStyleArgList is created once and shared by every later call.
			return newEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.RowSelectionStyleArgList ?? (UpgradeMappings.RowSelectionStyleArgList = (Compound) new Compound((Sexp) UpgradeMappings.RowSelectionStyleSymbol, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		
		public streams.Flowable BindRowSelectionStyleArg(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame ls = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				ls = ls.addBinding(new Binding(SymbolCatalog.ESymbol, (streams.Flowable) exp.car));
				return ls;
			}
			
			return streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same pattern again, keyed by SplitterPosSymbol and routed to LogWasNotUpgradedFunc.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_SplitterPos : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_SplitterPos(Environment env) : base(env) {
		}
		
		public override streams.Flowable apply(Compound args, streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
			streams.Flowable parameters = BindSplitterPosArg(args, newEnv, globals);
			
			if(parameters == streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			
			newEnv = env.adjoin((Frame) parameters.getHead());
			
			return newEnv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.SplitterPosArgList ?? (UpgradeMappings.SplitterPosArgList = (Compound) new Compound((Sexp) UpgradeMappings.SplitterPosSymbol, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		
		public streams.Flowable BindSplitterPosArg(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame ls = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				ls = ls.addBinding(new Binding(SymbolCatalog.ESymbol, (streams.Flowable) exp.car));
				return ls;
			}
			
			return streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Keeps the same one-argument binding, but the handler looked up is StandardFieldOptions, not
	/// LogWasNotUpgradedFunc.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_Visible : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Visible(Environment env) : base(env) {
		}
		
		public override streams.Flowable apply(Compound args, streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
			streams.Flowable parameters = BindVisibleArg(args, newEnv, globals);
			
			if(parameters == streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			
			newEnv = env.adjoin((Frame) parameters.getHead());
			
			// StandardFieldOptions receives the segment result for (VisibleSymbol), and the
			// closure it returns is applied to a list holding the bound argument.
			return newEnv.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.VisibleArgList ?? (UpgradeMappings.VisibleArgList = (Compound) new Compound((Sexp) UpgradeMappings.VisibleSymbol, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		
		public streams.Flowable BindVisibleArg(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame ls = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				ls = ls.addBinding(new Binding(SymbolCatalog.ESymbol, (streams.Flowable) exp.car));
				return ls;
			}
			
			return streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Same as Visible, but the segment list holds VisibleRowsSymbol, cached in VisibleRowsArgList.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_VisibleRows : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_VisibleRows(Environment env) : base(env) {
		}
		
		public override streams.Flowable apply(Compound args, streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment newEnv = null;
			streams.Flowable parameters = BindVisibleRowsArg(args, newEnv, globals);
			
			if(parameters == streams.KStream.theEmptyStream)
				throw new Exception("Map out the language");
			
			newEnv = env.adjoin((Frame) parameters.getHead());
			
			return newEnv.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.VisibleRowsArgList ?? (UpgradeMappings.VisibleRowsArgList = (Compound) new Compound((Sexp) UpgradeMappings.VisibleRowsSymbol, (Compound) Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Applies the same exactly-one-argument rule as the other binders. Any other length yields
		/// the empty stream, which makes apply throw.
		/// </summary>
		public streams.Flowable BindVisibleRowsArg(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame ls = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				ls = ls.addBinding(new Binding(SymbolCatalog.ESymbol, (streams.Flowable) exp.car));
				return ls;
			}
			
			return streams.KStream.theEmptyStream;
		}
	}
}
