/*
 * Works out, for an event raised by a component, the name of the class that carries its event
 * arguments, or an empty result when no such class is needed. Each instance of ClosureAtom is one
 * clause selected by closureid. apply matches the argument list positionally into a frame, adjoins
 * that frame to the captured environment, and runs the clause body. From there,
 * ResolveEventArgsClass, ResolveEventType, CheckEventTypeText, ResolveActualEvent,
 * ResolveInterface and CheckInterfaceArgs hand off to one another in turn, sharing variables such
 * as ComponentType, TypeType, EventTypeText and ActualEventName in that environment. Clauses 2 and
 * 3 are created inside ResolveEventType as the body and the handler for TryCatch.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	/// <summary>
	/// A single closure class that carries five clause bodies. The constructor, apply and getcopy
	/// all keep the clause choice in closureid, and the captured environment lives in the base
	/// ClosureAtom.
	/// </summary>
	[System.Serializable()]
	public class ClauseStream
		: ClosureAtom
	{

		/// <summary>
		/// Selects which clause apply runs, from 0 to 4. An id outside that range matches no case,
		/// so both partial and result stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the ClosureAtom base constructor, and apply later reads it back
		/// as env. The globals argument is not kept, which is why getcopy can pass null for it.
		/// </summary>
		public ClauseStream(int cid, Environment env, Globals globals):base(env){this.closureid = cid;}

		/// <summary>
		/// Each case tries to bind args into a frame. A match yields the frame itself, and a
		/// mismatch yields KStream.theEmptyStream. Only a match extends env with that frame and
		/// calls the clause body, whose value becomes the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable partial = null;
			switch(this.closureid)
			{
			// Catch handler for TryCatch. It takes exactly two arguments (exception message and
			// stack trace) and runs HandleError.
			case 3:
				partial = MatchErrorArgs(args, env, globals);
				if(partial != KStream.theEmptyStream)
				{
					result = HandleError(env.adjoin((Frame)partial.getHead()), globals);
				}
				break;
			// Try body for TryCatch. It takes no arguments, so it needs no matcher; any non-empty
			// argument list counts as a mismatch.
			case 2:
				if(args == Compound.nil)
				{
					partial = PairFrame.nil;
					result = ComputeTypeType(env.adjoin((Frame)partial.getHead()), globals);
				}
				else partial = KStream.theEmptyStream;
				break;
			// A one-argument clause that returns its argument unchanged through the Name binding.
			case 4:
				partial = MatchNameArgs(args, env, globals);
				if(partial != KStream.theEmptyStream)
				{
					result = ReturnName(env.adjoin((Frame)partial.getHead()), globals);
				}
				break;
			// The five-argument form, which ends in an argument count, starts the full resolution
			// chain in ResolveEventArgsClass.
			case 1:
				partial = MatchEventArgsWithLength(args, env, globals);
				if(partial != KStream.theEmptyStream)
				{
					result = ResolveEventArgsClass(env.adjoin((Frame)partial.getHead()), globals);
				}
				break;
			// The four-argument form, which has no argument count, skips resolution and delegates
			// to GuessActiveXEventArgsName.
			case 0:
				partial = MatchEventArgs(args, env, globals);
				if(partial != KStream.theEmptyStream)
				{
					result = GuessEventArgsName(env.adjoin((Frame)partial.getHead()), globals);
				}
				break;
			}
			// On a mismatch, the outcome depends on exp. For the CallXOperator symbol the result
			// is an empty stream, meaning no solutions. For any other symbol, exp itself is
			// returned. Anything that is not a symbol raises OutOfTheLanguageException.
			if(partial == KStream.theEmptyStream)
			{
				if((object)exp == (object)Symbols.CallXOperator) result = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element. For example, (x) binds Name to x, while
		/// () and (x y) both yield the empty stream.
		/// </summary>
		public Flowable MatchNameArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
			frame = frame.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
			return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable ReturnName(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.Name);
		}
		/// <summary>
		/// Binds five positional arguments in order: component display name, event name, item,
		/// ForCall, and argument length. A list of any other length is rejected before any binding
		/// is made.
		/// </summary>
		public Flowable MatchEventArgsWithLength(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 5)
			{
			frame = frame.addBinding(new Binding(Symbols.ComponentDisplayName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.EventName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.ForCall, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.ArgsLength, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// First defines ComponentType. When Item is not null, ComponentType is the type name of
		/// Item dotted with the component's identifier. Otherwise it is GetDotType2 over the
		/// current module's type and the component identifier. It then asks whether the base type
		/// already declares this event with the given argument count. If it does, no event-args
		/// class is needed and Literals.EmptyString is returned; if not, resolution continues in
		/// ResolveEventType.
		/// </summary>
		public Flowable ResolveEventArgsClass(Environment env, Globals globals)
		{
		((Sexp)env.defineVariable(Symbols.ComponentType, (Flowable)Compound.nil)).forceAllSolutions();
		((env.lookupVariable(Symbols.IsNull).apply((env.lookupVariable(Symbols.Item)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() == Globals.FALSE ? env.setVariable(Symbols.ComponentType, MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.DotRef).apply((env.lookupVariable(Symbols.Item)).crossCons(
			(env.lookupVariable(Symbols.IdRef).apply((env.lookupVariable(Symbols.ComponentDisplayName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)) : env.setVariable(Symbols.ComponentType, MUtils.the_sexecuting(Symbols.GetDotType2, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.TypeRef).apply((env.lookupVariable(Symbols.CurrentModuleName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons(
			(env.lookupVariable(Symbols.IdRef).apply((env.lookupVariable(Symbols.ComponentDisplayName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons(
			((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
		// The three arguments for IsDefinedInAxHost are fetched up front. The third one, tmp1373,
		// is computed next.
		Flowable tmp1370 = env.lookupVariable(Symbols.IsDefinedInAxHost); Flowable tmp1371 = env.lookupVariable(Symbols.ComponentDisplayName);
		Flowable tmp1372 = env.lookupVariable(Symbols.EventName);
		Flowable tmp1373;
		// tmp1373 is the negation of IsNull(Item). It becomes TRUE when an item is present, and
		// FALSE otherwise.
		if((env.lookupVariable(Symbols.IsNull).apply((env.lookupVariable(Symbols.Item)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() != Globals.FALSE) tmp1373 = Globals.FALSE; else tmp1373 = Globals.TRUE;
		Flowable tmp1374;
		// DoYouHaveThisEvent is consulted only when IsDefinedInAxHost answers non-false. Otherwise
		// tmp1374 is FALSE, which sends control on to ResolveEventType.
		if((tmp1370.apply((tmp1371).crossCons((tmp1372).crossCons((tmp1373).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).getHead() != Globals.FALSE)
		{ 
		Flowable tmp1375 = env.lookupVariable(Symbols.DoYouHaveThisEvent); Flowable tmp1376 = env.lookupVariable(Symbols.TypeRef);
		Compound tmp1377;
		// The one-element argument list for TypeRef is built on first use and stored in the static
		// Literals.BaseTypeNameArgs field. Later calls reuse the same list instead of allocating a
		// new one.
		if(Literals.BaseTypeNameArgs != null) tmp1377 = Literals.BaseTypeNameArgs;
		else
		{
			tmp1377 = new Compound((Sexp)Literals.BaseTypeName, (Compound)Compound.nil);
			Literals.BaseTypeNameArgs = tmp1377;
		}

		tmp1374 = tmp1375.apply((tmp1376.apply(tmp1377, (Flowable)null, globals)).crossCons((env.lookupVariable(Symbols.EventName)).crossCons(
			(env.lookupVariable(Symbols.ArgsLength)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		} 
		else { 
		tmp1374 = Globals.FALSE; 
		} 
		// Any non-false answer from DoYouHaveThisEvent ends resolution here.
		return ((tmp1374).getHead() == Globals.FALSE ? ResolveEventType(env, globals) : (Flowable)Literals.EmptyString);
		}
		/// <summary>
		/// Initialises TypeType and EventTypeText to nil before the try step. This way, a failed
		/// type lookup still leaves defined variables for ComputeEventTypeText to read.
		/// </summary>
		public Flowable ResolveEventType(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.TypeType, (Flowable)Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.EventTypeText, (Flowable)Compound.nil)).forceAllSolutions();
			// The two new clauses capture this same env. As a result, ComputeTypeType (id 2) and
			// HandleError (id 3) write TypeType directly into the variables defined above.
			env.lookupVariable(Symbols.TryCatch).apply((new ClauseStream(2, env, globals)).crossCons(
				(new ClauseStream(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ActualEventName, (env.lookupVariable(Symbols.DoYouHaveThisEvent).apply((env.lookupVariable(Symbols.ComponentType)).crossCons(
				(env.lookupVariable(Symbols.EventName)).crossCons(
				((Sexp)Compound.nil).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.GetEventWithoutRenamed).apply((env.lookupVariable(Symbols.EventName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : env.lookupVariable(Symbols.EventName))).forceAllSolutions();
			// ActualEventName is the event name as given, unless ComponentType lacks that event.
			// In that case it is the result of GetEventWithoutRenamed applied to EventName. It has
			// to be defined before ComputeEventTypeText and the later string builders read it.
			ComputeEventTypeText(env, globals).forceAllSolutions();
			return CheckEventTypeText(env, globals);
		}
		/// <summary>
		/// When EventTypeText has the shape (FunTypeRef (VoidRef) &lt;empty segment&gt;), meaning a
		/// void signature with no parameters, no arguments class is needed and Literals.EmptyString
		/// is returned. Any other shape goes on to ResolveActualEvent.
		/// </summary>
		public Flowable CheckEventTypeText(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.EventTypeText).getHead();
			Flowable frameResult = null; Frame cframe = PairFrame.nil;
			if((frameResult = MatchFunTypeRef(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Literals.EmptyString;
			}
			else
			{
				frameResult = PairFrame.nil;
				env = env.adjoin((Frame)frameResult.getHead());
				return ResolveActualEvent(env, globals);
			}
		}
		/// <summary>
		/// Unwraps a tagged TypeRef in ComponentType, then recomputes TypeType from it and defines
		/// TypeCompleteNameLower as its complete name, which ResolveInterface uses as a hash key.
		/// </summary>
		public Flowable ResolveActualEvent(Environment env, Globals globals)
		{
			UnwrapTypeRef(env, globals).forceAllSolutions();
			env.setVariable(Symbols.TypeType, MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.ComponentType)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.TypeCompleteNameLower, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.ComponentType)).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			Flowable tmp1389;
			// tmp1389 is TRUE only when EventName differs from CurrentEventName. In that case
			// EventName is replaced with ActualEventName; when the two names are equal, EventName
			// is left as it is.
			if((env.lookupVariable(Symbols.IsEqual).apply((env.lookupVariable(Symbols.EventName)).crossCons((env.lookupVariable(Symbols.CurrentEventName)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).getHead() != Globals.FALSE) tmp1389 = Globals.FALSE; else tmp1389 = Globals.TRUE;
			(((tmp1389).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.ActualEventName)))).forceAllSolutions();
			return ResolveInterface(env, globals);
		}
		/// <summary>
		/// Looks up the interface record for TypeCompleteNameLower in the ActiveXEventInterface
		/// table through GetHash.
		/// </summary>
		public Flowable ResolveInterface(Environment env, Globals globals)
		{
			Sexp expr = (env.lookupVariable(Symbols.GetHash)).apply(
				(env.lookupVariable(Symbols.TypeCompleteNameLower)).crossCons(
				(env.lookupVariable(Symbols.ActiveXEventInterface)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable frameResult = null; Frame cframe = PairFrame.nil;
			// A record shaped as a Bag of three items supplies the library name, interface name
			// and original interface name for CheckInterfaceArgs.
			if((frameResult = MatchBag(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frameResult.getHead());
				return CheckInterfaceArgs(env, globals);
			}
			else
			{
				// Without such a record, the result is a string built by StringAppend from
				// Literals.EmptyString and the current EventName.
				frameResult = PairFrame.nil;
				env = env.adjoin((Frame)frameResult.getHead());
				return env.lookupVariable(Symbols.StringAppend).apply(((Sexp)Literals.EmptyString).crossCons(
					(env.lookupVariable(Symbols.EventName)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
		}
		/// <summary>
		/// First rewrites InterfaceName with GetRightSide of its current value, so that
		/// BuildEventArgsName sees the rewritten form.
		/// </summary>
		public Flowable CheckInterfaceArgs(Environment env, Globals globals)
		{
			env.setVariable(Symbols.InterfaceName, env.lookupVariable(Symbols.GetRightSide).apply((env.lookupVariable(Symbols.InterfaceName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			// An event that ActiveXNumberOfEventArgs reports as having zero arguments gets
			// Literals.EmptyString. Any other count goes on to BuildEventArgsName.
			return (env.lookupVariable(Symbols.Eq).apply((env.lookupVariable(Symbols.ActiveXNumberOfEventArgs).apply((env.lookupVariable(Symbols.InterfaceOriginalName)).crossCons(
				(env.lookupVariable(Symbols.EventName)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).crossCons(
				((Sexp)Literals.Zero).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).getHead() == Globals.FALSE ? BuildEventArgsName(env, globals) : (Flowable)Literals.EmptyString;
		}
		/// <summary>
		/// Defines ExternLibraryNameTransStr by passing the library identifier through
		/// ToResultNoSecondaryEffects, then the FormatExpression GetExprRes method, then
		/// GetRightSide.
		/// </summary>
		public Flowable BuildEventArgsName(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ExternLibraryNameTransStr, env.lookupVariable(Symbols.GetRightSide).apply((MUtils.the_sexecuting(Symbols.GetExprRes, env.lookupVariable(Symbols.FormatExpression)).apply((env.lookupVariable(Symbols.ToResultNoSecondaryEffects).apply(
				(env.lookupVariable(Symbols.IdRef).apply((env.lookupVariable(Symbols.ExternLibraryName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// The user-library test uses the raw library name joined to InterfaceName with
			// Literals.Dot. If the test is false, the name is assembled from EventArgsPrefix, the
			// translated library name, Dot, InterfaceOriginalName, EventArgsInfix, ActualEventName
			// and EventArgsSuffix, in that order. Otherwise it is TypeCompleteNameLower, Dot, and
			// GetEventArgsClassName(ActualEventName).
			return (env.lookupVariable(Symbols.IsFromUserLibrary).apply((env.lookupVariable(Symbols.StringAppend).apply((env.lookupVariable(Symbols.ExternLibraryName)).crossCons(
				((Sexp)Literals.Dot).crossCons(
				(env.lookupVariable(Symbols.InterfaceName)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() == Globals.FALSE
				? env.lookupVariable(Symbols.StringAppend).apply(((Sexp)Literals.EventArgsPrefix).crossCons(
					(env.lookupVariable(Symbols.ExternLibraryNameTransStr)).crossCons(
					((Sexp)Literals.Dot).crossCons(
					(env.lookupVariable(Symbols.InterfaceOriginalName)).crossCons(
					((Sexp)Literals.EventArgsInfix).crossCons(
					(env.lookupVariable(Symbols.ActualEventName)).crossCons(
					((Sexp)Literals.EventArgsSuffix).crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals)
				: env.lookupVariable(Symbols.StringAppend).apply((env.lookupVariable(Symbols.TypeCompleteNameLower)).crossCons(
					((Sexp)Literals.Dot).crossCons(
					(env.lookupVariable(Symbols.GetEventArgsClassName).apply((env.lookupVariable(Symbols.ActualEventName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// A non-null result from the functor check against Bag means exp is a Bag compound. Its
		/// arguments are then matched by MatchBagItems, and any other expression yields the empty
		/// stream.
		/// </summary>
		public Flowable MatchBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.Bag);
			if((exp != null))
			{
				return MatchBagItems(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchBagItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
			cframe = cframe.addBinding(new Binding(Symbols.ExternLibraryName, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.InterfaceName, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(Symbols.InterfaceOriginalName, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// When ComponentType is a tagged TypeRef, ComponentType is replaced by the wrapped AxType.
		/// Otherwise nothing changes and nil is returned.
		/// </summary>
		public Flowable UnwrapTypeRef(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.ComponentType).getHead();
			Flowable frameResult = null; Frame cframe = PairFrame.nil;
			if((frameResult = MatchTypeRef(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frameResult.getHead());
				return env.setVariable(Symbols.ComponentType, env.lookupVariable(Symbols.AxType));
			}
			else
			{
				return (Compound.nil);
			}
		}
		public Flowable MatchTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.TypeRef);
			if((exp != null))
			{
				return MatchTypeRefItems(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Accepts exactly two items, where the first must be equalp to Literals.TypeRefTag and the
		/// second is bound as AxType.
		/// </summary>
		public Flowable MatchTypeRefItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// conjRes is true here when the length is wrong, so the mismatch path is taken.
			bool conjRes = exp.Length() != 2;
			if(!conjRes)
			{
				conjRes = exp.car.equalp((Sexp)Literals.TypeRefTag);
				if(!conjRes)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(Symbols.AxType, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchFunTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FunTypeRef);
			if((exp != null))
			{
				return MatchFunTypeRefItems(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Matches the first argument as (VoidRef). The remaining arguments are checked later, once
		/// per resulting frame, through call label 0, which runs MatchEmptySegment.
		/// </summary>
		public Flowable MatchFunTypeRefItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable partial = MatchVoidRef(exp.car, cframe, env, globals);
				// The state array order (rest, env, globals) must match the casts in call, label
				// 0.
				return partial.flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Succeeds only when exactly one item remains and that item is a SegmentAtom reporting
		/// isEmpty. An empty list, or a list of two or more items, is rejected.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Here conjRes means failure: either no item remains, or more than one does.
			bool conjRes = exp == Compound.nil || exp.cdr != Compound.nil;
			if(!conjRes)
			{
				conjRes = exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
				if(!conjRes)
				{
					return KStream.theEmptyStream;
				}
				else return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable MatchVoidRef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.VoidRef);
			if((exp != null))
			{
				return MatchNoArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// (VoidRef) must have no arguments. For example, (VoidRef x) is rejected.
		/// </summary>
		public Flowable MatchNoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// When TypeType is a MultipleHashtable, the event's signature is looked up in it by
		/// EventName. Otherwise, including when TypeType is nil after a failure, EventTypeText gets
		/// the default void, parameterless signature, which CheckEventTypeText then turns into an
		/// empty result.
		/// </summary>
		public Flowable ComputeEventTypeText(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.TypeType).getHead();
			Flowable frameResult = null;
			if((frameResult = IsMultipleHashtable(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frameResult.getHead());
				return env.setVariable(Symbols.EventTypeText, MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.TypeType)).apply((env.lookupVariable(Symbols.EventName)).crossCons((Flowable)Compound.nil), (Flowable)null, globals));
			}
			else
			{
				frameResult = PairFrame.nil;
				env = env.adjoin((Frame)frameResult.getHead());
				return env.setVariable(Symbols.EventTypeText, env.lookupVariable(Symbols.FunTypeRef).apply((env.lookupVariable(Symbols.VoidRef).apply((Compound)Compound.nil, (Flowable)null, globals)).crossCons(
				(env.lookupVariable(Symbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals)).crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals));
			}
		}
		/// <summary>
		/// A type test used as a matcher: it returns cframe unchanged on success, or the empty
		/// stream on failure.
		/// </summary>
		public Flowable IsMultipleHashtable(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(Symbols.MultipleHashtable, expr, env, globals)) return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Binds the two catch arguments as ExceptionMessage and StackTrace. Any other argument
		/// count is rejected.
		/// </summary>
		public Flowable MatchErrorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
			frame = frame.addBinding(new Binding(Symbols.ExceptionMessage, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.StackTrace, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Logs an error whose text is built from EventArgsErrorMessage, the component display name
		/// and the event name; the bound exception details are not used in it.
		/// </summary>
		public Flowable HandleError(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.LogMessage).apply((env.lookupVariable(Symbols.StringAppend).apply(
				((Sexp)Literals.EventArgsErrorMessage).crossCons(
				(env.lookupVariable(Symbols.ComponentDisplayName)).crossCons(
				(env.lookupVariable(Symbols.EventName)).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).crossCons(
				(env.lookupVariable(Symbols.VbLogLevelError)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// TypeType is cleared to nil only when ComponentType is not null. When ComponentType
			// is null, TRUE is returned and nothing is changed.
			return (env.lookupVariable(Symbols.IsNull).apply((env.lookupVariable(Symbols.ComponentType)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() != Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.TypeType, (Flowable)Compound.nil);
		}
		/// <summary>
		/// tmp1436 is TRUE when ComponentType is present, and only then is TypeType set from
		/// GetTypeName. A null ComponentType returns TRUE and leaves TypeType as nil.
		/// </summary>
		public Flowable ComputeTypeType(Environment env, Globals globals)
		{
			Flowable tmp1436;
			if((env.lookupVariable(Symbols.IsNull).apply((env.lookupVariable(Symbols.ComponentType)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).getHead() != Globals.FALSE) tmp1436 = Globals.FALSE; else tmp1436 = Globals.TRUE;
			return ((tmp1436).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.TypeType, MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply((env.lookupVariable(Symbols.ComponentType)).crossCons((Flowable)Compound.nil), (Flowable)null, globals)));
		}
		/// <summary>
		/// The four-argument counterpart of MatchEventArgsWithLength. It uses the same first four
		/// bindings but has no ArgsLength.
		/// </summary>
		public Flowable MatchEventArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 4)
			{
			frame = frame.addBinding(new Binding(Symbols.ComponentDisplayName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.EventName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(Symbols.ForCall, (Flowable)exp.car));
			exp = exp.cdr;
			return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		/// <summary>
		/// Forwards the four bound values, plus Literals.GuessOption as a fifth argument, to
		/// GuessActiveXEventArgsName.
		/// </summary>
		public Flowable GuessEventArgsName(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.GuessActiveXEventArgsName).apply((env.lookupVariable(Symbols.ComponentDisplayName)).crossCons(
				(env.lookupVariable(Symbols.EventName)).crossCons(
				(env.lookupVariable(Symbols.Item)).crossCons(
				(env.lookupVariable(Symbols.ForCall)).crossCons(
				((Sexp)Literals.GuessOption).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
		}
		/// <summary>
		/// Continuation entry used by GenericInternalFunction. Label 0 resumes MatchFunTypeRefItems
		/// with the saved rest list and the frame produced by the VoidRef match. Other labels
		/// return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
				case 0:
					result = MatchEmptySegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Produces the same clause bound to a different environment. null is passed for globals
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseStream(this.closureid, env, null);
		}
	}
}
