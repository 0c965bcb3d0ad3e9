/*
 * Four ClosureAtom subclasses check the shape of their arguments, bind them into a frame adjoined
 * to the closure's environment, and build their result by looking up functions under SymbolNames
 * entries and applying them to lists. Constant argument lists are built on first use and cached in
 * static CompoundSlot fields of AccessMaps4, and the two connection classes share slots 59 and 60.
 * Application and Path throw when their argument count is wrong, while the two connection classes
 * return Compound.nil instead. The connection classes first pattern-match the call, then check its
 * functor, then bind exactly two arguments, and only then evaluate.
 */
using System;
using System.Linq;
using Zenletia.VBUpgrade;
using System.IO;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade.Maps.Symbols3;

namespace Zenletia.VBUpgrade.Maps
{
	#region Construts Maps
	/// <summary>
	/// This <code>ClosureAtom</code> provides the access to VB6/VBA functions<p>Application</p>
	/// from Microsoft Access
	/// </summary>
	[System.Serializable()]
	public class Access_Application : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment passed here is kept by the base class as env, and each apply adjoins its
		/// argument frame onto it.
		/// </summary>
		public Access_Application(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env)

		{
		}
		/// <summary>
		/// The result nests three applications. helperCall and typeMapsCall each take the cached
		/// helperArgs list, typeMapper wraps each of their results, and mapper receives both
		/// wrapped results as a two-element list.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			// local_env is still null at this point, and BuildUnaryFrame does not read it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable data = BuildUnaryFrame(args, local_env, globals);
			// The empty stream is the only failure signal. Any argument count other than one ends
			// the call with this exception.
			if (data == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			else {
				// The frame from BuildUnaryFrame has no bindings, so lookups in local_env fall
				// through to the closure environment.
				local_env = env.adjoin((Frame)data.getHead());
				Flowable mapper = local_env.lookupVariable(SymbolNames.m1396);
				Flowable typeMapper = local_env.lookupVariable(SymbolNames.z11397);
				Flowable helperCall = MUtils.the_sexecuting(SymbolNames.m1398, local_env.lookupVariable(SymbolNames.z11399));
				// The list is built once and stored in a static slot, so every later call, on any
				// instance, reuses the same Compound. It serves as the argument list for both
				// helperCall and typeMapsCall.
				Compound helperArgs = AccessMaps4.CompoundSlot61;
				if (helperArgs == null) {
					helperArgs = new Compound((Sexp)AccessMaps4.AccessApplicationHelperName, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AccessMaps4.CompoundSlot61 = helperArgs;
				}
				// typeMapper receives a two-element list whose first item is
				// ActiveXToIntrinsicName and whose second is the helper call's result.
				Flowable intrinsic = typeMapper.apply(((Sexp)AccessMaps4.ActiveXToIntrinsicName).crossCons(helperCall.apply(helperArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
				Flowable typeMapsCall = MUtils.the_sexecuting(SymbolNames.m1402, local_env.lookupVariable(SymbolNames.z11399));
				// The outer list holds intrinsic first and the TypeMapsName mapping second, in the
				// order mapper receives them.
				return mapper.apply(intrinsic.crossCons(typeMapper.apply(((Sexp)AccessMaps4.TypeMapsName).crossCons(typeMapsCall.apply(helperArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
			}//End If
		}
		
		/// <summary>
		/// The test accepts only a one-element list. For (x) it returns the empty frame. For () or
		/// (x y) it returns the empty stream. The argument itself is never bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildUnaryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame retvalue = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return retvalue;
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
	}
	/// <summary>
	/// This <code>ClosureAtom</code> provides the access to VB6/VBA functions<p>CurrentProject.Connection</p>
	/// from Microsoft Access
	/// </summary>
	[System.Serializable()]
	public class Access_CurrentProject_Connection : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_CurrentProject_Connection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env)

		{
		}
		/// <summary>
		/// mmpat matches args against the m1406 pattern and returns an environment extended with
		/// the match. EvaluateConnection reads the matched expression back from that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			local_env = MUtils.mmpat(SymbolNames.m1406, args, env);
			return EvaluateConnection(local_env, globals);
		}
		
		/// <summary>
		/// On success the result combines two resolver calls. The first resolves
		/// AccessCurrentConnectionPath and is converted by inner. The second resolves
		/// ConnectionName. outer receives both as a two-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConnection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.m1406).getHead();
			Flowable data = null;
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			// The assignment and the test happen in one step. The branch is taken unless
			// ExtractConnectionArgs returns the empty stream, which happens when the functor check
			// or the two-argument count fails.
			if (! ((data = ExtractConnectionArgs(exp, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) data.getHead());
				Flowable outer = env.lookupVariable(SymbolNames.z11413);
				Flowable inner = env.lookupVariable(SymbolNames.m1414);
				Flowable resolver = env.lookupVariable(SymbolNames.z11415);
				// Slot 60 is shared with Access_CurrentProject_AccessConnection, so whichever
				// class runs first builds the list that both then use.
				Compound pathArgs = AccessMaps4.CompoundSlot60;
				if (pathArgs == null) {
					pathArgs = new Compound((Sexp)AccessMaps4.AccessCurrentConnectionPath, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AccessMaps4.CompoundSlot60 = pathArgs;
				}
				// The resolver's result is wrapped as the only element of inner's argument list.
				Flowable converted = inner.apply(resolver.apply(pathArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
				Compound nameArgs = AccessMaps4.CompoundSlot59;
				if (nameArgs == null) {
					nameArgs = new Compound((Sexp)AccessMaps4.ConnectionName, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AccessMaps4.CompoundSlot59 = nameArgs;
				}
				// Slot 59 also holds the ConnectionName list shared with the other connection
				// class.
				return outer.apply(converted.crossCons(resolver.apply(nameArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
			}
			else {
				// Unlike Access_Application, a mismatch here yields Compound.nil rather than an
				// exception.
				data = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}//End If
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by the m1412 functor.
		/// Otherwise the returned value is treated as a Compound and its tail, the arguments, is
		/// passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractConnectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.m1412)) != null) {
				return BindConnectionArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConnectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. For (a b), z11369 is bound to a and z11409 to b.
			// One or three arguments yield the empty stream.
			if (exp.Length() == 2) {
				// addBinding's result is assigned back to cframe, and that returned frame is what
				// the caller adjoins.
				cframe = cframe.addBinding(new Binding(SymbolNames.z11369, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.z11409, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
	}
	/// <summary>
	/// This <code>ClosureAtom</code> provides the access to VB6/VBA functions<p>CurrentProject.Path</p>
	/// from Microsoft Access
	/// </summary>
	[System.Serializable()]
	public class Access_CurrentProject_Path : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_CurrentProject_Path(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env)

		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			// BindPathArgument accepts exactly one argument and binds it under z11423.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable data = BindPathArgument(args, local_env, globals);
			if (data == KStream.theEmptyStream) {
				throw new System.Exception("Map out the language");
			}
			else {
				// Unlike Access_Application, this frame carries a binding, so the z11423 lookup
				// further down returns the caller's argument.
				local_env = env.adjoin((Frame)data.getHead());
				Flowable pathMapper = local_env.lookupVariable(SymbolNames.m1424);
				Flowable propertyResolver = local_env.lookupVariable(SymbolNames.m1392);
				// The cached list has two elements, PropertiesName followed by PathName, and is
				// built only when slot 58 is still null.
				Compound propertyArgs = AccessMaps4.CompoundSlot58;
				if (propertyArgs == null) {
					propertyArgs = new Compound((Sexp)AccessMaps4.PropertiesName, new Compound((Sexp)AccessMaps4.PathName, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					AccessMaps4.CompoundSlot58 = propertyArgs;
				}
				// The call is curried. pathMapper is applied to the resolver's result, extended
				// with crossAppend rather than wrapped with crossCons. What pathMapper returns is
				// then applied to a one-element list holding the argument bound under z11423.
				return pathMapper.apply(propertyResolver.apply(propertyArgs, (Flowable) null, globals).crossAppend((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).apply(local_env.lookupVariable(SymbolNames.z11423).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
			}//End If
		}
		
		/// <summary>
		/// The test is the same one-element check as BuildUnaryFrame. Here the single argument is
		/// also bound under z11423 in a fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPathArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retvalue = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				retvalue = retvalue.addBinding(new Binding(SymbolNames.z11423, (Flowable) exp.car));
				return retvalue;
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
	}
	/// <summary>
	/// This <code>ClosureAtom</code> provides the access to VB6/VBA functions<p>CurrentProject.AccessConnection
	/// </p>from Microsoft Access
	/// </summary>
	[System.Serializable()]
	public class Access_CurrentProject_AccessConnection : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Access_CurrentProject_AccessConnection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base (env)

		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			local_env = MUtils.mmpat(SymbolNames.m1406, args, env);
			return EvaluateAccessConnection(local_env, globals);
		}
		
		/// <summary>
		/// This method performs the same steps as EvaluateConnection, with the same symbols and the
		/// same shared slots 60 and 59, so for matching input both classes return the same kind of
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAccessConnection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.m1406).getHead();
			Flowable data = null;
			Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			if (! ((data = ExtractAccessConnectionArgs(exp, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) data.getHead());
				Flowable outer = env.lookupVariable(SymbolNames.z11413);
				Flowable inner = env.lookupVariable(SymbolNames.m1414);
				Flowable resolver = env.lookupVariable(SymbolNames.z11415);
				Compound pathArgs = AccessMaps4.CompoundSlot60;
				if (pathArgs == null) {
					pathArgs = new Compound((Sexp)AccessMaps4.AccessCurrentConnectionPath, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AccessMaps4.CompoundSlot60 = pathArgs;
				}
				Flowable converted = inner.apply(resolver.apply(pathArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
				Compound nameArgs = AccessMaps4.CompoundSlot59;
				if (nameArgs == null) {
					nameArgs = new Compound((Sexp)AccessMaps4.ConnectionName, (Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AccessMaps4.CompoundSlot59 = nameArgs;
				}
				return outer.apply(converted.crossCons(resolver.apply(nameArgs, (Flowable) null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals);
			}
			else {
				data = (Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}//End If
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractAccessConnectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from the functor check, meaning the head is not m1412, sends the call to the
			// empty-stream branch.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.m1412)) != null) {
				return BindAccessConnectionArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAccessConnectionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in BindConnectionArgs, exactly two arguments are bound, the first to z11369 and
			// the second to z11409. Any other length fails.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolNames.z11369, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.z11409, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}//End If
		}
	}
	#endregion
}
