/*
 * Rewrites one matched expression on a combo control's DataFieldList in a stream-based evaluator
 * where frames and results are Flowable streams and the empty stream means "no match". apply
 * matches the call arguments into an environment holding Expression. EvaluateDataFields then tries
 * two shapes. A two-operand DotRef becomes a dot/arrow member access. An AndAssignOperator form
 * whose target is a two-operand DotRef and which has one value goes on only if IsDesignMode is not
 * false, and then becomes an assignment built from the combo's design properties or a not-upgraded
 * log entry. Deferred steps resume through numbered labels, so every label passed to
 * GenericInternalFunction or ifinternalfunction must have a matching case in call or ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using System.Diagnostics.CodeAnalysis;
using System;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure atom; the env handed to the base constructor is the scope apply matches against and
	/// the one the rewrite steps read symbols from.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_DataFieldList:ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_DataFieldList(Environment env): base(env)
		{
		}
		
		/// <summary>
		/// The result of mmpat is cast to Environment and passed on, so the Expression pattern has
		/// to bind against args for the lookups in EvaluateDataFields to succeed.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals  globals)
		{
			Environment matched;
			matched = (Environment)(MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, args, env));
			return EvaluateDataFields(matched, globals);
		}
		
		public Flowable EvaluateDataFields(Environment env, Globals  globals)
		{
			// Only the first solution bound to Expression is examined.
			Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).getHead();
			Flowable bindings;
			// Each matching attempt starts from an empty frame and adds its own bindings.
			Frame cframe = PairFrame.nil;
			
			// First shape: (DotRef x y) with exactly two operands binds X and Y; any other shape
			// yields the empty stream and falls through to the assignment check.
			if (!((bindings = ExtractFrameOperands(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin(((Frame) (bindings.getHead())));
				// Builds Dot(ArrowRes(x), Id(m472)). Only X appears in the output. m472 is created
				// on first use as a one-element compound holding z1471 and cached in a shared slot
				// for later calls.
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472 == null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472 = new Compound(((Sexp) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1471)), ((Compound) (Compound.nil))):priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472, ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
			}
			else
			{
				// Second shape: matching yields frames holding Combo, Value and Expression, and
				// label 3 keeps only those frames in which IsDesignMode is not false.
				if (!((bindings = (EvaluateExpressionStream(exp, cframe, env, globals)).flatmap(new GenericInternalFunction(this, (3), new Object[]{env, globals}))) == KStream.theEmptyStream))
				{
					// Only the first surviving frame is used.
					env = env.adjoin(((Frame) (bindings.getHead())));
					return DefineDataFieldBindings(env, globals);
				}
				else
				{
					// Neither shape matched, or design mode was false, so nil is returned.
					return Compound.nil;
				}
			}
		}
		
		/// <summary>
		/// Works on the environment that already holds Combo and Expression. Each define result is
		/// forced with forceAllSolutions so the variable exists before the following lookup reads
		/// it. Index starts at z1461 and IsFound starts at FALSE. ColumnsCount is the combo's m494
		/// design property.
		/// </summary>
		public Flowable DefineDataFieldBindings(Environment env, Globals  globals)
		{
			((Sexp)(env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol, ((Flowable) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1461))))).forceAllSolutions();
			((Sexp)(env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsFound, ((Flowable) (Globals.FALSE))))).forceAllSolutions();
			((Sexp)(env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ColumnsCount, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComboSymbol).crossCons(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m494)).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals)))).forceAllSolutions();
			// The IsNumber test on ColumnsCount picks label 12 (a DoWhile over two scope closures)
			// or label 11 (TRUE). The result is forced only for its effects on the environment.
			env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsNumber).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ColumnsCount).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).flatmap(new ifinternalfunction((12), (11), this, env, globals)).forceAllSolutions();
			((Sexp)(env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NameValue, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsFound).flatmap(new ifinternalfunction((14), (13), this, env, globals))))).forceAllSolutions();
			// The IsNull test on NameValue picks label 16, which logs that the expression was not
			// upgraded, or label 15, which emits the assignment.
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsNull).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NameValue).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).flatmap(new ifinternalfunction((16), (15), this, env, globals));
		}
		
		/// <summary>
		/// Guard used by label 3; its value is compared by reference against Globals.FALSE there.
		/// </summary>
		public Flowable LookupBindingResult(Environment env, Globals  globals)
		{
			return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsDesignMode);
		}
		
		public Flowable EvaluateExpressionStream(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			return EvaluateExpressionList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the operand matcher, then uses label 1 to add Expression to every frame the matcher
		/// produced.
		/// </summary>
		public Flowable EvaluateExpressionList(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			Flowable p;
			
			p = ExtractOperands(exp, cframe, env, globals);
			// The exp captured here is the whole expression, because ExtractOperands reassigns
			// only its own parameter.
			return p.flatmap(new GenericInternalFunction(this, (1), new Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Binds Expression to the full expression so that labels 15 and 16 can look it up later.
		/// </summary>
		public Flowable BindArgumentFrame(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression, exp));
			return cframe;
		}
		
		public Flowable ExtractOperands(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			
			// wfeFunctorCheckExpression returns the expression only when its functor is
			// AndAssignOperator; a null return means the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AndAssignOperator)) != null)
			{
				return EvaluateOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first operand must be a DotRef pair. The remaining operands go to label 0, which
		/// requires exactly one more.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			
			// An assignment with no operands fails to match.
			if ((exp != Compound.nil))
			{
				return ExtractBindingOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, (0), new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Example: a remainder of (v) binds Value to v, while () or (a b) yields the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			
			// This test is true only for a list of exactly one element: it is not nil and its cdr
			// is nil.
			if (!((exp == Compound.nil) || !((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValueSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same DotRef functor check as ExtractFrameOperands, but it leads to BindTwoOperands,
		/// which binds only Combo.
		/// </summary>
		public Flowable ExtractBindingOperands(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindTwoOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands. Only the first is bound (to ComboSymbol); the second must
		/// be present but is not bound.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComboSymbol, exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExtractFrameOperands(Sexp exp, Frame cframe, Environment env, Globals  globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotRef)) != null)
			{
				return BindPairOperands(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Example: operands (a b) bind X=a and Y=b. Any length other than 2 yields the empty
		/// stream.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals  globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. state holds the values captured
		/// when the label was scheduled, and arg is the frame or value just produced.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			
			switch (label)
			{
				
				// Filters a frame by IsDesignMode evaluated in the frame's scope. The frame passes
				// when the result is a singleton other than FALSE; a stream of several results is
				// filtered value by value through label 2.
				case (3):
				{
					Flowable bindings;
					
					bindings = LookupBindingResult((((Environment) (state[0])).adjoin(((Frame) (arg)))), ((Globals) (state[1])));
					
					if (bindings == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else
					if (bindings.isSingletonStream())
					{
						if (!(bindings == Globals.FALSE))
							return arg;
						else
							return KStream.theEmptyStream;
					}
					else
						return bindings.flatmap(new GenericInternalFunction(this, (2), new Object[]{arg}));
				}
				
				// state is {exp, env, globals} from EvaluateExpressionList.
				case (1):
				{
					return BindArgumentFrame((((Sexp) (state[0]))), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				// state is {remaining operands, env, globals} from EvaluateOperands.
				case (0):
				{
					return BindSingleOperand((((Compound) (state[0]))), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
				}
				
				// state[0] is the frame being filtered; it is returned for every non-FALSE
				// design-mode value.
				case (2):
				{
					
					if (!(arg == Globals.FALSE))
						return ((Flowable) (state[0]));
					else
						return KStream.theEmptyStream;
				}
				
			}
			// Labels not scheduled by this class fall through to null.
			return null;
		}
		
		/// <summary>
		/// Branch bodies chosen by the ifinternalfunction tests in DefineDataFieldBindings, each
		/// run in the current environment.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals  globals)
		{
			
			switch (label)
			{
				
				// Builds AssignOperator(Dot(ArrowRes(combo), Id(m472)), NameValue), using the same
				// lazily cached m472 as the bare DotRef rewrite.
				case (15):
				{
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.AssignOperator).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ArrowRes).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComboSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IdSymbol).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472 == null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472 = new Compound(((Sexp) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1471)), ((Compound) (Compound.nil))):priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m472, ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NameValue).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
				}
				
				// Logs m512 together with the original Expression, so this expression stays
				// unconverted.
				case (16):
				{
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgraded).apply(((Sexp) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m512)).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Expression).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
				}
				
				// NameValue becomes nil on this branch.
				case (13):
				{
					return Compound.nil;
				}
				
				// Reads the combo design property whose name is m504, the Index converted to text,
				// and m510 joined together. Example: Index 3 gives m504 + "3" + m510.
				case (14):
				{
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComboSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StringAppend).apply(((Sexp) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m504)).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NumberToString).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(((Sexp) (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m510)).crossCons(((Flowable) (Compound.nil))))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
				}
				
				// Used as the value of the non-loop branch of the ColumnsCount test.
				case (11):
				{
					return Globals.TRUE;
				}
				
				// Passes DoWhile two ScopeClosures, labels 0 and 1, that capture this env, so any
				// variables they set stay visible to the NameValue step that follows.
				case (12):
				{
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.DoWhile).apply(((Sexp) (new ScopeClosure((0), env, globals))).crossCons(((Sexp) (new ScopeClosure((1), env, globals))).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
				}
				
			}
			// Unknown labels yield null.
			return null;
		}
	}
}
