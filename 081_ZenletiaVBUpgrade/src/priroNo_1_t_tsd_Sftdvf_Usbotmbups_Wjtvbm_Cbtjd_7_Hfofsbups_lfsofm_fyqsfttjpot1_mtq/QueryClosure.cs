/*
 * Rewrites an argument list into a new expression, choosing one of four rewrites by closureid.
 * Cases 0 and 1 first match the arguments and build a binding frame, then expand a template in the
 * closure's environment extended with that frame. Case 0 needs a single FixStringKeyword form with
 * one operand, and case 1 binds the whole list as a segment. Cases 2 and 3 accept only an empty
 * list and expand fixed templates. With exp equal to CallXOperatorSym, frames are expanded lazily
 * through flatmap callbacks that re-enter call with a label; otherwise only the first frame is
 * expanded.
 */
using System;

using System.Runtime.CompilerServices;

using RaiseArgument = System.String;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds CallMarker applied to two arguments: IdMarker of CutUnsecureNamespaceSym applied
		/// to the list (FALSE DBNullToStringName), and ParamMarker applied to no arguments. The
		/// list is created on first use and kept in VisualBasicSymbols.CompoundSlot12, so later
		/// calls reuse the same Compound.
		/// </summary>
		public Flowable ExpandCombined(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.CutUnsecureNamespaceSym).apply((VisualBasicSymbols.CompoundSlot12 == null)?VisualBasicSymbols.CompoundSlot12 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicSymbols.DBNullToStringName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))):VisualBasicSymbols.CompoundSlot12, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //ExpandCombined

		/// <summary>
		/// Same shape as the first argument built in ExpandCombined, but with DBNullValueName and
		/// cached in CompoundSlot13; it reads no bindings from env.
		/// </summary>
		public Flowable ExpandPair(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IdMarker).apply(env.lookupVariable(SymbolCatalog.CutUnsecureNamespaceSym).apply((VisualBasicSymbols.CompoundSlot13 == null)?VisualBasicSymbols.CompoundSlot13 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicSymbols.DBNullValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))):VisualBasicSymbols.CompoundSlot13, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		} //ExpandPair

		/// <summary>
		/// Starts from the empty frame; the argument list is passed for both exp and iseg.
		/// </summary>
		public Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.AddSegmentBinding(exp, exp, cframe, env, globals);
		} //StartSegment

		/// <summary>
		/// Binds ExprsSym to a SegmentAtom over the whole argument list, with no check on its shape
		/// or length.
		/// </summary>
		public Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ExprsSym, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		} //AddSegmentBinding

		/// <summary>
		/// Reads ExprsSym from env, so env must be the closure environment adjoined with the frame
		/// built by AddSegmentBinding.
		/// </summary>
		public Flowable ExpandSegments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds a new ObjectArrayName whose initializer is the flattened segment bound to
			// ExprsSym. crossAppend splices the flattened elements in place rather than nesting
			// them as a list.
			return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.UserTypeMarker).apply((VisualBasicSymbols.CompoundSlot14 == null)?VisualBasicSymbols.CompoundSlot14 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicSymbols.ObjectArrayName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):VisualBasicSymbols.CompoundSlot14, null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurlyMarker).apply(env.lookupVariable(SymbolCatalog.SegmentFlattenSym).apply(env.lookupVariable(SymbolCatalog.ConstructObjectsSym).apply(env.lookupVariable(SymbolCatalog.ExprsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //ExpandSegments

		/// <summary>
		/// Accepts only a one-element argument list: for (x) it analyzes x, while () or (x y) give
		/// the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable ProcessSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MapAnalyzedExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //ProcessSingleton

		/// <summary>
		/// Chains two matching steps: AnalyzeOperands yields frames holding SizeSym, and for each
		/// frame the callback re-enters call with label 0, where BindExpression adds
		/// FixStringTypeSym. The state order exp, env, globals must match the casts in call.
		/// </summary>
		public Flowable MapAnalyzedExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable _evaltemp = null;
			_evaltemp = AnalyzeOperands(exp, cframe, env, globals);
			return _evaltemp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals})
); 
			
		} //MapAnalyzedExpression

		/// <summary>
		/// Binds FixStringTypeSym to the whole analyzed form, so ExpandOperator can reach both the
		/// form and its operand.
		/// </summary>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FixStringTypeSym, exp));
			return cframe;
		} //BindExpression

		public Flowable AnalyzeOperands(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result means exp is not a FixStringKeyword form. The reassignment changes
			// only this parameter, so BindExpression still receives the caller's exp.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FixStringKeyword)) != null)
			{
				return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //AnalyzeOperands

		public Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same one-element test as ProcessSingleton: (FixStringKeyword n) binds SizeSym to n,
			// while zero or several operands give the empty stream.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SizeSym, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} //BindFirstOperand

		/// <summary>
		/// Builds NewMarker applied to ResOp of the FixStringTypeSym value and to ParamMarker,
		/// whose argument list is the spliced result of ResOp on the SizeSym value; env must carry
		/// both bindings made for case 0.
		/// </summary>
		public Flowable ExpandOperator(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.FixStringTypeSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SizeSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //ExpandOperator

        /// <summary>
        /// Selects the rewrite performed by apply; getcopy carries it to copies.
        /// </summary>
        public int closureid = 0;

		/// <summary>
		/// Only env goes to the base ClosureAtom; globals is not kept.
		/// </summary>
		public QueryClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		} //closure lamda constructor

		/// <summary>
		/// Resumes work queued through GenericInternalFunction, and label names which one. For
		/// labels 1 and 2, state holds only globals and the head of arg is a frame. For label 0,
		/// state holds exp, env and globals, and arg is the frame itself.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
   
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult, so each later call on this path overwrites it.
				case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = this.ExpandSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0]); break;
				case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = this.ExpandOperator(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 0]); break;
				case 0: result = this.BindExpression((Sexp) state[ 0], (Frame) arg, (Environment) state[ 1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[ 2]); break;
			}
			return result;
		} // InternalFunctor

		/// <summary>
		/// Copies keep closureid but take the given environment; globals is passed as null because
		/// the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		} //copy

		/// <summary>
		/// exp serves as a mode flag, compared by reference with CallXOperatorSym. It decides
		/// between lazy expansion of every matching frame and eager expansion of the first frame,
		/// and also what a failed match returns.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			bool lcond = true;
			Flowable partialResult = null;
			
			switch (this.closureid)
			{ 
				case 0: partialResult = ProcessSingleton(args, env, globals);
				lcond = (!(partialResult == KStream.theEmptyStream));
				if (lcond)
				{
					lcond = (!(exp == SymbolCatalog.CallXOperatorSym));
					if (lcond)
					{
						// Only the head frame is expanded here; any further frames in
						// partialResult are not used.
						result = ExpandOperator(env.adjoin((Frame)partialResult.getHead()),globals);
					}
					else
					{
						 // Each frame is expanded later through call label 1, giving one expansion
						 // per matching frame.
						 result = partialResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals}));
					}
				}
				break;
				case 1: partialResult = this.StartSegment(args, env, globals);
				lcond = (!(partialResult == KStream.theEmptyStream));
				if (lcond)
				{
					lcond = (!(exp == SymbolCatalog.CallXOperatorSym));
					if (lcond)
					{
						result = this.ExpandSegments(env.adjoin((Frame) partialResult.getHead()), globals);
					}
					else
					{
						 result = partialResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals}));
					}
				}
				break;
				// Closure ids 2 and 3 match only an empty argument list; any argument sets
				// partialResult to the empty stream so the handling below runs.
				case 2: lcond = (!(args == Compound.nil));
				if (!lcond)
				{
					partialResult = PairFrame.nil;
					result = this.ExpandPair(env.adjoin((Frame) partialResult.getHead()), globals); 
				}
				else
				{
					partialResult = KStream.theEmptyStream;
				} 
				break;
				case 3: lcond = (!(args == Compound.nil));
				if (!lcond)
				{
					partialResult = PairFrame.nil;
					result = this.ExpandCombined(env.adjoin((Frame) partialResult.getHead()), globals); 
				}
				else
				{
					partialResult = KStream.theEmptyStream;
				} 
				break;
			}
			
			// On no match, under CallXOperatorSym the caller gets the empty stream; otherwise a
			// SymbolAtom exp is returned unchanged and any other exp raises
			// OutOfTheLanguageException.
			lcond = (!(partialResult == KStream.theEmptyStream));
			if (!lcond)
			{
				lcond = (!(exp == SymbolCatalog.CallXOperatorSym));
				if (!lcond)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp; 
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result; 
		}
	} //QueryClosure
} //namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq
