/*
 * Defines three Kablok type constructors and the closure types that carry out their methods. Each
 * constructor registers itself under RStringExpression in its environment when it is built. Its
 * match turns a call's argument list into a frame: SegmentPatternConstructor3 and
 * SegmentListConstructor bind the whole list to Parametros as a segment, while PatternConstructor
 * binds the first argument to Var and the rest to Index. When the environment is not yet
 * initialized, execbody installs method closures whose closureid picks which body apply runs.
 * Those bodies take no arguments and get their result by looking up other definitions by symbol
 * and applying them to the bound values; PatternClosure also matches the Index segment through a
 * chain of matcher methods linked by a flatmap continuation.
 */
using System ;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;




using System.Linq;

using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;

using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	///////////////////////////////////////
	///
	/// Evaluators.
	///
	///////////////////////////////////////

	///////////////////////////////////////
	///
	/// (e30 Environment Type-Constructor)
	///
	///////////////////////////////////////

	[Serializable]
	public class SegmentPatternConstructor3 : TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor and returns whatever defineVariable returns;
		/// building the constructor also defines RStringExpression in the same env.
		/// </summary>
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			{ return env.defineVariable(functor, new SegmentPatternConstructor3(env, globals)); }
		}
		/// <summary>
		/// Passes StringToHex to the base, keeps e and g for later use and registers this instance
		/// under RStringExpression in e.
		/// </summary>
		public  SegmentPatternConstructor3(Environment e, Globals g) : base(KablokSymbols.StringToHex)
		{
		this.env = e;
		this.globals = g;
		type = KablokSymbols.RStringExpression;
		e.defineVariable(KablokSymbols.RStringExpression, this);
		}
		/// <summary>
		/// Methods are defined only while env reports it is not initialized; the integer given to
		/// each AppendSegmentClosure is its id, one per method symbol.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, new AppendSegmentClosure(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new AppendSegmentClosure(1, env, globals));
			}

		}
		/// <summary>
		/// Matching never fails: any argument list, the empty one included, yields a frame that
		/// binds Parametros to the whole list wrapped as a SegmentAtom.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the extended frame itself as the Flowable result; for arguments (a b),
		/// Parametros becomes SegmentAtom((a b), nil).
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
				cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
				{ return cframe; }
						
		}
	}

	///////////////////////////////////////
	///
	/// (e30 Closure or Function Type)
	///
	///////////////////////////////////////

	[Serializable]
	public class TailClosure2 : ClosureAtom
	{
		/// <summary>
		/// Picks the body apply runs: 0 runs ResolveEmpty and 1 runs ResolveRest. It is set by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public  int closureid = 0;
		public  TailClosure2(int cid, Environment env, Globals globals) : base(env)
		{
		closureid = cid; }
		/// <summary>
		/// Both bodies take no arguments, so a call is handled here only when args is the empty
		/// list; any other args mark the call as unmatched.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null; Flowable reso = null;
			{



				switch (closureid)
				{
					case 1:
					
						
						if ( args == Compound.nil )
						{
							
							reso = PairFrame.nil;
							// With no arguments there is nothing to bind, so the body runs in env
							// adjoined with the frame taken from PairFrame.nil.
							res = ResolveRest(env.adjoin((Frame) reso.getHead()), globals);
						}
						else {reso = KStream.theEmptyStream;}
						break;
						
						
					case 0:
					
						
						if ( args == Compound.nil )
						{
							
							reso = PairFrame.nil;
							res = ResolveEmpty(env.adjoin((Frame) reso.getHead()), globals);
						}
						else {reso = KStream.theEmptyStream;} break;
				}
				// Fallback for an unmatched call, decided by exp: CallXOperator gives the empty
				// stream, any other SymbolAtom is returned as it is, and anything else raises
				// OutOfTheLanguageException.
				if (reso == KStream.theEmptyStream)
				{
					if (exp == KablokSymbols.CallXOperator)
					{ res = KStream.theEmptyStream;}
					else				if (exp is SymbolAtom) { res = exp; }
					else {throw new OutOfTheLanguageException(exp);}
				}
				return res;
			}
		}
		/// <summary>
		/// The copy keeps closureid but is bound to the given environment, so it runs the same body
		/// against that environment's bindings.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TailClosure2(closureid, env, null);
		}
		public Flowable ResolveRest(Environment env, Globals globals)
		{
			// Looks up the procedure bound to StringToAsciiResult and applies it to the Parametros
			// value crossAppended onto nil, with no continuation expression.
			return env.lookupVariable(KablokSymbols.StringToAsciiResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}
		public Flowable ResolveEmpty(Environment env, Globals globals)
		{
			// Calls whatever StringKeyword is bound to, with an empty argument list.
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
		}
	}

	///////////////////////////////////////
	///
	/// (e30 Environment Type-Constructor)
	///
	///////////////////////////////////////

	[Serializable]
	public class SegmentListConstructor : TypeConstructor
	{
		public static Flowable DefineListConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			{ return env.defineVariable(functor, new SegmentListConstructor(env, globals)); }
		}
		/// <summary>
		/// Same registration as SegmentPatternConstructor3, but with StringToAscii as the base
		/// symbol.
		/// </summary>
		public  SegmentListConstructor(Environment e, Globals g) : base(KablokSymbols.StringToAscii)
		{
		this.env = e;
		this.globals = g;
		type = KablokSymbols.RStringExpression;
		e.defineVariable(KablokSymbols.RStringExpression, this);
		}
		/// <summary>
		/// Installs TailClosure2 bodies: ExpressionType runs ResolveEmpty (id 0) and ResTo runs
		/// ResolveRest (id 1).
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, new TailClosure2(0, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new TailClosure2(1, env, globals));
			}

		}
		/// <summary>
		/// Like SegmentPatternConstructor3.match, this never fails; the whole argument list becomes
		/// Parametros.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegmentList(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
				cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
				{ return cframe; }
						
		}
	}

	///////////////////////////////////////
	///
	/// (e30 Closure or Function Type)
	///
	///////////////////////////////////////

	[Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Applies StringSubstringResult to Var consed onto the Index value appended to nil. For
		/// arguments (s 1 2) matched by PatternConstructor, Var is s and Index holds the segment (1
		/// 2).
		/// </summary>
		public Flowable ExpandCombinations(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringSubstringResult).apply(env.lookupVariable(KablokSymbols.Var).crossCons(env.lookupVariable(KablokSymbols.Index).crossAppend(Compound.nil)), null, globals);
		}
		public Flowable ExpandSegments(Environment env, Globals globals)
		{
			// Applies Concat to a list built from four parts: the result of ToStringArrow applied
			// to Var, then ConcatSeparator, then the result of UseSeparator applied to
			// SeparatorValue and MatchSegmentHead's result, then ConcatTerminator.
			return env.lookupVariable(KablokSymbols.Concat).apply(env.lookupVariable(KablokSymbols.ToStringArrow).apply(env.lookupVariable(KablokSymbols.Var).crossCons(Compound.nil), null, globals).crossAppend(ArgSlots.ConcatSeparator.crossCons(env.lookupVariable(KablokSymbols.UseSeparator).apply(ArgSlots.SeparatorValue.crossCons(MatchSegmentHead(env, globals).crossAppend(Compound.nil)), null, globals).crossAppend(ArgSlots.ConcatTerminator.crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Takes the head of the Index value and tries to read it as a segment shaped ((PlusSymbol
		/// X (MinusSymbol TailMarker)) Y). On success it applies Segment to (Index1 Index2), where
		/// Index1 is X and Index2 is Y; otherwise it returns Index unchanged.
		/// </summary>
		public Flowable MatchSegmentHead(Environment env, Globals globals)
		{
			Sexp exp1 = env.lookupVariable(KablokSymbols.Index).getHead();
			Flowable reso = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the match stream is used, through getHead, so Index1 and
			// Index2 below resolve to the items of that frame.
			if ((reso = MatchSegmentValue(exp1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				//local match variables
				env = env.adjoin((Frame) reso.getHead());
				return env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.Index1).crossCons(env.lookupVariable(KablokSymbols.Index2).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// No match: the lookup runs in a scope with no new bindings and hands back the
				// Index value as it stands.
				reso = PairFrame.nil;
				env = env.adjoin((Frame) reso.getHead());
				return env.lookupVariable(KablokSymbols.Index);
			}
		}
		/// <summary>
		/// Anything other than a SegmentAtom fails with the empty stream.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{return MatchSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);}
			else {return KStream.theEmptyStream;}

		}
		/// <summary>
		/// An empty segment fails. Otherwise MatchElement matches the first item, and each frame it
		/// yields reaches BindSingleItem through call label 0, with the remaining items, env and
		/// globals packed as state.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else {return KStream.theEmptyStream;}

		}
		/// <summary>
		/// Succeeds only when exactly one item remains, and binds that item to Index2. For the
		/// segment ((PlusSymbol a (MinusSymbol TailMarker)) b), Index2 becomes b.
		/// </summary>
		public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{return KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Binding(KablokSymbols.Index2, exp.car));
			return cframe;

		}
		public Flowable MatchElement(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression signals failure with null; a non-null result is used as a
			// Compound whose cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KablokSymbols.PlusSymbol)) != null)
			{return BindFirstItem(((Compound) exp).cdr, cframe, env, globals);}
			else
			{return KStream.theEmptyStream;}

		}
		/// <summary>
		/// Needs exactly two operands. The first is bound to Index1 and the second must match the
		/// MinusSymbol form, so one operand or more than two fail.
		/// </summary>
		public Flowable BindFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return KStream.theEmptyStream;}
			cframe = cframe.addBinding(new Binding(KablokSymbols.Index1, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{return KStream.theEmptyStream;}
			return MatchTrailingElement(exp.car, cframe, env, globals);
		}
		public Flowable MatchTrailingElement(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as MatchElement, this time for MinusSymbol.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KablokSymbols.MinusSymbol)) != null)
			{return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);}
			else
			{return KStream.theEmptyStream;}

		}
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the operand list is a single item that is equalp to TailMarker;
			// the frame comes back unchanged, so this form binds nothing.
			if (!(exp == Compound.nil) && exp.cdr == Compound.nil && exp.car.equalp(ArgSlots.TailMarker))
			{return cframe;}
			else
			{return KStream.theEmptyStream;}

		}
		/// <summary>
		/// Continuation used by the flatmap in MatchSegmentItems: arg is a frame from MatchElement,
		/// and state holds the remaining items, env and globals in that order. Labels other than 0
		/// return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 0:
					//match expression to a set of qualified free variable bindings
					res = BindSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return res;
		}
		/// <summary>
		/// The same no-argument call of StringKeyword as TailClosure2.ResolveEmpty.
		/// </summary>
		public Flowable ResolveEmptyList(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Picks the apply body: 0 runs ResolveEmptyList, 1 runs ExpandSegments and 2 runs
		/// ExpandCombinations. PatternConstructor.execbody maps these to ExpressionType, SqlPrintl
		/// and ResTo.
		/// </summary>
		public  int closureid = 0;
		public  PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
		closureid = cid; }
		/// <summary>
		/// As in TailClosure2, non-empty args make the call unmatched, and the CallXOperator,
		/// SymbolAtom or exception fallback below decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null; Flowable reso = null;
			{



				switch (closureid)
				{
					case 2:
					
						
						if ( args == Compound.nil )
						{
							
							reso = PairFrame.nil;
							res = ExpandCombinations(env.adjoin((Frame) reso.getHead()), globals);
						}
						else {reso = KStream.theEmptyStream;}
						break;
						
						
					case 1:
					
						
						if ( args == Compound.nil )
						{
							
							reso = PairFrame.nil;
							res = ExpandSegments(env.adjoin((Frame) reso.getHead()), globals);
						}
						else {reso = KStream.theEmptyStream;}
						break;
						
						
					case 0:
					
						
						if ( args == Compound.nil )
						{
							
							reso = PairFrame.nil;
							res = ResolveEmptyList(env.adjoin((Frame) reso.getHead()), globals);
						}
						else {reso = KStream.theEmptyStream;} break;
				}
				if (reso == KStream.theEmptyStream)
				{
					if (exp == KablokSymbols.CallXOperator)
					{ res = KStream.theEmptyStream;}
					else				if (exp is SymbolAtom) { res = exp; }
					else {throw new OutOfTheLanguageException(exp);}
				}
				return res;
			}
		}
		/// <summary>
		/// Keeps closureid and binds the copy to env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}
	}

	///////////////////////////////////////
	///
	/// (e30 Environment Type-Constructor)
	///
	///////////////////////////////////////

	[Serializable]
	public class PatternConstructor : TypeConstructor
	{
		public static Flowable DefinePatternConstructor(SymbolAtom functor, Environment env, Globals globals)
		{
			{ return env.defineVariable(functor, new PatternConstructor(env, globals)); }
		}
		/// <summary>
		/// Registers under RStringExpression like the segment constructors, with StringSubstring as
		/// the base symbol.
		/// </summary>
		public  PatternConstructor(Environment e, Globals g) : base(KablokSymbols.StringSubstring)
		{
		this.env = e;
		this.globals = g;
		type = KablokSymbols.RStringExpression;
		e.defineVariable(KablokSymbols.RStringExpression, this);
		}
		/// <summary>
		/// Adds a third method, SqlPrintl, alongside ExpressionType and ResTo.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(KablokSymbols.ExpressionType, new PatternClosure(0, env, globals));
				env.defineMethod(KablokSymbols.SqlPrintl, new PatternClosure(1, env, globals));
				env.defineMethod(KablokSymbols.ResTo, new PatternClosure(2, env, globals));
			}

		}
		/// <summary>
		/// Needs at least one argument, and an empty list fails with the empty stream. For (s x y),
		/// Var is s and Index becomes a SegmentAtom over (x y); for (s), Index wraps the empty
		/// list.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KablokSymbols.Var, exp.car));
				exp = exp.cdr;
			}
			else {return KStream.theEmptyStream;}
			return BindPatternSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the extended frame itself as the match result.
		/// </summary>
		public Flowable BindPatternSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
				cframe = cframe.addBinding(new Binding(KablokSymbols.Index, new SegmentAtom(exp, Compound.nil)));
				{ return cframe; }
						
		}
	}
}
