// Stand-in for the Asmex file viewer library (Asmex.FileViewer), a vendor library no registry serves.
// 101's Form1 uses it only to read the runtime version that an exe's metadata names:
// new MModule(reader).ModHeaders.MetaDataHeaders.StorageSigAndHeader.VersionString (e.g. "v4.0.30319\0\0").
// This reads it the same way: PE header -> CLI header (data directory 14) -> metadata root.
using System;
using System.IO;
using System.Text;

namespace Asmex.FileViewer
{
	public class MModule
	{
		public ModHeaders ModHeaders;

		public MModule(BinaryReader reader)
		{
			ModHeaders = new ModHeaders(reader);
		}
	}

	public class ModHeaders
	{
		public MetaDataHeaders MetaDataHeaders = new MetaDataHeaders();

		public ModHeaders(BinaryReader r)
		{
			long pe = Read(r, 0x3c, 4);
			if (Read(r, pe, 4) != 0x4550)
				throw new BadImageFormatException("No PE signature");
			long sections = Read(r, pe + 6, 2);
			long opt = pe + 24;
			long table = opt + Read(r, pe + 20, 2);
			long cli = Read(r, opt + (Read(r, opt, 2) == 0x20b ? 112 : 96) + 14 * 8, 4);
			if (cli == 0)
				throw new BadImageFormatException("No CLI header");
			long root = Offset(r, table, sections, Read(r, Offset(r, table, sections, cli) + 8, 4));
			if (Read(r, root, 4) != 0x424A5342)
				throw new BadImageFormatException("No metadata signature");
			int length = (int)Read(r, root + 12, 4);
			MetaDataHeaders.StorageSigAndHeader.VersionString = Encoding.ASCII.GetString(r.ReadBytes(length));
		}

		private static long Read(BinaryReader r, long position, int size)
		{
			r.BaseStream.Position = position;
			return size == 2 ? r.ReadUInt16() : r.ReadUInt32();
		}

		// file offset of a relative virtual address, from the section table
		private static long Offset(BinaryReader r, long table, long sections, long rva)
		{
			for (long s = table; s < table + sections * 40; s += 40)
			{
				long va = Read(r, s + 12, 4), size = Math.Max(Read(r, s + 8, 4), Read(r, s + 16, 4));
				if (rva >= va && rva < va + size)
					return rva - va + Read(r, s + 20, 4);
			}
			throw new BadImageFormatException("RVA outside the sections");
		}
	}

	public class MetaDataHeaders
	{
		public StorageSigAndHeader StorageSigAndHeader = new StorageSigAndHeader();
	}

	public class StorageSigAndHeader
	{
		public string VersionString;
	}
}
