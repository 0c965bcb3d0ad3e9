// Stand-in for the interop of the "TypeLib Information" COM object (TLBINF32.DLL, class TLIApplication).
// It is not that component: it reads a type library file in the MSFT format itself and gives only what
// its callers use: the library GUID and name and its coclasses (1-based, with their GUIDs and names).
// Other type library formats are refused with an exception, as the real object refuses unreadable files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TypeLibInformation
{
    public class TLIApplicationClass
    {
        const int MsftMagic = 0x5446534D;       // "MSFT"
        const int HelpDllFlag = 0x100;
        const int HeaderSize = 0x54;
        const int SegmentCount = 15;
        const int TypeInfoSize = 0x64;
        const int TKindCoClass = 5;
        const int SegTypeInfo = 0, SegGuid = 5, SegName = 7;

        public TypeLibInfo TypeLibInfoFromFile(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length < HeaderSize || BitConverter.ToInt32(data, 0) != MsftMagic)
                throw new InvalidDataException("The file is not a type library: " + fileName);

            int libGuidOffset = BitConverter.ToInt32(data, 0x08);
            int varFlags = BitConverter.ToInt32(data, 0x14);
            int typeInfoCount = BitConverter.ToInt32(data, 0x20);
            int libNameOffset = BitConverter.ToInt32(data, 0x38);

            // Header, optional help dll name offset, type info offsets, then the segment directory
            // (offset, length, two reserved ints per segment).
            int segDir = HeaderSize + ((varFlags & HelpDllFlag) != 0 ? 4 : 0) + typeInfoCount * 4;
            int[] segOffsets = new int[SegmentCount];
            for (int i = 0; i < SegmentCount; i++)
                segOffsets[i] = BitConverter.ToInt32(data, segDir + i * 16);

            TypeLibInfo info = new TypeLibInfo();
            info.GUID = ReadGuid(data, segOffsets[SegGuid], libGuidOffset);
            info.Name = ReadName(data, segOffsets[SegName], libNameOffset);
            for (int i = 0; i < typeInfoCount; i++)
            {
                int entry = segOffsets[SegTypeInfo] + i * TypeInfoSize;
                if ((BitConverter.ToInt32(data, entry) & 0xF) != TKindCoClass)
                    continue;
                CoClassInfo coClass = new CoClassInfo();
                coClass.GUID = ReadGuid(data, segOffsets[SegGuid], BitConverter.ToInt32(data, entry + 0x2C));
                coClass.Name = ReadName(data, segOffsets[SegName], BitConverter.ToInt32(data, entry + 0x34));
                info.CoClasses.Add(coClass);
            }
            return info;
        }

        static string ReadGuid(byte[] data, int guidTable, int offset)
        {
            if (offset < 0) return null;
            byte[] guid = new byte[16];
            Array.Copy(data, guidTable + offset, guid, 0, 16);
            return new Guid(guid).ToString("B").ToUpperInvariant();
        }

        // A name entry is (hreftype, next hash, length in the low byte) followed by the characters.
        static string ReadName(byte[] data, int nameTable, int offset)
        {
            if (offset < 0) return null;
            int start = nameTable + offset;
            int length = BitConverter.ToInt32(data, start + 8) & 0xFF;
            return Encoding.Default.GetString(data, start + 12, length);
        }
    }

    public class TypeLibInfo
    {
        public TypeLibInfo()
        {
            CoClasses = new CoClasses();
        }

        public string GUID { get; internal set; }
        public string Name { get; internal set; }
        public CoClasses CoClasses { get; private set; }
    }

    /// <summary>
    /// TLI collections are 1-based.
    /// </summary>
    public class CoClasses
    {
        readonly List<CoClassInfo> items = new List<CoClassInfo>();

        public int Count { get { return items.Count; } }
        public CoClassInfo this[int index] { get { return items[index - 1]; } }

        internal void Add(CoClassInfo item) { items.Add(item); }
    }

    public class CoClassInfo
    {
        public string GUID { get; internal set; }
        public string Name { get; internal set; }
    }
}
