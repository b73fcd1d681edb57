// Stand-in for Windows' COM library "Windows Script Host Object Model" (IWshRuntimeLibrary),
// used only to build and run under Mono on Linux. It is not part of the program.
// Shortcuts are read and written as Shell Link (.lnk) files following [MS-SHLLINK], limited to
// the ShellLinkHeader, a LinkInfo holding the target as LocalBasePath, and the WorkingDirectory
// StringData.

using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Has only these four members, while the Windows shortcut object also offers Arguments,
    /// Description, IconLocation, Hotkey and others.
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class WshShell
    {
        // Loads the shortcut when the file exists; otherwise only remembers the path for Save.
        public object CreateShortcut(string path)
        {
            // Accepts any path, with or without a .lnk or .url extension, whereas the Windows
            // CreateShortcut rejects a path lacking one of these extensions with an error.
            return new WshShortcut(path);
        }
    }

    internal sealed class WshShortcut : IWshShortcut
    {
        private const int HeaderSize = 0x4C;
        private const int LinkInfoHeaderSize = 0x24;
        private const int VolumeIDSize = 0x11;

        private const uint HasLinkTargetIDList = 0x01;
        private const uint HasLinkInfo = 0x02;
        private const uint HasName = 0x04;
        private const uint HasRelativePath = 0x08;
        private const uint HasWorkingDir = 0x10;
        private const uint IsUnicode = 0x80;

        private const uint VolumeIDAndLocalBasePath = 0x01;

        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_SHOWMINNOACTIVE = 7;

        private const uint DRIVE_FIXED = 3;

        // 00021401-0000-0000-C000-000000000046
        private static readonly byte[] LinkCLSID =
        {
            0x01, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00,
            0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46
        };

        // Opened as given; under Mono, MONO_IOMAP=all lets '\' act as a separator.
        private readonly string fullName;
        private string targetPath = "";
        private string workingDirectory = "";
        private int windowStyle = SW_SHOWNORMAL;

        public WshShortcut(string path)
        {
            fullName = path;
            if (File.Exists(fullName))
                Load();
        }

        public string TargetPath
        {
            get { return targetPath; }
            set { targetPath = value ?? ""; }
        }

        public string WorkingDirectory
        {
            get { return workingDirectory; }
            set { workingDirectory = value ?? ""; }
        }

        public int WindowStyle
        {
            get { return windowStyle; }
            set { windowStyle = value; }
        }

        /// <summary>
        /// Writes no LinkTargetIDList and leaves the target's attributes, times, size and drive
        /// serial number as zero, always marking the volume as a fixed drive, whereas Windows fills
        /// these in from the target when it saves a shortcut.
        /// </summary>
        public void Save()
        {
            uint flags = HasLinkInfo | IsUnicode;
            if (workingDirectory.Length > 0)
                flags |= HasWorkingDir;

            int showCommand = windowStyle;
            if (showCommand != SW_SHOWMAXIMIZED && showCommand != SW_SHOWMINNOACTIVE)
                showCommand = SW_SHOWNORMAL;

            using (var stream = new FileStream(fullName, FileMode.Create, FileAccess.Write))
            using (var writer = new BinaryWriter(stream))
            {
                // ShellLinkHeader
                writer.Write((uint)HeaderSize);
                writer.Write(LinkCLSID);
                writer.Write(flags);
                writer.Write((uint)0);       // FileAttributes
                writer.Write((ulong)0);      // CreationTime
                writer.Write((ulong)0);      // AccessTime
                writer.Write((ulong)0);      // WriteTime
                writer.Write((uint)0);       // FileSize
                writer.Write((int)0);        // IconIndex
                writer.Write((uint)showCommand);
                writer.Write((ushort)0);     // HotKey
                writer.Write((ushort)0);     // Reserved1
                writer.Write((uint)0);       // Reserved2
                writer.Write((uint)0);       // Reserved3

                WriteLinkInfo(writer);

                if (workingDirectory.Length > 0)
                {
                    writer.Write((ushort)workingDirectory.Length);
                    writer.Write(Encoding.Unicode.GetBytes(workingDirectory));
                }
            }
        }

        private void WriteLinkInfo(BinaryWriter writer)
        {
            byte[] ansiPath = Encoding.Default.GetBytes(targetPath + "\0");
            byte[] unicodePath = Encoding.Unicode.GetBytes(targetPath + "\0");

            int volumeIDOffset = LinkInfoHeaderSize;
            int localBasePathOffset = volumeIDOffset + VolumeIDSize;
            int commonPathSuffixOffset = localBasePathOffset + ansiPath.Length;
            int localBasePathOffsetUnicode = commonPathSuffixOffset + 1;
            int commonPathSuffixOffsetUnicode = localBasePathOffsetUnicode + unicodePath.Length;
            int linkInfoSize = commonPathSuffixOffsetUnicode + 2;

            writer.Write((uint)linkInfoSize);
            writer.Write((uint)LinkInfoHeaderSize);
            writer.Write(VolumeIDAndLocalBasePath);
            writer.Write((uint)volumeIDOffset);
            writer.Write((uint)localBasePathOffset);
            writer.Write((uint)0);           // CommonNetworkRelativeLinkOffset
            writer.Write((uint)commonPathSuffixOffset);
            writer.Write((uint)localBasePathOffsetUnicode);
            writer.Write((uint)commonPathSuffixOffsetUnicode);

            // VolumeID with an empty VolumeLabel right after its 16-byte header.
            writer.Write((uint)VolumeIDSize);
            writer.Write(DRIVE_FIXED);
            writer.Write((uint)0);           // DriveSerialNumber
            writer.Write((uint)0x10);        // VolumeLabelOffset
            writer.Write((byte)0);           // VolumeLabel

            writer.Write(ansiPath);          // LocalBasePath
            writer.Write((byte)0);           // CommonPathSuffix
            writer.Write(unicodePath);       // LocalBasePathUnicode
            writer.Write((ushort)0);         // CommonPathSuffixUnicode
        }

        private void Load()
        {
            using (var stream = new FileStream(fullName, FileMode.Open, FileAccess.Read))
            using (var reader = new BinaryReader(stream))
            {
                if (reader.ReadUInt32() != HeaderSize)
                    throw new InvalidDataException("Not a shell link file.");
                byte[] clsid = reader.ReadBytes(16);
                for (int i = 0; i < LinkCLSID.Length; i++)
                {
                    if (clsid[i] != LinkCLSID[i])
                        throw new InvalidDataException("Not a shell link file.");
                }
                uint flags = reader.ReadUInt32();
                reader.ReadBytes(4 + 8 + 8 + 8 + 4 + 4);   // FileAttributes to IconIndex
                int showCommand = (int)reader.ReadUInt32();
                reader.ReadBytes(2 + 2 + 4 + 4);           // HotKey and reserved fields
                windowStyle = showCommand == SW_SHOWMAXIMIZED || showCommand == SW_SHOWMINNOACTIVE
                    ? showCommand : SW_SHOWNORMAL;

                if ((flags & HasLinkTargetIDList) != 0)
                    reader.ReadBytes(reader.ReadUInt16());

                if ((flags & HasLinkInfo) != 0)
                {
                    int linkInfoSize = (int)reader.ReadUInt32();
                    if (linkInfoSize < 0x1C)
                        throw new InvalidDataException("Bad LinkInfo size.");
                    byte[] linkInfo = new byte[linkInfoSize];
                    BitConverter.GetBytes((uint)linkInfoSize).CopyTo(linkInfo, 0);
                    byte[] rest = reader.ReadBytes(linkInfoSize - 4);
                    if (rest.Length != linkInfoSize - 4)
                        throw new EndOfStreamException();
                    rest.CopyTo(linkInfo, 4);
                    targetPath = ReadLinkInfoPath(linkInfo);
                }

                bool unicode = (flags & IsUnicode) != 0;
                if ((flags & HasName) != 0)
                    ReadStringData(reader, unicode);
                if ((flags & HasRelativePath) != 0)
                    ReadStringData(reader, unicode);
                if ((flags & HasWorkingDir) != 0)
                    workingDirectory = ReadStringData(reader, unicode);
            }
        }

        private static string ReadLinkInfoPath(byte[] linkInfo)
        {
            int headerSize = BitConverter.ToInt32(linkInfo, 4);
            uint linkInfoFlags = BitConverter.ToUInt32(linkInfo, 8);
            if ((linkInfoFlags & VolumeIDAndLocalBasePath) == 0)
                return "";

            int localBasePathOffset = BitConverter.ToInt32(linkInfo, 16);
            int commonPathSuffixOffset = BitConverter.ToInt32(linkInfo, 24);
            int localBasePathOffsetUnicode = 0;
            int commonPathSuffixOffsetUnicode = 0;
            if (headerSize >= LinkInfoHeaderSize)
            {
                localBasePathOffsetUnicode = BitConverter.ToInt32(linkInfo, 28);
                commonPathSuffixOffsetUnicode = BitConverter.ToInt32(linkInfo, 32);
            }

            string basePath = localBasePathOffsetUnicode != 0
                ? ReadUnicodeString(linkInfo, localBasePathOffsetUnicode)
                : ReadAnsiString(linkInfo, localBasePathOffset);
            string suffix = "";
            if (commonPathSuffixOffsetUnicode != 0)
                suffix = ReadUnicodeString(linkInfo, commonPathSuffixOffsetUnicode);
            else if (commonPathSuffixOffset != 0)
                suffix = ReadAnsiString(linkInfo, commonPathSuffixOffset);
            return basePath + suffix;
        }

        private static string ReadAnsiString(byte[] data, int offset)
        {
            int end = offset;
            while (end < data.Length && data[end] != 0)
                end++;
            return Encoding.Default.GetString(data, offset, end - offset);
        }

        private static string ReadUnicodeString(byte[] data, int offset)
        {
            int end = offset;
            while (end + 1 < data.Length && (data[end] != 0 || data[end + 1] != 0))
                end += 2;
            return Encoding.Unicode.GetString(data, offset, end - offset);
        }

        private static string ReadStringData(BinaryReader reader, bool unicode)
        {
            int count = reader.ReadUInt16();
            if (unicode)
                return Encoding.Unicode.GetString(reader.ReadBytes(count * 2));
            return Encoding.Default.GetString(reader.ReadBytes(count));
        }
    }
}
