/*
 * Evaluates a list of clauses against a binding frame and builds a nested call expression from a
 * bound argument. Clause evaluation runs from EvaluateComprehension through EvaluateExpression and
 * EvaluateFunctorArguments to ExhaustFrames. In that chain a Frame result means success and
 * KStream.theEmptyStream means failure. ApplyComprehensionBody reads the Args binding that
 * BindSingleVariable creates. It then uses ExpandSegment and AddSingleBinding to bind Arg before
 * composing its result from environment lookups.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	#pragma warning disable
	
	public partial class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Walks the clause list left to right, passing the current frame into each clause. A
		/// clause that gives one frame lets the loop go on with that frame. A clause that gives
		/// several frames hands the remaining clauses to a flatmap continuation. Any clause that
		/// fails makes the whole comprehension fail.
		/// </summary>
		public Flowable EvaluateComprehension(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame frm = cframe;
			while (!(exp == Compound.nil))
			{
				// On failure exp is still non-nil, so FinishIfExhausted returns the empty stream.
				if (!((result = EvaluateExpression(exp.car, frm, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A singleton result is unwrapped in place, so no continuation is built for
					// the common single-match case.
					if (result.isSingletonStream())
					{
						frm = (Frame) result.getHead();
					}
					else
					{
						Flowable inner = result;
						PatternMatchClosure __receiver = this;
						int index = 0;
						// exp has already moved past the current clause, so the continuation
						// receives only the clauses still to run.
						object[] refs = new object[4]{exp
		, iseg
		, env
		, globals};
						return inner.flatmap(new GenericInternalFunction(__receiver, index, refs));
					}
				}
				else
				{
					return FinishIfExhausted(exp, cframe, env, globals);
				}
			}
			// The loop only exits when exp is nil, so this returns cframe.
			return FinishIfExhausted(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFunctorArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the given frame only when no clauses remain; any leftover clause gives the
		/// empty stream.
		/// </summary>
		public Flowable FinishIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A clause matches only when it is a functor form headed by AmpDefaultValue with no
		/// arguments. For example, a form with that head and one argument leaves a non-nil cdr, and
		/// ExhaustFrames then returns the empty stream. On a match the frame passes through
		/// unchanged.
		/// </summary>
		public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{
				return ExhaustFrames(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExhaustFrames(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs a list of exactly two elements and binds Args to the first one in a fresh frame.
		/// For example, (x y) binds Args to x, while a one- or three-element list gives the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frm = frm.addBinding(new Binding(SymbolCatalog.Args, (Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return frm;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RunBody(Environment env, Globals globals)
		{
			return ApplyComprehensionBody(env, globals);
		}
		public Flowable ApplyComprehensionBody(Environment env, Globals globals)
		{
			Sexp b = env.lookupVariable(SymbolCatalog.Args).getHead();
			Flowable cdrs = null;
			Frame cframe = PairFrame.nil;
			// The Args value must be a segment holding exactly one element. Otherwise the method
			// skips the build and returns Compound.nil.
			if (!((cdrs = ExpandSegment(b, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
			{
				// Adjoining the new frame makes the Arg binding visible to the lookups below.
				env = env.adjoin((Frame) cdrs.getHead());
				Flowable disc = env.lookupVariable(SymbolCatalog.ColonCall);
				Flowable applyApp0 = env.lookupVariable(SymbolCatalog.ColonDot);
				Flowable returnApp0 = env.lookupVariable(SymbolCatalog.ColonId);
				Compound expressionApp0;
				// Each one-element name compound is built on first use and stored in a static
				// field, so later calls reuse the same instance.
				if (VbNameMappings.PendingCompound163 != null)
				{
					expressionApp0 = VbNameMappings.PendingCompound163;
				}
				else
				{
					expressionApp0 = new Compound(VbNameMappings.SystemNamespaceText, Compound.nil);
					VbNameMappings.PendingCompound163 = expressionApp0;
				}
				Flowable appApp0 = returnApp0.apply(expressionApp0, null, globals);
				Flowable __qm_return_fenvApp1 = env.lookupVariable(SymbolCatalog.ColonDot);
				Flowable __qm_unwrap_fenvApp1 = env.lookupVariable(SymbolCatalog.ColonId);
				Compound expressionApp1;
				if (VbNameMappings.PendingCompound156 != null)
				{
					expressionApp1 = VbNameMappings.PendingCompound156;
				}
				else
				{
					expressionApp1 = new Compound(VbNameMappings.IoName, Compound.nil);
					VbNameMappings.PendingCompound156 = expressionApp1;
				}
				Flowable appApp1 = __qm_unwrap_fenvApp1.apply(expressionApp1, null, globals);
				Flowable pat = env.lookupVariable(SymbolCatalog.ColonDot);
				Flowable __qm_unwrap_fenvApp2 = env.lookupVariable(SymbolCatalog.ColonId);
				Compound expressionApp2;
				if (VbNameMappings.PendingCompound155 != null)
				{
					expressionApp2 = VbNameMappings.PendingCompound155;
				}
				else
				{
					expressionApp2 = new Compound(VbNameMappings.FileName, Compound.nil);
					VbNameMappings.PendingCompound155 = expressionApp2;
				}
				Flowable appApp2 = __qm_unwrap_fenvApp2.apply(expressionApp2, null, globals);
				Flowable __qm_unwrap_fenvApp0 = env.lookupVariable(SymbolCatalog.ColonId);
				Compound expressionApp3;
				if (VbNameMappings.PendingCompound154 != null)
				{
					expressionApp3 = VbNameMappings.PendingCompound154;
				}
				else
				{
					expressionApp3 = new Compound(VbNameMappings.DeleteName, Compound.nil);
					VbNameMappings.PendingCompound154 = expressionApp3;
				}
				// ColonCall is applied to a two-element list. The first element is ColonDot
				// applied to the first name's ColonId result and a right-nested ColonDot chain
				// over the other three names. The second element is ForceType applied to the
				// AmpString result followed by the Arg value.
				return disc.apply(applyApp0.apply(appApp0.crossCons(__qm_return_fenvApp1.apply(appApp1.crossCons(pat.apply(appApp2.crossCons(__qm_unwrap_fenvApp0.apply(expressionApp3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				cdrs = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable ExpandSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable qDU;
			// Anything that is not a SegmentAtom fails at once.
			if (expr is SegmentAtom)
			{
				if (!((qDU = AddSingleBinding(((SegmentAtom) expr).segmentValue(), cframe, env, globals)) == KStream.theEmptyStream))
				{
					cframe = (Frame) qDU;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list is accepted. For example, (a) binds Arg to a, while nil or
			// (a b) gives the empty stream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
