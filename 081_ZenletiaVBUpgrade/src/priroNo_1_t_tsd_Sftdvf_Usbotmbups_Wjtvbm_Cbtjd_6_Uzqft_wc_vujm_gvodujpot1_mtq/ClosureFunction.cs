/*
 * Matches a call's argument list against one of four clause shapes and, on a match, runs the
 * action tied to that shape in the closure's environment extended with the bindings found. The id
 * chosen at construction selects the shape: 3 and 2 take bare IdKeyword or ThisKeyword forms, 1
 * takes a DotKeyword form binding Item and IdName, and 0 takes a ValinarrayKeyword form binding
 * Item and Index. apply matches first, then either runs the action on the head frame directly or,
 * under Callxoperator, maps it over every frame through GenericInternalFunction, which calls back
 * into call with the id as label. Actions read the bindings back by looking them up in the
 * adjoined environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{

	#region Imports

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

	#endregion Imports

	/// <summary>
	/// One class serves four behaviours, so closureid must stay in step with the labels given to
	/// GenericInternalFunction and with the cases in call.
	/// </summary>
	[System.Serializable]
	public class ClosureFunction : ClosureAtom
	{
		/// <summary>
		/// Selects both the clause shape and the action; apply and call handle only the values 0 to
		/// 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only the id and the environment handed to the base
		/// are kept.
		/// </summary>
		public ClosureFunction(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _apply_result = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argok = null;
			// An id outside 0 to 3 matches no case and leaves argok null, so the no-match branch
			// below is skipped as well and apply returns null.
			switch(closureid)
			{
				case 3:argok = ParseSingleClause(args, env, globals);
				if (argok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Without Callxoperator only the head frame of the match is used; with it,
					// every frame flows through flatmap into call(3, ...), with globals carried at
					// index 0 of the state array.
					if (exp != SymbolAtoms.Callxoperator) {_apply_result = ApplyEnvironmentLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argok.getHead()), globals);}
					else
						_apply_result = argok.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
				}
			break;
			case 2:argok = ParseBindingPair(args, env, globals);
				if (argok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolAtoms.Callxoperator) {_apply_result = ApplyDefaultLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argok.getHead()), globals);}
					else
						_apply_result = argok.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
				}
			break;
			case 1:argok = ParseTwoBindingClause(args, env, globals);
				if (argok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolAtoms.Callxoperator) {_apply_result = ApplyMemberSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argok.getHead()), globals);}
					else
						_apply_result = argok.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				}
			break;
			case 0:argok = ParseTwoArgumentClause(args, env, globals);
				if (argok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != SymbolAtoms.Callxoperator) {_apply_result = BuildCallResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)argok.getHead()), globals);}
					else
						_apply_result = argok.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
				}
			break;
			}

			// On no match, Callxoperator yields the empty stream, a bare symbol is returned
			// unchanged as its own value, and any other expression raises
			// OutOfTheLanguageException.
			if (argok == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{if (exp == SymbolAtoms.Callxoperator) {_apply_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else if (exp is SymbolAtom) {_apply_result = exp;} else {throw new OutOfTheLanguageException(exp);}};

			return _apply_result;
		}

		/// <summary>
		/// Continuation used by flatmap: label is the closureid given to GenericInternalFunction,
		/// state[0] holds the Globals, and arg is a stream whose head is a match frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _call_result = null;
			switch(label)
			{
				// The adjoined environment passes through the static
				// InternalFunction.addjoinresult before use, so that slot is shared by all
				// instances rather than held per call.
				case 3:InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					_call_result = ApplyEnvironmentLookup(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 2:InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					_call_result = ApplyDefaultLookup(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 1:InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					_call_result = ApplyMemberSearch(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 0:InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					_call_result = BuildCallResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return _call_result;
		}

		/// <summary>
		/// Rebinds the same clause and action to another environment; globals can be null because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClosureFunction(closureid, env, null);
		}

		/// <summary>
		/// Requires exactly one argument; an empty list or a list of two or more items gives the
		/// empty stream. It starts from the empty PairFrame, so this shape binds nothing.
		/// </summary>
		public Flowable ParseSingleClause(Compound exp, Environment env, Globals globals)
		{	
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {return CheckClauseFunctor(exp.car , cframe, env, globals);} else {return KStream.theEmptyStream;}
		}

		public Flowable CheckClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			// WfeHelper returns null when the functor does not match; otherwise the cdr of its
			// result holds the operands of the form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdKeyword)) != null) {return ReturnFrameIfEnd(((Compound)exp).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
				
		}

		public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{	
			// The form must have exactly one operand, equal by equalp to UserControlMarker. An
			// IdKeyword form with that marker as its sole operand gives the empty frame, and any
			// extra operand gives the empty stream.
			if (!(exp==Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(KnownNameAtoms.UserControlMarker))) {return cframe;} else {return KStream.theEmptyStream;}
				
		}

		public Flowable ApplyEnvironmentLookup(Environment env, Globals globals)
		{	
			// Calls the function bound to AmpersandId with the one-item list (MeKeyword). That
			// list is built on first use and cached in KnownNameAtoms.ReservedCompound21, so later
			// calls reuse the same Compound.
			return env.lookupVariable(SymbolAtoms.AmpersandId).apply(KnownNameAtoms.ReservedCompound21 ?? (KnownNameAtoms.ReservedCompound21 = new Compound(KnownNameAtoms.MeKeyword, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same one-argument rule as ParseSingleClause, applied to a ThisKeyword form.
		/// </summary>
		public Flowable ParseBindingPair(Compound exp, Environment env, Globals globals)
		{	
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {return CheckBindingFunctor(exp.car , cframe, env, globals);} else {return KStream.theEmptyStream;}
		}

		public Flowable CheckBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ThisKeyword)) != null) {return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
				
		}

		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{	
			// ThisKeyword must appear with no operands at all; any operand fails the match.
			if (exp==Compound.nil) {return cframe;} else {return KStream.theEmptyStream;}
				
		}

		public Flowable ApplyDefaultLookup(Environment env, Globals globals)
		{	
			// Calls the function bound to AmpersandMe with an empty argument list.
			return env.lookupVariable(SymbolAtoms.AmpersandMe).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Matches a single DotKeyword form and builds a frame that binds Item and IdName.
		/// </summary>
		public Flowable ParseTwoBindingClause(Compound exp, Environment env, Globals globals)
		{	
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {return CheckTwoBindingFunctor(exp.car , cframe, env, globals);} else {return KStream.theEmptyStream;}
		}

		public Flowable CheckTwoBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotKeyword)) != null) {return AddTwoBindings(((Compound)exp).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
				
		}

		public Flowable AddTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{	
			// The first operand, whatever it is, binds to Item; the rest must then be exactly one
			// item, which has to be an IdKeyword form.
			if (exp==Compound.nil) {return KStream.theEmptyStream;} else {cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Binding(SymbolAtoms.Item, exp.car)); exp = exp.cdr;};
			if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {return CheckBindingBody(exp.car , cframe, env, globals);} else {return KStream.theEmptyStream;}
		}

		public Flowable CheckBindingBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdKeyword)) != null) {return AddSingleBinding(((Compound)exp).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
				
		}

		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{	
			// The IdKeyword form needs exactly one operand, bound to IdName. For a Dot form with
			// operand x followed by an Id form with operand n, the frame holds Item=x and
			// IdName=n.
			if (exp==Compound.nil || exp.cdr != Compound.nil) {return KStream.theEmptyStream;} else {cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Binding(SymbolAtoms.IdName, exp.car));
				return cframe;
			};
		}

		/// <summary>
		/// First stores the formatted Item under ItemAmpersand and forces all its solutions before
		/// ItemAmpersand is read twice in the return expression.
		/// </summary>
		public Flowable ApplyMemberSearch(Environment env, Globals globals)
		{	
			((Sexp)env.defineVariable(SymbolAtoms.ItemAmpersand, env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Item).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// If NullQuery on ItemAmpersand has FALSE as its head, returns AmpersandDot applied to
			// ItemAmpersand and to the AmpersandId call on IdName; any other head gives
			// Compound.nil.
			return env.lookupVariable(SymbolAtoms.NullQuery).apply(env.lookupVariable(SymbolAtoms.ItemAmpersand).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.AmpersandDot).apply(env.lookupVariable(SymbolAtoms.ItemAmpersand).crossCons(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : Compound.nil;
		}

		/// <summary>
		/// Matches a single ValinarrayKeyword form, again starting from an empty frame.
		/// </summary>
		public Flowable ParseTwoArgumentClause(Compound exp, Environment env, Globals globals)
		{	
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) PairFrame.nil;
			if (!(exp==Compound.nil || exp.cdr != Compound.nil)) {return CheckTwoArgumentFunctor(exp.car , cframe, env, globals);} else {return KStream.theEmptyStream;}
		}

		public Flowable CheckTwoArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{	
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ValinarrayKeyword)) != null) {return AddTwoArgumentBindings(((Compound)exp).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
				
		}

		public Flowable AddTwoArgumentBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{	
			// Exactly two operands are required: the first binds to Item and the second to Index.
			if (exp.Length() != 2) {return KStream.theEmptyStream;} else {cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Binding(SymbolAtoms.Item, exp.car)); exp = exp.cdr;};
			// After the length-two check, the remainder here always has length one. For example,
			// operands a and i give Item=a and Index=i.
			if (exp.Length() != 1) {return KStream.theEmptyStream;} else {cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Binding(SymbolAtoms.Index, exp.car)); exp = exp.cdr;};
			return cframe;
		}

		public Flowable BuildCallResult(Environment env, Globals globals)
		{	
			// Formats Item and Index separately and wraps the formatted Index with
			// AmpersandParamList. It then calls AmpersandCall with two arguments: the formatted
			// Item and that parameter list.
			return env.lookupVariable(SymbolAtoms.AmpersandCall).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Item).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandParamList).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Index).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
