using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{ 
	/// <summary>this literal is not a function but a special function that handles functions. Here we'll work with something called compound literal, that is, a literal made up from subliterals.</summary>
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_ForeColorFixed : ClosureAtom
	{
		/// <summary>Constructor for a function atom,</summary>
		/// <param name="env">The environment in which the function atom was created.</param>
		public MSFlexGridLib_MSFlexGrid_ForeColorFixed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>This method is the one called by the evaluator; it creates a new environment on the fly after validating arguments and evaluating the body of the function.</summary>
		/// <param name="args">Compound that contains the already evaluated actual parameters to this function as atoms</param>
		/// <param name="exp">Compound expression that contains the literal to the function; now unneded</param>
		/// <returns>Evaluated lisp stream resulting of evaluating the entire anonymousfunction body.</returns>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// tranformed arguments from vb6 to java line to be used as parameters by the anonymous function body
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// validate the arguments and assign variable names as parameters
			Flowable srcArgValidArgsStream = MSFlexGridLib_MSFlexGrid_ForeColorFixed_validateArgs(args, env, globals);
			// The empty stream marks a failed argument check, and it is compared by reference. Any
			// argument count other than one stops the translation here with an exception, before
			// any environment is built.
			if (srcArgValidArgsStream == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// this is the environment where the body will be evaluated and be put as data in the closure
			env = this.env.adjoin(srcArgValidArgsStream.getHead() as Frame);
			// new code, this has to be called when the body evaluation is about to take place, each time
			return env.lookupVariable(SymbolTable.getSymbol("apply")).
				apply(((Sexp)xxxxx.m1404).crossAppend(Compound.nil), null, globals).
				apply(env.lookupVariable(SymbolTable.getSymbol("ReturnValue")).crossCons(Compound.nil),null, globals);
		}

		/// <summary>This method validates arguments and create bindings between variables to Flowable atoms. For the moment this method is not generic (producing a different method per lisp anonymous function). There is another option, to implement this entirely in Java, passing somehow a locator of params and your casting information and let Java do the work instead of producing this. </summary>
		/// <param name="exp">A compound containing an atom per parameter</param>
		/// <param name="env">unused env</param>
		/// <returns>Returns a Frame containing a pair of variables (src name, dest name) to argument, that is, the last expressions type is binded as src name variable.</returns>
		public Flowable MSFlexGridLib_MSFlexGrid_ForeColorFixed_validateArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The frame starts from the shared empty frame. addBinding returns the extended frame,
			// so the result has to be reassigned rather than discarded.
			Frame retValue = PairFrame.nil;
			// Exactly one argument is accepted. The test rejects an empty list (exp is nil) and
			// any list whose tail is not nil, so one actual parameter passes and two or more fail.
			// For example, a single colour value passes, but a value plus an extra flag fails.
			if (!(System.Object.ReferenceEquals(exp,Compound.nil)  || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))) // unless exp is nil (empty list) or has more than the desired number of expressions
			{
				// The single argument is bound under the name ReturnValue. The body below reads it
				// back by that exact name, so renaming either side breaks the lookup.
				retValue = retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding("ReturnValue", (Flowable)exp.car));
				// This returns the Frame itself. apply then takes its head and casts it back to a
				// Frame, so the value must stay a Frame.
				return retValue;

			}
			else
				return KStream.theEmptyStream;
		} 
	}
	/// <summary>this literal is not a function but a special function that handles functions. Here we'll work with something called compound literal, that is, a literal made up from subliterals.</summary>
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_ForeColorSel : ClosureAtom
	{
		/// <summary>Constructor for a function atom,</summary>
		/// <param name="env">The environment in which the function atom was created.</param>
		public MSFlexGridLib_MSFlexGrid_ForeColorSel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>This method is the one called by the evaluator; it creates a new environment on the fly after validating arguments and evaluating the body of the function.</summary>
		/// <param name="args">Compound that contains the already evaluated actual parameters to this function as atoms</param>
		/// <param name="exp">Compound expression that contains the literal to the function; now unneded</param>
		/// <returns>Evaluated lisp stream resulting of evaluating the entire anonymousfunction body.</returns>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// tranformed arguments from vb6 to java line to be used as parameters by the anonymous function body
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// validate the arguments and assign variable names as parameters
			Flowable srcArgValidArgsStream = MSFlexGridLib_MSFlexGrid_ForeColorSel_validateArgs(args, env, globals);
			// The empty stream is the reference sentinel for a bad argument count. The check must
			// come before getHead, because getHead expects a Frame.
			if (srcArgValidArgsStream == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// this is the environment where the body will be evaluated and be put as data in the closure
			env = this.env.adjoin(srcArgValidArgsStream.getHead() as Frame);
			// new code, this has to be called when the body evaluation is about to take place, each time
			return env.lookupVariable(SymbolTable.getSymbol("apply")).
				apply(((Sexp)xxxxx.m1408).crossAppend(Compound.nil), null, globals).
				apply(env.lookupVariable(SymbolTable.getSymbol("ReturnValue")).crossCons(Compound.nil),null, globals);
		}

		/// <summary>This method validates arguments and create bindings between variables to Flowable atoms. For the moment this method is not generic (producing a different method per lisp anonymous function). There is another option, to implement this entirely in Java, passing somehow a locator of params and your casting information and let Java do the work instead of producing this. </summary>
		/// <param name="exp">A compound containing an atom per parameter</param>
		/// <param name="env">unused env</param>
		/// <returns>Returns a Frame containing a pair of variables (src name, dest name) to argument, that is, the last expressions type is binded as src name variable.</returns>
		public Flowable MSFlexGridLib_MSFlexGrid_ForeColorSel_validateArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The new frame holds only the ReturnValue binding. addBinding returns a new frame, so
			// the result is reassigned.
			Frame retValue = PairFrame.nil;
			// Exactly one argument passes this test. Nil, or a list with a non-nil tail, falls
			// through to the empty stream.
			if (!(System.Object.ReferenceEquals(exp,Compound.nil)  || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))) // unless exp is nil (empty list) or has more than the desired number of expressions
			{
				// ReturnValue is the name that apply looks up when it passes the argument to the
				// translated call.
				retValue = retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding("ReturnValue", (Flowable)exp.car));
				return retValue;

			}
			else
				return KStream.theEmptyStream;
		} 
	}
	/// <summary>this literal is not a function but a special function that handles functions. Here we'll work with something called compound literal, that is, a literal made up from subliterals.</summary>
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_GridColor : ClosureAtom
	{
		/// <summary>Constructor for a function atom,</summary>
		/// <param name="env">The environment in which the function atom was created.</param>
		public MSFlexGridLib_MSFlexGrid_GridColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>This method is the one called by the evaluator; it creates a new environment on the fly after validating arguments and evaluating the body of the function.</summary>
		/// <param name="args">Compound that contains the already evaluated actual parameters to this function as atoms</param>
		/// <param name="exp">Compound expression that contains the literal to the function; now unneded</param>
		/// <returns>Evaluated lisp stream resulting of evaluating the entire anonymousfunction body.</returns>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// tranformed arguments from vb6 to java line to be used as parameters by the anonymous function body
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// validate the arguments and assign variable names as parameters
			Flowable srcArgValidArgsStream = MSFlexGridLib_MSFlexGrid_GridColor_validateArgs(args, env, globals);
			// A wrong argument count ends the call here with an exception, and the closure's
			// environment is left unchanged.
			if (srcArgValidArgsStream == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// this is the environment where the body will be evaluated and be put as data in the closure
			env = this.env.adjoin(srcArgValidArgsStream.getHead() as Frame);
			// new code, this has to be called when the body evaluation is about to take place, each time
			return env.lookupVariable(SymbolTable.getSymbol("apply")).
				apply(((Sexp)xxxxx.m1412).crossAppend(Compound.nil), null, globals).
				apply(env.lookupVariable(SymbolTable.getSymbol("ReturnValue")).crossCons(Compound.nil),null, globals);
		}

		/// <summary>This method validates arguments and create bindings between variables to Flowable atoms. For the moment this method is not generic (producing a different method per lisp anonymous function). There is another option, to implement this entirely in Java, passing somehow a locator of params and your casting information and let Java do the work instead of producing this. </summary>
		/// <param name="exp">A compound containing an atom per parameter</param>
		/// <param name="env">unused env</param>
		/// <returns>Returns a Frame containing a pair of variables (src name, dest name) to argument, that is, the last expressions type is binded as src name variable.</returns>
		public Flowable MSFlexGridLib_MSFlexGrid_GridColor_validateArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The result holds one binding at most, built on top of the shared empty frame.
			Frame retValue = PairFrame.nil;
			// The condition is true only for a one-element list: not nil, and with a nil tail.
			if (!(System.Object.ReferenceEquals(exp,Compound.nil)  || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))) // unless exp is nil (empty list) or has more than the desired number of expressions
			{
				// The first and only element becomes ReturnValue. It is cast to Flowable because
				// crossCons is called on it later.
				retValue = retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding("ReturnValue", (Flowable)exp.car));
				return retValue;

			}
			else
				return KStream.theEmptyStream;
		} 
	}
	/// <summary>this literal is not a function but a special function that handles functions. Here we'll work with something called compound literal, that is, a literal made up from subliterals.</summary>
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_GridColorFixed : ClosureAtom
	{
		/// <summary>Constructor for a function atom,</summary>
		/// <param name="env">The environment in which the function atom was created.</param>
		public MSFlexGridLib_MSFlexGrid_GridColorFixed (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>This method is the one called by the evaluator; it creates a new environment on the fly after validating arguments and evaluating the body of the function.</summary>
		/// <param name="args">Compound that contains the already evaluated actual parameters to this function as atoms</param>
		/// <param name="exp">Compound expression that contains the literal to the function; now unneded</param>
		/// <returns>Evaluated lisp stream resulting of evaluating the entire anonymousfunction body.</returns>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// tranformed arguments from vb6 to java line to be used as parameters by the anonymous function body
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// validate the arguments and assign variable names as parameters
			Flowable srcArgValidArgsStream = MSFlexGridLib_MSFlexGrid_GridColorFixed_validateArgs(args, env, globals);
			// A wrong argument count fails here, before the inner argument list is built or
			// cached.
			if (srcArgValidArgsStream == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// this is the environment where the body will be evaluated and be put as data in the closure
			env = this.env.adjoin(srcArgValidArgsStream.getHead() as Frame);
			// new code, this has to be called when the body evaluation is about to take place, each time
			Flowable outerFunction = env.lookupVariable(SymbolTable.getSymbol("VB2Java_Not"));
			// The inner function is looked up in the adjoined environment, so a binding in the
			// closure's environment decides which function runs.
			Flowable innerFunction = env.lookupVariable(xxxx.m736);
			Compound innerArgs;
			// The one-element argument list is built on the first call and stored in a static
			// field. Later calls reuse that same list instead of allocating a new one.
			if (!System.Object.ReferenceEquals(xxxxx.z11417, null))
				innerArgs = xxxxx.z11417;
			else
			{
				// The list is the single expression followed by nil, which is one element. It is
				// stored before use so that the next call takes the cached branch.
				innerArgs = new Compound((Sexp)xxxxx.m1416, Compound.nil);
				xxxxx.z11417 = innerArgs;
			}
			// Applying the outer function to the inner result gives back a function, and that
			// function is then applied to a one-element list holding ReturnValue. The order
			// matters: the wrapped expression is built first and only then fed the argument.
			return outerFunction.
				apply(innerFunction.apply(innerArgs, null, globals).crossAppend(Compound.nil), null, globals)
				.apply(env.lookupVariable(SymbolTable.getSymbol("ReturnValue")).crossCons(Compound.nil),null, globals);
		}

		/// <summary>This method validates arguments and create bindings between variables to Flowable atoms. For the moment this method is not generic (producing a different method per lisp anonymous function). There is another option, to implement this entirely in Java, passing somehow a locator of params and your casting information and let Java do the work instead of producing this. </summary>
		/// <param name="exp">A compound containing an atom per parameter</param>
		/// <param name="env">unused env</param>
		/// <returns>Returns a Frame containing a pair of variables (src name, dest name) to argument, that is, the last expressions type is binded as src name variable.</returns>
		public Flowable MSFlexGridLib_MSFlexGrid_GridColorFixed_validateArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// addBinding does not change the frame in place here, because the result is assigned
			// back.
			Frame retValue = PairFrame.nil;
			// This passes only when exactly one argument is given. Both the empty case and the
			// case with extra arguments return the empty stream.
			if (!(System.Object.ReferenceEquals(exp,Compound.nil)  || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))) // unless exp is nil (empty list) or has more than the desired number of expressions
			{
				// The bound name ReturnValue is read back in apply as the value that the composed
				// function receives.
				retValue = retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding("ReturnValue", (Flowable)exp.car));
				return retValue;

			}
			else
				return KStream.theEmptyStream;
		} 
	}
	/// <summary>this literal is not a function but a special function that handles functions. Here we'll work with something called compound literal, that is, a literal made up from subliterals.</summary>
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_GridLines : ClosureAtom
	{
		/// <summary>Constructor for a function atom,</summary>
		/// <param name="env">The environment in which the function atom was created.</param>
		public MSFlexGridLib_MSFlexGrid_GridLines(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		/// <summary>This method is the one called by the evaluator; it creates a new environment on the fly after validating arguments and evaluating the body of the function.</summary>
		/// <param name="args">Compound that contains the already evaluated actual parameters to this function as atoms</param>
		/// <param name="exp">Compound expression that contains the literal to the function; now unneded</param>
		/// <returns>Evaluated lisp stream resulting of evaluating the entire anonymousfunction body.</returns>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// tranformed arguments from vb6 to java line to be used as parameters by the anonymous function body
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// validate the arguments and assign variable names as parameters
			Flowable srcArgValidArgsStream = MSFlexGridLib_MSFlexGrid_GridLines_validateArgs(args, env, globals);
			// Any argument count other than exactly one is rejected by throwing, so no partial
			// translation is produced.
			if (srcArgValidArgsStream == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// this is the environment where the body will be evaluated and be put as data in the closure
			env = this.env.adjoin(srcArgValidArgsStream.getHead() as Frame);
			// new code, this has to be called when the body evaluation is about to take place, each time
			Flowable outerFunction = env.lookupVariable(SymbolTable.getSymbol("VB2Java_MustBeNumber"));
			// The inner result is passed to VB2Java_MustBeNumber, and the function that returns is
			// then applied to the bound argument.
			Flowable innerFunction = env.lookupVariable(xxxx.m736);
			Compound innerArgs;
			// This uses the same lazy caching as GridColorFixed: the one-element argument list is
			// created once and then reused on every later call.
			if (!System.Object.ReferenceEquals(xxxxx.m1422, null))
				innerArgs = xxxxx.m1422;
			else
			{
				// The list has one element, the expression and then nil. It is cached right away
				// so that later calls skip this branch.
				innerArgs = new Compound((Sexp)xxxxx.z11421, Compound.nil);
				xxxxx.m1422 = innerArgs;
			}
			// The outer call returns a function that is applied to ReturnValue wrapped as a
			// single-element list. Swapping the two applications changes what receives the
			// argument.
			return outerFunction.
				apply(innerFunction.apply(innerArgs, null, globals).crossAppend(Compound.nil), null, globals).
				apply(env.lookupVariable(SymbolTable.getSymbol("ReturnValue")).crossCons(Compound.nil),null, globals);
		}
		/// <summary>
		/// This follows the same rule as the other validators. One argument is bound as ReturnValue
		/// and returned in a Frame; an empty list or more than one argument gives the empty stream.
		/// The env parameter is not read here.
		/// </summary>
		public Flowable MSFlexGridLib_MSFlexGrid_GridLines_validateArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Starting from the shared empty frame keeps ReturnValue as the only binding in the
			// result.
			Frame retValue = PairFrame.nil;
			// The check passes only when the list is non-nil and its tail is nil, which means
			// exactly one element.
			if (!(System.Object.ReferenceEquals(exp,Compound.nil)  || !System.Object.ReferenceEquals(exp.cdr,Compound.nil))) // unless exp is nil (empty list) or has more than the desired number of expressions
			{
				// The name ReturnValue must match the lookup in apply above.
				retValue = retValue.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding("ReturnValue", (Flowable)exp.car));
				return retValue;

			}
			else
				return KStream.theEmptyStream;
		}
	}
}
