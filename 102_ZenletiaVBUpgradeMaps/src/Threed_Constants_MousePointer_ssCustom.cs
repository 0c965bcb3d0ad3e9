/*
 * Applied to exactly one argument, the closure binds it as x over its captured environment. It
 * logs a mouse-icon control message through log-ewi with the current object type, name and PME.
 * The *is-design-mode* value then drives a branch that either yields true or removes the current
 * statement. Finally, it returns :id applied to a one-element list holding the custom cursor
 * value. SymbolNames supplies the symbols for every lookup.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_NpvtfQpjoufs_drarovel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class Threed_Constants_MousePointer_ssCustom : ClosureAtom
	{
		public Threed_Constants_MousePointer_ssCustom(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment env = null;
			Flowable unify_env = BindFirstArgument(args, env, globals);
				
			// The empty stream is BindFirstArgument's only failure signal, so an empty or
			// multi-element argument list throws here before anything is logged.
			if (unify_env == KStream.theEmptyStream) throw new Exception ("Map out the language");

			// Adjoining the frame keeps the closure's captured bindings visible while adding x for
			// this call only.
			env = this.env.adjoin((Frame)unify_env.getHead());
			// The log argument is a list built with nested crossCons calls: message symbol, object
			// type, object name, PME, then nil. Each rs- function is called with no arguments.
			env.lookupVariable(SymbolNames.LogEwi).apply(env.lookupVariable(SymbolNames.LogmErrorControlMouseIcon).crossCons(env.lookupVariable(SymbolNames.RsGetObjectType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.RsGetObjectName).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.RsGetPme).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals);
			// ifinternalfunction holds labels 34 and 33 and calls back into ifmethod with one of
			// them, so both branch bodies live in ifmethod.
			env.lookupVariable(SymbolNames.IsDesignMode).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(34, 33, this, env, globals));
			// The argument list is created on first use and stored in a static field, so later
			// calls reuse that compound.
			return env.lookupVariable(SymbolNames.Id).apply(xxxxx.StyleCompound1 ?? (xxxxx.StyleCompound1 = new Compound(xxxxx.CustomCursorValue, Compound.nil)), null, globals);
		}

		/// <summary>
		/// This method returns a frame or the empty stream instead of throwing, leaving the error
		/// to the caller. For args (a) the frame binds x to a; for () or (a b) the empty stream is
		/// returned.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) 
		{
			Frame netFrame = PairFrame.nil;
	
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				netFrame = netFrame.addBinding(new Binding(SymbolNames.X, exp.car));
				return netFrame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 33 gives TRUE. Label 34 gets remove-current-statement from *statements-control*
		/// and calls it with no arguments. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod (int label, Environment env, Globals globals)
		{
			Flowable result = null;
		
			switch (label) 
			{
				case 33:
					result = Globals.TRUE;
					break;

				case 34:
					result = MUtils.the_sexecuting (SymbolNames.RemoveCurrentStatement,env.lookupVariable(SymbolNames.StatementsControl)).apply(Compound.nil, null, globals);
					break;
			}
			return result;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_NpvtfQpjoufs_drarovel
{
	[Serializable()]
	public class SymbolNames 
	{
		/// <summary>
		/// Each field is resolved once through SymbolTable.getSymbol when the class is first used.
		/// </summary>
		public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");

		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		
		public static SymbolAtom RemoveCurrentStatement = SymbolTable.getSymbol("remove-current-statement");

		public static SymbolAtom RsGetPme = SymbolTable.getSymbol("rs-getpme");
		
		public static SymbolAtom RsGetObjectName = SymbolTable.getSymbol("rs-getobjectname");

		public static SymbolAtom RsGetObjectType = SymbolTable.getSymbol("rs-getobjecttype");
		
		public static SymbolAtom LogmErrorControlMouseIcon = SymbolTable.getSymbol("logm-error-control-mouseicon");

		public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
		
		public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");

		public static SymbolAtom Id = SymbolTable.getSymbol(":id");
		
		public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");

		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
		
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");

		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

		public static SymbolAtom X = SymbolTable.getSymbol("x");
		
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");

		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
