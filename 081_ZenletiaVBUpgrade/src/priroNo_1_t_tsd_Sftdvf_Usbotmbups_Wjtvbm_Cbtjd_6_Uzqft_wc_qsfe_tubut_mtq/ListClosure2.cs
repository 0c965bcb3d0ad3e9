/*
 * Builds three pattern type constructors and two closure classes that together dispatch calls on
 * argument lists. Each type constructor stores itself in the given environment under its type
 * symbol when created. Its execbody installs its method closures only while that environment is
 * not yet initialized. A match returns either a frame of bindings or KStream.theEmptyStream on
 * failure. Closures extend their environment with that frame's head and run the body picked by
 * closureid. PairPatternType.match binds X and Y from a two-element list, and ListClosure2's
 * bodies later read them back through lookupVariable.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	/// <summary>
	/// Matches any non-empty argument list, binding its first element to HandleName and the
	/// remaining elements, as a segment, to Rest.
	/// </summary>
	[Serializable()]
	public class SegmentPatternType : TypeConstructor
	{
		/// <summary>
		/// Creating the type already binds it under VbPredefinedStatement in its constructor;
		/// Define then binds the same instance to functor and returns what defineVariable returns.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternType(env, globals));
		} //....end Define(SymbolAtom functor, Environment env, Globals globals)
		
		/// <summary>
		/// The IsInitialized guard keeps a second execbody call on the same environment from
		/// defining the closures again; GetParams is defined three times, with closure ids 1, 2 and
		/// 3.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new JoinClosure(0, env, globals));
				env.defineMethod(VbSymbols.GetParams, new JoinClosure(1, env, globals));
				env.defineMethod(VbSymbols.GetParams, new JoinClosure(2, env, globals));
				env.defineMethod(VbSymbols.GetParams, new JoinClosure(3, env, globals));
				env.defineMethod(VbSymbols.ToRes, new NestedCallClosure(0, env, globals));
			}
		} //....end execbody(Environment env, Globals globals)
		
		/// <summary>
		/// Example: for (h a b) the frame binds HandleName to h and Rest to a segment over (a b);
		/// an empty list yields the empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.HandleName, exp.car));
				// Advancing past the head means BindSegment sees only the tail; for a one-element
				// list the tail is Compound.nil, so Rest spans nothing.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		} //....end match(Compound exp, Environment env, Globals globals)
		
		/// <summary>
		/// Ignores iseg and binds Rest to a SegmentAtom running from exp up to Compound.nil,
		/// returning the extended frame as the match result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		} //....end BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		
		/// <summary>
		/// The base gets AmpClose, and env and globals are stored for later use by execbody and
		/// match; binding VbPredefinedStatement in e to this instance is a side effect of
		/// construction.
		/// </summary>
		public SegmentPatternType(Environment e, Globals g):base(VbSymbols.AmpClose)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		} //....end SegmentPatternType(Environment e, Globals g)
	} //....end SegmentPatternType

	/// <summary>
	/// Runs one of three bodies chosen by closureid: 0 returns the empty-string constant, 1 builds
	/// a nested print call and 2 applies the ColonVbClose value to no arguments.
	/// </summary>
	[Serializable()]
	public class ExpressionClosure : ClosureAtom
	{
		public Flowable InvokeEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVbClose).apply((Compound)Compound.nil, null, globals);
		} //....end InvokeEmpty(Environment env, Globals globals)
		
		/// <summary>
		/// Evaluated inside out: Jprint is applied to a one-item list holding FileNumbers,
		/// WithSeparator to CommaSpaceSymbol followed by that result appended to an empty list, and
		/// ForceLine to CloseKeyword followed by the WithSeparator result.
		/// </summary>
		public Flowable BuildNested(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ForceLine).apply(VbKeywordAtoms.CloseKeyword.crossCons(env.lookupVariable(VbSymbols.WithSeparator).apply(VbKeywordAtoms.CommaSpaceSymbol.crossCons(env.lookupVariable(VbSymbols.Jprint).apply(env.lookupVariable(VbSymbols.FileNumbers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		} //....end BuildNested(Environment env, Globals globals)
		
		/// <summary>
		/// Ignores env and globals and returns the shared EmptyString atom.
		/// </summary>
		public Flowable GetConstant(Environment env, Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		} //....end GetConstant(Environment env, Globals globals)
		
		/// <summary>
		/// Selects the body that apply runs; it is set in the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		public ExpressionClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		} //....end ExpressionClosure(int cid, Environment env, Globals globals)
		
		/// <summary>
		/// A closureid other than 0, 1 or 2 leaves both locals null, so apply then returns null
		/// without running a body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames_to_env = null;
			switch (closureid)
			{
					case 2:  //lambda (env) ...
						if (args == Compound.nil)
						{
							frames_to_env = PairFrame.nil;
							// Setting frames_to_env to the empty frame skips the failure check
							// below; the body runs in env extended with that frame's head.
							result = InvokeEmpty(env.adjoin((Frame) frames_to_env.getHead()), globals);
						}
						else
						{
							// Non-empty arguments mean no match, and the empty stream marks the
							// failure for the check after the switch.
							frames_to_env = KStream.theEmptyStream;
						}
						break;
					case 1:  //lambda (env) ...
						if (args == Compound.nil)
						{
							frames_to_env = PairFrame.nil;
							result = BuildNested(env.adjoin((Frame) frames_to_env.getHead()), globals);
						}
						else
						{
							frames_to_env = KStream.theEmptyStream;
						}
						break;
					case 0:  //lambda (env) ...
						if (args == Compound.nil)
						{
							frames_to_env = PairFrame.nil;
							result = GetConstant(env.adjoin((Frame) frames_to_env.getHead()), globals);
						}
						else
						{
							frames_to_env = KStream.theEmptyStream;
						}
						break;
			}
			// Failure handling: under Callxoperator the result is the empty stream, so there are
			// no solutions; a symbol expression is returned unchanged; any other expression raises
			// OutOfTheLanguageException.
			if (frames_to_env == KStream.theEmptyStream)
			{
				if (exp == VbSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		} //.....end apply(Compound args, Flowable exp, Globals globals)
		
		/// <summary>
		/// The copy keeps closureid but takes the new env; globals is passed as null because the
		/// constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExpressionClosure(closureid, env, null);
		} //....end getcopy(Environment env)
	} //....end ExpressionClosure

	/// <summary>
	/// Matches only the empty argument list, returning an empty frame; any other list yields the
	/// empty stream.
	/// </summary>
	[Serializable()]
	public class EmptyPatternType : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new EmptyPatternType(env, globals));
		} //....end Define(SymbolAtom functor, Environment env, Globals globals)
		
		/// <summary>
		/// Installs ExpressionClosure bodies: GetStr gets the empty-string constant, Lprint the
		/// nested print call and ToRes the ColonVbClose call.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new ExpressionClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new ExpressionClosure(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ExpressionClosure(2, env, globals));
			}
		} //....end execbody(Environment env, Globals globals)
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //....end match(Compound exp, Environment env, Globals globals)
		
		public EmptyPatternType(Environment e, Globals g):base(VbSymbols.AmpClose)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		} //....end EmptyPatternType(Environment e, Globals g)
	} //....end EmptyPatternType

	/// <summary>
	/// Runs the bodies of PairPatternType's methods: ids 0 and 1 format or rebuild the X and Y
	/// bindings and take no arguments, while id 2 takes one argument, which must pass MatchSingle.
	/// </summary>
	[Serializable()]
	public class ListClosure2 : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument. Example: (e) passes e on to MatchElement, while () and (e
		/// f) give the empty stream.
		/// </summary>
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchElement(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //....end MatchSingle(Compound exp, Environment env, Globals globals)
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check result is assigned back to exp; when it is non-null, its cdr must be
			// Compound.nil for MatchEnd to succeed.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.WithoutMapArrow)) != null)
			{
				return MatchEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //....end MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		
		/// <summary>
		/// Succeeds with the unchanged frame only at the end of the list, so this match adds no
		/// bindings.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //....end MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		
		/// <summary>
		/// Applies ArrowRes separately to the X and Y values in env, then applies ColonVb6Point to
		/// the two-item list of those results.
		/// </summary>
		public Flowable BuildListCall(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVb6Point).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		} //....end BuildListCall(Environment env, Globals globals)
		
		/// <summary>
		/// Same shape as BuildListCall, but applies ColonVbPoint to the two ArrowRes results.
		/// </summary>
		public Flowable BuildPairCall(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonVbPoint).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		} //....end BuildPairCall(Environment env, Globals globals)
		
		/// <summary>
		/// Gets GetExpr for the FormatExpression value through MUtils.the_sexecuting, applies it to
		/// X and to Y, and passes StringAppend the list of the X result, CommaSymbol and the Y
		/// result.
		/// </summary>
		public Flowable BuildSexecCall(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbols.StringAppend).apply(MUtils.the_sexecuting(VbSymbols.GetExpr, env.lookupVariable(VbSymbols.FormatExpression)).apply(env.lookupVariable(VbSymbols.X).crossCons(Compound.nil), null, globals).crossCons(VbKeywordAtoms.CommaSymbol.crossCons(MUtils.the_sexecuting(VbSymbols.GetExpr, env.lookupVariable(VbSymbols.FormatExpression)).apply(env.lookupVariable(VbSymbols.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		} //....end BuildSexecCall(Environment env, Globals globals)
		
		/// <summary>
		/// flatmap in apply calls back here. Label 0 extends env with the frame in arg and runs
		/// BuildListCall with the Globals stored at state[0]; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
					case 0:  //lambda (env) ...
						// The extended environment is stored in the static
						// InternalFunction.addjoinresult before use, so any code that reads that
						// field sees it.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						result = BuildListCall(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
			}
			return result;
		} //.....end call(int label, object[] state, Sexp arg)
		
		public int closureid = 0;
		public ListClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		} //....end ListClosure2(int cid, Environment env, Globals globals)
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames_to_env = null;
			switch (closureid)
			{
					case 2:  //lambda (env) ...
						// Only id 2 matches its arguments; a successful MatchSingle returns a
						// frame rather than the empty stream.
						frames_to_env = MatchSingle(args, env, globals);
						if (frames_to_env != KStream.theEmptyStream)
						{
							// Outside Callxoperator the body runs once on the frame's head. Under
							// it, the frames are flatmapped so that call(0, ...) runs
							// BuildListCall for each frame, and the results merge into one stream.
							if (exp != VbSymbols.Callxoperator)
							{
								result = BuildListCall(env.adjoin((Frame) frames_to_env.getHead()), globals);
							}
							else
							{
								Flowable me = frames_to_env;
								ListClosure2 dc = this;
								int label = 0;
								// globals travels in the state array because call has no Globals
								// parameter.
								object[] state = new object[]{globals};
								result = me.flatmap(new GenericInternalFunction(dc, label, state));
							}
						}
						break;
					case 1:  //lambda (env) ...
						if (args == Compound.nil)
						{
							frames_to_env = PairFrame.nil;
							result = BuildPairCall(env.adjoin((Frame) frames_to_env.getHead()), globals);
						}
						else
						{
							frames_to_env = KStream.theEmptyStream;
						}
						break;
					case 0:  //lambda (env) ...
						if (args == Compound.nil)
						{
							frames_to_env = PairFrame.nil;
							result = BuildSexecCall(env.adjoin((Frame) frames_to_env.getHead()), globals);
						}
						else
						{
							frames_to_env = KStream.theEmptyStream;
						}
						break;
			}
			// A failed MatchSingle also lands here, since it returns the empty stream.
			if (frames_to_env == KStream.theEmptyStream)
			{
				if (exp == VbSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		} //.....end apply(Compound args, Flowable exp, Globals globals)
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListClosure2(closureid, env, null);
		} //....end getcopy(Environment env)
	} //....end ListClosure2

	/// <summary>
	/// Matches two-element lists, binding X and Y, and installs ListClosure2 bodies that turn those
	/// bindings into calls or strings.
	/// </summary>
	[Serializable()]
	public class PairPatternType : TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairPatternType(env, globals));
		} //....end Define(SymbolAtom functor, Environment env, Globals globals)
		
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				// GetStr uses id 0, which formats through BuildSexecCall; ToRes is defined with id
				// 1, which takes no arguments, and with id 2, which takes one argument.
				env.defineMethod(VbSymbols.GetStr, new ListClosure2(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ListClosure2(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ListClosure2(2, env, globals));
			}
			// Unlike the method setup, this runs on every execbody call: TypeKeyword is bound to
			// AmpType applied to a one-item list of PointKeyword, which is built once and then
			// reused from CompoundSlot27.
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpType).apply(VbKeywordAtoms.CompoundSlot27 != null?(Compound) VbKeywordAtoms.CompoundSlot27:(Compound) (VbKeywordAtoms.CompoundSlot27 = new Compound(VbKeywordAtoms.PointKeyword, Compound.nil)), null, globals));
		} //....end execbody(Environment env, Globals globals)
		
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Example: (a b) binds X to a and Y to b; lists of any other length yield the empty
			// stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(VbSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(VbSymbols.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} //....end match(Compound exp, Environment env, Globals globals)
		
		/// <summary>
		/// The base gets AmpPoint and the instance is bound to VbExpression in e, a different
		/// symbol from the one the other two constructors use.
		/// </summary>
		public PairPatternType(Environment e, Globals g):base(VbSymbols.AmpPoint)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbExpression;
			e.defineVariable(VbSymbols.VbExpression, this);
		} //....end PairPatternType(Environment e, Globals g)
	} //....end PairPatternType
}
