/*
 * Six closure classes, each a callable value built over a captured environment. In five of them,
 * apply checks for exactly one argument and binds it to the symbol m1014 in a fresh frame. It
 * joins that frame onto the captured environment. It then calls a looked-up function with a list
 * built from cached constants, and applies the closure that comes back to the bound argument. Any
 * other argument count throws. Scripting_Folder_self instead matches its argument against a
 * functor pattern with two fields and returns nil when the match fails.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	
	/// <summary>
	/// The static holder fields that store constant lists (z11035 here) are built on first use and
	/// reused by later calls, so every instance shares them.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_DateLastAccessed:ClosureAtom
	{
		public Scripting_Folder_DateLastAccessed(Environment env):base(env)
		{
		}
		/// <summary>
		/// Steps run in order: match arguments, extend the environment, then evaluate. Lookups of
		/// m1014 and the z11015/z11001 functions resolve through the extended lenv, so the frame
		/// must be adjoined first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			
			// lenv is still null here; the matcher does not read its environment parameter.
			Flowable lh = z11033(args, lenv, globals);
			// The empty stream means the argument list had the wrong shape, for example zero or
			// two arguments, and the call fails with "Map out the language".
			if (lh == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// The new frame shadows any outer m1014, so each call sees its own argument while
				// other names resolve through the captured environment.
				lenv = env.adjoin((Frame) lh.getHead());
			}
			
			// From the inside out: z11001 is applied to the cached one-element list (m100). The
			// result is appended with the empty list and passed to z11015. The closure that comes
			// back is applied to a one-element list holding the bound argument.
			return lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11035 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11035:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11035 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m100, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// The argument list must hold exactly one item. A list of (a) yields a frame with m1014
		/// bound to a, while () or (a b) yields the empty stream.
		/// </summary>
		public Flowable z11033(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// exp.cdr == Compound.nil after the non-nil check means exactly one element.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Follows the same single-argument protocol as Scripting_Folder_DateLastAccessed, with z11039
	/// as the outer function.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_Size:ClosureAtom
	{
		public Scripting_Folder_Size(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			
			Flowable lh = z11037(args, lenv, globals);
			if (lh == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				lenv = env.adjoin((Frame) lh.getHead());
			}
			// The list given to z11001 is not cached. The constant m1040 is consed onto the result
			// of calling z11041 with no arguments, so z11041 runs on every call.
			return lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11039).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1040).crossCons(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11041).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable z11037(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Follows the same single-argument protocol, and the outer function is z11015 again.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_ParentFolder:ClosureAtom
	{
		public Scripting_Folder_ParentFolder(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			
			Flowable lh = z11043(args, lenv, globals);
			if (lh == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				lenv = env.adjoin((Frame) lh.getHead());
			}
			
			// The z11001 argument list is constant z11045 followed by the result of applying m1016
			// to the cached list (z1159). That list is held in m1046 and built only on the first
			// call.
			return lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11045).crossCons(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1016).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1046 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1046:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1046 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z1159, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable z11043(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Follows the same protocol, and its constant list is cached in m1050 and holds m150.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_Path:ClosureAtom
	{
		public Scripting_Folder_Path(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			
			Flowable lh = m1048(args, lenv, globals);
			if (lh == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				lenv = env.adjoin((Frame) lh.getHead());
			}
			
			// The shape matches DateLastAccessed; only the cached list differs.
			return lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11015).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1050 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1050:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1050 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m150, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable m1048(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Follows the same protocol, but the outer function is z11021 rather than z11015.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_SubFolders:ClosureAtom
	{
		public Scripting_Folder_SubFolders(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;
			
			Flowable lh = m1052(args, lenv, globals);
			if (lh == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				lenv = env.adjoin((Frame) lh.getHead());
			}
			
			// The cached list z11055, holding m1054, is created on the first call and reused
			// afterwards.
			return lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11021).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11001).apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11055 != null)?priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11055:(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.z11055 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxxx.m1054, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(lenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable m1052(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1014, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Unlike its siblings, this class reports a failed match by returning Compound.nil instead of
	/// throwing.
	/// </summary>
	[Serializable]
	public class Scripting_Folder_self:ClosureAtom
	{
		public Scripting_Folder_self(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binding goes through MUtils.mmpat, which places args under z11059 in the captured
		/// environment before the body runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Environment lenv = null;
			lenv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11059, args, env);
			return z11061(lenv, globals);
		}
		
		/// <summary>
		/// It reads back the value bound to z11059 and takes its head as the expression to match.
		/// </summary>
		public Flowable z11061(Environment env, Globals globals)
		{
			Flowable frame;
			Sexp lseexp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11059).getHead();
			Frame cframe = PairFrame.nil;
			// If the match succeeds, the frame holding m978 and m1062 is adjoined, and m1066 is
			// called with a one-element list of m978's value.
			if ((frame = m1064(lseexp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1066).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m978).crossCons(Compound.nil), null, globals);
			}
			else
			{
				// A mismatched functor or a wrong field count lands here.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null unless exp has the functor z11065. On
		/// success, exp is replaced with the returned compound, whose cdr holds the fields.
		/// </summary>
		public Flowable m1064(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.z11065)) != null)
			{
				return z11063(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two fields are required. For fields (x y), m978 is bound to x and m1062 to y,
		/// and any other count yields the empty stream.
		/// </summary>
		public Flowable z11063(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				// The bindings are added in field order, first m978 and then m1062, with exp
				// advancing one cell each time.
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m978, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel.xxxx.m1062, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
