using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	public partial class FormulaClosure : ClosureAtom
	{
		// Method for the private interface IAMeasuredFunction: a false measure
		// continues only when the grid library feature is switched on
		public Flowable MeasureAllSolutions(Sexp arg, Environment env, Globals globals)
		{
		
				bool brule = false;
		
				// A measure that is still symbolic cannot be decided here, so it is an error, not
				// a failure.
				brule = !(arg.symbolicP());
				if (!brule)
				{
			
					// Unreducible measure expression: throwing an exception...
					throw new UnknownErrorException("Condition not reducible to constant");
				}
			
				// Only an exact FALSE reaches the feature check; any other constant is returned as
				// it stands, so a true measure never asks the feature manager.
				brule = !(arg == Globals.FALSE);
				if (!brule)
				{
			
					// ask the feature manager whether the grid library feature is on
					Flowable featurestream = MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureTrueDbGridLibDb).crossCons(Compound.nil), null, globals);
					// Continuation 4 receives the feature manager's answer, so the rule goes on
					// only after the switch has been consulted.
					return featurestream.flatmap(new GenericInternalFunction(this, 4, env, globals));
				}
				else
				{
			
					// it has been evaluated either to true or false: returning the result
					return arg;
				}
			}
	
		// Method for the private interface ISymbolicMeasure,
		// (Special "NOT" handling) evaluated now to 'true', returning the value
		public Flowable MeasureSymbolicNot(Sexp arg, Environment env, Globals globals)
		{
		
				// it has been evaluated either to true or false: returning the result
				bool brule = false;
		
				// Same constancy rule as MeasureAllSolutions, but a FALSE measure simply fails
				// without asking about any feature.
				brule = !(arg.symbolicP());
				if (!brule)
				{
			
					// Unreducible measure expression: throwing an exception...
					throw new UnknownErrorException("Condition not reducible to constant");
				}
			
				brule = !(arg == Globals.FALSE);
				if (!brule)
				{
			
					// last resort: to fail
					return Globals.FALSE;
				}
				else
				{
			
					// it has been evaluated either to true or false: returning the result
					return arg;
				}
			}
	
		// Method for the private interface IBodyGenerateAndTest,
		// we shall, then, evaluate the generate-and-test streams lazily
		public Flowable GenerateAndTestBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		
				Flowable genstream = null;
		
				// First, the generators
				genstream = this.GenerateTypeSegments(exp, cframe, env, globals);
		
				// Then, the tests and the result
				return genstream.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
			}
	
		// Method for the private interface IGeneratorMeasure.
		// We change the frame by rebinding the variable exp
		public Flowable BindTypeMeasure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returning the extended frame as a Flowable gives a one-solution stream holding the
			// new Type binding.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
	
		// Method for the private interface IGeneratorInterface,
		// we implement here the depth-first strategy: as we have only one
		// generator, we do this...
		public Flowable GenerateTypeSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tsexp;
		
			// bind; one of the ordinary, single bindings
			if ((tsexp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				// The arguments after the marker are expanded one by one: the head through
				// HeadExpressionEntry, the rest through continuation 2.
				return this.ExpandExpressions(((Compound)tsexp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface IExpressionsEntry,
		// expanding all the expressions to bind a new frame and continue with bindings,
		// and then their evaluation
		public Flowable ExpandExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list produces no solutions, so a bare marker with no operands
			// never matches.
			if (!(exp == Compound.nil))
			{
				Flowable with_1 = this.HeadExpressionEntry(exp.car, cframe, env, globals);
				return with_1.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface INoWaitingBody,
		// We check for FAIL at this point, as this body is already activated
		public Flowable NoWaitingBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		
				// Accepts only a one-element list; an empty list or one with more than one element
				// produces no solutions.
				if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
				{
					return this.FlowExpressionEntry(exp.car, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}
	
		// Method for the private interface IFlowExpressionEntry,
		// expanding all the expressions to bind a new frame and continue with bindings,
		// and then their evaluation
		public Flowable FlowExpressionEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tsexp;
		
			// bind; one of the ordinary, single bindings
			if ((tsexp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return this.FlowExpressions(((Compound)tsexp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface IFlowExpressions,
		// expanding all the expressions to bind a new frame and continue with bindings,
		// and then their evaluation
		public Flowable FlowExpressions(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-element rule as NoWaitingBody, checked again here before the head is
			// taken as the parallel-binding expression.
			if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
			{
				return this.ParallelBindings(exp.car, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface IParallelBindings,
		// expanding all the expressions to bind a new frame and continue with bindings,
		// and then their evaluation
		public Flowable ParallelBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame old_frame = cframe;
		
			Flowable streamsl = null;
		
			// At this point we have the solutions for the right side of the "parallel bindings", and
			// the old frame
			streamsl = this.ParallelBindingsRight(exp, cframe, env, globals);
		
			// We'll continue evaluating the expression binding now the variables in inter-woven loops,
			// in parallel mode
			return streamsl.interleave(new GenericPromise(this, 1, exp, old_frame, env, globals));
		}
	
		// Method for the private interface IParallelBindingsLeft,
		// we bind the old environment here...
		public Flowable ParallelBindingsLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only the drop-down grid name; the frame is passed on unchanged because no
			// variable is bound here.
			if (!(exp.equalp(SexpressionAtomTable.TDBDropDownName)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		// Method for the private interface IParallelBindingsRight,
		// we bind the new environment here...
		public Flowable ParallelBindingsRight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only the grid name, mirroring ParallelBindingsLeft.
			if (!(exp.equalp(SexpressionAtomTable.TDBGridName)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		// Method for the private interface IHeadExpressionEntry.
		// This is the case for the translation predicate 'type' which case it is
		// supposed to be described as a failure driven loop (FDL)
		public Flowable HeadExpressionEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		
				Flowable genstream = null;
		
				// First, the generators
				genstream = this.GenerateHeadExpression(exp, cframe, env, globals);
		
				// Then, the tests and the result
				return genstream.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
			}
	
		// Method for the private interface IGeneratorMeasure.
		// We change the frame by rebinding the variable exp
		public Flowable BindParentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.ParentType, exp));
			return cframe;
		}
	
		// Method for the private interface IGeneratorInterface,
		// we implement here the depth-first strategy: as we have only one
		// generator, we do this...
		public Flowable GenerateHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tsexp;
		
			// declaration is one of the ordinary, single bindings
			if ((tsexp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return this.CheckTrueDbGridType(((Compound)tsexp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface IExpressionEntry,
		// expanding all the expressions to bind a new frame and continue with bindings,
		// and then their evaluation
		public Flowable CheckTrueDbGridType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		
				// Exactly one argument is required; its head must be a type from the grid library,
				// otherwise the match fails.
				if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
				{
			
					if (!(AMHelper.isType(ParserSymbols.TrueDbGridLibrary, exp.car, env, globals)))
					{
						return KStream.theEmptyStream;
					}
				}
				else return KStream.theEmptyStream;
		
				// The frame is returned unchanged: the type check binds nothing.
				return cframe;
			}
	
		// Method for the private interface ISymbolicWaitingForever,
		// all the unification solutions are delivered, we continue with the bindings
		// and the tests.
		public Flowable SolveAll(Environment env, Globals globals)
		{
		
				/* first bindings, "once" */
		
				env.defineVariable(ParserSymbols.RubyColumns, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
		
				// RubyColumns and OtherProps both start as empty segments so that either branch of
				// BindTightLeft only has to overwrite them with setVariable, never define them.
				env.defineVariable(ParserSymbols.OtherProps, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
		
				// This must run after the two definitions above, because both of its branches use
				// setVariable on variables that already exist.
				this.BindTightLeft(env, globals).forceAllSolutions();
		
				// ask for the solutions
				return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.RubyColumns).crossAppend(env.lookupVariable(ParserSymbols.OtherProps).crossAppend(Compound.nil)))), null, globals);
		
			}
	
		// Method for the private interface IParallelBindingsTightLeft,
		// we do the first generation of solutions now
		public Flowable BindTightLeft(Environment env, Globals globals)
		{
			// Calls the property-regrouping function with Name, ParentType and the segment Props1
			// ++ [Prop] ++ Props2, then keeps only the first solution via getHead, so any later
			// solutions are never looked at.
			Sexp auxres = env.lookupVariable(ParserSymbols.ProcessTrueDbGridProperties).apply(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.ParentType).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Prop).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).getHead();
		
			Flowable solutionp = null;
		
			Frame new_frame = PairFrame.nil;
		
			// The result must have the Epair form with exactly two elements; anything else yields
			// the empty stream and takes the fallback branch instead of binding Ruby and VbProps.
			if ((solutionp = this.BindingRightBodyCut(auxres, new_frame, env, globals)) != KStream.theEmptyStream)
			{
			
				// success, we keep track of the new frame
				env = env.adjoin(((Frame) solutionp.getHead()));
				// Success runs the right side with Ruby and VbProps now visible in the adjoined
				// environment; BindTightRight depends on that adjoin coming first.
				return this.BindTightRight(env, globals);
		
			}
			else
			{
			
				// fail, we'll bind to empty lists
				solutionp = PairFrame.nil;
				env = env.adjoin(((Frame) solutionp.getHead()));
				// On failure the grid columns stay as the empty segment bound in SolveAll, and
				// every property, including Prop, goes to OtherProps unchanged.
				return (env.setVariable(ParserSymbols.OtherProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Prop).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil))), null, globals)));
			}
		}
	
		// Method for the private interface IParallelBindingsTightRight,
		// we do the ask for the second solution (as the first was been asked for in the previous
		// phase)
		public Flowable BindTightRight(Environment env, Globals globals)
		{
			// The columns are forced before OtherProps is set, so both are bound when SolveAll
			// builds the object.
			env.setVariable(ParserSymbols.RubyColumns, env.lookupVariable(ParserSymbols.Ruby)).forceAllSolutions();
			return (env.setVariable(ParserSymbols.OtherProps, env.lookupVariable(ParserSymbols.VbProps)));
		}
	
		// Method for the private interface IBindingRightBodyCut,
		// we implement by hand here the execution of (FLD) after the cut...
		public Flowable BindingRightBodyCut(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tsexp;
		
			// bind; one of the ordinary, single bindings which contains the sequence of vars
			if ((tsexp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null)
			{
				return this.BindingRightBody(((Compound)tsexp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
	
		// Method for the private interface IBindingRightBody,
		// we rename the variables referenced in the manner the design indicates
		// so the FLD can use this frame to expand it
		public Flowable BindingRightBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two elements are required, the columns and then the other properties, in
			// that order.
			if (exp.Length() == 2)
			{
		
				// we bind all the variables at once
				cframe = cframe.addBinding(new Binding(ParserSymbols.Ruby, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps, exp.car));
				exp = exp.cdr;
		
				return cframe;
		
			}
			else return KStream.theEmptyStream;
		}
	}
}
