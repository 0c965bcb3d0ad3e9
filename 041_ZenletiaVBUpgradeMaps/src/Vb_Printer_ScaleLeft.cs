/*
 * Rewrites one expression into a printer ScaleLeft property expression, trying two shapes in
 * order. A CONTAINER form with exactly two parts becomes a MEMBER_ACCESS read of the SCALELEFT
 * identifier on PRINTER_OBJECT. An ASSIGNMENT whose target is such a form and whose value is one
 * expression becomes a SET_PROPERTY call. The matchers build frames of XVARIABLE, OBJECT and
 * YVARIABLE bindings, which body adjoins to the environment before it looks up the builders. Any
 * other input yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class Vb_Printer_ScaleLeft : ClosureAtom
	{
		public Vb_Printer_ScaleLeft(Environment env) : base(env)
		{}
		/// <summary>
		/// Binds args under STACKLESS_CPS_VECTOR with MUtils.mmpat over the closure's environment,
		/// then rewrites in body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_env=null;
			new_env = MUtils.mmpat(ExpNameConstants.STACKLESS_CPS_VECTOR, args, env);
			return body(new_env, globals);
		}
		public Flowable body(Environment env, Globals globals)
		{
			Sexp maybe_resultado=env.lookupVariable(ExpNameConstants.STACKLESS_CPS_VECTOR).getHead();
			Flowable flowable=null;
			Frame initial_frame=PairFrame.nil;
			// Each matcher returns either a frame or KStream.theEmptyStream, so this reference
			// comparison is the match test. The read form is tried first, and only the head frame
			// is adjoined.
			if(!((flowable=dispatch_target_match(maybe_resultado, initial_frame, env, globals))==KStream.theEmptyStream))
			{
				env=env.adjoin((Frame)flowable.getHead());
				Compound property_args;
				// The one-element IDENTIFIER argument list is built once and kept in static
				// MapSymbols.SCALELEFT_ARGS, so both branches and later calls reuse it.
				if(MapSymbols.SCALELEFT_ARGS!=null)
				{
					property_args=MapSymbols.SCALELEFT_ARGS;
				}
				else
				{
					property_args=new Compound(MapSymbols.SCALELEFT_SYMBOL, (Compound)Compound.nil);
					MapSymbols.SCALELEFT_ARGS=property_args;
				}
				return env.lookupVariable(ExpNameConstants.MEMBER_ACCESS).apply(env.lookupVariable(ExpNameConstants.PRINTER_OBJECT).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(ExpNameConstants.IDENTIFIER).apply(property_args, (Flowable)null, globals).crossCons((Compound)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				// Reached only when the read form fails, for example a CONTAINER with three parts.
				flowable=binding_matching(maybe_resultado, initial_frame, env, globals);
				if(!((flowable)==KStream.theEmptyStream))
				{
					env=env.adjoin((Frame)flowable.getHead());
					Compound property_args;
					if(MapSymbols.SCALELEFT_ARGS!=null)
					{
						property_args=MapSymbols.SCALELEFT_ARGS;
					}
					else
					{
						property_args=new Compound(MapSymbols.SCALELEFT_SYMBOL, (Compound)Compound.nil);
						MapSymbols.SCALELEFT_ARGS=property_args;
					}
					// Yields SET_PROPERTY over the same member access and
					// CONCATENATE_RESULT(SCALELEFT_COEREXPR(), y). Here y is the YVARIABLE
					// binding, which is placed in the list without being applied.
					return env.lookupVariable(ExpNameConstants.SET_PROPERTY).apply(env.lookupVariable(ExpNameConstants.MEMBER_ACCESS).apply(env.lookupVariable(ExpNameConstants.PRINTER_OBJECT).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(ExpNameConstants.IDENTIFIER).apply(property_args, (Flowable)null, globals).crossCons((Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(ExpNameConstants.CONCATENATE_RESULT).apply(env.lookupVariable(ExpNameConstants.SCALELEFT_COEREXPR).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(ExpNameConstants.YVARIABLE).crossCons((Compound)Compound.nil)), (Flowable)null, globals).crossCons((Compound)Compound.nil)), (Flowable)null, globals);
				}
				else
				{
					flowable=PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		public Flowable binding_matching(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ExpNameConstants.ASSIGNMENT))!=null)
			{
				return binding_matching(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as the assignment target, then flatmaps each resulting frame
		/// into call label 0 with the remaining arguments. An empty argument list fails.
		/// </summary>
		public Flowable binding_matching(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp==Compound.nil))
			{
				Flowable flowable=binding_matching_list(exp.car, cframe, env, globals);
				Vb_Printer_ScaleLeft this_delayed_call=this;
				return flowable.flatmap(new GenericInternalFunction(this_delayed_call, 0, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable binding_matching_list(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one element, binding it as YVARIABLE: (v) binds v, while
			// () or (v w) give the empty stream.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(ExpNameConstants.YVARIABLE, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable binding_matching_list(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ExpNameConstants.CONTAINER))!=null)
			{
				return container_iteration(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For parts (a b), binds XVARIABLE to a and OBJECT to b and returns the extended frame;
		/// any other count fails.
		/// </summary>
		public Flowable container_iteration(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(ExpNameConstants.XVARIABLE, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(ExpNameConstants.OBJECT, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable dispatch_target_match(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, ExpNameConstants.CONTAINER))!=null)
			{
				return container_action(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable container_action(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(ExpNameConstants.XVARIABLE, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(ExpNameConstants.OBJECT, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation for the flatmap in binding_matching: state holds the remaining arguments,
		/// environment and globals, and arg is the target's frame. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable @continue=null;
			switch(label)
			{
				case 0:
				@continue=binding_matching_list((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return @continue;
		}
	}
}
