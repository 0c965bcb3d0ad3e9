/*
 * Defines four runtime closures that turn an argument list into calls on functions looked up by
 * name in each closure's captured environment. Three of them accept exactly one argument through
 * MatchArguments, add the resulting binding frame to that environment, and throw when the match
 * returns KStream.theEmptyStream. Scripting_Drive_DriveLetter instead matches a pattern through
 * MUtils.mmpat, checks the matched expression's functor and requires two parts, returning
 * Compound.nil on a mismatch. Constant argument lists are built on first use and stored in fields
 * of xxxxx, so every later call reuses the same Compound.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure that binds its single argument as __A__drive and builds an object from three results
	/// obtained by calling __target.
	/// </summary>
	[Serializable]
	public class Scripting_Drive : ClosureAtom
	{
		public Scripting_Drive(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable argsMatch = MatchArguments(args, env, globals);
			// Failure is detected by comparing against the shared empty-stream sentinel, so any
			// argument count other than one ends here.
			if (argsMatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The matched frame is added to the captured environment, so the lookups below can see
			// the bound argument name as well as the captured definitions.
			env = this.env.adjoin((Frame) (object) argsMatch.getHead());
			Flowable makeObject = env.lookupVariable(xxxx.__make_object);
			Flowable target = env.lookupVariable(xxxx.__target);
			Compound quotedName;
			// Built once as the list (__quote __drive_name); the null check makes the first call
			// fill the field and later calls skip construction.
			if (xxxxx.__quoted_name_cache != null) quotedName = xxxxx.__quoted_name_cache; else
			{
				quotedName = new Compound((Sexp) xxxxx.__quote, new Compound((Sexp) xxxxx.__drive_name, (Compound) Compound.nil));
				xxxxx.__quoted_name_cache = quotedName;
			}
			// __target is looked up again before each of its three uses, and each call gets its
			// own argument list.
			Flowable quotedTarget = target.apply(quotedName, null, globals);
			Flowable textTarget = env.lookupVariable(xxxx.__target);
			StringAtom text = xxxxx.__drive_text;
			Flowable nameOf = env.lookupVariable(xxxx.__name_of);
			Compound nameArgs;
			if (xxxxx.__name_args_cache != null) nameArgs = xxxxx.__name_args_cache; else
			{
				nameArgs = new Compound((Sexp) xxxxx.__drive_name, (Compound) Compound.nil);
				xxxxx.__name_args_cache = nameArgs;
			}
			// The second call receives two arguments: the fixed __drive_text atom, then the result
			// of applying __name_of to (__drive_name).
			Flowable textResult = textTarget.apply(((Sexp) text).crossCons(nameOf.apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable startTarget = env.lookupVariable(xxxx.__target);
			Compound startArgs;
			if (xxxxx.__start_args_cache != null) startArgs = xxxxx.__start_args_cache; else
			{
				startArgs = new Compound((Sexp) xxxxx.__target_start, new Compound((Sexp) xxxxx.__value_symbol, (Compound) Compound.nil));
				xxxxx.__start_args_cache = startArgs;
			}
			// The three __target results are consed in order (quoted name, text result, start
			// result) onto nil and passed together to __make_object.
			return makeObject.apply(quotedTarget.crossCons(textResult.crossCons(startTarget.apply(startArgs, null, globals).crossCons(Compound.nil))), null, globals);
		}
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Succeeds only for a non-empty list whose cdr is nil. For example, (d) binds d, while
			// () and (d e) both return the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.__A__drive, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Closure taking one drive object and building a call from formatted text before applying it
	/// to that object.
	/// </summary>
	[Serializable]
	public class Scripting_Drive_AvailableSpace : ClosureAtom
	{
		public Scripting_Drive_AvailableSpace(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable argsMatch = MatchArguments(args, env, globals);
			if (argsMatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) (object) argsMatch.getHead());
			// __format receives __available_space_text and the result of calling __free_space with
			// no arguments. Its result, appended to nil, becomes the argument list for
			// __make_call. The value __make_call returns is then applied to the one-element list
			// holding the bound drive object.
			return env.lookupVariable(xxxx.__make_call) .apply(env.lookupVariable(xxxx.__format).apply(((Sexp) xxxxx.__available_space_text).crossCons(env.lookupVariable(xxxx.__free_space) .apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals) .apply(env.lookupVariable(xxxx.__drive_object).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same one-argument rule as Scripting_Drive, but the argument is bound as __drive_object.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.__drive_object, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Pattern-driven closure that, on a match, returns nested __create calls, and returns
	/// Compound.nil otherwise rather than throwing.
	/// </summary>
	[Serializable]
	public class Scripting_Drive_DriveLetter : ClosureAtom
	{
		public Scripting_Drive_DriveLetter(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// mmpat returns an environment in which __drive_pattern refers to the matched input;
			// Expand reads the expression back from there.
			Environment argsMatch = MUtils.mmpat(xxxx.__drive_pattern, args, this.env);
			return Expand(argsMatch, globals);
		}
		public Flowable Expand(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(xxxx.__drive_pattern).getHead();
			Flowable argsMatch = null;
			Frame cframe = PairFrame.nil;
			// A failed functor or length check gives the empty stream, which sends control to the
			// nil result below.
			if ((argsMatch = MatchDrive(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) argsMatch.getHead());
				Flowable outerCreate = env.lookupVariable(xxxx.__create);
				Flowable innerCreate = env.lookupVariable(xxxx.__create);
				Flowable driveText = env.lookupVariable(xxxx.__string_append).apply(env.lookupVariable(xxxx.__A__drive).crossCons(Compound.nil), null, globals);
				Flowable quoteValue = env.lookupVariable(xxxx.__quote_value);
				Compound valueArgs;
				if (xxxxx.__value_args_cache != null) valueArgs = xxxxx.__value_args_cache; else
				{
					valueArgs = new Compound((Sexp) xxxxx.__value_symbol, (Compound) Compound.nil);
					xxxxx.__value_args_cache = valueArgs;
				}
				// The inner __create call receives the string produced from the bound drive and
				// the quoted __value_symbol.
				Flowable created = innerCreate.apply(driveText.crossCons(quoteValue.apply(valueArgs, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable list = env.lookupVariable(xxxx.__list);
				Flowable quoteType = env.lookupVariable(xxxx.__quote_value);
				Compound stringArgs;
				if (xxxxx.__string_args_cache != null) stringArgs = xxxxx.__string_args_cache; else
				{
					stringArgs = new Compound((Sexp) xxxxx.__string_symbol, (Compound) Compound.nil);
					xxxxx.__string_args_cache = stringArgs;
				}
				// The outer __create call wraps the inner result with a list of the quoted
				// __string_symbol and the two atoms __C__DriveLetter and __C__TheDrive.
				return outerCreate.apply(created.crossCons(list.apply(quoteType.apply(stringArgs, null, globals).crossCons(((Sexp) xxxxx.__C__DriveLetter).crossCons(((Sexp) xxxxx.__C__TheDrive).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		public Flowable MatchDrive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checker returns null when the functor differs. Otherwise only the arguments
			// after the functor are passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.__drive_functor)) != null)
			{
				return MatchParts(((Compound) (object) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two parts are required. For example, parts (x y) bind x as __A__drive and y
			// as __part_2, while three parts fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.__A__drive, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.__part_2, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// One-argument closure like Scripting_Drive_AvailableSpace, but it formats the fixed __Remote
	/// text with the result of __drive_type_of.
	/// </summary>
	[Serializable]
	public class Scripting_Drive_DriveType : ClosureAtom
	{
		public Scripting_Drive_DriveType(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable argsMatch = MatchArguments(args, env, globals);
			if (argsMatch == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) (object) argsMatch.getHead());
			Flowable makeCall = env.lookupVariable(xxxx.__make_call);
			Flowable format = env.lookupVariable(xxxx.__format);
			StringAtom text = xxxxx.__Remote;
			Flowable driveTypeOf = env.lookupVariable(xxxx.__drive_type_of);
			Compound driveArgs;
			if (xxxxx.__drive_type_args_cache != null) driveArgs = xxxxx.__drive_type_args_cache; else
			{
				driveArgs = new Compound((Sexp) xxxxx.__drive_symbol, (Compound) Compound.nil);
				xxxxx.__drive_type_args_cache = driveArgs;
			}
			// __drive_type_of is applied to the cached list (__drive_symbol), not to the bound
			// drive object.
			Flowable driveType = driveTypeOf.apply(driveArgs, null, globals);
			// The formatted value, appended to nil, is the argument list for __make_call. The
			// returned value is then applied to the bound drive object.
			return makeCall.apply(format.apply(((Sexp) text).crossCons(driveType.crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals) .apply(env.lookupVariable(xxxx.__drive_object).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(xxxx.__drive_object, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
