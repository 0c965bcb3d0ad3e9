/*
 * Closures that describe a picture-box control and its properties as map entries for the
 * surrounding evaluator. Each class's apply first calls its own binder, which accepts only a
 * one-element argument list and turns it into a frame. apply then adjoins that frame to the
 * environment captured at construction, looks up helper closures by symbol, and combines them with
 * names held on VbUpgradeMaps. VB_PictureBox builds three paired entries and hands them to the
 * extend helper. Each property class builds one segment, wraps it with the standard field options
 * and applies the result to the bound argument. Map compounds are created on first use and cached
 * on VbUpgradeMaps, so later calls and other classes reuse the same objects.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// Closure that produces the extended description of the picture-box control; apply accepts
	/// exactly one argument and fails on any other count.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox</summary>
	public class VB_PictureBox : ClosureAtom
	{
		/// <summary>
		/// The captured environment is the parent of every frame that apply adjoins, so helper
		/// symbols must be resolvable from it.
		/// </summary>
		public VB_PictureBox(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindSingleArgument(args, newEnv, globals);
			// The binder gives the empty stream for an empty list or for two or more arguments,
			// e.g. () or (a b), and both cases end in this exception.
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			// The binder's frame is the head of its result; adjoining it leaves the captured
			// environment untouched, so lookups below see the new binding first and the captured
			// bindings after it.
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable extend = newEnv.lookupVariable(KnownSymbols.Extend);
			Flowable intrinsicPair = newEnv.lookupVariable(KnownSymbols.EPair);
			StringAtom intrinsicName = VbUpgradeMaps.ActiveXToIntrinsicName;
			// The class-reference helper is obtained by evaluating ScClassRefStr against the value
			// bound to Helpers.
			Flowable intrinsicClassRef = MUtils.the_sexecuting(KnownSymbols.ScClassRefStr, newEnv.lookupVariable(KnownSymbols.Helpers));
			// ImageMap is created on the first call as a one-element compound holding
			// PictureBoxExtendedName and stored back, so later calls reuse that same compound.
			Compound intrinsicMap = (VbUpgradeMaps.ImageMap = (VbUpgradeMaps.ImageMap != null ? VbUpgradeMaps.ImageMap : new Compound((Sexp) VbUpgradeMaps.PictureBoxExtendedName, (Compound) Compound.nil)));
			// First entry: the pair helper receives the list (intrinsic name, class reference
			// built from ImageMap).
			Flowable intrinsicEntry = intrinsicPair.apply(((Sexp) intrinsicName).crossCons(intrinsicClassRef.apply(intrinsicMap, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			
			Flowable inheritancePair = newEnv.lookupVariable(KnownSymbols.EPair);
			StringAtom inheritanceName = VbUpgradeMaps.InheritanceName;
			Flowable typeMarker = newEnv.lookupVariable(KnownSymbols.TypeMarker);
			// PictureMap is cached the same way, holding VbControlExtenderIntrinsicName.
			Compound pictureMap = (VbUpgradeMaps.PictureMap = (VbUpgradeMaps.PictureMap != null ? VbUpgradeMaps.PictureMap : new Compound((Sexp) VbUpgradeMaps.VbControlExtenderIntrinsicName, (Compound) Compound.nil)));
			// Second entry: pairs the inheritance name with the type marker applied to PictureMap.
			Flowable inheritanceEntry = inheritancePair.apply(((Sexp) inheritanceName).crossCons(typeMarker.apply(pictureMap, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			
			Flowable typeMapsPair = newEnv.lookupVariable(KnownSymbols.EPair);
			StringAtom typeMapsName = VbUpgradeMaps.TypeMapsName;
			Flowable constructor = newEnv.lookupVariable(KnownSymbols.ConstructorKeyword);
			Flowable typeMapsClassRef = MUtils.the_sexecuting(KnownSymbols.ScClassRefStr, newEnv.lookupVariable(KnownSymbols.Helpers));
			// ImageMap is already set by the assignment above, so this yields the same compound
			// used for the intrinsic entry.
			Compound typeMapsMap = (VbUpgradeMaps.ImageMap = (VbUpgradeMaps.ImageMap != null ? VbUpgradeMaps.ImageMap : new Compound((Sexp) VbUpgradeMaps.PictureBoxExtendedName, (Compound) Compound.nil)));
			// Third entry nests one level deeper than the first: pair(type maps name,
			// constructor(class reference(ImageMap))).
			Flowable typeMapsEntry = typeMapsPair.apply(((Sexp) typeMapsName).crossCons(constructor.apply(typeMapsClassRef.apply(typeMapsMap, null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			// extend receives the three entries as one list, in the order intrinsic, inheritance,
			// type maps.
			return extend.apply(intrinsicEntry.crossCons(inheritanceEntry.crossCons(typeMapsEntry.crossCons((Flowable) Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Returns a one-binding frame that maps XSymbol to the sole argument, or the empty stream
		/// when the list does not hold exactly one element; apply treats the empty stream as
		/// failure and reads the frame through getHead.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// addBinding returns the extended frame, which is why the result is reassigned before
			// being returned.
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.XSymbol, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the Image property: a field whose type comes from the type marker applied to the
	/// cached position map.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_Image</summary>
	public class Vb_PictureBox_Image : ClosureAtom
	{
		public Vb_PictureBox_Image(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			// This binder binds the argument to E, which the last step of apply looks up again.
			Flowable temp = this.BindImageArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			StringAtom imageName = VbUpgradeMaps.ImageName;
			Flowable typeMarker = newEnv.lookupVariable(KnownSymbols.TypeMarker);
			// CurrentPositionMap is created on first use with PictureName and kept on
			// VbUpgradeMaps for every later call.
			Compound positionMap = (VbUpgradeMaps.CurrentPositionMap = (VbUpgradeMaps.CurrentPositionMap != null ? VbUpgradeMaps.CurrentPositionMap : new Compound((Sexp) VbUpgradeMaps.PictureName, (Compound) Compound.nil)));
			// segment gets the list (ImageName, marked type); its result is appended to the empty
			// list to form the argument list for fieldOptions, whose result is then applied as a
			// closure.
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) imageName).crossCons(typeMarker.apply(positionMap, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			// The field closure is applied to a one-element list holding the value bound to E,
			// i.e. the caller's original argument.
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Same one-argument rule as the picture-box binder, but the sole argument is bound to E.
		/// </summary>
		public Flowable BindImageArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the CurrentX property, shaped like the Image closure except that its type comes
	/// from the single-type marker.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_CurrentX</summary>
	public class Vb_PictureBox_CurrentX : ClosureAtom
	{
		public Vb_PictureBox_CurrentX(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindCurrentXArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			
			Flowable singleMarker = newEnv.lookupVariable(KnownSymbols.SingleMarker);
			// The marker is applied to an empty argument list on every call; its result is not
			// cached.
			Flowable singleType = singleMarker.apply((Compound) Compound.nil, null, globals);
			
			// Example: for args (v) the segment is built from (CurrentXName, single type), and the
			// resulting field is then applied to (v).
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) VbUpgradeMaps.CurrentXName).crossCons(singleType.crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		public Flowable BindCurrentXArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the CurrentY property; same steps as CurrentX with CurrentYName as the segment
	/// name.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_CurrentY</summary>
	public class Vb_PictureBox_CurrentY : ClosureAtom
	{
		public Vb_PictureBox_CurrentY(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindCurrentYArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			
			Flowable singleMarker = newEnv.lookupVariable(KnownSymbols.SingleMarker);
			Flowable singleType = singleMarker.apply((Compound) Compound.nil, null, globals);
			
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) VbUpgradeMaps.CurrentYName).crossCons(singleType.crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		public Flowable BindCurrentYArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the ScaleHeight property, typed with the single-type marker.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_ScaleHeight</summary>
	public class Vb_PictureBox_ScaleHeight : ClosureAtom
	{
		public Vb_PictureBox_ScaleHeight(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindScaleHeightArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			
			Flowable singleMarker = newEnv.lookupVariable(KnownSymbols.SingleMarker);
			Flowable singleType = singleMarker.apply((Compound) Compound.nil, null, globals);
			
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) VbUpgradeMaps.ScaleHeightName).crossCons(singleType.crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		public Flowable BindScaleHeightArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the ScaleLeft property, typed with the single-type marker.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_ScaleLeft</summary>
	public class Vb_PictureBox_ScaleLeft : ClosureAtom
	{
		public Vb_PictureBox_ScaleLeft(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindScaleLeftArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			
			Flowable singleMarker = newEnv.lookupVariable(KnownSymbols.SingleMarker);
			Flowable singleType = singleMarker.apply((Compound) Compound.nil, null, globals);
			
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) VbUpgradeMaps.ScaleLeftName).crossCons(singleType.crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		public Flowable BindScaleLeftArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the ScaleMode property; unlike the other scale closures it takes its type from
	/// the integer marker.
	/// </summary>
	[Serializable]
	/// <summary>Vb_PictureBox_ScaleMode</summary>
	public class Vb_PictureBox_ScaleMode : ClosureAtom
	{
		public Vb_PictureBox_ScaleMode(Environment env)  : base(env)
			{
			}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment newEnv = null;
			Flowable temp = this.BindScaleModeArgument(args, newEnv, globals);
			if (temp == KStream.theEmptyStream)
				throw new Exception("Map out the language");
			newEnv = env.adjoin((Frame) temp.getHead());
			Flowable fieldOptions = newEnv.lookupVariable(KnownSymbols.StandardFieldOptions);
			Flowable segment = newEnv.lookupVariable(KnownSymbols.Segment);
			
			Flowable integerMarker = newEnv.lookupVariable(KnownSymbols.IntegerMarker);
			// The integer marker, like the single marker in the other closures, is called with no
			// arguments on each apply.
			Flowable integerType = integerMarker.apply((Compound) Compound.nil, null, globals);
			
			Flowable field = fieldOptions.apply(segment.apply(((Sexp) VbUpgradeMaps.ScaleModeName).crossCons(integerType.crossCons((Flowable) Compound.nil)), null, globals).crossAppend((Flowable) Compound.nil), null, globals);
			return field.apply(newEnv.lookupVariable(KnownSymbols.E).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Binds the sole argument to E; zero or several arguments give the empty stream, and apply
		/// then throws.
		/// </summary>
		public Flowable BindScaleModeArgument(Compound exp, Environment env, Globals globals)
		{
			Frame newFrame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				newFrame = newFrame.addBinding(new Binding(KnownSymbols.E, (Flowable) exp.car));
				return newFrame;
			}
			return KStream.theEmptyStream;
		}
	}
}
