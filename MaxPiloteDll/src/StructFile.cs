/*
 * Reads a file of fixed-size records, each one laid out as the struct type given to the constructor
 * (sequential layout). GetNextStructureValue returns the next record boxed, or null once fewer bytes
 * than a whole record are left; WriteStructure appends one record.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace MaxPiloteDll
{
    public class StructFile
    {
        private string FileName;
        private Type SType;
        private FileStream fs;

        public StructFile(string file, Type type)
        {
            FileName = file;
            SType = type;
        }

        public void Open(FileMode mode, FileAccess access, FileShare share)
        {
            fs = new FileStream(FileName, mode, access, share);
        }

        public object GetNextStructureValue()
        {
            byte[] buffer = new byte[Marshal.SizeOf(SType)];
            if (fs.Read(buffer, 0, buffer.Length) < buffer.Length) return null;
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), SType);
            }
            finally
            {
                handle.Free();
            }
        }

        public void WriteStructure(object value)
        {
            byte[] buffer = new byte[Marshal.SizeOf(SType)];
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            fs.Write(buffer, 0, buffer.Length);
        }

        public void Close()
        {
            fs.Close();
        }
    }
}
