/*
 * Matches a list pattern and then records data-binding information for the matched values.
 * MatchRubyObjectRef2 checks for a RubyObjectRef functor and binds Type and Name. The rest of the
 * list is then searched for a segment S1 followed by a VbProp DataMember property and a segment S2
 * followed by a VbProp DataSource property, and BindThirdSegment binds a remainder as S3. A
 * successful step returns the extended Frame as its Flowable, and a failed one returns the empty
 * stream. Other split points are kept lazily through interleave with a numbered promise, and the
 * work after each property match goes through flatmap with a numbered internal function.
 * EvaluateBody and UpdateDataBindingsException read variables from the environment and write some
 * of them back.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Evaluation4
{
	//
	// Metadata of the original procedure
	// call graph: MatchRubyObjectRef, MatchRubyObjectRefArguments, MatchFirstSegment, MatchDataMemberRest, MatchDataMemberProperty, MatchSecondSegmentStart, MatchSecondSegment, MatchDataSourceRest, MatchDataSourceProperty, BindThirdSegmentStart, BindThirdSegment, MatchDataSourceProperty, MatchDataSourcePropertyArguments, MatchDataMemberProperty, MatchDataMemberPropertyArguments
	//

	public partial class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs the body once a match has bound Type, Name, Data, Fld and RestObjects in env, and
		/// returns the stream from GetDataBindingsInfo1.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			Flowable i;
			// Applies Equal to Fld and BindingAtoms.EmptyString. The longer test below is built
			// only when that result's head is not FALSE.
			if (!ReferenceEquals(env.lookupVariable(GeneratorSymbols.EqualSymbol).apply(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(((Sexp) BindingAtoms.EmptyString).crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE))
			{
				Flowable a = env.lookupVariable(GeneratorSymbols.EqualSymbol);
				// Builds the call from the inside out: IdRef of Data, then GetType and
				// GetCompleteName run against the symbol table, then GetAncestorAllSources on that
				// complete name.
				Flowable b = env.lookupVariable(GeneratorSymbols.GetAncestorAllSourcesSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetCompleteNameSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(GeneratorSymbols.GetTypeSymbol, env.lookupVariable(GeneratorSymbols.SymbolTableSymbol)).apply(env.lookupVariable(GeneratorSymbols.IdRefSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
				Flowable c = env.lookupVariable(GeneratorSymbols.TypeDotSymbol);
				Flowable d = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound e;
				// The one-element argument list is made on first use and kept in a static field of
				// BindingAtoms, so later calls reuse the same Compound.
				if (BindingAtoms.CachedCompoundTwentyOne != null)
				{
					e = BindingAtoms.CachedCompoundTwentyOne;
				}
				else
				{
					e = new Compound(BindingAtoms.DeRuntimeObjectsName, Compound.nil);
					BindingAtoms.CachedCompoundTwentyOne = e;
				}
				
				Flowable f = d.apply(e, null, globals);
				Flowable g = env.lookupVariable(GeneratorSymbols.IdRefSymbol);
				Compound h;
				if (BindingAtoms.CachedCompoundTwenty != null)
				{
					h = BindingAtoms.CachedCompoundTwenty;
				}
				else
				{
					h = new Compound(BindingAtoms.DataEnvironmentName, Compound.nil);
					BindingAtoms.CachedCompoundTwenty = h;
				}
				
				// Compares the ancestor sources in b with TypeDot applied to
				// IdRef(DeRuntimeObjects) and IdRef(DataEnvironment), so i holds the combined test
				// of both conditions.
				i = a.apply(b.crossCons(c.apply(f.crossCons(g.apply(h, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// With i FALSE the next statement leaves Fld unchanged. Otherwise it sets Fld to
				// GetDataEnvironmentFirstCommand applied to Data. forceAllSolutions makes that
				// assignment happen before Fld is read on the following line.
				i = Globals.FALSE;
			}
			
			(ReferenceEquals(i.getHead(), Globals.FALSE) ? Globals.TRUE : env.setVariable(GeneratorSymbols.FldSymbol, env.lookupVariable(GeneratorSymbols.GetDataEnvironmentFirstCommandSymbol).apply(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Passes Type, Name, Data and the possibly replaced Fld to AddDataBindingsInfo.
			// forceAllSolutions runs it for its effect, and its result is discarded.
			env.lookupVariable(GeneratorSymbols.AddDataBindingsInfoSymbol).apply(env.lookupVariable(GeneratorSymbols.TypeSymbol).crossCons(env.lookupVariable(GeneratorSymbols.NameSymbol).crossCons(env.lookupVariable(GeneratorSymbols.DataSymbol).crossCons(env.lookupVariable(GeneratorSymbols.FldSymbol).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(GeneratorSymbols.GetDataBindingsInfo1Symbol).apply(env.lookupVariable(GeneratorSymbols.RestObjectsSymbol).crossAppend(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp does not have the RubyObjectRef functor,
		/// and that gives the empty stream. Otherwise only the arguments (the cdr) go on.
		/// </summary>
		public Flowable MatchRubyObjectRef2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.RubyObjectRefSymbol)) != null)
			{
				return MatchRubyObjectRefArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two arguments. For (RubyObjectRef T N a b), Type is bound to T, Name to
		/// N, and (a b) goes to MatchFirstSegment. With fewer than two arguments the result is the
		/// empty stream.
		/// </summary>
		public Flowable MatchRubyObjectRefArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.TypeSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchFirstSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of exp in turn. S1 starts empty, at iseg..exp, and its end is
		/// moved forward by one element after each failed try. The binding holds the same
		/// SegmentAtom, so setEnd also changes what S1 holds in cframe.
		/// </summary>
		public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable b = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S1Symbol, c));
			for (;!ReferenceEquals(exp, Compound.nil);)
			{
				// For the rest (a b c), the DataMember property is tried at a with S1 empty, then
				// at b with S1 = (a), and so on. The first result that is not empty stops the
				// loop.
				if (!ReferenceEquals(b = MatchDataMemberRest(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Flowable g = b;
					RuleClosure2 h = this;
					int i = 18;
					object[] e = new object[5];
					e[0] = exp;
					e[1] = iseg;
					e[2] = a;
					e[3] = env;
					e[4] = globals;
					// The promise keeps the current position, the segment start and the frame a
					// from before S1 was bound, so later split points can be tried when the stream
					// asks for them. interleave merges those results with b.
					return g.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(h, i, e));
				}
				
				exp = exp.cdr;
				c.setEnd(exp);
			}
			
			// Reached once exp is nil, and MatchDataMemberRest then returns the empty stream.
			return MatchDataMemberRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element as a DataMember property. Each frame that results is passed
		/// through internal function 17 along with the tail, env and globals.
		/// </summary>
		public Flowable MatchDataMemberRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable c = MatchDataMemberProperty(exp.car, cframe, env, globals);
				RuleClosure2 d = this;
				int e = 17;
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the S2 search with an empty segment at the head of exp.
		/// </summary>
		public Flowable MatchSecondSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSecondSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works like MatchFirstSegment but binds S2 and looks for a DataSource property. Promise
		/// 16 keeps the loop state.
		/// </summary>
		public Flowable MatchSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a = cframe;
			Flowable b = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S2Symbol, c));
			for (;!ReferenceEquals(exp, Compound.nil);)
			{
				if (!ReferenceEquals(b = MatchDataSourceRest(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Flowable g = b;
					RuleClosure2 h = this;
					int i = 16;
					object[] e = new object[5];
					e[0] = exp;
					e[1] = iseg;
					e[2] = a;
					e[3] = env;
					e[4] = globals;
					return g.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(h, i, e));
				}
				
				exp = exp.cdr;
				c.setEnd(exp);
			}
			
			return MatchDataSourceRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element as a DataSource property, and flatmap sends each resulting
		/// frame on to internal function 15 with the tail.
		/// </summary>
		public Flowable MatchDataSourceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable c = MatchDataSourceProperty(exp.car, cframe, env, globals);
				RuleClosure2 d = this;
				int e = 15;
				object[] b = new object[3];
				b[0] = exp.cdr;
				b[1] = env;
				b[2] = globals;
				return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(d, e, b));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable BindThirdSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThirdSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S3 to all of exp, from exp up to nil, and returns the frame. This never fails,
		/// even when exp is nil.
		/// </summary>
		public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.S3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchDataSourceProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropSymbol)) != null)
			{
				return MatchDataSourcePropertyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only exactly three arguments whose first equals DataSourceName. For
		/// (DataSourceName X F), Data is bound to X and DefFlag3 to F. Any other length or name
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchDataSourcePropertyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (!exp.car.equalp(BindingAtoms.DataSourceName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DataSymbol, (Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DefFlag3Symbol, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDataMemberProperty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.VbPropSymbol)) != null)
			{
				return MatchDataMemberPropertyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same shape as the DataSource case. For (DataMemberName X F), Fld is bound to X and
		/// DefFlag1 to F.
		/// </summary>
		public Flowable MatchDataMemberPropertyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (!exp.car.equalp(BindingAtoms.DataMemberName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.FldSymbol, (Flowable) exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.DefFlag1Symbol, (Flowable) exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable UpdateDataBindingsException(Environment env, Globals globals)
		{
			Flowable b;
			// b is the negation of DataBindingsException: FALSE when the flag is already set, TRUE
			// otherwise.
			if (!ReferenceEquals(env.lookupVariable(GeneratorSymbols.DataBindingsExceptionSymbol).getHead(), Globals.FALSE))
			{
				Flowable a = Globals.FALSE;
				b = a;
			}
			else
			{
				b = Globals.TRUE;
			}
			
			Flowable g;
			if (!ReferenceEquals(b.getHead(), Globals.FALSE))
			{
				Flowable c = env.lookupVariable(GeneratorSymbols.EqualSymbol);
				Flowable d = env.lookupVariable(GeneratorSymbols.TypeSymbol);
				Flowable e = env.lookupVariable(GeneratorSymbols.TypeRefSymbol);
				Compound f;
				if (BindingAtoms.CachedCompoundTwentyTwo != null)
				{
					f = BindingAtoms.CachedCompoundTwentyTwo;
				}
				else
				{
					f = new Compound(BindingAtoms.CheckBoxName, Compound.nil);
					BindingAtoms.CachedCompoundTwentyTwo = f;
				}
				
				// Type is compared with TypeRef(CheckBox) only while the flag is unset. When they
				// are equal, the next statement sets DataBindingsException to TRUE, so the flag
				// changes at most once and is never cleared here.
				g = c.apply(d.crossCons(e.apply(f, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				g = Globals.FALSE;
			}
			
			(ReferenceEquals(g.getHead(), Globals.FALSE) ? Compound.nil : env.setVariable(GeneratorSymbols.DataBindingsExceptionSymbol, Globals.TRUE)).forceAllSolutions();
			// After the flag update, the result is whatever m114254 returns for the same env and
			// globals.
			return m114254(env, globals);
		}
	}
}
