/*
 * Matches rule goals against argument lists and runs a data-binding check, returning streams of
 * binding frames in which the empty stream means no match. The entry forms require a RubyObjectRef
 * functor, bind its first two arguments to Type and Name, and then scan the remaining goals for a
 * VbProp element of a given shape, binding S1 to the elements skipped before it. Each match is
 * interleaved with a promise that continues the scan at later positions. The tail after a match
 * goes to numbered callbacks on this object through GenericInternalFunction. EvaluateSolveAndCheck
 * works on Environment variables instead: it may rewrite Fld, records binding info and returns a
 * lookup result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Evaluation4
{
	[System.Serializable]
	public partial class RuleClosure2: ClosureAtom
	{
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp lacks the RubyObjectRef functor, and
		/// this method then returns the empty stream. Otherwise it returns the checked compound,
		/// whose cdr is the argument list.
		/// </summary>
		public Flowable EvaluateBindPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.RubyObjectRefSymbol))!=null)
			{
				return BindPairAndInterleave(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first argument to Type and the second to Name, returning the empty stream if
		/// there are fewer than two. For example, (T N g1 g2) binds T and N and then scans (g1 g2),
		/// with the segment start and the candidate both at g1.
		/// </summary>
		public Flowable BindPairAndInterleave(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp==Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp==Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.NameSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list for the first element that FlatMapGoals accepts, with S1 bound to a
		/// segment from iseg up to the current candidate. For (a b c), where only b matches: a
		/// fails, the end moves to (b c), and b's stream is returned interleaved with a promise for
		/// the remaining positions.
		/// </summary>
		public Flowable InterleaveGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// oframe is the frame before S1 is bound, so the deferred continuation starts from a
			// frame without this scan's S1 binding.
			Frame oframe = cframe;
			Flowable s;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol, (Flowable)aseg));
			while(!(exp==Compound.nil))
			{
				if((s=FlatMapGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s_loc1 = s;
					var inner_struct = this;
					int internalcall = 24;
					// Callback 24 receives the matched position, the segment start and the frame
					// without S1, which lets it resume the scan past this element.
					object[] variables = {exp, iseg, oframe, env, globals};
					return s_loc1.interleave(new GenericPromise((DelayedCallInterface)inner_struct, internalcall, variables));
				}
				exp = exp.cdr;
				// Moves the segment end so that the skipped element falls inside S1 before the
				// next candidate is tried.
				aseg.setEnd(exp);
			}
			// Reached only when every element failed or the list was empty. exp is then nil, so
			// this returns the empty stream.
			return FlatMapGoals(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Evaluates only the head goal. Each result it yields is flat-mapped through callback 23
		/// together with the unevaluated tail, so the tail's handling is left to that callback.
		/// </summary>
		public Flowable FlatMapGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				var flow = EvaluateFunctorGoal(exp.car, cframe, env, globals);
				var inner_struct = this;
				int internalcall = 23;
				object[] variables = {exp.cdr, env, globals};
				return flow.flatmap(new GenericInternalFunction((DelayedCallInterface)inner_struct, internalcall, variables));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to the segment from exp to the end of the list, and returns the extended
			// frame itself as the single result.
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Accepts only goals whose functor is VbProp and hands their argument list to
		/// ParseThreeArgForm.
		/// </summary>
		public Flowable EvaluateFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol))!=null)
			{
				return ParseThreeArgForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches an argument list of exactly three elements whose first element equals the
		/// DataMemberName atom. For (DataMemberName f d), f is bound to Fld and d to DefFlag1. Any
		/// other length or leading atom gives the empty stream.
		/// </summary>
		public Flowable ParseThreeArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = !(exp.Length()==3);
			if(!test)
			{
				test = exp.car.equalp((Sexp)BindingAtoms.DataMemberName);
				if(!test)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DefFlag1Symbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs only on variables already in env, and the order of steps matters. The first step
		/// may overwrite Fld, the second records Type, Name, Data and the possibly updated Fld, and
		/// the third returns the binding info computed from RestObjects.
		/// </summary>
		public Flowable EvaluateSolveAndCheck(Environment env, Globals globals)
		{
			Flowable primf = null;
			Flowable found;
			// Asks whether Fld equals the EmptyString atom. crossCons builds the two-element
			// argument list (Fld EmptyString). Only when that result is not FALSE is the heavier
			// type check made.
			if(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(((Sexp)BindingAtoms.EmptyString).crossCons((Flowable)Compound.nil)), primf, globals).getHead() != Globals.FALSE)
			{
				Flowable not_loc8 = env.lookupVariable(GeneratorSymbols.EqualSymbol);
				// Nests calls inside out: IdRef applied to Data, then GetType and GetCompleteName
				// executed against the symbol table, then GetAncestorAllSources. The result is the
				// first operand of the later Equal test.
				Flowable andthen_loc8 = env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((Flowable)Compound.nil), primf, globals).crossCons((Flowable)Compound.nil), primf, globals).crossCons((Flowable)Compound.nil), primf, globals).crossCons((Flowable)Compound.nil), primf, globals);
				Flowable g = env.lookupVariable(GeneratorSymbols.TypeDotSymbol);
				Flowable p = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound nil_loc4;
				// The one-element argument list is built on first use, stored in a static
				// BindingAtoms field and reused on later calls.
				if((object)BindingAtoms.CachedCompoundTwentyOne != null)
				{
					nil_loc4 = BindingAtoms.CachedCompoundTwentyOne;
				}
				else
				{
					nil_loc4 = new Compound((Sexp)BindingAtoms.DeRuntimeObjectsName, (Compound)Compound.nil);
					BindingAtoms.CachedCompoundTwentyOne = nil_loc4;
				}
				Flowable t = p.apply(nil_loc4, primf, globals);
				Flowable not_loc7 = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound nil_loc3;
				if((object)BindingAtoms.CachedCompoundTwenty != null)
				{
					nil_loc3 = BindingAtoms.CachedCompoundTwenty;
				}
				else
				{
					nil_loc3 = new Compound((Sexp)BindingAtoms.DataEnvironmentName, (Compound)Compound.nil);
					BindingAtoms.CachedCompoundTwenty = nil_loc3;
				}
				Flowable unless_loc7 = not_loc7.apply(nil_loc3, primf, globals);
				// found is Equal between the ancestor sources and TypeDot of the two IdRef
				// results, that is, DeRuntimeObjectsName dotted with DataEnvironmentName.
				found = not_loc8.apply(andthen_loc8.crossCons(g.apply(t.crossCons(unless_loc7.crossCons((Flowable)Compound.nil)), primf, globals).crossCons((Flowable)Compound.nil)), primf, globals);
			}
			else
			{
				found = Globals.FALSE;
			}
			((found.getHead()==Globals.FALSE) ? Globals.TRUE : env.setVariable(GeneratorSymbols.FldSymbol, env.lookupVariable(GeneratorSymbols.GetDataEnvironmentFirstCommandSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons((Flowable)Compound.nil), primf, globals))).forceAllSolutions();
			// Records the four values Type, Name, Data and Fld in that order. It is forced so the
			// record exists before GetDataBindingsInfo1 is applied.
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons((Flowable)Compound.nil)))), primf, globals).forceAllSolutions();
			// crossAppend with nil turns RestObjects into the argument list for the final lookup,
			// whose stream is returned unforced.
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend((Flowable)Compound.nil), primf, globals);
		}
		
		/// <summary>
		/// Same functor check as EvaluateBindPairForm, but the arguments go on to the alternate
		/// goal scan.
		/// </summary>
		public Flowable EvaluateAlternateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.RubyObjectRefSymbol))!=null)
			{
				return BindPairAndCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Type and Name just as BindPairAndInterleave does. The remaining goals are then
		/// searched with the DataSource matcher rather than the DataMember matcher.
		/// </summary>
		public Flowable BindPairAndCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = exp==Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.TypeSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			test = exp==Compound.nil;
			if(!test)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.NameSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return InterleaveAlternateGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like InterleaveGoals with S1 as the skipped prefix, but tests each candidate with
		/// FlatMapAlternateGoals and defers through promise 22 and callback 21.
		/// </summary>
		public Flowable InterleaveAlternateGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable s;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S1Symbol, (Flowable)aseg));
			while(!(exp==Compound.nil))
			{
				if((s=FlatMapAlternateGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s_loc3 = s;
					var inner_struct = this;
					int internalcall = 22;
					object[] variables = {exp, iseg, oframe, env, globals};
					return s_loc3.interleave(new GenericPromise((DelayedCallInterface)inner_struct, internalcall, variables));
				}
				exp = exp.cdr;
				aseg.setEnd(exp);
			}
			return FlatMapAlternateGoals(exp, cframe, env, globals);
		}
		
		public Flowable FlatMapAlternateGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				var flow = EvaluateThirdFunctorGoal(exp.car, cframe, env, globals);
				var inner_struct = this;
				int internalcall = 21;
				object[] variables = {exp.cdr, env, globals};
				return flow.flatmap(new GenericInternalFunction((DelayedCallInterface)inner_struct, internalcall, variables));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAlternateGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddAlternateSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A second scan over a list that binds S2, not S1, to the skipped prefix. It matches
		/// DataMember goals through FlatMapSecondGoals, with promise 20 for later positions.
		/// </summary>
		public Flowable AddAlternateSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable s;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(GeneratorSymbols.S2Symbol, (Flowable)aseg));
			while(!(exp==Compound.nil))
			{
				if((s=FlatMapSecondGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s_loc5 = s;
					var inner_struct = this;
					int internalcall = 20;
					object[] variables = {exp, iseg, oframe, env, globals};
					return s_loc5.interleave(new GenericPromise((DelayedCallInterface)inner_struct, internalcall, variables));
				}
				exp = exp.cdr;
				aseg.setEnd(exp);
			}
			return FlatMapSecondGoals(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head goal must match the DataMember form, and each of its results is flat-mapped
		/// through callback 19 together with the tail.
		/// </summary>
		public Flowable FlatMapSecondGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				var flow = EvaluateSecondFunctorGoal(exp.car, cframe, env, globals);
				var inner_struct = this;
				int internalcall = 19;
				object[] variables = {exp.cdr, env, globals};
				return flow.flatmap(new GenericInternalFunction((DelayedCallInterface)inner_struct, internalcall, variables));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSecondGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSecondSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddSecondSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S3 to the whole remaining list and returns the extended frame as the only
			// result.
			return cframe = cframe.addBinding(new Binding(GeneratorSymbols.S3Symbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		
		public Flowable EvaluateSecondFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol))!=null)
			{
				return ParseSecondThreeArgForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as ParseThreeArgForm: exactly three arguments led by the DataMemberName atom,
		/// binding Fld and DefFlag1.
		/// </summary>
		public Flowable ParseSecondThreeArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = !(exp.Length()==3);
			if(!test)
			{
				test = exp.car.equalp((Sexp)BindingAtoms.DataMemberName);
				if(!test)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.FldSymbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DefFlag1Symbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateThirdFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)GeneratorSymbols.VbPropSymbol))!=null)
			{
				return ParseThirdThreeArgForm(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly three arguments led by the DataSourceName atom. For (DataSourceName x
		/// y), x is bound to Data and y to DefFlag3; otherwise it returns the empty stream.
		/// </summary>
		public Flowable ParseThirdThreeArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool test = !(exp.Length()==3);
			if(!test)
			{
				test = exp.car.equalp((Sexp)BindingAtoms.DataSourceName);
				if(!test)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DataSymbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(GeneratorSymbols.DefFlag3Symbol, (Flowable)(exp.car)));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
