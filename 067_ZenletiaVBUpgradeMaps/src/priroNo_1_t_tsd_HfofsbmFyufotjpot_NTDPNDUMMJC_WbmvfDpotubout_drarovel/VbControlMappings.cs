/*
 * Holds a fixed pool of s-expression atoms and empty compound slots as public static fields of one
 * class; apart from an empty constructor there are no methods. The string atoms spell .NET type
 * and enum-member names, bare property and method names, and short prefixed codes, many in the
 * dotted namespace.type.member form. Five integer atoms and one character atom sit among them. The
 * 577 compound fields start out null, and nothing in this class writes to them, so any value they
 * hold later is stored from outside. Every atom is built once by the static field initializers,
 * and all readers share those same instances.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_WbmvfDpotubout_drarovel
{

	/// <summary>
	/// Serialization of this kind stores instance fields only. This class has none, so a serialized
	/// instance carries no data. Deserializing one neither restores nor resets any of the static
	/// atoms or compound slots below.
	/// </summary>
	[Serializable()]
	public class VbControlMappings
	{
		/// <summary>
		/// Creating an instance does nothing and gives access to no extra state. The static fields
		/// are set up by the type initializer whether or not this constructor is ever called, and
		/// calling it again does not re-run those initializers.
		/// </summary>
		public VbControlMappings()
		{
		}
		/// <summary>
		/// First of 577 consecutive slots, PendingCompound1 through PendingCompound577, all typed
		/// as the same Compound class and all starting as null. The fields are public, static and
		/// not readonly, so any code can store a Compound in one, and every later reader in the
		/// application domain sees it. Until something does, reading a slot gives null, and calling
		/// a member on that null throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound64 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound65 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound66 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound67 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound68 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound69 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound70 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound71 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound72 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound73 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound74 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound75 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound76 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound77 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound78 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound79 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound80 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound81 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound82 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound83 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound84 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound85 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound86 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound87 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound88 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound89 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound90 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound91 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound92 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound93 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound94 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound95 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound96 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound97 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound98 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound99 = null;
		/// <summary>
		/// Slot numbers run from 1 to 577 with no gaps or repeats, so the highest number is also
		/// the count. There is no slot 0 and no array behind the slots; each is a separate named
		/// field. A caller picks a slot by field name, not by index, and naming a slot beyond 577
		/// fails at compile time rather than at run time.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound126 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound127 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound128 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound129 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound130 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound131 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound132 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound133 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound134 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound135 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound136 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound137 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound138 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound139 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound140 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound141 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound142 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound143 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound144 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound145 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound146 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound147 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound148 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound149 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound150 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound151 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound152 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound153 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound154 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound155 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound156 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound157 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound158 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound159 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound160 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound161 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound162 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound163 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound164 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound165 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound166 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound167 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound168 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound169 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound170 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound171 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound172 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound173 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound174 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound175 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound176 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound177 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound178 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound179 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound180 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound181 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound182 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound183 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound184 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound185 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound186 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound187 = null;
		/// <summary>
		/// Storing a reference into one of these slots is atomic, so a reader on another thread
		/// sees either the old value or the new Compound, never a mixture. This class itself adds
		/// no locking and no ordering between writes to different slots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound188 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound189 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound190 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound191 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound192 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound193 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound194 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound195 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound196 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound197 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound198 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound199 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound200 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound201 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound202 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound203 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound204 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound205 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound206 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound207 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound208 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound209 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound210 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound211 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound212 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound213 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound214 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound215 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound216 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound217 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound218 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound219 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound220 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound221 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound222 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound223 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound224 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound225 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound226 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound227 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound228 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound229 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound230 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound231 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound232 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound233 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound234 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound235 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound236 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound237 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound238 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound239 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound240 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound241 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound242 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound243 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound244 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound245 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound246 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound247 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound248 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound249 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound250 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound251 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound252 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound253 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound254 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound255 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound256 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound257 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound258 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound259 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound260 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound261 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound262 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound263 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound264 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound265 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound266 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound267 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound268 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound269 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound270 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound271 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound272 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound273 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound274 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound275 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound276 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound277 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound278 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound279 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound280 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound281 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound282 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound283 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound284 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound285 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound286 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound287 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound288 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound289 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound290 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound291 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound292 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound293 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound294 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound295 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound296 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound297 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound298 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound299 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound300 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound301 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound302 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound303 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound304 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound305 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound306 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound307 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound308 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound309 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound310 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound311 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound312 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound313 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound314 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound315 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound316 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound317 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound318 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound319 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound320 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound321 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound322 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound323 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound324 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound325 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound326 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound327 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound328 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound329 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound330 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound331 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound332 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound333 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound334 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound335 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound336 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound337 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound338 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound339 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound340 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound341 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound342 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound343 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound344 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound345 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound346 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound347 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound348 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound349 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound350 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound351 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound352 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound353 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound354 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound355 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound356 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound357 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound358 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound359 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound360 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound361 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound362 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound363 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound364 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound365 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound366 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound367 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound368 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound369 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound370 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound371 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound372 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound373 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound374 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound375 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound376 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound377 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound378 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound379 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound380 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound381 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound382 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound383 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound384 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound385 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound386 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound387 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound388 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound389 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound390 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound391 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound392 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound393 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound394 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound395 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound396 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound397 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound398 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound399 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound400 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound401 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound402 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound403 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound404 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound405 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound406 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound407 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound408 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound409 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound410 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound411 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound412 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound413 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound414 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound415 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound416 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound417 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound418 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound419 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound420 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound421 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound422 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound423 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound424 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound425 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound426 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound427 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound428 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound429 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound430 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound431 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound432 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound433 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound434 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound435 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound436 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound437 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound438 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound439 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound440 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound441 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound442 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound443 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound444 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound445 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound446 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound447 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound448 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound449 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound450 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound451 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound452 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound453 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound454 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound455 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound456 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound457 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound458 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound459 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound460 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound461 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound462 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound463 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound464 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound465 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound466 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound467 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound468 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound469 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound470 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound471 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound472 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound473 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound474 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound475 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound476 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound477 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound478 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound479 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound480 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound481 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound482 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound483 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound484 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound485 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound486 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound487 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound488 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound489 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound490 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound491 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound492 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound493 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound494 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound495 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound496 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound497 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound498 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound499 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound500 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound501 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound502 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound503 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound504 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound505 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound506 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound507 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound508 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound509 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound510 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound511 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound512 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound513 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound514 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound515 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound516 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound517 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound518 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound519 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound520 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound521 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound522 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound523 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound524 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound525 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound526 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound527 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound528 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound529 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound530 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound531 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound532 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound533 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound534 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound535 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound536 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound537 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound538 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound539 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound540 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound541 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound542 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound543 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound544 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound545 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound546 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound547 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound548 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound549 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound550 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound551 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound552 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound553 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound554 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound555 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound556 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound557 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound558 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound559 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound560 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound561 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound562 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound563 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound564 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound565 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound566 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound567 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound568 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound569 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound570 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound571 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound572 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound573 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound574 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound575 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound576 = null;
		/// <summary>
		/// Last compound slot. The fields after it switch from null slots to atoms built by their
		/// own initializers, so from here on each declaration allocates one object when the type
		/// initializes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PendingCompound577 = null;
		/// <summary>
		/// Static field initializers run in textual order, starting here with the first allocated
		/// atom. If any atom constructor in this list throws, the type initializer fails. After
		/// that, every access to any static member of VbControlMappings, the null compound slots
		/// included, throws TypeInitializationException for the rest of the application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateUncheckedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
		/// <summary>
		/// In the CheckState group, each member atom's text is the enum-name atom's text plus a dot
		/// plus the member. For example, "System.Windows.Forms.CheckState" + "." + "Checked" gives
		/// exactly the text held here. The enum name is declared after its members. That order has
		/// no effect on the values, because no initializer in this class reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
		/// <summary>
		/// The bare enum name is kept as its own object, separate from the member atoms. Adding a
		/// dot to this text gives a prefix shared by both CheckState member atoms and by no other
		/// atom in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
		/// <summary>
		/// One of several all-lower-case atoms, along with "integer", "bold", "object", "resources"
		/// and "vb". Case is part of the text, so each differs from a Pascal-case spelling of the
		/// same word. For example, BoldCodeAtom holds "bold" while BoldNameAtom holds "Bold", and
		/// ObjectTypeNameAtom holds "object" while ObjectNameAtom holds "Object".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedFlagAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// Codes with the "cc" prefix form their own family: ccOrientationVertical,
		/// ccOrientationHorizontal, ccSize, ccIcon, ccCustom, ccFixedSingle, ccNone, cc3D and
		/// ccFlat. Unlike the dotted .NET names, they carry no namespace. No atom in this class
		/// spells System.Windows.Forms.Orientation.Vertical or .Horizontal, so of this group only
		/// the enum type name appears in dotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationVerticalCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccOrientationVertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationHorizontalCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccOrientationHorizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Orientation");
		/// <summary>
		/// Cursor member names run from here down to CursorArrowNameAtom, interleaved with bare
		/// names and cc codes. Because they are mixed in, the group cannot be found by position
		/// alone; each member is recognised by its "System.Windows.Forms.Cursors." prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorUpArrowNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeWENameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
		/// <summary>
		/// A bare member name with no prefix. It equals the last segment of CursorSizeAllNameAtom,
		/// so "System.Windows.Forms.Cursors." + "SizeAll" rebuilds that atom's text.
		/// DefaultNameAtom relates to CursorDefaultNameAtom in the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNWSENameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNSNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNESWNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeAllNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorNoNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
		/// <summary>
		/// Like every atom here, this field is not readonly. Assigning a new StringAtom to it
		/// replaces the shared value for all later readers. The assignment leaves the earlier
		/// object unchanged, so code that already copied the old reference keeps seeing the old
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorIBeamNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
		/// <summary>
		/// The member part here is "WaitCursor", not "Wait": cutting the Cursors prefix off this
		/// text leaves "WaitCursor". The field name drops that suffix, but the text is what any
		/// comparison sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorWaitNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorDefaultNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCrossNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorHelpNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorAppStartingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorArrowNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
		/// <summary>
		/// Prefix for the cursor members above. "System.Windows.Forms.Cursors" is 28 characters;
		/// adding one for the dot gives index 29, where each member part begins. For example, index
		/// 29 of CursorNoNameAtom's text is the "N" of "No".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorsTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors");
		/// <summary>
		/// BorderStyle members are Fixed3D, None and FixedSingle, in that order, with the enum name
		/// after them. Further down, Fixed3DNameAtom ("Fixed3D") and NoneNameAtom ("None") equal
		/// the last segments of the first two. BorderStyleNameAtom, near the end, equals the last
		/// segment of the enum name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderFixed3DNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderNoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderFixedSingleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// TickStyle members are TopLeft, None, BottomRight and Both. The same enum word appears
		/// again as TickStyleNameAtom and, with a Constants suffix, as TickStyleConstantsNameAtom.
		/// Those two carry no namespace, so neither equals this group's enum-name text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickTopLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.TopLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickNoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickBottomRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.BottomRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickBothNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle.Both");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickStyleEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TickStyle");
		/// <summary>
		/// TabAlignment members are Top, Right, Left and Bottom. The prefix
		/// "System.Windows.Forms.TabAlignment." is 34 characters (21 for the namespace with its
		/// trailing dot, 12 for the enum word, 1 for the dot). Removing it from the fourth atom
		/// leaves "Bottom".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignTopNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignBottomNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAlignEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAlignment");
		/// <summary>
		/// TabSizeMode members are Normal, FillToRight and Fixed, followed by the enum name. Of all
		/// atoms here, only the third ends in ".Fixed"; BorderStyle's FixedSingle and Fixed3D end
		/// with other letters. A suffix test on ".Fixed" therefore picks out only that atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabSizeNormalNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabSizeFillToRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.FillToRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabSizeFixedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode.Fixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabSizeModeEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabSizeMode");
		/// <summary>
		/// TabAppearance members are Normal, FlatButtons and Buttons. "Normal" also ends
		/// TabSizeNormalNameAtom and ToolbarAppearanceNormalNameAtom, so the member word alone is
		/// ambiguous across three enums. Only the full dotted text tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAppearanceNormalNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAppearanceFlatButtonsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.FlatButtons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAppearanceButtonsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance.Buttons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabAppearanceEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabAppearance");
		/// <summary>
		/// The only atom that starts with "tab" in lower case. The other tab-related atoms are
		/// dotted .NET names or Pascal-case words such as "Tab", "Tabs" and "TabStyle".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabOppositeCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tabTabOpposite");
		/// <summary>
		/// View members are Details, List, SmallIcon and LargeIcon, with the enum name last.
		/// ViewNameAtom, further down, holds just "View", the final segment of this group's
		/// enum-name text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewDetailsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.View.Details");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.View.List");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewSmallIconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.View.SmallIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewLargeIconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.View.LargeIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.View");
		/// <summary>
		/// SortOrder members are Descending and Ascending. No atom spells any other member of this
		/// enum. SortOrderNameAtom, further down, holds the bare "SortOrder".
		/// ListSortOrderConstantsNameAtom holds a longer word that only contains it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortDescendingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder.Descending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortAscendingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder.Ascending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortOrderEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SortOrder");
		/// <summary>
		/// ImageLayout members are Tile, Center and None. "None" also ends member atoms of
		/// BorderStyle, TickStyle, ColumnHeaderStyle and ToolStripItemImageScaling. Code that needs
		/// one particular None must compare the full text, not the last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutNoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout");
		/// <summary>
		/// A lower-case word rather than a dotted .NET type name. Its case is part of the text, so
		/// it does not equal "Integer".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("integer");
		/// <summary>
		/// HorizontalAlignment members are Center, Right and Left. ContentAlignment, further down,
		/// has MiddleCenter, MiddleLeft and MiddleRight instead. Even where the member words
		/// overlap, the two sets share no full text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignCenterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// ListViewAlignment members are Default, Top and Left. Here the enum name is declared
		/// between Top and Left rather than last, as in most groups. The position changes no value,
		/// since no initializer reads another field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAlignDefaultNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAlignTopNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAlignEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAlignLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewAlignment.Left");
		/// <summary>
		/// Toolbar codes with the "tbr" prefix sit beside ToolBarButtonStyle member names:
		/// tbrDropdown next to DropDownButton, tbrSeparator next to Separator, tbrCheck next to
		/// ToggleButton, and tbrDefault next to PushButton. tbrPlaceholder and tbrButtonGroup have
		/// no member name beside them. The code spells "Dropdown" with a small d, while the member
		/// has "DropDown" with a capital, so the two differ under case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarDropdownCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrDropdown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarDropDownButtonNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.DropDownButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarPlaceholderCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrPlaceholder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarSeparatorCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarSeparatorStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.Separator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarButtonGroupCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrButtonGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarCheckCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrCheck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarToggleButtonNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.ToggleButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarDefaultCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarPushButtonNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle.PushButton");
		/// <summary>
		/// This text equals MSComctlLibNamespaceAtom's "MSComctlLib" + "." +
		/// "ButtonStyleConstants". Every atom in this class that starts with "MSComctlLib." is
		/// built the same way, with a capital L; the lower-l variant near the end has no dot after
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarButtonStyleEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarButtonStyle");
		/// <summary>
		/// tbrTextAlignRight sits beside ToolBarTextAlign.Right, but tbrTextAlignBottom sits beside
		/// ToolBarTextAlign.Underneath. Dropping "tbrTextAlign" from "tbrTextAlignBottom" leaves
		/// "Bottom", not "Underneath". The member name therefore cannot be derived from the code
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextAlignRightCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrTextAlignRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextAlignRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextAlignBottomCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tbrTextAlignBottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextUnderneathNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign.Underneath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextAlignConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ToolbarTextAlignConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarTextAlignEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarTextAlign");
		/// <summary>
		/// ToolBarAppearance members are Flat and Normal. The cc code "ccFlat", further down, ends
		/// in the same word but has no namespace, so it never equals this text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarAppearanceFlatNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance.Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarAppearanceNormalNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance.Normal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolbarAppearanceEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBarAppearance");
		/// <summary>
		/// There are eight status codes with the "sbr" prefix: sbrText, sbrTime, sbrScrl, sbrNum,
		/// sbrKana, sbrIns, sbrDate and sbrCaps. Only two StatusBarPanelStyle members are spelled
		/// out, Text and OwnerDraw. Apart from Text, none of the code words has a member atom with
		/// the same word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusTextCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusPanelTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle.Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusTimeCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusScrollCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrScrl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusNumCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrNum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusKanaCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrKana");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusInsCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrIns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusDateCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusCapsCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sbrCaps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusPanelOwnerDrawNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle.OwnerDraw");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.PanelStyleConstants");
		/// <summary>
		/// Written in capitals only and without a dot, so it cannot equal any dotted name atom.
		/// Under case-sensitive comparison it also differs from any mixed-case spelling of the same
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusPanelStyleEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.StatusBarPanelStyle");
		/// <summary>
		/// Border3DStyle members are RaisedInner, Adjust and SunkenOuter, with the enum name after
		/// them. No other member of this enum is spelled out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DRaisedInnerNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DAdjustNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.Adjust");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DSunkenOuterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DStyleEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle");
		/// <summary>
		/// These use the System.Drawing namespace, not System.Windows.Forms, so a prefix test for
		/// "System.Windows.Forms." skips them. Only the three Middle members of this enum are
		/// present.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentMiddleRightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentMiddleLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentMiddleCenterNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
		/// <summary>
		/// From here, most atoms are bare member or property words without a namespace, such as
		/// SelStart, SelLength and SmallChange. Each is a single identifier, so it can match a
		/// plain member name but never equals a dotted type or enum atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearSelectionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearSel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextPositionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextPosition");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallChangeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectRangeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrientationConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeChangeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TickFrequencyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TickFrequency");
		/// <summary>
		/// ProgressBarTypeNameAtom, below, has the same "System.Windows.Forms." prefix and differs
		/// only in the last segment. Comparing the text after the final dot, "TrackBar" versus
		/// "ProgressBar", separates the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrackBarTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TrackBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrolling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgressBarTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ProgressBar");
		/// <summary>
		/// ListView-related words start here and run down to the interface and type-name pairs
		/// ending at ListViewSubItemCollectionTypeNameAtom. They mix bare words,
		/// MSComctlLib-prefixed names and dotted .NET names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubItemIndexNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SubItemIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PositionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewColumnLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListViewColumnLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Icon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetListViewSubItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetListViewSubItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SubItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetGhostedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetGhosted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetGhostedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetGhosted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListControlExtendersNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListControlExtenders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewEnumNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_NewEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportIconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChangeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontHelperNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListSubItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListSubItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ViewNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("View");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextBackgroundNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextBackground");
		/// <summary>
		/// Two segments joined by a dot. The first equals FocusedItemNameAtom's "FocusedItem", but
		/// no atom holds "BeginEdit" alone, so this text cannot be assembled from other atoms.
		/// SelectedNodeBeginEditNameAtom has the same shape with "SelectedNode" in front.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusedItemBeginEditNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusedItem.BeginEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListSortOrderConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListSortOrderConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortOrderNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortOrder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKeyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortKey");
		/// <summary>
		/// A lower-camel word ending in a digit. Dropping the trailing "1" and capitalising the
		/// first letter turns "listViewHelper1" into "ListViewHelper", the text of the next atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewHelperInstanceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("listViewHelper1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewHelperTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListViewHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusedItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureAlignmentNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureAlignment");
		/// <summary>
		/// Starts with a dot, so appending it to any text adds one member segment: "x" + ".Image"
		/// gives "x.Image". ImageNameAtom, further down, holds the same word without the dot.
		/// ParentSuffixNameAtom and ImageStreamSuffixNameAtom follow the same leading-dot pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSuffixNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentSuffixNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HoverSelectionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HoverSelection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemAtNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemAt");
		/// <summary>
		/// Only the None member of ColumnHeaderStyle is spelled out. The next atom, "HeaderStyle",
		/// equals the enum word "ColumnHeaderStyle" with its leading "Column" removed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaderStyleNoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ColumnHeaderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeaderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HideColumnHeadersNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HideColumnHeaders");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatScrollBarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FlatScrollBar");
		/// <summary>
		/// "FindItem", on the next line, is a prefix of this text, and FindNameAtom's "Find" is a
		/// prefix of both. A StartsWith test on "Find" matches all three, so only exact comparison
		/// picks one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindItemWithTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindItemWithText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindItem");
		/// <summary>
		/// Codes with the "lvw" prefix. lvwPartial and lvwWhole sit beside the
		/// ListFindItemHowConstants name, and lvwTag, lvwSubItem and lvwText sit beside
		/// ListFindItemWhereConstants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindPartialCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lvwPartial");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindWholeCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lvwWhole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListFindItemHowNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListFindItemHowConstants");
		/// <summary>
		/// The L suffix makes the literal a long, so this calls an IntegerAtom constructor that
		/// accepts a long. This is one of five IntegerAtom fields in the class; the others hold 16,
		/// -1, 0 and 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FindItemHowValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindTagCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lvwTag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindSubItemCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lvwSubItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindTextCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lvwText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListFindItemWhereNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListFindItemWhereConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaderIconsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnHeaderIcons");
		/// <summary>
		/// "ColHdrIcons" differs from "ColumnHeaderIcons" on the previous line. The two share only
		/// "Col", and neither is a prefix of the other, so exact, prefix and suffix tests all keep
		/// them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHdrIconsCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHdrIcons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColumnReorderNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowColumnReorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridLinesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListView");
		/// <summary>
		/// From here to ListViewSubItemCollectionTypeNameAtom, each I-prefixed interface atom is
		/// declared directly before a System.Windows.Forms type-name atom. The pairs are
		/// IColumnHeader before ColumnHeader, IColumnHeaders before
		/// ListView.ColumnHeaderCollection, IListItem before ListViewItem, IListItems before
		/// ListView.ListViewItemCollection, IListSubItem before ListViewItem.ListViewSubItem, and
		/// IListSubItems before ListViewItem.ListViewSubItemCollection. RemoveAtNameAtom breaks the
		/// run once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaderInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IColumnHeader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaderTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ColumnHeader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeadersInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IColumnHeaders");
		/// <summary>
		/// The nested type is written with a dot between the outer and inner class names.
		/// Reflection's Type.FullName for a nested type uses a plus sign there instead, so this
		/// text does not equal that FullName character for character. The same holds for the other
		/// nested-type atoms below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnHeaderCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListView.ColumnHeaderCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListItemInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IListItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewItemTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListItemsInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IListItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewItemCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListView.ListViewItemCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListSubItemInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IListSubItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewSubItemTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListSubItemsInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IListSubItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListViewSubItemCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListViewItem.ListViewSubItemCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelImageNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReferenceEqualsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReferenceEquals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
		/// <summary>
		/// IComboItem and IComboItems are declared back to back. Only the plural is followed by a
		/// type name, ComboBox.ObjectCollection; no type-name atom directly follows the singular.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboItemInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IComboItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboItemsInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IComboItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboObjectCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox.ObjectCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedText");
		/// <summary>
		/// Unlike the earlier SelStart and SelLength atoms, this and the next atom spell
		/// "Selection" in full. Short and long forms share only "Sel", so neither is a prefix of
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHiconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHicon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BitmapTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
		/// <summary>
		/// Differs from CursorsTypeNameAtom only by the final "s". Because
		/// "System.Windows.Forms.Cursor" is a prefix of "System.Windows.Forms.Cursors", a
		/// StartsWith test for this text also matches the plural type name and every cursor member
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// A two-letter lower-case text. It is the start of "vbBSSolid" and "vbTransparent" further
		/// down. It does not start "VbControlExtender" or "VB~TwipsToPixelsX", because their
		/// capital V fails a case-sensitive prefix test.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbPrefixCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetImageFromCursorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageFromCursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesHelperNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImagesHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComboItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndentationNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indentation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
		/// <summary>
		/// Ends in the digit 1. AddNameAtom, further down, holds "Add", a prefix of this text, so
		/// only an exact comparison separates the two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Add1NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodesConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Nodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Find");
		/// <summary>
		/// INodes is declared directly before the TreeNodeCollection type name, and INode, further
		/// down, directly before the TreeNode type name. This repeats the interface-then-type
		/// layout used for the list items.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodesInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeNodeCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNodeCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnsureVisibleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnsureVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateDragImageNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateDragImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsVisibleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedImageIndexNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeViewNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsSelectedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSelected");
		/// <summary>
		/// TreeViewNameAtom's "TreeView" + "." + "TopNode" gives this text. No atom holds "TopNode"
		/// alone, while the similar-looking TopItemNameAtom holds a different word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeViewTopNodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.TopNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrevNodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrevNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NextNodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LastSiblingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FullPathNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstSiblingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstSibling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpandedImageNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpandedImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpandNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Expand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CollapseNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collapse");
		/// <summary>
		/// "MSComctlLib.Node" is a prefix of "MSComctlLib.Nodes", declared earlier, just as "INode"
		/// is a prefix of "INodes". Matching either singular name therefore needs full equality,
		/// not StartsWith.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodeConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Node");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpandedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Expanded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsExpandedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsExpanded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNodeCountNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstNodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
		/// <summary>
		/// Assembled from two atoms of this class: TreeViewNameAtom's "TreeView" + "." +
		/// FontNameAtom's "Font".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeViewFontNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TreeView.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodeFontNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeFont");
		/// <summary>
		/// FontStyle members Regular and Bold, in the System.Drawing namespace. Their last segments
		/// are "Regular" and "Bold"; the latter equals BoldNameAtom's text, but not BoldCodeAtom's
		/// lower-case "bold".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleRegularNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Regular");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleBoldNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Bold");
		/// <summary>
		/// Equals NodeFontNameAtom's "NodeFont" + "." + StyleNameAtom's "Style".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodeFontStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NodeFont.Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodeInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeNodeTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedNodeBeginEditNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNode.BeginEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNodeAtNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNodeAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleCountNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VisibleCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleSelNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleSel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedNodeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedNode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollableNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PathSeparatorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PathSeparator");
		/// <summary>
		/// The field name says Ole, but the text is upper-case "OLEDragMode", and the text is what
		/// any comparison sees. Further down, OleDropModeNameAtom and OleDragNameAtom hold the
		/// mixed-case "OleDropMode" and "OleDrag". OLEDropModeNameAtom and OLEDragNameAtom hold the
		/// upper-case forms. Each of those two words therefore exists in two case variants.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDragMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NodesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nodes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowRootLinesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowRootLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LineStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LabelEditNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LabelEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndentNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indent");
		/// <summary>
		/// HotTrackShortNameAtom's "HotTrack", further down, is a prefix of this text, so a
		/// StartsWith test for "HotTrack" matches both atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotTrackingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotTracking");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HideSelectionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HideSelection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FullRowSelectNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullRowSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropHighlightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckBoxes");
		/// <summary>
		/// The words after the "cc" prefix in these border codes are FixedSingle, None and 3D. The
		/// first two equal the last segments of BorderFixedSingleNameAtom and BorderNoneNameAtom.
		/// "3D" is only the tail of "Fixed3D".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccFixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BSSolidCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbBSSolid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTransparent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Code3DAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cc3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
		/// <summary>
		/// SystemNamespaceAtom's "System" + "." + this "Windows.Forms" gives
		/// "System.Windows.Forms", the prefix of most dotted type and member atoms above. This text
		/// already contains a dot, so splitting it on dots yields two segments, not one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows.Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSComctlLibNamespaceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppearanceConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccFlat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TreeViewTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TreeView");
		/// <summary>
		/// "tmpBool" and "tmpTab" start with "tmp", while TempImageCodeAtom holds "tempImage"
		/// starting with "temp". A prefix test for "tmp" matches only the first two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpBoolCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpBool");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpTabCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpTab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectTabNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectTab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageVarTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageVarType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetImageIndexNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageHelperNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabPageHelper");
		/// <summary>
		/// Three segments, each equal to an atom of this class: ImageListNameAtom "ImageList" + "."
		/// + ImagesNameAtom "Images" + "." + IndexOfKeyNameAtom "IndexOfKey".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListIndexOfKeyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList.Images.IndexOfKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabControl");
		/// <summary>
		/// The capital L in the middle is part of the text, so under case-sensitive comparison this
		/// differs from "Highlighted".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HighLightedNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighLighted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ITab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumTabsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumTabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlDefaultNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
		/// <summary>
		/// Equals "MSComctlLib." + TabsInterfaceNameAtom's "ITabs". The type name that follows,
		/// TabControl.TabPageCollection, uses the dotted nested-type form described at the ListView
		/// collections.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabsInterfaceConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ITabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabsInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ITabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl.TabPageCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleDropMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleDrag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeselectAllNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeselectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabWidthStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabWidthStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tabs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPagesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabPages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabMinWidthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabMinWidth");
		/// <summary>
		/// "Heigth" and HeightNameAtom's "Height" share the first four letters and differ in the
		/// last two. They are unequal under both case-sensitive and case-insensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeigthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Heigth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStyleConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStyleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowToolTipsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToolTips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Separators");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedTabNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedTab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlacementConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PlacementConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiSelectNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultilineNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Multiline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HWndNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hWnd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotTrackShortNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotTrack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientTopNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientLeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientLeft");
		/// <summary>
		/// Equals ClientSizeNameAtom's "ClientSize" + "." + WidthNameAtom's "Width".
		/// ClientSizeHeightNameAtom is built the same way from "ClientSize" and HeightNameAtom's
		/// "Height".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientSizeWidthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientSize.Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientSizeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientSizeHeightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClientSize.Height");
		/// <summary>
		/// TabControlNameAtom's "TabControl" is a prefix of this text, and of the last segment of
		/// TabControlTypeNameAtom on the next line. A StartsWith test for "TabControl" matches all
		/// three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlExtensionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabControlExtension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabControlTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtractIconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtractIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateGraphicsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");
		/// <summary>
		/// Contains a tilde, a character found in no other atom here. This atom and the next differ
		/// only in their final letter, X versus Y.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsYNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Draw");
		/// <summary>
		/// Equals "MSComctlLib." + ImagesInterfaceNameAtom's "IImages". IImage is declared directly
		/// before the System.Drawing.Image type name, and IImages directly before the
		/// ImageList.ImageCollection type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesInterfaceConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IImages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListImageConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfKeyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOfKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempImageCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetImageItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetImageItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListHelperNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageListHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IImages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList.ImageCollection");
		/// <summary>
		/// Another IntegerAtom built from a long literal. The value fits in an int as well, but the
		/// long argument selects the same constructor the other integer atoms use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SixteenValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSizeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentColorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransparentColor");
		/// <summary>
		/// A three-level dotted name that ends in a method rather than a type or enum member. Its
		/// last segment after the final dot is "ToOle".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorToOleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.ToOle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverlayNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Overlay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseMaskColorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseMaskColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListStreamerTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageListStreamer");
		/// <summary>
		/// A leading-dot form of ImageStreamNameAtom's "ImageStream", declared a few lines below.
		/// Appended to any text, it adds one member segment, so "x" + ".ImageStream" gives
		/// "x.ImageStream".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageStreamSuffixNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ImageStream");
		/// <summary>
		/// Contains a hyphen and ends in an exclamation mark, characters found in no other atom. So
		/// this text is neither a valid identifier nor a dotted name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageStreamNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");
		/// <summary>
		/// The only CharacterAtom in the class. It wraps a single char, not a one-character string,
		/// so it is a different kind of atom from any StringAtom holding "_". The underscore also
		/// begins NewEnumNameAtom's "_NewEnum" and VbControlExtenderIntrinsicNameAtom's
		/// "_VbControlExtender_Intrinsic".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyNameNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetKeyName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
		/// <summary>
		/// "Key", on the previous line, is a prefix of this text, and both are substrings of
		/// SetKeyNameNameAtom's "SetKeyName". Only exact comparison separates the three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListImagesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListImages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListImagesConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ListImages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
		/// <summary>
		/// The button-menu names come in related forms. "MSComctlLib." + IButtonMenuNameAtom's
		/// "IButtonMenu" gives ButtonMenuInterfaceConstantsNameAtom's text.
		/// "MSComctlLib.ButtonMenu", further down, is a prefix of this plural text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenuInterfaceConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtonMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		/// <summary>
		/// This text is a prefix of every ToolBarButtonStyle, ToolBarTextAlign and
		/// ToolBarAppearance atom above. A StartsWith test for it therefore matches those enum
		/// members too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolBarTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenuInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtonMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingNoneNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemImageScaling.None");
		/// <summary>
		/// Equals the enum word "ToolStripItemImageScaling" with its leading "ToolStripItem"
		/// removed. DisplayStyleNameAtom relates in the same way to "ToolStripItemDisplayStyle".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageScalingNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageScaling");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAndTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenuConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.ButtonMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonMenusNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonMenus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSplitButtonTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSplitButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAboveTextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
		/// <summary>
		/// The bare enum word. Adding "System.Windows.Forms." before it and ".ImageAboveText" after
		/// it rebuilds the previous atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextImageRelationNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextImageRelation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MixedStateNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MixedState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OwnerNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageKeyNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageIndexNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		/// <summary>
		/// The only negative IntegerAtom. The unary minus applies to the long literal 1L, so the
		/// constructor receives the long value -1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		/// <summary>
		/// "MSComctlLib.Button" is a prefix of "MSComctlLib.ButtonStyleConstants",
		/// "MSComctlLib.ButtonMenus" and "MSComctlLib.ButtonMenu". Only an exact comparison selects
		/// this text alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DescriptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Description");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckOnClickNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckOnClick");
		/// <summary>
		/// Contains VbControlExtenderNameAtom's "VbControlExtender" starting at offset 1, between a
		/// leading underscore and "_Intrinsic". A Contains test for that word matches both atoms,
		/// but a StartsWith test does not match this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsInterfaceConstantsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctlLib.IButtons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonsInterfaceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IButtons");
		/// <summary>
		/// Differs from MSComctlLibNamespaceAtom's "MSComctlLib" only in the case of the L. A
		/// case-sensitive comparison treats them as different; StringComparison.OrdinalIgnoreCase
		/// treats them as equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MSComctlLibLowerCodeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComctllib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemCollectionTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CanOverflowNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanOverflow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignmentNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowItemToolTipsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowItemToolTips");
		/// <summary>
		/// This atom and the next differ only in the case of the "b" in "Toolbar", as do the two
		/// Restore atoms after them. Each case variant is a separate instance with its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolbarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolbar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaveToolBarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolbarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolbar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreToolBarNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RestoreToolBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OLEDropModeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDropMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OLEDragNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDrag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NegotiateNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Negotiate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageList");
		/// <summary>
		/// Two segments joined by a dot. No atom holds "Handle" alone, so this text exists only in
		/// this combined form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpFileNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisabledImageListNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisabledImageList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomizeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Customize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonWidthNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonHeightNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowCustomizeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowCustomize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AboutBoxNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AboutBox");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC, like DEFAULTPROPERTIES above, are written
		/// in capitals only with no separators. An ordinal comparison with a mixed-case spelling
		/// such as "TypeMaps" fails.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbControlExtender");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// This text is a prefix of every other ToolStrip type-name atom (ToolStripMenuItem,
		/// ToolStripSplitButton, ToolStripButton, ToolStripItem and ToolStripItemCollection) and of
		/// the two ToolStripItem enum-member atoms. Only exact equality picks out ToolStrip itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTypeNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicNameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
