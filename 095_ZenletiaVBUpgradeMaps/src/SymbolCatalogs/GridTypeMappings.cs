/*
 * Builds, once per process, a shared catalog of s-expression atoms: string atoms that hold member
 * names, dotted property paths and fully qualified type and enum-member names, six integer atoms
 * and two character atoms, plus 257 compound slots that start out null. Nothing in the class
 * reads, compares or combines these values; it only constructs each atom a single time, so every
 * use of a field yields the same object instead of a fresh atom built from a literal. All state is
 * public and static, so every caller sees one copy and an assignment to any field replaces it for
 * all of them. No call order is required, because the runtime runs the field initializers no later
 * than the first access to a static field.
 */
using System;


using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps.SymbolCatalogs
{
		/// <summary>
		/// The class has a public parameterless constructor but declares no instance fields, so all
		/// instances are interchangeable and carry no data of their own. Formatters that honour the
		/// Serializable attribute write instance fields only and never static ones, so a serialized
		/// instance holds none of the atoms or compounds declared here, and deserializing one
		/// restores nothing.
		/// </summary>
		[System.Serializable]
 public class GridTypeMappings
		{
		        /// <summary>
		        /// Does no work. Every value lives in a static field that the type initializer sets
		        /// up when a static field is first reached, so code can read the catalog without
		        /// ever creating an instance, and creating one does not reset or copy anything.
		        /// </summary>
		        public GridTypeMappings()
		        {
		        }
        /// <summary>
        /// The first of 257 public static Compound slots, named GridMapCompound01 through
        /// GridMapCompound257. Each starts as null, and because none is readonly, a value stored
        /// into a slot by any caller replaces it for every other caller in the process. Until a
        /// slot has been assigned, any member access on it throws NullReferenceException, so a
        /// reader must either test for null or be certain an assignment has already run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound01 = null;
        /// <summary>
        /// The explicit null gives the same value the runtime already assigns to a static reference
        /// field that has no initializer, so the slot behaves identically with or without it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound02 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound03 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound04 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound05 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound06 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound07 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound08 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound09 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound10 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound14 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound15 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound33 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound41 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound44 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound60 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound61 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound65 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound67 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound68 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound69 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound70 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound71 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound73 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound74 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound75 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound77 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound78 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound79 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound80 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound81 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound83 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound84 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound85 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound86 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound87 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound89 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound90 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound91 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound92 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound93 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound94 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound95 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound97 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound98 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound99 = null;
        /// <summary>
        /// From this slot on the numeric suffix has three digits, while slots 1 to 9 are padded to
        /// two digits. A name built as GridMapCompound followed by the number formatted with at
        /// least two digits matches every declaration: 5 gives GridMapCompound05, 42 gives
        /// GridMapCompound42, and 100 gives GridMapCompound100.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound122 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound123 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound124 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound128 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound133 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound134 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound136 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound138 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound139 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound140 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound141 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound145 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound148 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound150 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound154 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound156 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound158 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound159 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound163 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound164 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound165 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound166 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound169 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound173 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound175 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound181 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound183 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound186 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound188 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound194 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound196 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound197 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound199 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound202 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound203 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound204 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound207 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound208 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound209 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound210 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound211 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound212 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound213 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound214 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound215 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound216 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound217 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound219 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound221 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound222 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound223 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound224 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound226 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound227 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound228 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound229 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound230 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound233 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound234 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound235 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound237 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound238 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound240 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound242 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound243 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound245 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound247 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound249 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound250 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound251 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound252 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound255 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound256 = null;
        /// <summary>
        /// The last compound slot. Because the suffixes are text, ordering these field names as
        /// strings differs from ordering them by number: GridMapCompound100 sorts before
        /// GridMapCompound11, since after the shared characters 1 and 1, the character 0 comes
        /// before 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMapCompound257 = null;
    /// <summary>
    /// Static field initializers from here down run in the order written, each building its atom
    /// from a literal. None reads another field, so reordering them changes no value, but an
    /// initializer that read a field declared below it would see null. If any atom constructor
    /// threw, the type initializer would fail with TypeInitializationException and the whole class
    /// would stay unusable for the rest of the application domain.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BookmarkAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bookmark");
    /// <summary>
    /// Holds the single word Index; joined with ActiveRowName and a dot between them it spells
    /// exactly the text of ActiveRowIndexName, ActiveRow.Index, yet the two are separate atom
    /// objects.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
    /// <summary>
    /// Unlike most atoms in this class, the literal is entirely lower case, so a comparison that
    /// treats case as significant will not match Nomap or NOMAP against it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMapAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nomap");
    /// <summary>
    /// The bare enum type path. Each ColumnStyle member atom declared below, Button, DropDown,
    /// CheckBox, EditButton and Edit, holds exactly this text followed by a dot and the member
    /// name; for example this value plus .Button equals the text of ColumnStyleButtonName.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle");
    /// <summary>
    /// One undotted word that differs from ValueListName only by the trailing Items, so the two
    /// never compare equal, although ValueListName is a prefix of this text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueListItems");
    /// <summary>
    /// Starts with the same three letters as AddName and AddNewName further down, so a prefix test
    /// for Add matches all three, while only an exact comparison singles out this one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
    /// <summary>
    /// The tilde is part of the literal, so this atom equals neither TwipsToPixelsX nor a version
    /// with a dot in that place; any lookup against it has to carry the same character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsToPixelsXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB~TwipsToPixelsX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Button");
    /// <summary>
    /// Shares the final segment DropDown with UltraComboStyleDropDownName, but the two paths name
    /// different enum types, so comparing only the part after the last dot would treat them as the
    /// same while a full comparison keeps them apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleDropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleCheckBoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton");
    /// <summary>
    /// The text ending in ColumnStyle.Edit is a prefix of the one ending in ColumnStyle.EditButton,
    /// so a starts-with test against this atom also matches the EditButton path; only an exact
    /// comparison tells the two members apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnStyleEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnStyle.Edit");
    /// <summary>
    /// The single word Style also ends the texts of DropDownStyleName and ButtonDisplayStyleName,
    /// so an ends-with test for Style matches all three, while an exact comparison matches only
    /// this atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownHwndName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownHwn");
    /// <summary>
    /// Uses the plural Appearances. The singular prefix DisplayLayout.Appearance, shared by the
    /// ForeColor, BackColor and FontData paths below, is also a prefix of this text, so a
    /// starts-with test for that singular form matches this atom as well.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearancesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearances");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleOnCellActivateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleAlwaysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always");
    /// <summary>
    /// Equals the last segment of the enum type path inside the two atoms just above; stripping the
    /// final dot and the member name OnCellActivate or Always from either of them leaves a path
    /// whose last segment is exactly this text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonDisplayStyle");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellValue");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HiddenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hidden");
    /// <summary>
    /// Unlike the grid enums around it, this path runs through the UltraWinMaskedEdit segment, so a
    /// check that expects the UltraWinGrid segment does not match it even though the first two
    /// segments are the same.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskModeIncludeBothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskDisplayModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskDisplayMode");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskInputName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaskInput");
    /// <summary>
    /// Kept in lower case, while GetTypeName and CTypeName below begin with capitals; each atom
    /// holds its literal exactly as written, so their casing differs when compared.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
    /// <summary>
    /// The leading underscore belongs to the text, so this atom does not equal UltraDataColumn; the
    /// same holds for the other underscore-prefixed atoms in this class, such as
    /// UltraGridColumnName and UltraGridBandName.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraDataColumn");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");
    /// <summary>
    /// Writes ScrollBar with a capital B, whereas every Scrollbars atom in this class uses a
    /// lower-case b, so a case-sensitive search for ScrollBar finds this atom but none of the
    /// Scrollbars paths.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VertScrollBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VertScrollBar");
    /// <summary>
    /// The first of three members of the Activation enum, each stored as a full dotted path. No
    /// atom for the bare Activation type is declared in this class, unlike ColumnStyle, HAlign,
    /// Scrollbars and several other enums here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActivateOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.ActivateOnly");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.NoEdit");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Activation.AllowEdit");
    /// <summary>
    /// The single word CellActivation, which also ends with the text Activation that forms the
    /// next-to-last segment of the three member paths above; the two forms are separate atoms and
    /// never compare equal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellActivationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellActivation");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");
    /// <summary>
    /// The first of three member paths of the platform CharacterCasing enum; each is the same type
    /// path followed by a dot and Lower, Upper or Normal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Lower");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingUpperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Upper");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing.Normal");
    /// <summary>
    /// Equals the last segment of the type path inside the three CharacterCasing member atoms
    /// above, so removing the dot and the member name from any of them leaves text ending in this
    /// word.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharacterCasing");
    /// <summary>
    /// The word Case is not a substring of CharacterCasing, whose tail is Casing, so a substring
    /// search for this text does not find the CharacterCasing atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Case");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
    /// <summary>
    /// An undotted name that shares no characters in sequence with MaxLengthName above, so the two
    /// can only be linked by code that names both fields explicitly.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldLenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldLen");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
    /// <summary>
    /// Ends with the same text as ForeColorName, so an ends-with test for ForeColor matches both
    /// this atom and ForeColorName, while the leading Head keeps them unequal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadForeColor");
    /// <summary>
    /// Ends with the same text as BackColorName; as with the ForeColor pair, only an exact
    /// comparison distinguishes the header form from the plain one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadBackColor");
    /// <summary>
    /// Holds a whole three-part path in one atom; its text equals HeaderName, a dot,
    /// AppearanceName, a dot and TextHAlignName joined together, that is Header, Appearance and
    /// TextHAlign, yet it is a separate object from those three atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderTextHAlignPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header.Appearance.TextHAlign");
    /// <summary>
    /// The first of four HAlign member paths in this class, Default here and Right, Left and Center
    /// below; each equals HAlignName followed by a dot and the member name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Default");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeaderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Header");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextHAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextHAlign");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellAppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellAppearance");
    /// <summary>
    /// Ends the texts of CaptionAlignmentName and ColCapAlignUseColumnAlignmentName as well, so an
    /// ends-with test for Alignment matches all three atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
    /// <summary>
    /// The text after the last dot of UltraGridColumnTypeName is UltraGridColumn, which differs
    /// from this atom only by the leading underscore, so the two never compare equal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridColumn");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridColumn");
    /// <summary>
    /// The first of five short Scrollbars paths. Each is the matching full path declared further
    /// down with its first two dotted segments removed, so every full path ends with its short
    /// form: the full Automatic path ends with this text, and likewise for Both, Vertical,
    /// Horizontal and None.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsAutomaticShortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Automatic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsBothShortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Both");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsVerticalShortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Vertical");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsHorizontalShortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.Horizontal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsNoneShortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UltraWinGrid.Scrollbars.None");
    /// <summary>
    /// The bare Scrollbars type path; each full member atom below equals this text followed by a
    /// dot and the member name, and ScrollbarsName holds its last segment on its own.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars");
    /// <summary>
    /// The first of two UIElementBorderStyle member paths, Solid here and None next; each equals
    /// the bare type path declared right after them, plus a dot and the member name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIElementBorderStyleSolidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Solid");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIElementBorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
    /// <summary>
    /// Declared after its own members, which has no effect on their values because no initializer
    /// in this class reads another field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIElementBorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
    /// <summary>
    /// Both TabNavigation members share the text up to TabNavigation.Next, so a prefix test on that
    /// text matches NextControl and NextCell alike; the two differ only after that point.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextControl");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationNextCellName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation.NextCell");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.TabNavigation");
    /// <summary>
    /// Unlike the dotted enum paths nearby, this is a single undotted token starting with two
    /// lower-case letters, and a comparison has to match it whole, since none of its parts is held
    /// as a separate atom here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Right");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Left");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign.Center");
    /// <summary>
    /// The bare HAlign type path; HAlignDefaultName and the three member atoms just above each
    /// equal this text followed by a dot and the member name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.HAlign");
    /// <summary>
    /// The four Move atoms are declared in the order Previous, Next, Last, First, the same order as
    /// the four UltraComboAction row members further down; nothing in this class pairs the two
    /// groups, so any correspondence lives only in code that references both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MovePreviousName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MovePrevious");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveNextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveNext");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveLastName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveLast");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MoveFirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveFirst");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cells");
    /// <summary>
    /// Shares its first three letters with AddName and AddItemName, so only an exact comparison
    /// identifies it among them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddNew");
    /// <summary>
    /// A full type path whose last segment is UltraGridRow; it is unrelated in this class to
    /// TmpRowName below, which is a lower-camel-case identifier rather than a path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridRow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tmpRow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
    /// <summary>
    /// The single word Name, which is also the tail of NameCloseParenName, whose text is the same
    /// word preceded by a closing parenthesis.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
    /// <summary>
    /// Stores a member path with a dot inside one atom, Handle then ToInt32; no atom for either
    /// part on its own is declared here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
    /// <summary>
    /// Its text equals DisplayLayoutName, a dot, AppearanceName, a dot and ForeColorName joined
    /// together; it is still one separate atom, so comparing it with those parts requires building
    /// the joined text first.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.ForeColor");
    /// <summary>
    /// Built like the ForeColor path above but ending in BackColor; the two share every character
    /// up to the last dot and differ only after it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.BackColor");
    /// <summary>
    /// Full path of the drop-down type; its last segment UltraDropDown contains the capital D,
    /// unlike the lower-case d of the UltraComboAction Dropdown members below.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraDropDown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExtractRowCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExtractRowCount");
    /// <summary>
    /// Ends with the text of RowsName, so an ends-with test for Rows matches both; the dot inside
    /// means this atom is one path, not two names.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedRowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selected.Rows");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");
    /// <summary>
    /// The first of four UltraComboAction row members, PrevRow, NextRow, LastRow and FirstRow, each
    /// equal to the same action type path followed by a dot and the member name; all four end in
    /// Row.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionPrevRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.PrevRow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionNextRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.NextRow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionLastRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.LastRow");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionFirstRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.FirstRow");
    /// <summary>
    /// Differs from MaxDropDownItemsName only in its first three letters, and both end in
    /// DropDownItems, so a suffix test on that text matches the pair.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDropDownItems");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsItemInListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsItemInList");
    /// <summary>
    /// Starts with DisplayLayoutName, a dot, OverrideName and a dot. It shares its last segment,
    /// FontData, with DisplayLayoutAppearanceFontDataName on the next line, so a suffix test for
    /// .FontData matches both, while the middle Override and HeaderAppearance segments keep them
    /// apart.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideHeaderAppearanceFontDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.HeaderAppearance.FontData");
    /// <summary>
    /// The shorter FontData path, with no Override segment; it is not a prefix of the previous
    /// atom, since after DisplayLayout and the dot the two continue with Appearance and Override
    /// respectively.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceFontDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Appearance.FontData");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldSeparatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldSeparator");
    /// <summary>
    /// All four row-appearance paths share the prefix DisplayLayout.Override.Row. The plain
    /// RowAppearance paths are not prefixes of the RowAlternateAppearance ones, because the
    /// alternate form inserts Alternate right after Row.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideRowAppearanceForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.ForeColor");
    /// <summary>
    /// Its literal contains the RowAlternateAppearance segment, so its full text is longer than
    /// that of the plain RowAppearance ForeColor path, and only the final ForeColor segment matches
    /// it.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideRowAlternateForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.ForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideRowAppearanceBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAppearance.BackColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideRowAlternateBackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.RowAlternateAppearance.BackColor");
    /// <summary>
    /// The enum member path ends in RefreshRow followed by ReloadData; RefreshName on the next line
    /// is a prefix of that RefreshRow segment but equals none of the path's segments.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshRowReloadDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridBandName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_UltraGridBand");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHeadersVisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHeadersVisible");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
    /// <summary>
    /// A full type path whose last segment equals the text of AppearanceName, while
    /// AppearancesCollectionTypeName further down extends the same idea with a plural and a
    /// Collection suffix.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.Appearance");
    /// <summary>
    /// Begins with an underscore followed by a lower-case letter, unlike the other
    /// underscore-prefixed atoms here, which continue with a capital, so case-sensitive comparison
    /// treats its casing as written.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_appearanceItem");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
    /// <summary>
    /// The first of two DefaultableBoolean members, False here and True next. Both are string atoms
    /// holding a path, not boolean values, so they match only text comparisons against the same
    /// dotted path.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanFalseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.False");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultableBooleanTrueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.DefaultableBoolean.True");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNull");
    /// <summary>
    /// The full Automatic member path; it ends with ScrollbarsAutomaticShortName, which is this
    /// text with its first two dotted segments removed.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsAutomaticName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Automatic");
    /// <summary>
    /// An integer atom built from a long, declared right after ScrollbarsAutomaticName. No code in
    /// this class connects the number to that name, so keeping the two in step rests on code that
    /// uses both fields.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollbarsAutomaticValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)4);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsBothName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Both");
    /// <summary>
    /// Only the Automatic and Both paths have an integer atom beside them; the Vertical, Horizontal
    /// and None paths that follow have name atoms only.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollbarsBothValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)3);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsVerticalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Vertical");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsHorizontalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.Scrollbars.None");
    /// <summary>
    /// The bare word Scrollbars, which is the last segment of ScrollbarsTypeName and the segment
    /// just before the member name in every Scrollbars member path, both short and full.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollbarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scrollbars");
    /// <summary>
    /// The text ending in UltraComboStyle.DropDown on the next line is a prefix of this one, so a
    /// starts-with test against that atom matches DropDownList too; only an exact comparison
    /// separates them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboStyleDropDownListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboStyleDropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown");
    /// <summary>
    /// Ends with the same text as StyleName and begins with the same text as DropDownWidthName, so
    /// tests on prefix or suffix alone match more than one atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
    /// <summary>
    /// The hyphen and the trailing exclamation mark are part of the literal; it is the only atom in
    /// this class written in this lower-case hyphenated form.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    /// <summary>
    /// Spells Dropdown with a lower-case d, unlike the DropDown in the ColumnStyle and
    /// UltraComboStyle paths, so a case-sensitive comparison keeps them apart. The text ends in
    /// Dropdown but not in a dot followed by Dropdown, so a suffix test for the dotted form matches
    /// the next atom and not this one.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionCloseDropdownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.CloseDropdown");
    /// <summary>
    /// Ends with a dot and Dropdown, so a suffix test including the dot singles it out from
    /// CloseDropdownName, while a test without the dot matches both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboActionDropdownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraComboAction.Dropdown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformAction");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DroppedDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DroppedDown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropppedDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropppedDown");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseExactRowCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseExactRowCount");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFace");
    /// <summary>
    /// The leading underscore is part of the text, as with the other underscore-prefixed atoms; no
    /// atom for the name without it is declared here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StockPropsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StockProps");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoClick");
    /// <summary>
    /// Is a prefix of DataFieldToDisplayName and the tail of DataFieldCloseParenName, so both
    /// prefix and suffix tests for this word match more than one atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
    /// <summary>
    /// Shares the prefix ListAuto with ListAutoPositionName below, so a starts-with test for
    /// ListAuto matches both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoValidateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoValidate");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptIncludeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptInclude");
    /// <summary>
    /// A prefix of both MaskDisplayModeName and MaskInputName, so only an exact comparison matches
    /// this atom alone.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListAutoPositionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListAutoPosition");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupHeadersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupHeaders");
    /// <summary>
    /// Joined after ColumnsName with a dot, this word gives exactly the text of ColumnsCountName,
    /// Columns.Count.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
    /// <summary>
    /// Differs from ColumnsCountAliasName only by the dot: this text has 13 characters, 7 for
    /// Columns, 1 for the dot and 5 for Count, against 12 for the undotted form, so the two never
    /// compare equal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns.Count");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow");
    /// <summary>
    /// Equals ActiveRowName and IndexAtom joined with a dot, yet it is a separate object from both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveRowIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveRow.Index");
    /// <summary>
    /// Like AllowAddNewName below, it starts with DisplayLayout.Override and a dot, and the two
    /// differ only in the last segment.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideAllowDeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowDelete");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultRowHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultRowHeight");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Override");
    /// <summary>
    /// Eleven atoms in this class begin with this word followed by a dot: the Appearances path, the
    /// Appearance ForeColor, BackColor and FontData paths, and the seven paths that continue with
    /// Override.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout");
    /// <summary>
    /// SelectionStart and SelectionLength coexist with the shorter SelStartName and SelLengthName
    /// further down; the short forms are not prefixes of the long ones, since after Sel they
    /// continue with S or L, not e.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutOverrideAllowAddNewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayLayout.Override.AllowAddNew");
    /// <summary>
    /// An integer atom holding 2. The integer atoms in this class are declared in the order 4, 3,
    /// 2, 1, negative one and 0 and scattered among the string atoms; declaration order has no
    /// effect on their values.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)2);
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recordset");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataMode");
    /// <summary>
    /// Begins with the text of DataFieldName, so a starts-with test for DataField matches this atom
    /// as well.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldToDisplayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFieldToDisplay");
    /// <summary>
    /// Ends in Member, as does ValueMemberName further down, so a suffix test on Member matches
    /// both.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMember");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFiledListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFiledList");
    /// <summary>
    /// Starts with a closing parenthesis that is part of the literal, so this atom equals neither
    /// NameName nor any text without that character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameCloseParenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")Name");
    /// <summary>
    /// Like the atom above, the leading closing parenthesis belongs to the text, so it differs from
    /// DataFieldName by that one character.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldCloseParenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")DataField");
    /// <summary>
    /// Ends with an opening parenthesis. As plain string arithmetic, this text followed by 3 and
    /// then the text of NameCloseParenName gives Columns(3)Name, and with DataFieldCloseParenName
    /// instead gives Columns(3)DataField.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsOpenParenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns(");
    /// <summary>
    /// An integer atom holding 1; the explicit long cast passes the literal as a 64-bit value, as
    /// with every integer atom here.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)1);
    /// <summary>
    /// The undotted counterpart of ColumnsCountName; see the length comparison there.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountAliasName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsCount");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueMemberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueMember");
    /// <summary>
    /// The cast applies to the negated literal, so the atom holds negative one as a 64-bit value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)-1);
    /// <summary>
    /// An integer atom holding 0; like the others it is shared, so every use of this field refers
    /// to the same object.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)0);
    /// <summary>
    /// Ends with the text of WidthName and begins with the DropDown text seen in DropDownStyleName,
    /// so partial comparisons on either end match more than this atom.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
    /// <summary>
    /// Holds the plain letter t, not the tab control character, since the C# literal has no
    /// backslash; anything needing an actual tab cannot use this atom as is.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom TabCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
    /// <summary>
    /// The C# escape yields a single backslash character, so this atom holds one character, not
    /// two.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BackslashCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('\\');
    /// <summary>
    /// A five-character string atom, distinct in type from the two character atoms above, so it
    /// never compares equal to either of them.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbTabName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbTab");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Split");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rows");
    /// <summary>
    /// Its path runs through the UltraWinDataSource segment, and its last segment ends with the
    /// text of DataSourceName, so an ends-with test for DataSource matches this type path as well.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraDataSourceTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinDataSource.UltraDataSource");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataSource");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
    /// <summary>
    /// One of four atoms in this class written entirely in upper case, together with TypeMapsName,
    /// InheritanceName and ActiveXToIntrinsicName; case-sensitive comparisons must use the same
    /// casing.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
    /// <summary>
    /// This type path is a prefix of every UltraComboAction and UltraComboStyle path in this class,
    /// so a starts-with test against it matches those enum members too.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraComboTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraCombo");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
    /// <summary>
    /// Its last segment starts with Appearances, the same plural word that ends
    /// DisplayLayoutAppearancesName, and continues with Collection.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearancesCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
    /// <summary>
    /// Begins with the text of RemoveName on the next line, so a prefix test for Remove matches
    /// both atoms.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadStyleSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
    /// <summary>
    /// The last segment of this type path equals the text of ValueListName on the next line.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
    /// <summary>
    /// A prefix of ValueListName, ValueListItemsName and ValueMemberName, so only an exact
    /// comparison matches this atom alone.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
    /// <summary>
    /// The short form beside SelectionStartName; the two are separate atoms with different text.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
    /// <summary>
    /// The first of three AllowColSwapping members, WithinGroup, NotAllowed and Default; the bare
    /// type path, AllowColSwappingTypeName, is declared several lines later, and each member equals
    /// it followed by a dot and the member name.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingWithinGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingNotAllowedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
    /// <summary>
    /// Holds two underscores, one leading and one inside, both part of the literal.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
    /// <summary>
    /// Declared after its three members; since no initializer reads another field, that order
    /// changes no value.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowColSwappingTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
    /// <summary>
    /// The last initializer to run, since static field initializers execute in declaration order;
    /// it wraps a zero-length string.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
