/*
 * Matches a call's argument list against one of four fixed shapes and, on success, rewrites it
 * into a call of the value bound to TransformationSymbols.Cast in the environment. The closureid
 * picks the shape: 3, 2, 1 and 0 require the first argument to be an Id form naming
 * CShortFunctionName, CByteFunctionName, CBoolFunctionName or CObjFunctionName, and the second to
 * be a ParamMarker form with exactly one value. Matching threads a frame through the steps: an
 * Evaluate method tests the first argument into an empty frame, a flatmap continuation dispatched
 * through call binds ExpressionName to the second argument's value, and a Resolve method looks up
 * Cast, a type binding and ExpressionName in the environment extended with that frame. The labels
 * given to GenericInternalFunction must agree with the cases in call's switch. When nothing
 * matches, apply returns the empty stream or the symbol it was given, or it throws, depending on
 * exp.
 */
#pragma warning disable 109
#pragma warning disable 162
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// Class that is created in lambda representation for closure inside continuation
	/// </summary>
	[Serializable()]
	public class ConversionCastClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Used when closureid is 3. The first element of args goes to MatchSecondKeyword, and each
		/// frame that match yields is passed to call with label 6, which checks the rest of args
		/// through BindFirstOperand. Example: for args ((Id CShortFunctionName) (ParamMarker v))
		/// the result is a frame binding ExpressionName to v. An empty args list gives the empty
		/// stream without any matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from PairFrame.nil, so the frames produced here hold only the
			// binding this pattern adds.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) 
			{
		
				// The state array order (rest of args, env, globals) is exactly what call case 6
				// reads back as state[0], state[1] and state[2]; reordering it breaks those casts.
				return ( ( MatchSecondKeyword( exp.car, emptyFrame, env, globals )).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining list must hold exactly one element. A missing or extra argument rejects
		/// the whole match with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				return MatchFirstKeyword( exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp is not a ParamMarker form. A
		/// non-null result is cast to Compound, and its cdr (the form's arguments) is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.ParamMarker)) != null) 
			{
				return BindKeywordValue((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument and returns the frame extended with ExpressionName bound to
		/// that argument. This frame is the value that ResolveOperatorChain later finds through
		/// env.adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exp to be an Id form and hands that form's argument list to MatchMarkerFrame.
		/// Anything else yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.Id)) != null ) 
			{
				return MatchMarkerFrame((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the Id form has exactly one argument that is equalp to
		/// KnownAtoms.CShortFunctionName. It returns the frame unchanged, because this part of the
		/// pattern binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(KnownAtoms.CShortFunctionName)) 
			{
		
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the rewritten call by applying the Cast value to a two-element list. The first
		/// element is the ShortType value applied to an empty argument list, and the second is the
		/// value of ExpressionName. The env argument must already include a frame that binds
		/// ExpressionName, which is why every caller passes env.adjoin of a matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperatorChain( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			// The nested crossCons calls assemble the argument list from the inside out, ending in
			// Compound.nil. Both apply calls pass null as their second argument.
			return env.lookupVariable(TransformationSymbols.Cast).apply( env.lookupVariable(TransformationSymbols.ShortType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,  globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,  globals);
		}
		/// <summary>
		/// Used when closureid is 2. It follows the same scheme as EvaluateFirstOperand, but the
		/// first argument must be an Id form naming CByteFunctionName, and frames continue through
		/// call label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) 
			{
				// Label 4 makes call run BindSecondOperand, reading this state array as rest of
				// args, env, globals.
				return ( ( MatchFourthKeyword( exp.car, emptyFrame, env, globals )).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument is allowed, and it is checked by MatchThirdKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				return MatchThirdKeyword( exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the ParamMarker test for the byte pattern. A null result from
		/// wfeFunctorCheckExpression fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.ParamMarker)) != null) 
			{
				return BindThirdValue((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ExpressionName to the single ParamMarker argument, as BindKeywordValue does. A
		/// missing or extra argument yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the Id-form test for the byte pattern. Its argument list goes to
		/// MatchSecondMarkerFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.Id)) != null ) 
			{
				return MatchSecondMarkerFrame((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single argument equalp to KnownAtoms.CByteFunctionName, returning the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondMarkerFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(KnownAtoms.CByteFunctionName)) 
			{
		
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same construction as ResolveOperatorChain, but it uses the ByteType value as the first
		/// element of the list given to Cast.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondChain( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			return env.lookupVariable(TransformationSymbols.Cast).apply( env.lookupVariable(TransformationSymbols.ByteType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,  globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,  globals);
		}
		/// <summary>
		/// Used when closureid is 1. The first argument must be an Id form naming
		/// CBoolFunctionName, and frames continue through call label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) 
			{
				// Label 2 makes call run BindThirdOperand with this state array.
				return ( ( MatchSixthKeyword( exp.car, emptyFrame, env, globals )).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument is allowed, and it is checked by MatchFifthKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				return MatchFifthKeyword( exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the ParamMarker test for the bool pattern. A null result from
		/// wfeFunctorCheckExpression fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.ParamMarker)) != null) 
			{
				return BindFifthValue((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ExpressionName to the single ParamMarker argument. A missing or extra argument
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the Id-form test for the bool pattern. Its argument list goes to
		/// MatchThirdMarkerFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.Id)) != null ) 
			{
				return MatchThirdMarkerFrame((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single argument equalp to KnownAtoms.CBoolFunctionName, returning the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdMarkerFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(KnownAtoms.CBoolFunctionName)) 
			{
		
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same construction as ResolveOperatorChain, but it uses the BooleanType value as the
		/// first element of the list given to Cast.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdChain( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			return env.lookupVariable(TransformationSymbols.Cast).apply( env.lookupVariable(TransformationSymbols.BooleanType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,  globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,  globals);
		}
		/// <summary>
		/// Used when closureid is 0. The first argument must be an Id form naming CObjFunctionName,
		/// and frames continue through call label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(   exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  ) 
			{
				// Label 0 makes call run BindFourthOperand with this state array.
				return ( ( MatchEighthKeyword( exp.car, emptyFrame, env, globals )).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one remaining argument is allowed, and it is checked by MatchSeventhKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOperand( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				return MatchSeventhKeyword( exp.car, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the ParamMarker test for the object pattern. A null result from
		/// wfeFunctorCheckExpression fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.ParamMarker)) != null) 
			{
				return BindSeventhValue((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ExpressionName to the single ParamMarker argument. A missing or extra argument
		/// yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhValue( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) 
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExpressionName, exp.car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the Id-form test for the object pattern. Its argument list goes to
		/// MatchFourthMarkerFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, TransformationSymbols.Id)) != null ) 
			{
				return MatchFourthMarkerFrame((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single argument equalp to KnownAtoms.CObjFunctionName, returning the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthMarkerFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(  exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(KnownAtoms.CObjFunctionName)) 
			{
		
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same construction as ResolveOperatorChain, but it uses the ObjectTypeKw value as the
		/// first element of the list given to Cast.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthChain( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		
			return env.lookupVariable(TransformationSymbols.Cast).apply( env.lookupVariable(TransformationSymbols.ObjectTypeKw).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,  globals).crossCons(env.lookupVariable(TransformationSymbols.ExpressionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null,  globals);
		}
		/// <summary>
		/// Continuation dispatcher reached through GenericInternalFunction. The label fixed when
		/// the continuation was built selects the step, state is the array captured then, and arg
		/// is the current stream element. Labels 6, 4, 2 and 0 treat arg as a frame and match the
		/// second argument. Labels 7, 5, 3 and 1 take the head of arg as a frame, adjoin it to this
		/// closure's env, and build the Cast call. An unknown label matches no case and returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
			switch(label)
			{
				// Reached from apply's flatmap when closureid is 3 and exp is CallXOperator. Here
				// state holds only globals.
				case 7:
					// addjoinresult is a static field of InternalFunction, written here and read
					// back on the next line. The environment extended is this closure's own env
					// member, not one taken from state.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result =  ResolveOperatorChain( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Second step of the short pattern. It continues the match started in
				// EvaluateFirstOperand with the frame that match produced.
				case 6:
					// state[0] is the rest of args and state[1] the env captured in
					// EvaluateFirstOperand. Null entries stay null through the conditional casts.
					result =  BindFirstOperand( state[0]==null?null:(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, state[1]==null?null:(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Same as case 7, but for the byte pattern, so the result comes from
				// ResolveSecondChain.
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result =  ResolveSecondChain( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Second step of the byte pattern, using the state captured in
				// EvaluateSecondOperand.
				case 4:
					result =  BindSecondOperand( state[0]==null?null:(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, state[1]==null?null:(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Same as case 7, but for the bool pattern, so the result comes from
				// ResolveThirdChain.
				case 3:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result =  ResolveThirdChain( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Second step of the bool pattern, using the state captured in
				// EvaluateThirdOperand.
				case 2:
					result =  BindThirdOperand( state[0]==null?null:(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, state[1]==null?null:(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Same as case 7, but for the object pattern, so the result comes from
				// ResolveFourthChain.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result =  ResolveFourthChain( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Second step of the object pattern, using the state captured in
				// EvaluateFourthOperand.
				case 0:
					result =  BindFourthOperand( state[0]==null?null:(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, state[1]==null?null:(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		}
	
		//Keeping track of all the closures!
		public int closureid = 0;

		/// <summary>
		/// Only the closure id is stored, and env is passed to the base ClosureAtom. The globals
		/// argument is not kept.
		/// </summary>
		public ConversionCastClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Matches args against the pattern chosen by closureid (3 short, 2 byte, 1 bool, 0
		/// object). On a match where exp is not CallXOperator, only the head frame is used and the
		/// Cast call is built at once. When exp is CallXOperator, every frame is mapped through
		/// call with the matching odd label. Any other closureid leaves diffResult null, which is
		/// not theEmptyStream, so apply returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result  = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable diffResult = null;
			bool notvirtualcheck;
			switch (this.closureid) 
			{
				// Example: with args ((Id CShortFunctionName) (ParamMarker v)) and an exp that is
				// not CallXOperator, the result is Cast applied to a list of the ShortType result
				// and v.
				case 3:
					diffResult = EvaluateFirstOperand( args, env, globals);
					// Only the shared theEmptyStream instance counts as a failed match, because
					// the comparison is by reference.
					notvirtualcheck =  diffResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (notvirtualcheck)
					{
						// exp is also compared to CallXOperator by reference, not by value.
						notvirtualcheck =  exp == TransformationSymbols.CallXOperator;
						if(!notvirtualcheck)
						{
							// getHead takes the first matching frame only, so any further matches
							// are not used on this path.
							result =  ResolveOperatorChain( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)diffResult.getHead()), globals);
						}
						else
						{
						
							// Label 7 builds the short Cast call for each frame in the stream. The
							// only captured state is globals.
							result =  (( diffResult ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { globals }))));
						}
					}
					break;
				// Same flow as case 3, using the byte pattern, which continues through labels 4
				// and then 5.
				case 2:
					diffResult = EvaluateSecondOperand( args, env, globals);
					notvirtualcheck =  diffResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (notvirtualcheck)
					{
						notvirtualcheck =  exp == TransformationSymbols.CallXOperator;
						if(!notvirtualcheck)
						{
							result =  ResolveSecondChain( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)diffResult.getHead()), globals);
						}
						else
						{
						
							result =  (( diffResult ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }))));
						}
					}
					break;
				// Same flow as case 3, using the bool pattern, which continues through labels 2
				// and then 3.
				case 1:
					diffResult = EvaluateThirdOperand( args, env, globals);
					notvirtualcheck =  diffResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (notvirtualcheck)
					{
						notvirtualcheck =  exp == TransformationSymbols.CallXOperator;
						if(!notvirtualcheck)
						{
							result =  ResolveThirdChain( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)diffResult.getHead()), globals);
						}
						else
						{
						
							result =  (( diffResult ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }))));
						}
					}
					break;
				// Same flow as case 3, using the object pattern, which continues through labels 0
				// and then 1.
				case 0:
					diffResult = EvaluateFourthOperand( args, env, globals);
					notvirtualcheck =  diffResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (notvirtualcheck)
					{
						notvirtualcheck =  exp == TransformationSymbols.CallXOperator;
						if(!notvirtualcheck)
						{
							result =  ResolveFourthChain( env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)diffResult.getHead()), globals);
						}
						else
						{
						
							result =  (( diffResult ).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }))));
						}
					}
					break;
			}
			// This fallback runs only when the selected pattern produced theEmptyStream.
			notvirtualcheck =  diffResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!notvirtualcheck)
			{
				// When exp is CallXOperator, a failed match is reported as the empty stream rather
				// than as an error.
				notvirtualcheck =  exp != TransformationSymbols.CallXOperator;
				if (!notvirtualcheck)
				{
			
					result =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Otherwise a SymbolAtom passed as exp is returned as the result unchanged.
					notvirtualcheck = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (notvirtualcheck)
					{
					
						result = exp;
					}
					else
					{
					
						// Any other exp value ends the call with OutOfTheLanguageException
						// carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}
	
		/// <summary>
		/// Returns a closure with the same closureid bound to the given environment. null is passed
		/// for globals, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConversionCastClosure(this.closureid, env, null);
		}
	}
}
