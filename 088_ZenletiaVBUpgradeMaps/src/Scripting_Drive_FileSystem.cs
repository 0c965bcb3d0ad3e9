/*
 * Defines six closure atoms, one class per name, which the Kablok evaluator calls with exactly one
 * argument. Each apply passes its argument list to a matcher method in the same class. The matcher
 * returns a frame that binds the lone argument to the name xxxx.z11679, or the empty stream for
 * any other count, and in that case apply throws. On a match the frame is adjoined to the
 * environment captured at construction, and apply builds its result by looking up functions by
 * name in that environment and chaining their apply calls; the last call receives a list built
 * from the bound argument. Every class applies m1666 and then an outer function, which is m1680 in
 * all but SerialNumber, where it is z11731. Five classes reuse a one-element list cached in a
 * field of xxxxx, while FreeSpace builds its argument list anew on each call.
 */
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>

	[System.Serializable()]
	public class Scripting_Drive_FileSystem:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Hands the environment to ClosureAtom, which keeps it as this.env. apply later extends
		/// that captured environment, not the caller's, with the argument binding.
		/// </summary>
		public Scripting_Drive_FileSystem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Evaluates a call on this atom. args must hold exactly one element, and globals is passed
		/// unchanged to every nested apply. The value returned is whatever the last apply in the
		/// chain below returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// This local shadows the inherited env field. It is still null when passed to z11707,
			// which does not read it, and it gets a value only after the match succeeds.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Runs the one-argument matcher on args. The result is either a frame binding z11679
			// or KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11707
				= z11707( args, env, globals );
			// The empty stream means args was () or had more than one element, such as (a b). The
			// call then stops with an exception before any lookup or caching happens.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11707
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The head of the matcher result is cast to Frame and adjoined to the captured
			// this.env. From here on, z11679 can be looked up in env together with the closure's
			// outer bindings.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11707.getHead());
			// Both functions are fetched by the names held in xxxx. The lookups go through the
			// extended env, not this.env.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1680 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 );
			// Holds the one-element argument list for m1666. It is filled from a shared field so
			// that the list is built only once.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1710;
			// The field is reached through another type, so it is not per instance. The first call
			// to reach here finds it null and builds the list, and every later call from any
			// instance reuses it.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1710 != null )
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1710
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1710;
			else
			{
				// Compound(xxxxx.z11709, nil) is the list (z11709), with z11709 as its only
				// element.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1710
					= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11709 , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				// Storing the list is what lets later calls skip the allocation. The same object
				// is then passed to m1666 on every call, so any change made to it would be seen by
				// all of them.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1710
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1710;
			}
			// Evaluation runs inside out. m1666 is applied to the cached list, and
			// crossAppend(nil) is called on that result. m1680 is applied to what crossAppend
			// returns, and the value it yields is applied to a list made by crossCons from the
			// z11679 binding and nil. Each apply gets null for its second argument and the same
			// globals.
			return 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				.apply( 
					priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
						.apply( 
							priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1710
							,
							null,
							globals 
							)
						.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						,
						null,
						globals 
					)
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// Matches an argument list against a single parameter. Neither env nor globals is read.
		/// The result is a frame on success or the empty stream on failure, and apply tests for
		/// that.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11707( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Starts from the empty PairFrame. A successful match adds exactly one binding to it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil, that is, exactly one element.
			// For example, (x) matches, () fails the first test and (x y) fails the second.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// Binds the name xxxx.z11679 to the lone argument exp.car. Every apply in this
				// file reads the argument back under that same name.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// The frame is returned as a Flowable. apply tells it apart from a failed match
				// only by comparing it against theEmptyStream.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>
	
	[System.Serializable()]
	public class Scripting_Drive_FreeSpace:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Keeps the given environment as the closure's this.env, which apply extends after
		/// matching.
		/// </summary>
		public Scripting_Drive_FreeSpace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Follows the same match, adjoin and lookup steps as Scripting_Drive_FileSystem.apply. It
		/// differs only in the argument list given to m1666, which here is built fresh on every
		/// call with no shared cache.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Stays null until the match succeeds. m1712 ignores the env it receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// m1712 is this class's one-argument matcher. It yields a frame binding z11679, or the
			// empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11712
				= m1712( args, env, globals );
			// Zero arguments or two and more end here with an exception. Nothing further is
			// evaluated.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11712
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// Puts the z11679 binding on top of the captured environment, so the lookups below can
			// resolve it.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11712.getHead());
			// m1682 is applied to nil, an empty argument list, and its result is wrapped by
			// crossCons(nil). xxxxx.m1714 is then crossCons'd onto that, giving the argument
			// passed to m1666. The result goes through crossAppend(nil) into m1680, and m1680's
			// value is applied to the z11679 binding wrapped by crossCons(nil). Because m1682 is
			// called inside apply, it runs again on every call.
			return 
				env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1680 )
					.apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 )
							. apply( 
								Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx . m1714
								. crossCons( 
									env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1682 )
										. apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
											, null, globals )
										. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
								, null, globals )
							. crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
						, null, globals )
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// Has the same one-element test as the other matchers in this file. It returns a frame
		/// holding z11679 bound to the argument, or theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1712( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Empty starting frame. It gains a binding only on a match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only a list of length one. Both () and (a b) fall through to the empty
			// stream.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// The sole argument exp.car is bound under z11679, the name apply looks up at the
				// end of the chain.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// Returned as the Flowable that apply compares against theEmptyStream.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>
	
	[System.Serializable()]
	public class Scripting_Drive_IsReady:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores the environment that apply will extend with the argument binding.
		/// </summary>
		public Scripting_Drive_IsReady(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Runs the same steps as Scripting_Drive_FileSystem.apply, using the shared list field
		/// z11719 with element m1718.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Local environment, set once the argument has matched.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// m1716 checks that args has exactly one element and binds it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11716
				= m1716( args, env, globals );
			// A wrong argument count raises an exception here, before the cache below is touched.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11716
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// Adds the matched frame on top of this.env, so z11679 resolves in the lookups that
			// follow.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11716.getHead());
			// Both functions are resolved by name through the extended environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1680 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 );
			// Receives the cached list (m1718). The cache lives in xxxxx, so all instances share
			// it.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11719;
			// Only the first call finds the field null. Every later call reuses the stored list.
			if ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11719 != null )
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11719
					= Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11719;
			else
			{
				// Builds the one-element list (m1718) from xxxxx.m1718 and nil.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11719
					= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1718 , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				// The list is stored before use, so each later call passes this same object to
				// m1666.
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11719
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11719;
			}
			// Applies m1666 to (m1718) and calls crossAppend(nil) on the result. That value is
			// passed to m1680, and what m1680 returns is applied to the z11679 binding wrapped by
			// crossCons(nil).
			return 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				.apply( 
					priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
						.apply( 
							priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11719
							,
							null,
							globals 
							)
						.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						,
						null,
						globals 
					)
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// The one-argument matcher for this class. env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1716( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Starts empty. One binding is added on a match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Holds only for a single-element list. For example, (d) passes, while () and (d e)
			// fail.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// Binds z11679 to the first and only element.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// Returns the frame, which apply adjoins to this.env.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>
	
	[System.Serializable()]
	public class Scripting_Drive_Path:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Keeps the captured environment for apply.
		/// </summary>
		public Scripting_Drive_Path(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Same flow as Scripting_Drive_FileSystem.apply, with the list cached in m1696 and holding
		/// z1109.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Remains null until z11721 produces a frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// z11721 returns a frame for exactly one argument, or the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11721
				= z11721( args, env, globals );
			// Rejects calls whose argument list is empty or longer than one.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11721
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// Adjoins the binding of z11679 to the closure's captured environment.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11721.getHead());
			// Both function values are looked up in the extended environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1680 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 );
			// Takes the shared one-element list, creating it on first use.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1696;
			// A non-null field means an earlier call already built the list.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1696 != null )
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1696
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1696;
			else
			{
				// Creates (z1109), a list with z1109 as its only element.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1696
					= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z1109 , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				// Caches the list so that later calls from any instance hand the same object to
				// m1666.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1696
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1696;
			}
			// m1666 is applied to (z1109), then crossAppend(nil) is called on the result, and that
			// is passed to m1680. The function value m1680 returns is then applied to the argument
			// under z11679, wrapped by crossCons(nil).
			return 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				.apply( 
					priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
						.apply( 
							priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_m1696
							,
							null,
							globals 
							)
						.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						,
						null,
						globals 
					)
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// Single-parameter matcher. It ignores env and globals and returns a frame or the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11721( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Starts with no bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly one element is required. An empty list or a list with a non-nil cdr fails.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// Binds the sole argument to z11679.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// The success value that apply distinguishes from theEmptyStream.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>
	
	[System.Serializable()]
	public class Scripting_Drive_RootFolder:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes the environment to the base class as this.env.
		/// </summary>
		public Scripting_Drive_RootFolder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Same flow as Scripting_Drive_FileSystem.apply, with the list cached in z11727 and
		/// holding m1726.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Set only after a successful match. m1724 is given null here.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// m1724 binds the lone argument, or returns the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11724
				= m1724( args, env, globals );
			// Any argument count other than one throws here.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11724
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// Extends this.env with the frame that binds z11679.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11724.getHead());
			// Resolves both functions through the extended environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1680 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 );
			// Will refer to the shared one-element list (m1726).
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11727;
			// Reuses the list when an earlier call has already stored it.
			if ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11727 != null )
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11727
					= Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11727;
			else
			{
				// Builds (m1726) from xxxxx.m1726 and nil.
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11727
					= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1726 , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				// Stores the list so that later calls skip building it and all pass the same
				// object.
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11727
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11727;
			}
			// Applies m1666 to (m1726), calls crossAppend(nil) on the result and passes it to
			// m1680. The result of m1680 is then applied to the z11679 binding wrapped by
			// crossCons(nil).
			return 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1680
				.apply( 
					priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
						.apply( 
							priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11727
							,
							null,
							globals 
							)
						.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						,
						null,
						globals 
					)
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// This class's one-argument matcher. It does not read env or globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1724( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// The frame starts empty.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Succeeds only when exp holds one element, so for (r) it binds and for () or (r s) it
			// fails.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// Binds the lone argument exp.car to z11679.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// Returns the one-binding frame to apply.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Provides access to a Drive object.
	/// </summary>
	
	[System.Serializable()]
	public class Scripting_Drive_SerialNumber:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Keeps the environment that apply extends per call.
		/// </summary>
		public Scripting_Drive_SerialNumber(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Follows the same steps as Scripting_Drive_FileSystem.apply, except the outer function is
		/// z11731 instead of m1680 and the cached list is z11733, holding m1732.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Null until z11729 has matched the argument.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// Binds the single argument, or returns the empty stream when the count is not one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11729
				= z11729( args, env, globals );
			// A wrong argument count throws here. The z11733 cache is not created.
			if ( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11729
				== Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// Adjoins the z11679 binding to the captured environment.
			env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_z11729.getHead());
			// The outer function of this chain is looked up under z11731, where the sibling
			// classes use m1680.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_z11731
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11731 );
			// m1666 is looked up as in the other classes.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
				= env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . m1666 );
			// Will hold the shared list (m1732).
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11733;
			// The first call builds and stores the list, and later calls reuse it.
			if ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11733 != null )
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11733
					= Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11733;
			else
			{
				// Creates the one-element list (m1732).
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11733
					= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.m1732 , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				// Caches the list, so every later call passes the same object to m1666.
				Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxxx.z11733
					= priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11733;
			}
			// Applies m1666 to (m1732), calls crossAppend(nil) on the result and passes it to
			// z11731. The value z11731 returns is applied to the z11679 binding wrapped by
			// crossCons(nil).
			return 
				priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_z11731
				.apply( 
					priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxx_m1666
						.apply( 
							priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel_xxxxx_z11733
							,
							null,
							globals 
							)
						.crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						,
						null,
						globals 
					)
					. apply( 
						env.lookupVariable( priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 )
						. crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) , null, globals );
			}
		
		/// <summary>
		/// Matcher for this class. It returns a frame for exactly one argument and theEmptyStream
		/// otherwise, and it reads neither env nor globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11729( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Empty frame, filled only on a match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires a non-empty list whose cdr is nil. For example, (n) passes, while () and (n
			// m) fail.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// The lone argument is bound under z11679, which apply reads in its last call.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel.xxxx . z11679 , exp.car));
				// Returns the frame, which apply adjoins to this.env.
				return frame;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
