/*
 * Matches s-expression forms against fixed functors and fixed names, and builds small binding
 * frames whose values later calls read back from an environment. Each Evaluate method passes its
 * form through WfeHelper.wfeFunctorCheckExpression. On a non-null result it hands the argument
 * list to a checker, which returns the caller's frame, possibly extended, or
 * KStream.theEmptyStream as the failure value. BuildParameterFrame and ApplyWithEnvironment share
 * the XSymbol and ControlSymbol names, so a frame built by the first supplies the arguments the
 * second looks up. DefineAndSolve keeps a lazily created compound in a static field of
 * TeeChartMappingNames.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching2
{
	public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Accepts only a one-element list. The negated test passes when exp is not nil and its cdr
		/// is nil, so for (f) the form f goes to EvaluateSingleForm, while nil or (f g) yield the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ))
			{
				return EvaluateSingleForm(exp.car, cframe, env, globals);
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		/// <summary>
		/// The check result replaces exp. When it is non-null it is cast to Compound, and its cdr,
		/// the argument list after the functor, goes to ExtractFrame, so a form headed by IdSymbol
		/// is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol) ) != null )
			{
				return ExtractFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Succeeds only for exactly one argument that equals CreateGraphicsName by equalp.
			 // The frame is returned unchanged, so a match adds no bindings.
			 if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !exp.car.equalp(TeeChartMappingNames.CreateGraphicsName) ) ))
			{
				return cframe;
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		/// <summary>
		/// Uses the same IdSymbol check as EvaluateSingleForm, but binds the argument instead of
		/// comparing it with a fixed name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol) ) != null )
			{
				return BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // For a one-element argument list, the element is bound to ControlSymbol in the frame
			 // returned by addBinding, and that frame is the result. The element must be a
			 // Flowable, or the cast throws InvalidCastException.
			 if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		/// <summary>
		/// Works like EvaluateSingleForm, but requires the ConstructorSymbol functor and passes the
		/// arguments to ExtractAlternateFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.ConstructorSymbol) ) != null )
			{
				return ExtractAlternateFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractAlternateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // Uses the same single-argument test as ExtractFrame, but compares against
			 // GraphicsName instead.
			 if( !(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !exp.car.equalp(TeeChartMappingNames.GraphicsName) ) ))
			{
				return cframe;
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		/// <summary>
		/// Starts from the empty PairFrame.nil rather than a caller's frame, so the result holds
		/// only the two bindings made here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParameterFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly two elements are required. For (a b), a is bound to XSymbol and b to
			// ControlSymbol, and both must be Flowable for the casts to succeed. Any other length
			// yields the empty stream.
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the argument list X then Control by crossCons onto nil, in the same order
			// BuildParameterFrame binds them. It then applies the value of
			// ChartVerticalAxisCustomMappingSymbol with a null frame. All three lookups read env,
			// so those names must be defined there.
			return env.lookupVariable(CommonSymbols.ChartVerticalAxisCustomMappingSymbol).apply(env.lookupVariable(CommonSymbols.XSymbol).crossCons(env.lookupVariable(CommonSymbols.ControlSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Has the same shape as BuildParameterFrame, but binds the first of the two elements to
		/// StatsSymbol instead of XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.StatsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.ControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}

			else 
			{
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			}

		}

		/// <summary>
		/// Defines CustomAxisVarNameSymbol in env as the result of applying the
		/// GenerateNewNameSymbol value, then continues with m259120 on the same env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom variableName = CommonSymbols.CustomAxisVarNameSymbol;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameGenerator = env.lookupVariable(CommonSymbols.GenerateNewNameSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// The one-element argument list holding CustomAxisName is created on the first call
			// and stored in TeeChartMappingNames.VerticalAxisCustomCompound. Later calls reuse it,
			// so every call passes the same compound to the name generator.
			if (TeeChartMappingNames.VerticalAxisCustomCompound != null)
				arguments = TeeChartMappingNames.VerticalAxisCustomCompound;
			else
				arguments = TeeChartMappingNames.VerticalAxisCustomCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TeeChartMappingNames.CustomAxisName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) environment.defineVariable(variableName, nameGenerator.apply(arguments, null, globals))).forceAllSolutions();
			// environment is the same object as env, so the variable defined above is in the env
			// passed here. The forceAllSolutions call on the value from defineVariable finishes
			// before this call starts.
			return m259120(env, globals);
		}

	}

}
