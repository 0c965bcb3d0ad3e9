/*
 * Holds a shared set of string atoms and null-initialised compound slots, plus a closure that
 * takes exactly one argument and builds its result by calling functions found in its environment.
 * RDO_rdoParameters.apply first passes its argument list to m616, which binds the single argument
 * to z1591 in a new frame; that frame is added onto the closure's captured environment. apply then
 * looks up functions by symbol and calls each with an argument list that is built once and cached
 * in a static field of Symbols.xxxxx. It passes the three results as one list to the function
 * bound to m618. The caches are shared by every instance, so the first call fills them and later
 * calls reuse them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepQbsbnfufst_drarovel;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepQbsbnfufs_drarovel {
	/// <summary>
	/// Has only public static fields and an empty constructor, so an instance carries no state of
	/// its own. Every value lives at type level and is shared by all code that reads it.
	/// </summary>
	[Serializable()]
	public  class RdoCommonAtoms {
		public RdoCommonAtoms() {
		}
		/// <summary>
		/// The fifty-nine slots CachedCompound1 through CachedCompound59 all start as null, and
		/// nothing in this class assigns them, so a reader must handle null before using one.
		/// </summary>
		public static Compound CachedCompound1 = (Compound)null;
		public static Compound CachedCompound2 = (Compound)null;
		public static Compound CachedCompound3 = (Compound)null;
		public static Compound CachedCompound4 = (Compound)null;
		public static Compound CachedCompound5 = (Compound)null;
		public static Compound CachedCompound6 = (Compound)null;
		public static Compound CachedCompound7 = (Compound)null;
		public static Compound CachedCompound8 = (Compound)null;
		public static Compound CachedCompound9 = (Compound)null;
		public static Compound CachedCompound10 = (Compound)null;
		public static Compound CachedCompound11 = (Compound)null;
		public static Compound CachedCompound12 = (Compound)null;
		public static Compound CachedCompound13 = (Compound)null;
		public static Compound CachedCompound14 = (Compound)null;
		public static Compound CachedCompound15 = (Compound)null;
		public static Compound CachedCompound16 = (Compound)null;
		public static Compound CachedCompound17 = (Compound)null;
		public static Compound CachedCompound18 = (Compound)null;
		public static Compound CachedCompound19 = (Compound)null;
		public static Compound CachedCompound20 = (Compound)null;
		public static Compound CachedCompound21 = (Compound)null;
		public static Compound CachedCompound22 = (Compound)null;
		public static Compound CachedCompound23 = (Compound)null;
		public static Compound CachedCompound24 = (Compound)null;
		public static Compound CachedCompound25 = (Compound)null;
		public static Compound CachedCompound26 = (Compound)null;
		public static Compound CachedCompound27 = (Compound)null;
		public static Compound CachedCompound28 = (Compound)null;
		public static Compound CachedCompound29 = (Compound)null;
		public static Compound CachedCompound30 = (Compound)null;
		public static Compound CachedCompound31 = (Compound)null;
		public static Compound CachedCompound32 = (Compound)null;
		public static Compound CachedCompound33 = (Compound)null;
		public static Compound CachedCompound34 = (Compound)null;
		public static Compound CachedCompound35 = (Compound)null;
		public static Compound CachedCompound36 = (Compound)null;
		public static Compound CachedCompound37 = (Compound)null;
		public static Compound CachedCompound38 = (Compound)null;
		public static Compound CachedCompound39 = (Compound)null;
		public static Compound CachedCompound40 = (Compound)null;
		public static Compound CachedCompound41 = (Compound)null;
		public static Compound CachedCompound42 = (Compound)null;
		public static Compound CachedCompound43 = (Compound)null;
		public static Compound CachedCompound44 = (Compound)null;
		public static Compound CachedCompound45 = (Compound)null;
		public static Compound CachedCompound46 = (Compound)null;
		public static Compound CachedCompound47 = (Compound)null;
		public static Compound CachedCompound48 = (Compound)null;
		public static Compound CachedCompound49 = (Compound)null;
		public static Compound CachedCompound50 = (Compound)null;
		public static Compound CachedCompound51 = (Compound)null;
		public static Compound CachedCompound52 = (Compound)null;
		public static Compound CachedCompound53 = (Compound)null;
		public static Compound CachedCompound54 = (Compound)null;
		public static Compound CachedCompound55 = (Compound)null;
		public static Compound CachedCompound56 = (Compound)null;
		public static Compound CachedCompound57 = (Compound)null;
		public static Compound CachedCompound58 = (Compound)null;
		public static Compound CachedCompound59 = (Compound)null;
		/// <summary>
		/// Each atom wraps a fixed string and is created once when the type initialises, so every
		/// reader shares one instance per name instead of building a new atom.
		/// </summary>
		public static StringAtom AppendChunkAtom = new StringAtom("AppendChunk");
		public static StringAtom ParameterNameAtom = new StringAtom("ParameterName");
		public static StringAtom DbTypeAtom = new StringAtom("DbType");
		public static StringAtom DirectionAtom = new StringAtom("Direction");
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom CreateParameterAtom = new StringAtom("CreateParameter");
		public static StringAtom GetFactoryAtom = new StringAtom("GetFactory");
		public static StringAtom AdoFactoryManagerAtom = new StringAtom("AdoFactoryManager");
		/// <summary>
		/// Unlike its neighbours, this atom holds a fully qualified .NET type name rather than a
		/// member name.
		/// </summary>
		public static StringAtom DbParameterTypeNameAtom = new StringAtom("System.Data.Common.DbParameter");
		public static StringAtom RefreshAtom = new StringAtom("Refresh");
		public static StringAtom ItemAtom = new StringAtom("Item");
		public static StringAtom CountAtom = new StringAtom("Count");
		public static StringAtom ColumnSizeAtom = new StringAtom("ColumnSize");
		public static StringAtom FieldsHelperAtom = new StringAtom("FieldsHelper");
		public static StringAtom RequeryAtom = new StringAtom("Requery");
		public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
		public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
		public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
		public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
		public static StringAtom MoveAtom = new StringAtom("Move");
		public static StringAtom EditAtom = new StringAtom("Edit");
		public static StringAtom DeleteAtom = new StringAtom("Delete");
		public static StringAtom CloseAtom = new StringAtom("Close");
		public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
		public static StringAtom GetRowsAtom = new StringAtom("GetRows");
		public static StringAtom GetClipStringAtom = new StringAtom("GetClipString");
		public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
		public static StringAtom ResyncAtom = new StringAtom("Resync");
		public static StringAtom MoreResultsAtom = new StringAtom("MoreResults");
		public static StringAtom CancelAtom = new StringAtom("Cancel");
		public static StringAtom UpdateAtom = new StringAtom("Update");
		public static StringAtom BatchUpdateAtom = new StringAtom("BatchUpdate");
		public static StringAtom AddNewAtom = new StringAtom("AddNew");
		public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
		public static StringAtom UpdateOperationAtom = new StringAtom("UpdateOperation");
		public static StringAtom UpdateCriteriaAtom = new StringAtom("UpdateCriteria");
		public static StringAtom UpdatableAtom = new StringAtom("Updatable");
		public static StringAtom TransactionsAtom = new StringAtom("Transactions");
		public static StringAtom StillExecutingAtom = new StringAtom("StillExecuting");
		public static StringAtom StatusAtom = new StringAtom("Status");
		public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
		public static StringAtom RestartableAtom = new StringAtom("Restartable");
		public static StringAtom LastModifiedAtom = new StringAtom("LastModified");
		public static StringAtom EditModeAtom = new StringAtom("EditMode");
		public static StringAtom CursorDriverAtom = new StringAtom("CursorDriver");
		public static StringAtom BookmarkableAtom = new StringAtom("Bookmarkable");
		public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
		public static StringAtom NameAtom = new StringAtom("Name");
		public static StringAtom BatchSizeAtom = new StringAtom("BatchSize");
		public static StringAtom BatchCollisionRowsAtom = new StringAtom("BatchCollisionRows");
		public static StringAtom BatchCollisionCountAtom = new StringAtom("BatchCollisionCount");
		public static StringAtom EofAtom = new StringAtom("EOF");
		public static StringAtom BofAtom = new StringAtom("BOF");
		public static StringAtom PercentPositionAtom = new StringAtom("PercentPosition");
		public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
		public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
		/// <summary>
		/// These atoms use upper-case or underscore-prefixed names, which sets them apart from the
		/// mixed-case member names above.
		/// </summary>
		public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		public static StringAtom RdoRecordSetHelperAtom = new StringAtom("RDORecordSetHelper");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyAtom = new StringAtom("");
	}
}

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// A closure whose apply takes one argument and combines the results of several environment
	/// functions into a single call.
	/// </summary>
	[Serializable()]
	public class RDO_rdoParameters : ClosureAtom {
		/// <summary>
		/// The environment given here is stored by the base class and read back as this.env in
		/// apply, where the argument frame is added on top of it.
		/// </summary>
		public RDO_rdoParameters( Environment env) : base (env)
		{
		}
		/// <summary>
		/// Only args and globals are used; exp is never read. Every nested apply call gets null for
		/// its own exp.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable val_args;
			// m616 never reads its env parameter, so passing null here has no effect. It returns
			// either a frame holding the one argument or the empty stream.
			val_args = m616 (args, env, globals);
			// The empty stream means the argument count was wrong. For example, () or (a b) reach
			// the throw, while (a) goes on with a binding to a.
			if (val_args == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// Extending this.env with the argument frame lets the lookups below see the binding of
			// z1591 as well as the captured environment.
			env = this.env.adjoin((Frame)val_args.getHead());
			// outerFunction is looked up first but applied last, once its three arguments have
			// been computed.
			Flowable outerFunction = env.lookupVariable(Symbols.xxxx.m618);
			Flowable firstFunction = env.lookupVariable(Symbols.xxxx.z1619);
			// The list (z141 m620) is built on the first call and stored in the static z1621;
			// later calls by any instance pass that same Compound instead of allocating a new one.
			Compound firstArgs = Symbols.xxxxx.z1621;
			if (Symbols.xxxxx.z1621 == null)
			{
				firstArgs = new Compound(Symbols.xxxxx.z141, new Compound(Symbols.xxxxx.m620, Compound.nil));
				Symbols.xxxxx.z1621 = firstArgs;
			}
			Flowable firstResult = firstFunction.apply(firstArgs, null, globals);
			// Looks up z1619 again, the same symbol used for firstFunction, but this time it is
			// called with a two-element list whose first element is the key m46.
			Flowable inheritanceFunction = env.lookupVariable(Symbols.xxxx.z1619);
			Sexp inheritanceKey = Symbols.xxxxx.m46;
			Flowable extenderFunction = env.lookupVariable(Symbols.xxxx.m622);
			// Cached the same way as firstArgs: the one-element list (m48) is built once and kept
			// in z1623.
			Compound extenderArgs = Symbols.xxxxx.z1623;
			if (Symbols.xxxxx.z1623 == null)
			{
				extenderArgs = new Compound(Symbols.xxxxx.m48, Compound.nil);
				Symbols.xxxxx.z1623 = extenderArgs;
			}
			Flowable extenderResult = extenderFunction.apply(extenderArgs, null, globals);
			// Consing extenderResult onto nil and then m46 onto that gives the list (m46
			// extenderResult), which is the argument list for this call.
			Flowable inheritanceEntry = (inheritanceFunction.apply(inheritanceKey.crossCons(extenderResult.crossCons(Compound.nil)), null, globals));
			Flowable typeMapsFunction = env.lookupVariable(Symbols.xxxx.z1619);
			Sexp typeMapsKey = Symbols.xxxxx.m50;
			Flowable typeMapsValueFunction = env.lookupVariable(Symbols.xxxx.m624);
			// The one-element list (m620) is cached in z1625. m620 is also the second element of
			// the list cached in z1621.
			Compound typeMapsArgs = Symbols.xxxxx.z1625;
			if (Symbols.xxxxx.z1625 == null)
			{
				typeMapsArgs = new Compound(Symbols.xxxxx.m620, Compound.nil);
				Symbols.xxxxx.z1625 = typeMapsArgs;
			}
			Flowable typeMapsValue = typeMapsValueFunction.apply(typeMapsArgs, null, globals);
			// Builds (m50 typeMapsValue) in the same way and passes it to the function bound to
			// z1619.
			Flowable typeMapsEntry = typeMapsFunction.apply(typeMapsKey.crossCons(typeMapsValue.crossCons(Compound.nil)), null, globals);
			// entries becomes (inheritanceEntry typeMapsEntry). Prepending firstResult on the next
			// line gives the three-element list (firstResult inheritanceEntry typeMapsEntry).
			Flowable entries = inheritanceEntry.crossCons(typeMapsEntry.crossCons(Compound.nil));
			// The calls always run in the same order: firstFunction, extenderFunction,
			// inheritanceFunction, typeMapsValueFunction, typeMapsFunction, and finally
			// outerFunction.
			Flowable result = outerFunction.apply(firstResult.crossCons(entries), null, globals);
			return result;
		}
		/// <summary>
		/// Checks the argument count and builds the frame that apply adds to its environment.
		/// Neither env nor globals is read, so the result depends only on exp.
		/// </summary>
		public  Flowable m616 (Compound exp, Environment env, Globals globals)
		{
			Frame parameters;
			parameters = PairFrame.nil;
			// This test passes only for a list with exactly one element. For (a), car is a and cdr
			// is nil, so it binds. For (), exp is nil. For (a b), cdr is not nil.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				// The frame that addBinding returns is what m616 passes back, and apply casts its
				// head to Frame.
				parameters = parameters.addBinding(new Binding(Symbols.xxxx.z1591, (Flowable)exp.car));
				return parameters;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
